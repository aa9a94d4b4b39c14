/*
 * Each test case runs the picker against files it writes into the song list folder and checks what
 * the program prints, what the list shows and which files remain. The constructor empties that
 * folder first, and Lists then creates the files a test needs. Start invokes the entry point while
 * a Windows Forms timer plays the steps on the UI thread, and it captures the console output.
 * Click and Answer build steps that reach private fields and the protected OnMouseUp through
 * reflection. Answer also records each message box's text in messages, which the assertions then
 * check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using SS_SongLister_II;
using Xunit;

//  Each test starts the program as its Main does and plays the user's part from a timer.
public class ChooseSongListTests
{
    /// <summary>
    /// Private instance members: the designer fields, the message box's text field, and the
    /// protected OnMouseUp.
    /// </summary>
    const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
    readonly string Folder;
    readonly List<string> messages = new List<string>();

    public ChooseSongListTests()
    {
        // The folder that ConfirmPath("List") returns is emptied, so files left by an earlier test
        // cannot add rows.
        using (ChooseSongList picker = new ChooseSongList()) Folder = picker.ConfirmPath("List");
        foreach (string file in Directory.GetFiles(Folder)) File.Delete(file);
    }

    void Lists(params string[] names)
    {
        // The files are empty because these tests only check names, groups and paths.
        foreach (string name in names) File.WriteAllText(Path.Combine(Folder, name), "");
    }

    static T Field<T>(object form, string name)
    {
        // If no field has that name, GetField returns null and the call throws a
        // NullReferenceException.
        return (T)form.GetType().GetField(name, Hidden).GetValue(form);
    }

    //  Runs Main; each timer tick takes the next step, and when none is left, or a step fails,
    //  every open window is closed. Returns what the program wrote out.
    static string Start(params Action<ChooseSongList>[] steps)
    {
        // StrReturned is static, so a value left by an earlier test would otherwise survive into
        // this one.
        SSSongListerII.StrReturned = "";
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // Main reports its result with Console.WriteLine, so output is captured here and restored
        // in the finally block.
        Console.SetOut(output);
        int step = 0;
        Exception failure = null;
        Timer timer = new Timer { Interval = 300 };
        timer.Tick += (s, e) =>
        {
            try
            {
                if (step < steps.Length)
                {
                    // The step gets the visible picker, or null if none is open. Returning keeps
                    // every window open until the next tick.
                    steps[step++](Application.OpenForms.OfType<ChooseSongList>().FirstOrDefault(f => f.Visible));
                    return;
                }
            }
            catch (Exception ex) { failure = ex; }
            // The list is copied first because closing a form removes it from OpenForms. Closing
            // ends Application.Run, so Main goes on to print.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
        };
        timer.Start();
        // This call blocks until the message loop ends, so every step runs inside it.
        try { typeof(ChooseSongList).Assembly.EntryPoint.Invoke(null, null); }
        finally { timer.Dispose(); Console.SetOut(console); }
        // The step's exception is rethrown only after the timer and console are restored.
        if (failure != null) throw failure;
        // Trim drops the line break added by WriteLine.
        return output.ToString().Trim();
    }

    //  A click on the cell of the row with that name, in the column with that header.
    static Action<ChooseSongList> Click(string name, string column)
    {
        return picker =>
        {
            ObjectListView list = Field<ObjectListView>(picker, "OLVListings");
            int cell = list.Columns.Cast<ColumnHeader>().First(c => c.Text == column).Index;
            // Subitem 2 holds the list name, so rows are matched by name alone.
            ListViewItem row = list.Items.Cast<ListViewItem>().First(i => i.SubItems[2].Text == name);
            Rectangle bounds = row.SubItems[cell].Bounds;
            // Invoking Control's protected method dispatches to ObjectListView's override. A point
            // 2 pixels inside the cell makes the hit test land on that cell and raise CellClick.
            typeof(Control).GetMethod("OnMouseUp", Hidden).Invoke(list, new object[] {
                new MouseEventArgs(MouseButtons.Left, 1, bounds.X + 2, bounds.Y + 2, 0) });
        };
    }

    //  Notes the open message box's text and presses one of its buttons.
    Action<ChooseSongList> Answer(string button)
    {
        return picker =>
        {
            // The message box is taken to be the only visible form other than the picker.
            Form box = Application.OpenForms.Cast<Form>().First(f => f.Visible && !(f is ChooseSongList));
            messages.Add(Field<string>(box, "msgbox_text"));
            box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        };
    }

    [Fact]
    public void StartOpensThePickerBesideTheMainWindowWithItsIcon()
    {
        SSSongListerII.PrgWindowTop = 100;
        SSSongListerII.PrgWindowLeft = 200;
        Lists("Main_Rock.csv");
        Point place = Point.Empty;
        Icon icon = null;
        Start(picker => { place = picker.Location; icon = picker.Icon; });
        // The picker is expected 10 pixels right of and below the stored main window position: 200
        // + 10 and 100 + 10.
        Assert.Equal(new Point(210, 110), place);
        Assert.NotNull(icon);
    }

    [Fact]
    public void ListsGroupsNamesAndWidensForTheLongestName()
    {
        // Oddball.txt should land in the Unknown group, and the long singer name should force the
        // list to widen.
        Lists("Singer_Ann.csv", "Oddball.txt", "Contest_Cup.csv", "Main_Rock.csv",
            "Singer_A Name Too Long For The Designer Width Of The List.csv");
        List<string> rows = null;
        int width = 0;
        bool deletePictures = false;
        Start(picker =>
        {
            ObjectListView list = Field<ObjectListView>(picker, "OLVListings");
            rows = list.Items.Cast<ListViewItem>()
                .Select(i => i.Group.Header + ": " + i.SubItems[1].Text + " " + i.SubItems[2].Text).ToList();
            width = list.Width;
            ImageGetterDelegate picture = ((OLVColumn)list.Columns[3]).ImageGetter;
            deletePictures = list.Items.Cast<ListViewItem>()
                .All(i => list.SmallImageList.Images.ContainsKey((string)picture(i.Tag)));
        });
        Assert.Equal(5, rows.Count);
        Assert.Equal("Main: Main Rock", rows[0]);
        // The order inside the Singers group is not fixed, so both rows are sorted before
        // comparing.
        Assert.Equal(new[] { "Singers: Singer A Name Too Long For The Designer Width Of The List",
            "Singers: Singer Ann" }, rows.Skip(1).Take(2).OrderBy(r => r));
        Assert.Equal("Contests: Contest Cup", rows[3]);
        Assert.Equal("Unknown: Unknown Oddball.txt", rows[4]);
        Assert.True(width > 237);
        // Every row's image key must name an image in the small image list, or drawing that cell
        // would fail.
        Assert.True(deletePictures);
    }

    [Fact]
    public void PickingANameReturnsThatFilesFullPath()
    {
        Lists("Main_Rock.csv", "Singer_Ann.csv");
        string output = Start(Click("Ann", "Name"));
        Assert.Equal(Folder + Path.DirectorySeparatorChar + "Singer_Ann.csv", output);
        Assert.Equal(output, SSSongListerII.StrReturned);
    }

    [Fact]
    public void DeleteAsksAndOnlyYesRemovesTheFileAndItsRow()
    {
        Lists("Main_Rock.csv", "Main_Jazz.csv", "Singer_Ann.csv");
        // The file is still there after No, and Yes deletes it. The final click on Ann shows that
        // the picker stayed open and still picks files.
        string output = Start(Click("Rock", "Delete"), Answer("No"), Click("Rock", "Delete"),
            Answer("Yes"), Click("Ann", "Name"));
        Assert.Equal(new[] { "Are you SURE you want to delete\nRock", "Are you SURE you want to delete\nRock" },
            messages);
        Assert.False(File.Exists(Path.Combine(Folder, "Main_Rock.csv")));
        Assert.True(File.Exists(Path.Combine(Folder, "Main_Jazz.csv")));
        Assert.EndsWith("Singer_Ann.csv", output);
    }

    [Fact]
    public void ClosingWithoutAChoiceReportsNoFile()
    {
        Lists("Main_Rock.csv");
        Assert.Equal("No File Selected", Start());
    }

    [Fact]
    public void AnEmptyFolderSaysSoAndClosesThePicker()
    {
        // With no files, the picker shows a message. Pressing OK closes the picker, and Main
        // reports that no file was chosen.
        Assert.Equal("No File Selected", Start(Answer("OK")));
        Assert.Equal(new[] { "There are no Song List files to load." }, messages);
    }

    [Fact]
    public void ConfirmPathCreatesAndReturnsEachFolder()
    {
        string files = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
            "MelbeTro Software", "SS_SongListFiles");
        // This test class's constructor has already created the folder, so the recursive delete
        // finds it.
        Directory.Delete(files, true);
        ChooseSongList picker = new ChooseSongList();
        // ConfirmPath's results may use backslashes, so they are converted before comparing on the
        // platform.
        Func<string, string> local = path => path.Replace('\\', Path.DirectorySeparatorChar);
        Assert.Equal(Path.Combine(files, "PlayLists"), local(picker.ConfirmPath("PlayLists")));
        Assert.True(Directory.Exists(Path.Combine(files, "PlayLists")));
        Assert.True(Directory.Exists(Path.Combine(files, "SongListings")));
        Assert.Equal(Path.Combine(files, "SongListings"), local(picker.ConfirmPath("List")));
        // A name other than PlayLists or List yields the base folder.
        Assert.Equal(files, local(picker.ConfirmPath("Other")));
    }

    [Fact]
    public void AddToFileListAddsOneRow()
    {
        ChooseSongList picker = new ChooseSongList();
        picker.AddToFileList(1, "Singer", "Ann", true, true, false, "Singer_Ann.csv");
        Assert.Equal("Ann", picker.FileList.Single().ListName);
    }

    [Fact]
    public void AssignImageGetterShowsMainListsApart()
    {
        ChooseSongList picker = new ChooseSongList();
        Assert.Equal("Btn-Main.gif", picker.AssignImageGetter(new ChooseSongList.Files(0, "Main", "Rock", true, true, true, "")));
        Assert.Equal("Btn-NotMain.gif", picker.AssignImageGetter(new ChooseSongList.Files(1, "Singer", "Ann", true, true, false, "")));
    }
}
