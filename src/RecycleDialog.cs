using Pellemex.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;


namespace Pellemex
{
    public class RecycleDialog : Form
    {

        // Fields
        private System.ComponentModel.IContainer components;
        private ListView RecycleViewList;
        private Button BtnClose;
        private ColumnHeader NoteColor;
        private ColumnHeader NoteText;
        private ColumnHeader RemoveDate;
        private Button BtnClear;
        private ContextMenuStrip RecycleMenu;
        private ToolStripMenuItem востановитьToolStripMenuItem;
        private ToolStripMenuItem удалитьToolStripMenuItem;
        /// <summary>
        /// Colour of each listed note, kept in the same order as the list rows so a row index
        /// reaches its note's colour.
        /// </summary>
        private List<Color> subItemColors = new List<Color>();
        /// <summary>
        /// Note ids parallel to the rows; restore and delete look up the id by row index, so all
        /// three collections must shift together.
        /// </summary>
        private List<int> noteID = new List<int>();
        private ColumnHeader CreationDate;

        // Methods
        public RecycleDialog()
        {
            // Sets the UI culture before the resources are applied, so labels follow the
            // application culture.
            Thread.CurrentThread.CurrentUICulture = Application.CurrentCulture;
            this.InitializeComponent();
        }

        public RecycleDialog(Notes noteBox)
        {
            this.InitializeComponent();
        }

       
        private void RecycleWnd_Load(object sender , EventArgs e)
        {
            // Owner drawing lets column 0 show a colour swatch in place of text; every other cell
            // falls back to default drawing.
            this.RecycleViewList.OwnerDraw = true;
            Note note = Program.NoteBox.GetFirstNote(Notes.NoteListName.Recycle);
            int num1 = 0;
            while (note != null)
            {
                ListViewItem item1 = new ListViewItem();
                item1.Name = num1.ToString();
                ListViewItem.ListViewSubItem item2 = new ListViewItem.ListViewSubItem();
                // Long text is cut to its first 100 characters plus "..." so one row stays
                // readable.
                if (note.NoteText.Length > 100)
                {
                    item2.Text = note.NoteText.Substring(0, 100) + "...";
                }
                else
                {
                    item2.Text = note.NoteText;
                }
                item1.SubItems.Add(item2);
                // Without this, subitems would take the row's style.
                item1.UseItemStyleForSubItems = false;
                item2 = new ListViewItem.ListViewSubItem();
                DateTime removedDate = note.RemovedDate;
                item2.Text = removedDate.ToString();
                item1.SubItems.Add(item2);
                item2 = new ListViewItem.ListViewSubItem();
                // The variable is reused for the creation date; the column order is text, removed
                // date, creation date.
                removedDate = note.CreationDate;
                item2.Text = removedDate.ToString();
                item1.SubItems.Add(item2);
                this.subItemColors.Add(note.BackColor);
                this.noteID.Add(note.id);
                this.RecycleViewList.Items.Add(item1);
                note = Program.NoteBox.GetNextNote(Notes.NoteListName.Recycle);
                ++num1;
            }
        }

        private void RecycleViewList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                Rectangle rectangle = new Rectangle();
                Rectangle bounds = e.Bounds;
                rectangle.X = bounds.X + 5;
                bounds = e.Bounds;
                // Centres a 10-pixel-high swatch vertically, e.g. a 17-pixel row gives an offset
                // of (17 - 10) / 2 = 3.
                rectangle.Y = bounds.Y + (e.Bounds.Height - 10) / 2;
                rectangle.Width = 20;
                rectangle.Height = 10;
                int index = e.Item.Index;
                // The row index must match the position in subItemColors, which holds as long as
                // rows are only appended at load or removed together with their colour.
                SolidBrush brush = new SolidBrush(this.subItemColors[index]);
                Pen pen = new Pen(Color.DarkGray, 1f);
                e.Graphics.FillRectangle(brush, rectangle);
                e.Graphics.DrawRectangle(pen, rectangle);
                brush.Dispose();
                pen.Dispose();
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        private void RecycleViewList_Drawtem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void RecycleViewList_DrawHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void RecycleMenu_Restore_Click(object sender, EventArgs e)
        {
            if (this.RecycleViewList.Items.Count != 0 && this.RecycleViewList.SelectedItems.Count != 0)
            {
                // MultiSelect is false, so at most one row is selected and only the first needs
                // handling.
                int index = this.RecycleViewList.SelectedItems[0].Index;
                int id = this.noteID[index];
                // The id is read before the row and its parallel entries are removed, since the
                // index no longer points to that note afterwards.
                this.RecycleViewList.Items.RemoveAt(index);
                this.noteID.RemoveAt(index);
                this.subItemColors.RemoveAt(index);
                Program.NoteBox.RestoreNote(id);
            }
        }

        private void RecycleMenu_Delete_Click(object sender, EventArgs e)
        {
            if (this.RecycleViewList.Items.Count != 0 && this.RecycleViewList.SelectedItems.Count != 0)
            {
                int index = this.RecycleViewList.SelectedItems[0].Index;
                int id = this.noteID[index];
                this.RecycleViewList.Items.RemoveAt(index);
                this.noteID.RemoveAt(index);
                this.subItemColors.RemoveAt(index);
                Program.NoteBox.RemoveFromList(Notes.NoteListName.Recycle, id);
            }
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            // Only the rows are cleared here; the parallel colour and id lists keep their entries.
            this.RecycleViewList.Items.Clear();
            Program.NoteBox.RecycleErase();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecycleDialog));
            this.RecycleViewList = new ListView();
            this.NoteColor = new ColumnHeader();
            this.NoteText = new ColumnHeader();
            this.RemoveDate = new ColumnHeader();
            this.CreationDate = new ColumnHeader();
            this.RecycleMenu = new ContextMenuStrip(this.components);
            this.востановитьToolStripMenuItem = new ToolStripMenuItem();
            this.удалитьToolStripMenuItem = new ToolStripMenuItem();
            this.BtnClose = new Button();
            this.BtnClear = new Button();
            this.RecycleMenu.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.RecycleViewList, "RecycleViewList");
            this.RecycleViewList.Columns.AddRange(new ColumnHeader[] {
            this.NoteColor,
            this.NoteText,
            this.RemoveDate,
            this.CreationDate});
            this.RecycleViewList.ContextMenuStrip = this.RecycleMenu;
            this.RecycleViewList.FullRowSelect = true;
            this.RecycleViewList.GridLines = true;
            this.RecycleViewList.HideSelection = false;

            this.RecycleViewList.MultiSelect = false;
            this.RecycleViewList.Name = "RecycleViewList";
            this.RecycleViewList.UseCompatibleStateImageBehavior = false;
            this.RecycleViewList.View = View.Details;
            this.RecycleViewList.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.RecycleViewList_DrawHeader);
            this.RecycleViewList.DrawItem += new DrawListViewItemEventHandler(this.RecycleViewList_Drawtem);
            this.RecycleViewList.DrawSubItem += new DrawListViewSubItemEventHandler(this.RecycleViewList_DrawSubItem);
            resources.ApplyResources(this.NoteColor, "NoteColor");
            resources.ApplyResources(this.NoteText, "NoteText");
            resources.ApplyResources(this.RemoveDate, "RemoveDate");
            resources.ApplyResources(this.CreationDate, "CreationDate");
            resources.ApplyResources(this.RecycleMenu, "RecycleMenu");
            this.RecycleMenu.Items.AddRange(new ToolStripItem[] {
            this.востановитьToolStripMenuItem,
            this.удалитьToolStripMenuItem});
            this.RecycleMenu.Name = "RecycleMenu";
            resources.ApplyResources(this.востановитьToolStripMenuItem, "востановитьToolStripMenuItem");
            this.востановитьToolStripMenuItem.Name = "востановитьToolStripMenuItem";
            this.востановитьToolStripMenuItem.Click += new EventHandler(this.RecycleMenu_Restore_Click);
            resources.ApplyResources(this.удалитьToolStripMenuItem, "удалитьToolStripMenuItem");
            this.удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
            this.удалитьToolStripMenuItem.Click += new EventHandler(this.RecycleMenu_Delete_Click);
            resources.ApplyResources(this.BtnClose, "BtnClose");
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            resources.ApplyResources(this.BtnClear, "BtnClear");
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.UseVisualStyleBackColor = true;
            this.BtnClear.Click += new EventHandler(this.BtnClear_Click);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.BtnClear);
            this.Controls.Add(this.BtnClose);

            this.Controls.Add(this.RecycleViewList);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecycleDialog";
            this.Load += new EventHandler(this.RecycleWnd_Load);
            this.RecycleMenu.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
