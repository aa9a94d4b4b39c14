using System;
using System.Windows.Forms;

namespace SS_SongLister_II
{
    static class Program
    {
        //  Start the Song List picker and report the chosen file.
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ChooseSongList());
            Console.WriteLine(SSSongListerII.StrReturned);
        }
    }
}
