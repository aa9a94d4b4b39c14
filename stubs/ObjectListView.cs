//  Stand-in for the ObjectListView library (namespace BrightIdeasSoftware), which no package
//  registry here serves. Written from this project's calls alone: only the members that the
//  picker uses, doing their work on a plain System.Windows.Forms.ListView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate string GroupKeyToTitleConverterDelegate(object groupKey);
    public delegate object ImageGetterDelegate(object rowObject);

    //  A column that shows the property named by AspectName of each row's object.
    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public GroupKeyToTitleConverterDelegate GroupKeyToTitleConverter { get; set; }
        public ImageGetterDelegate ImageGetter { get; set; }
        public bool IsEditable { get; set; }
        public bool IsVisible { get; set; }
        public bool IsHeaderVertical { get; set; }
        public bool Sortable { get; set; }

        public object GetValue(object rowObject)
        {
            return rowObject.GetType().GetProperty(AspectName).GetValue(rowObject, null);
        }
    }

    public class CellClickEventArgs : EventArgs
    {
        public int RowIndex { get; set; }
        public object Model { get; set; }
        public OLVColumn Column { get; set; }
    }

    //  A ListView whose rows are objects: row i shows the i-th object given to SetObjects.
    public class ObjectListView : ListView, ISupportInitialize
    {
        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public bool CellEditUseWholeCell { get; set; }
        public Color HighlightBackgroundColor { get; set; }
        public Color HighlightForegroundColor { get; set; }
        public event EventHandler<CellClickEventArgs> CellClick;

        public ObjectListView()
        {
            //  A ListView draws pictures only in its first column, so the cells are drawn here.
            OwnerDraw = true;
        }

        public void BeginInit() { }
        public void EndInit() { }

        public void SetObjects(IEnumerable objects)
        {
            BeginUpdate();
            Items.Clear();
            Groups.Clear();
            foreach (object rowObject in objects)
            {
                ListViewItem item = new ListViewItem(new string[Columns.Count]) { Tag = rowObject };
                Items.Add(item);
                FillRow(item);
            }
            EndUpdate();
        }

        public void RefreshObjects(IList objects)
        {
            foreach (ListViewItem item in Items)
            {
                if (objects.Contains(item.Tag)) FillRow(item);
            }
        }

        private void FillRow(ListViewItem item)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                item.SubItems[i].Text = Convert.ToString(((OLVColumn)Columns[i]).GetValue(item.Tag));
            }
        }

        //  Sort the rows by the column with that header text, equal rows keeping their order, and
        //  group them, one group per value, titled by the column's GroupKeyToTitleConverter.
        public void Sort(string columnText)
        {
            OLVColumn column = AllColumns.First(c => c.Text == columnText);
            List<IGrouping<object, ListViewItem>> groups = Items.Cast<ListViewItem>()
                .GroupBy(item => column.GetValue(item.Tag)).OrderBy(rows => rows.Key).ToList();
            BeginUpdate();
            Items.Clear();
            Groups.Clear();
            foreach (IGrouping<object, ListViewItem> rows in groups)
            {
                ListViewGroup group = Groups.Add(rows.Key.ToString(), column.GroupKeyToTitleConverter(rows.Key));
                foreach (ListViewItem item in rows)
                {
                    item.Group = group;
                    Items.Add(item);
                }
            }
            EndUpdate();
        }

        //  Mono's ListView raises no MouseClick on its rows, so a click is taken on the mouse up.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ListViewHitTestInfo hit = HitTest(e.Location);
            int cell = hit.Item == null ? -1 : hit.Item.SubItems.IndexOf(hit.SubItem);
            CellClick?.Invoke(this, new CellClickEventArgs
            {
                RowIndex = hit.Item == null ? -1 : hit.Item.Index,
                Model = hit.Item?.Tag,
                Column = cell < 0 ? null : (OLVColumn)Columns[cell]
            });
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            ImageGetterDelegate getter = ((OLVColumn)Columns[e.ColumnIndex]).ImageGetter;
            if (getter == null)
            {
                e.DrawDefault = true;
                return;
            }
            e.DrawBackground();
            e.Graphics.DrawImage(SmallImageList.Images[Convert.ToString(getter(e.Item.Tag))], e.Bounds.Location);
        }
    }
}
