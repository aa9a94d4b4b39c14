namespace SS_SongLister_II
{
    partial class ChooseSongList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseSongList));
            this.OLVListings = new BrightIdeasSoftware.ObjectListView();
            this.ListOrder = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.ListType = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.ListName = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.ListSelect = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.ListDelete = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.SongListerButtons = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.OLVListings)).BeginInit();
            this.SuspendLayout();
            // 
            // OLVListings
            // 
            this.OLVListings.AllColumns.Add(this.ListOrder);
            this.OLVListings.AllColumns.Add(this.ListType);
            this.OLVListings.AllColumns.Add(this.ListName);
            this.OLVListings.AllColumns.Add(this.ListSelect);
            this.OLVListings.AllColumns.Add(this.ListDelete);
            this.OLVListings.CellEditUseWholeCell = false;
            this.OLVListings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ListOrder,
            this.ListType,
            this.ListName,
            this.ListDelete});
            this.OLVListings.Cursor = System.Windows.Forms.Cursors.Default;
            this.OLVListings.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.OLVListings.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.OLVListings.Location = new System.Drawing.Point(12, 12);
            this.OLVListings.Name = "OLVListings";
            this.OLVListings.Size = new System.Drawing.Size(237, 412);
            this.OLVListings.SmallImageList = this.SongListerButtons;
            this.OLVListings.TabIndex = 0;
            this.OLVListings.UseCompatibleStateImageBehavior = false;
            this.OLVListings.View = System.Windows.Forms.View.Details;
            this.OLVListings.CellClick += new System.EventHandler<BrightIdeasSoftware.CellClickEventArgs>(this.OLVListings_CellClick);
            // 
            // ListOrder
            // 
            this.ListOrder.AspectName = "ListOrder";
            this.ListOrder.IsEditable = false;
            this.ListOrder.IsVisible = false;
            this.ListOrder.Text = "Order";
            this.ListOrder.Width = 0;
            // 
            // ListType
            // 
            this.ListType.AspectName = "ListType";
            this.ListType.IsEditable = false;
            this.ListType.Text = "Type";
            this.ListType.Width = 0;
            // 
            // ListName
            // 
            this.ListName.AspectName = "ListName";
            this.ListName.IsEditable = false;
            this.ListName.Text = "Name";
            // 
            // ListSelect
            // 
            this.ListSelect.AspectName = "ListSelect";
            this.ListSelect.DisplayIndex = 3;
            this.ListSelect.IsEditable = false;
            this.ListSelect.IsHeaderVertical = true;
            this.ListSelect.IsVisible = false;
            this.ListSelect.Text = "Select";
            this.ListSelect.Width = 0;
            // 
            // ListDelete
            // 
            this.ListDelete.AspectName = "ListDelete";
            this.ListDelete.IsEditable = false;
            this.ListDelete.IsHeaderVertical = true;
            this.ListDelete.Text = "Delete";
            this.ListDelete.Width = 52;
            // 
            // SongListerButtons
            // 
            this.SongListerButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SongListerButtons.ImageStream")));
            this.SongListerButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.SongListerButtons.Images.SetKeyName(0, "BlankIcon.gif");
            this.SongListerButtons.Images.SetKeyName(1, "CopyLink.gif");
            this.SongListerButtons.Images.SetKeyName(2, "Duet.gif");
            this.SongListerButtons.Images.SetKeyName(3, "ICShare.gif");
            this.SongListerButtons.Images.SetKeyName(4, "MembersShare.gif");
            this.SongListerButtons.Images.SetKeyName(5, "OpenDuet.gif");
            this.SongListerButtons.Images.SetKeyName(6, "OpenShare.gif");
            this.SongListerButtons.Images.SetKeyName(7, "PlaySong.gif");
            this.SongListerButtons.Images.SetKeyName(8, "PrivateShare.gif");
            this.SongListerButtons.Images.SetKeyName(9, "UnOpenDuet.gif");
            this.SongListerButtons.Images.SetKeyName(10, "WebCam.gif");
            this.SongListerButtons.Images.SetKeyName(11, "Btn-Delete.gif");
            this.SongListerButtons.Images.SetKeyName(12, "Btn-Play.gif");
            // 
            // ChooseSongList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(265, 436);
            this.Controls.Add(this.OLVListings);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ChooseSongList";
            this.Text = "ChooseSongList";
            this.Load += new System.EventHandler(this.ChooseSongList_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChooseSongList_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.OLVListings)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BrightIdeasSoftware.ObjectListView OLVListings;
        private BrightIdeasSoftware.OLVColumn ListOrder;
        private BrightIdeasSoftware.OLVColumn ListType;
        private BrightIdeasSoftware.OLVColumn ListName;
        private BrightIdeasSoftware.OLVColumn ListSelect;
        private BrightIdeasSoftware.OLVColumn ListDelete;
        private System.Windows.Forms.ImageList SongListerButtons;
    }
}
