/*
 * Shows the notes in the recycle list in a four-column list view and lets the user restore or
 * permanently delete one note, or erase them all. On load it walks the recycle list through
 * Program.NoteBox's first/next cursor and builds one row per note. Two side lists record each
 * row's note color and id at the same index. The drawing handlers read the colors to paint a
 * swatch in column 0. The context menu handlers use the ids to act on Program.NoteBox, removing
 * the row and both list entries together so the indexes stay aligned.
 */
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
        private ToolStripMenuItem restoreToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private List<Color> subItemColors = new List<Color>();
        private List<int> noteID = new List<int>();
        private ColumnHeader CreationDate;

        // Methods
        public RecycleDialog()
        {
            // Setting the UI culture before InitializeComponent makes the ApplyResources calls
            // pick the localized texts and layout for the application's culture.
            Thread.CurrentThread.CurrentUICulture = Application.CurrentCulture;
            this.InitializeComponent();
        }

        public RecycleDialog(Notes noteBox)
        {
            this.InitializeComponent();
        }

       
        private void RecycleDialog_Load(object sender , EventArgs e)
        {
            // Owner drawing routes painting through the three Draw handlers; without it the color
            // column would stay blank.
            this.RecycleViewList.OwnerDraw = true;
            Note note = Program.NoteBox.GetFirstNote(Notes.NoteListName.Recycle);
            int index = 0;
            // GetFirstNote then GetNextNote act as a cursor over the recycle list and return null
            // past its end, which ends the loop; an empty list adds no rows.
            while (note != null)
            {
                ListViewItem item = new ListViewItem();
                // Sub-item 0 is the item's own empty text under the color column, so the first
                // added sub-item lands in the text column.
                item.Name = index.ToString();
                ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
                // Long texts are cut to their first 100 characters plus "...", so a 150-character
                // note shows 103 characters.
                if (note.NoteText.Length > 100)
                {
                    subItem.Text = note.NoteText.Substring(0, 100) + "...";
                }
                else
                {
                    subItem.Text = note.NoteText;
                }
                item.SubItems.Add(subItem);
                item.UseItemStyleForSubItems = false;
                subItem = new ListViewItem.ListViewSubItem();
                subItem.Text = note.RemovedDate.ToString();
                item.SubItems.Add(subItem);
                subItem = new ListViewItem.ListViewSubItem();
                // The column order is text, removed date, creation date.
                subItem.Text = note.CreationDate.ToString();
                item.SubItems.Add(subItem);
                // These two lists run parallel to the list view rows: entry i holds the color and
                // id of row i.
                this.subItemColors.Add(note.BackColor);
                this.noteID.Add(note.id);
                this.RecycleViewList.Items.Add(item);
                note = Program.NoteBox.GetNextNote(Notes.NoteListName.Recycle);
                ++index;
            }
        }

        private void RecycleViewList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                Rectangle rectangle = new Rectangle();
                rectangle.X = e.Bounds.X + 5;
                // Centers the 10-pixel-high swatch vertically: for a bounds height of 18 it starts
                // 4 pixels below the top.
                rectangle.Y = e.Bounds.Y + (e.Bounds.Height - 10) / 2;
                rectangle.Width = 20;
                rectangle.Height = 10;
                // The row index picks the color recorded at load, which relies on subItemColors
                // staying aligned with the rows.
                int index = e.Item.Index;
                SolidBrush brush = new SolidBrush(this.subItemColors[index]);
                Pen pen = new Pen(Color.DarkGray, 1f);
                e.Graphics.FillRectangle(brush, rectangle);
                e.Graphics.DrawRectangle(pen, rectangle);
                // A brush and a pen are created for every painted color cell, so they are released
                // right after use.
                brush.Dispose();
                pen.Dispose();
            }
            else
            {
                // Every column other than the swatch column is painted by the list view itself.
                e.DrawDefault = true;
            }
        }

        private void RecycleViewList_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void RecycleViewList_DrawHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void RecycleMenu_Restore_Click(object sender, EventArgs e)
        {
            // With MultiSelect off, at most one row is selected, so the first selected item is the
            // only one; with nothing selected the click does nothing.
            if (this.RecycleViewList.Items.Count != 0 && this.RecycleViewList.SelectedItems.Count != 0)
            {
                int index = this.RecycleViewList.SelectedItems[0].Index;
                int id = this.noteID[index];
                // The row and its two parallel entries are removed at the same index before the
                // note box is called, keeping the three lists aligned for later clicks.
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
                // Unlike restore, this drops the note from the recycle list by id instead of
                // bringing it back.
                Program.NoteBox.RemoveFromList(Notes.NoteListName.Recycle, id);
            }
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            this.RecycleViewList.Items.Clear();
            // Empties the view and asks the note box to erase the whole recycle list in one call.
            Program.NoteBox.RecycleErase();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the context menu, so disposing it frees the menu together with the
            // form.
            if (disposing && this.components != null)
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
            this.restoreToolStripMenuItem = new ToolStripMenuItem();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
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
            this.RecycleViewList.DrawItem += new DrawListViewItemEventHandler(this.RecycleViewList_DrawItem);
            this.RecycleViewList.DrawSubItem += new DrawListViewSubItemEventHandler(this.RecycleViewList_DrawSubItem);
            resources.ApplyResources(this.NoteColor, "NoteColor");
            resources.ApplyResources(this.NoteText, "NoteText");
            resources.ApplyResources(this.RemoveDate, "RemoveDate");
            resources.ApplyResources(this.CreationDate, "CreationDate");
            resources.ApplyResources(this.RecycleMenu, "RecycleMenu");
            this.RecycleMenu.Items.AddRange(new ToolStripItem[] {
            this.restoreToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.RecycleMenu.Name = "RecycleMenu";
            resources.ApplyResources(this.restoreToolStripMenuItem, "restoreToolStripMenuItem");
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Click += new EventHandler(this.RecycleMenu_Restore_Click);
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new EventHandler(this.RecycleMenu_Delete_Click);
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
            this.Load += new EventHandler(this.RecycleDialog_Load);
            this.RecycleMenu.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
