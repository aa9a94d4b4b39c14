using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SS_SongLister_II
{
    public partial class ChooseSongList : Form
    {
        //  Establish the Class Variables
        public List<Files> FileList = new List<Files>();
        public ChooseSongList()
        {
            InitializeComponent();
        }

        //  Open the Choose Song List Form
        private void ChooseSongList_Load(object sender, EventArgs e)
        {
            // The picker opens 10 pixels down and right of the main window's stored position.
            Top  = SSSongListerII.PrgWindowTop  + 10;
            Left = SSSongListerII.PrgWindowLeft + 10;
            // Delegates are set before the files load so the first grouping already uses these
            // titles.
            FilesDelegatesAndColumnIcons();
            GetFileList();  //  Load the List of Save Song List Files
        }

        public void AddToFileList(int listorder, string listtype, string listname, bool listselect, bool listdelete, 
            bool listassign, string listfilename)
        {
            // A failure is shown and that file is skipped; loading continues with the next one.
            try
            {
                FileList.Add(new Files(listorder, listtype, listname, listselect, listdelete, listassign, listfilename));
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }


        private void FilesDelegatesAndColumnIcons()
        {
            //  Set the OLV Column "Order" Grouping Delegate
            ListOrder.GroupKeyToTitleConverter = delegate (object groupkey)
            {
                // The group key is ListOrder; 0, 1 and 2 get titles and 3, from a file with no
                // known prefix, shows as "Unknown".
                return groupkey.ToString() == "0" ? "Main" : groupkey.ToString() == "1" ? "Singers" : 
                    groupkey.ToString() == "2" ? "Contests" : "Unknown";
            };

            ListDelete.ImageGetter = delegate (object rowObject)
            {
                // Every row gets the delete icon; the key must match an image key in
                // SongListerButtons.
                return "Btn-Delete.gif";
            };


            OLVListings.RefreshObjects(FileList);
        }

        //  Used to build any required entries  in path.
        public string ConfirmPath(string PathType)
        {
            string Path      = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string STR_Base  = "\\MelbeTro Software";
            string STR_Files = "\\SS_SongListFiles";
            string STR_Extra = "\\SongListings";
            string STR_list  = "\\PlayLists";
            string STR_Value = "";
            //  Check for the Directory Paths
            Directory.CreateDirectory(Path + STR_Base);    //  "\\MelbeTro Software"
            // CreateDirectory does nothing when the folder exists and creates missing parents.
            Directory.CreateDirectory(Path + STR_Base + STR_Files);            //  "\\SS_SongListFiles"
            Directory.CreateDirectory(Path + STR_Base + STR_Files + STR_Extra);    //  "\\SongListings"
            Directory.CreateDirectory(Path + STR_Base + STR_Files + STR_list);     //  "\\PlayLists"

            //  Checing the Tests for the ConfifirmPath
            if (PathType == "List") {
                STR_Value = Path + STR_Base + STR_Files + STR_Extra;
            }else if (PathType == "PlayLists") {
                STR_Value = Path + STR_Base + STR_Files + STR_list;
            }
            else {
                // Any other PathType returns the SS_SongListFiles folder.
                STR_Value = Path + STR_Base + STR_Files;
            }
            return STR_Value;
        }

        public void GetFileList()
        {
            string sFilePath    = ConfirmPath("List");
            int sInt      = 0;
            string sOrder = "";
            string sValue = "";
            string sFile  = "";

            /*  Listing Types
            0 - Main
            1 - Singer
            2 - Contest
            3 - Unknown  */

            try
            {
                //  Check for the directory before reading the files
                if (!Directory.Exists(sFilePath))
                {
                    Directory.CreateDirectory(sFilePath);
                }

                //  Read all of the files from Directory
                string[] sFileList = Directory.GetFiles(sFilePath);
                // The platform's trailing separator lets the Replace below strip the folder and
                // separator, e.g. "...\SongListings\Main_Rock.csv" becomes "Main_Rock", then "Rock".
                sFilePath = sFilePath + Path.DirectorySeparatorChar;

                //  Process the returned array
                if (sFileList.GetLength(0) > 0)
                {
                    // Every file in the folder is listed whatever its extension; only ".csv" is
                    // stripped from the name.
                    foreach (string sFileName in sFileList)
                    {
                        //  Strip out the Filename without it's directory
                        sFile = sFileName.Replace(sFilePath, "").Replace(".csv", "");
                        if (sFile.StartsWith("Main_", StringComparison.Ordinal))
                        {
                            sInt = 0;
                            sOrder = "Main";
                            sValue = sFile.Replace("Main_", "");
                        }
                        else if (sFile.StartsWith("Singer_", StringComparison.Ordinal))
                        {
                            sInt = 1;
                            sOrder = "Singer";
                            sValue = sFile.Replace("Singer_", "");
                        }
                        else if (sFile.StartsWith("Contest_", StringComparison.Ordinal))
                        {
                            sInt = 2;
                            sOrder = "Contest";
                            sValue = sFile.Replace("Contest_", "");
                        }
                        else
                        {
                            // Unprefixed files keep their whole name and sort last with order 3.
                            sInt = 3;
                            sOrder = "Unknown";
                            sValue = sFile;
                        }
                        // ListAssign is true only for Main lists.
                        if (sFile.StartsWith("Main_", StringComparison.Ordinal)) {
                            AddToFileList(sInt, sOrder, sValue, true, true, true, sFileName);
                        }else { AddToFileList(sInt, sOrder, sValue, true, true, false, sFileName); }
                    }
                    //  Now that the files have all been placed in the Files.Value, asssign the Entire List to the OLV Form
                    OLVListings.SetObjects(FileList);
                    SortTheFileList();
                    SizeTheFileList();
                    OLVListings.Refresh();
                }
                else
                {
                    MessageBox.Show("There are no Song List files to load.");
                    // With an empty folder the picker closes itself once shown, not inside Load
                    // where Show would go on with a disposed form; closing sets StrReturned.
                    BeginInvoke((MethodInvoker)ExitSubWindow);
                }
            }
            catch (Exception EX)
            {
                // Any folder or file error shows this message and leaves the window open.
                MessageBox.Show("Error # 6\n" + EX.Message);
            }

        }
        public void SortTheFileList() {
            // Sording the Song Titles
            FileList.Sort(delegate (Files x, Files y)
            {
                // Only the kind is compared, so names within one kind are not put in alphabetical
                // order here.
                return x.ListOrder.CompareTo(y.ListOrder);
            });
            //  Refresh the OLV Container Display
            OLVListings.SetObjects(FileList);
            // Sortable is on only for this call and goes back off, so clicking the header can't
            // reorder rows away from FileList's order.
            ListOrder.Sortable = true;
            OLVListings.Sort("Order");
            ListOrder.Sortable = false;
        }

        /// <summary>
        /// Name keeps the wider of its header and content widths, hidden columns are zeroed and 30
        /// is added; e.g. Name 150 + Delete 18 + 30 = 198, below the 237 designer width, so the
        /// list stays 237 wide.
        /// </summary>
        public void SizeTheFileList() {
            //  Size up the ObjectListView
            int wtemp = OLVListings.Width;
                    OLVListings.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            int whead = ListName.Width;

                    OLVListings.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            if (ListName.Width < whead){ ListName.Width = whead;}

            ListDelete.Width = 18;
            ListOrder.Width =  0;
            ListType.Width = 0;
            ListSelect.Width = 0;
            OLVListings.Width = ListOrder.Width + ListType.Width + ListName.Width + ListSelect.Width + ListDelete.Width + 30;
            if (OLVListings.Width < wtemp) {OLVListings.Width = wtemp;}
        }

        //  Open the selected Song List
        private void OLVListings_CellClick(object sender, BrightIdeasSoftware.CellClickEventArgs e)
        {
            // Guard code, and ignore any unhandled click selections
            this.BeginInvoke((MethodInvoker)delegate () 
            {
            // The body runs after the click event has returned; -1 means the click was not on a
            // row.
            if (e.RowIndex == -1) return;
            //  Establish the local variable that will be used to capture 
            //  which column in the ObjectListView is being clicked on.
            string cmd = e.Column.ToString().Replace("ColumnHeader: Text: ", "");
            // cmd is the header Text taken from ColumnHeader.ToString(), so renaming the Name,
            // Select or Delete headers in the designer changes which case matches.
            switch (cmd)
            {
                case "Name":        //  Load the selected Selection
                case "Select":      //  Load the selected Selection
                    // e.Model is the clicked row's own Files object, whatever order the rows show.
                    SSSongListerII.StrReturned = ((Files)e.Model).ListFileName;
                    Close();
                    Dispose();
                    break;
                case "Delete":      //  Delete the selected Song List
                    //  One last chance to bail, just in case
                    if (MessageBox.Show("Are you SURE you want to delete\n" +
                        ((Files)e.Model).ListName, "Critical Warning",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                    {
                        //  Delets the actual file
                        // A file that can't be deleted shows why and keeps its row.
                        try { File.Delete(((Files)e.Model).ListFileName); }
                        catch (Exception EX) { MessageBox.Show(EX.Message); return; }
                        //  Remove the object from the ObjectListView
                        FileList.Remove((Files)e.Model);  //  Removes the current entry
                        //  Reset the OLV Container with with the new FileList.
                        OLVListings.SetObjects(FileList);
                        // The rows are grouped and sized again without the removed entry.
                        SortTheFileList();
                        SizeTheFileList();
                        OLVListings.Refresh();
                    }
                    break;
                default:            // Undefined Location - exit - should never happen
                    return;
                }
             });
        } //  End of OLVListings_CellClick

        private void ChooseSongList_FormClosing(object sender, FormClosingEventArgs e) {
            if (SSSongListerII.StrReturned == "") { SSSongListerII.StrReturned = "No File Selected"; }
        }

        public Object AssignImageGetter(object rowObject) {
            if (((Files)rowObject).ListType == "Main") return "Btn-Main.gif";
            return "Btn-NotMain.gif";
        }


        //  Exit the sub window
        private void ExitSubWindow() {
            Close();
            Dispose();
        }

        //  ChooseSongList Classes Below
        //  Class for the ObkectListView Below.
        /// <summary>
        /// One picker row; each property name matches an AspectName in the designer, so
        /// renaming one leaves its column blank.
        /// </summary>
        public class Files
        {
            private int listorder;
            private string listtype;
            private string listname;
            private bool listselect;
            private bool listdelete;
            private bool listassign;
            private string listfilename;

            //  Class handlers for the OLV Containers
            public Files(int listorder, string listtype, string listname, bool listselect, bool listdelete,
                bool listassign, string listfilename)
            {
                this.listorder    = listorder;
                this.listtype     = listtype;
                this.listname     = listname;
                this.listselect   = listselect;
                this.listdelete   = listdelete;
                this.listassign   = listassign;
                this.listfilename = listfilename;
            }

            //  List order.
            public int ListOrder {
                set { listorder = value; }
                get { return this.listorder; }
            }

            //  List type.
            public string ListType {
                set { listtype = value; }
                get { return this.listtype; }
            }

            //  List Name.
            public string ListName {
                set { listname = value; }
                get { return this.listname; }
            }

            //  Select flag.
            public bool ListSelect {
                set { listselect = value; }
                get { return this.listselect; }
            }

            //  Delete flag.
            public bool ListDelete {
                set { listdelete = value; }
                get { return this.listdelete; }
            }

            //  Assign flag.
            public bool ListAssign  {
                set { listassign = value; }
                get { return this.listassign; }
            }

            //  List file.
            public string ListFileName
            {
                set { listfilename = value; }
                get { return this.listfilename; }
            }
        } //  End of Class Files

    } //  End of ChooseSongList
} //  End of SS_SongLister_II Namespace
