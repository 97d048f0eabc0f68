/*
 * Shows the recycle list in an owner-drawn details ListView and lets the user restore, delete or
 * clear its notes. On load, rows are built from Program.NoteBox.RecycleList in the same order, and
 * the draw and menu handlers turn a row's Index back into a position in that list. Column 0 is
 * painted as a color swatch from the note's BackColor, while the other columns use default
 * drawing. Restore, delete and clear first remove rows from the view and then pass the note id, or
 * the whole clear, on to NoteBox.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Pellemex
{
    public class RecycleWnd : Form
    {
        private IContainer components;
        private ColumnHeader CreationDate;
        private ColumnHeader NoteColor;
        private ColumnHeader NoteText;
        private Button BtnClear;
        private Button BtnClose;
        private ColumnHeader RemoveDate;
        private ListView RecycleViewList;
        private ContextMenuStrip RecycleMenu;
        private ToolStripMenuItem restoreToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;

        public RecycleWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the list from Program.NoteBox.RecycleList in order, so a row's index equals the note's
        /// position there. The draw and menu handlers rely on this.
        /// </summary>
        private void RecycleWnd_Load(object sender, EventArgs e)
        {
            // Owner drawing must be on for the three Draw handlers to run, and it is set before
            // any rows exist.
            RecycleViewList.OwnerDraw = true;
            // The recycle list is loaded before the loop reads it, so the rows match its current
            // contents.
            Program.LoadNoteList(Notes.NoteListName.Recycle);
            int i = 0;

            foreach (Note note in Program.NoteBox.RecycleList)
            {
                var item = new ListViewItem();
                item.Name = i.ToString();
                var subNoteText = new ListViewItem.ListViewSubItem();

                // Text longer than 100 characters is cut to its first 100 plus "...", so a
                // 150-character note shows 103 characters.
                if (note.NoteText.Length > 100)
                {
                    subNoteText.Text = note.NoteText.Substring(0, 100) + "...";
                }
                else
                {
                    subNoteText.Text = note.NoteText;
                }

                // The item's own text fills column 0 and stays empty because that column is
                // painted as a swatch, so the added subitems fill columns 1 to 3.
                item.SubItems.Add(subNoteText);

                // Each subitem keeps its own style instead of taking the item's.
                item.UseItemStyleForSubItems = false;
                var subRemoveDate = new ListViewItem.ListViewSubItem();
                subRemoveDate.Text = note.RemovedDate.ToString();
                item.SubItems.Add(subRemoveDate);
                var subCreationDate = new ListViewItem.ListViewSubItem();
                subCreationDate.Text = note.CreationDate.ToString();
                item.SubItems.Add(subCreationDate);

                RecycleViewList.Items.Add(item);
                i++;
            }
        }

        private void RecycleViewList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // DrawDefault stays false for column 0, so only the swatch is painted there.
            if (e.ColumnIndex == 0)
            {
                Rectangle rect = new Rectangle();
                rect.X = e.Bounds.X + 5;
                // The 10-pixel swatch is centered vertically; for a 17-pixel row the offset is (17
                // - 10) / 2 = 3.
                rect.Y = e.Bounds.Y + (e.Bounds.Height - 10)/2;
                rect.Width = 20;
                rect.Height = 10;
                // This lookup is only correct while row order matches RecycleList.
                int item = e.Item.Index;
                var brush = new SolidBrush(Program.NoteBox.RecycleList[item].BackColor);
                var pen = new Pen(Color.DarkGray, 1);
                e.Graphics.FillRectangle(brush, rect);
                e.Graphics.DrawRectangle(pen, rect);
                // The brush and pen are created on every paint, so they are disposed each time.
                brush.Dispose();
                pen.Dispose();
            }
            else
            {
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

        protected override void Dispose(bool disposing)
        {
            // components is non-null only after InitializeComponent has run.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(RecycleWnd));
            this.RecycleViewList = new System.Windows.Forms.ListView();
            this.NoteColor = new System.Windows.Forms.ColumnHeader();
            this.NoteText = new System.Windows.Forms.ColumnHeader();
            this.RemoveDate = new System.Windows.Forms.ColumnHeader();
            this.CreationDate = new System.Windows.Forms.ColumnHeader();
            this.RecycleMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnClose = new System.Windows.Forms.Button();
            this.BtnClear = new System.Windows.Forms.Button();
            this.RecycleMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // RecycleViewList
            // 
            this.RecycleViewList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NoteColor,
            this.NoteText,
            this.RemoveDate,
            this.CreationDate});
            this.RecycleViewList.ContextMenuStrip = this.RecycleMenu;
            this.RecycleViewList.FullRowSelect = true;
            this.RecycleViewList.GridLines = true;
            this.RecycleViewList.HideSelection = false;
            this.RecycleViewList.Location = new System.Drawing.Point(1, 1);
            this.RecycleViewList.MultiSelect = false;
            this.RecycleViewList.Name = "RecycleViewList";
            this.RecycleViewList.Size = new System.Drawing.Size(607, 285);
            this.RecycleViewList.TabIndex = 0;
            this.RecycleViewList.UseCompatibleStateImageBehavior = false;
            this.RecycleViewList.View = System.Windows.Forms.View.Details;
            this.RecycleViewList.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.RecycleViewList_DrawHeader);
            this.RecycleViewList.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.RecycleViewList_DrawItem);
            this.RecycleViewList.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.RecycleViewList_DrawSubItem);
            // 
            // NoteColor
            // 
            this.NoteColor.Text = "Цвет";
            this.NoteColor.Width = 40;
            // 
            // NoteText
            // 
            this.NoteText.Text = "Текст";
            this.NoteText.Width = 300;
            // 
            // RemoveDate
            // 
            this.RemoveDate.Text = "Дата удаления";
            this.RemoveDate.Width = 130;
            // 
            // CreationDate
            // 
            this.CreationDate.Text = "Дата создания";
            this.CreationDate.Width = 130;
            // 
            // RecycleMenu
            // 
            this.RecycleMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.RecycleMenu.Name = "RecycleMenu";
            this.RecycleMenu.Size = new System.Drawing.Size(150, 48);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.restoreToolStripMenuItem.Text = "Восстановить";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.RecycleMenu_Restore_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.deleteToolStripMenuItem.Text = "Удалить";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.RecycleMenu_Delete_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(523, 302);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(75, 23);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "Закрыть";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // BtnClear
            // 
            this.BtnClear.Location = new System.Drawing.Point(12, 302);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(75, 23);
            this.BtnClear.TabIndex = 4;
            this.BtnClear.Text = "Очистить";
            this.BtnClear.UseVisualStyleBackColor = true;
            this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // RecycleWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 337);
            this.Controls.Add(this.BtnClear);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.RecycleViewList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecycleWnd";
            this.Text = "Корзина";
            this.Load += new System.EventHandler(this.RecycleWnd_Load);
            this.RecycleMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void RecycleMenu_Restore_Click(object sender, EventArgs e)
        {
            if (RecycleViewList.SelectedItems.Count == 0)
            {
                return;
            }
            // MultiSelect is off, so the first selected row is the only one. The id is read before
            // the row is removed, while the index still points into RecycleList.
            int index = RecycleViewList.SelectedItems[0].Index;
            int id = Program.NoteBox.RecycleList[index].id;
            RecycleViewList.Items.RemoveAt(index);
            Program.NoteBox.RestoreNote(id);
        }

        private void RecycleMenu_Delete_Click(object sender, EventArgs e)
        {
            if (RecycleViewList.SelectedItems.Count == 0)
            {
                return;
            }
            // As in restore, the id is read before the row is removed so that index still matches
            // RecycleList.
            int index = RecycleViewList.SelectedItems[0].Index;
            int id = Program.NoteBox.RecycleList[index].id;
            RecycleViewList.Items.RemoveAt(index);
            Program.NoteBox.RemoveFromList(Notes.NoteListName.Recycle, id);
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            // The view is emptied first, and then NoteBox erases the recycle list.
            RecycleViewList.Items.Clear();
            Program.NoteBox.RecycleErase();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
