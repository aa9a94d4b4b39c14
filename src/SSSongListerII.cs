namespace SS_SongLister_II
{
    //  The program's main window; the picker reads and sets only these values.
    public partial class SSSongListerII
    {
        public static int PrgWindowTop  = 0;
        public static int PrgWindowLeft = 0;
        public static string StrReturned = "";
    }
}
