namespace Pellemex
{
    partial class Note
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Note));
            this.ContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemFontColor = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBlackFont = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemWhiteFont = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRedFont = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemGreenFont = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemYellowFont = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemTextColor = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNoteColor = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemYellow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemWhite = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBlue = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemGreen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOther = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFont = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSmallFont = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMediumFont = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLargeFont = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOtherFont = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPlanner = new System.Windows.Forms.ToolStripMenuItem();
            this.NoteColorDialog = new System.Windows.Forms.ColorDialog();
            this.NoteFontDialog = new System.Windows.Forms.FontDialog();
            this.NotePanel = new System.Windows.Forms.Panel();
            this.NoteRichTextBox = new System.Windows.Forms.RichTextBox();
            this.NoteHeadTextLabel = new System.Windows.Forms.Label();
            this.NoteHeadPicture = new System.Windows.Forms.PictureBox();
            this.NoteConeImg = new System.Windows.Forms.PictureBox();
            this.NoteBellImg = new System.Windows.Forms.PictureBox();
            this.NoteNextDateLabel = new System.Windows.Forms.Label();
            this.NoteFixButton = new System.Windows.Forms.Button();
            this.NoteNewButton = new System.Windows.Forms.Button();
            this.NoteCloseButton = new System.Windows.Forms.Button();
            this.NoteNotifyTimer = new System.Windows.Forms.Timer(this.components);
            this.NoteToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.CheckMissedEventTimer = new System.Windows.Forms.Timer(this.components);
            this.ContextMenu.SuspendLayout();
            this.NotePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NoteHeadPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoteConeImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoteBellImg)).BeginInit();
            this.SuspendLayout();
            // 
            // ContextMenu
            // 
            resources.ApplyResources(this.ContextMenu, "ContextMenu");
            this.ContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCut,
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.toolStripMenuItem2,
            this.MenuItemFontColor,
            this.MenuItemNoteColor,
            this.MenuItemFont,
            this.MenuItemPlanner});
            this.ContextMenu.Name = "ContextMenu";
            this.NoteToolTip.SetToolTip(this.ContextMenu, resources.GetString("ContextMenu.ToolTip"));
            // 
            // MenuItemCut
            // 
            resources.ApplyResources(this.MenuItemCut, "MenuItemCut");
            this.MenuItemCut.Name = "MenuItemCut";
            this.MenuItemCut.Click += new System.EventHandler(this.MenuItemCut_Click);
            // 
            // MenuItemCopy
            // 
            resources.ApplyResources(this.MenuItemCopy, "MenuItemCopy");
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // MenuItemPaste
            // 
            resources.ApplyResources(this.MenuItemPaste, "MenuItemPaste");
            this.MenuItemPaste.Name = "MenuItemPaste";
            this.MenuItemPaste.Click += new System.EventHandler(this.MenuItemPaste_Click);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // MenuItemFontColor
            // 
            resources.ApplyResources(this.MenuItemFontColor, "MenuItemFontColor");
            this.MenuItemFontColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemBlackFont,
            this.MenuItemWhiteFont,
            this.MenuItemRedFont,
            this.MenuItemGreenFont,
            this.MenuItemYellowFont,
            this.MenuItemTextColor});
            this.MenuItemFontColor.Image = global::Pellemex.Properties.Resources.img_text_color;
            this.MenuItemFontColor.Name = "MenuItemFontColor";
            // 
            // MenuItemBlackFont
            // 
            resources.ApplyResources(this.MenuItemBlackFont, "MenuItemBlackFont");
            this.MenuItemBlackFont.Image = global::Pellemex.Properties.Resources.img_black;
            this.MenuItemBlackFont.Name = "MenuItemBlackFont";
            this.MenuItemBlackFont.Click += new System.EventHandler(this.MenuItemBlackFont_Click);
            // 
            // MenuItemWhiteFont
            // 
            resources.ApplyResources(this.MenuItemWhiteFont, "MenuItemWhiteFont");
            this.MenuItemWhiteFont.Image = global::Pellemex.Properties.Resources.img_white;
            this.MenuItemWhiteFont.Name = "MenuItemWhiteFont";
            this.MenuItemWhiteFont.Click += new System.EventHandler(this.MenuItemWhiteFont_Click);
            // 
            // MenuItemRedFont
            // 
            resources.ApplyResources(this.MenuItemRedFont, "MenuItemRedFont");
            this.MenuItemRedFont.Image = global::Pellemex.Properties.Resources.img_red;
            this.MenuItemRedFont.Name = "MenuItemRedFont";
            this.MenuItemRedFont.Click += new System.EventHandler(this.MenuItemRedFont_Click);
            // 
            // MenuItemGreenFont
            // 
            resources.ApplyResources(this.MenuItemGreenFont, "MenuItemGreenFont");
            this.MenuItemGreenFont.Image = global::Pellemex.Properties.Resources.img_green;
            this.MenuItemGreenFont.Name = "MenuItemGreenFont";
            this.MenuItemGreenFont.Click += new System.EventHandler(this.MenuItemGreenFont_Click);
            // 
            // MenuItemYellowFont
            // 
            resources.ApplyResources(this.MenuItemYellowFont, "MenuItemYellowFont");
            this.MenuItemYellowFont.Image = global::Pellemex.Properties.Resources.img_yellow;
            this.MenuItemYellowFont.Name = "MenuItemYellowFont";
            this.MenuItemYellowFont.Click += new System.EventHandler(this.MenuItemYellowFont_Click);
            // 
            // MenuItemTextColor
            // 
            resources.ApplyResources(this.MenuItemTextColor, "MenuItemTextColor");
            this.MenuItemTextColor.Name = "MenuItemTextColor";
            this.MenuItemTextColor.Click += new System.EventHandler(this.MenuItemTextColor_Click);
            // 
            // MenuItemNoteColor
            // 
            resources.ApplyResources(this.MenuItemNoteColor, "MenuItemNoteColor");
            this.MenuItemNoteColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemYellow,
            this.MenuItemWhite,
            this.MenuItemBlue,
            this.MenuItemGreen,
            this.MenuItemOther});
            this.MenuItemNoteColor.Image = global::Pellemex.Properties.Resources.img_note_color;
            this.MenuItemNoteColor.Name = "MenuItemNoteColor";
            // 
            // MenuItemYellow
            // 
            resources.ApplyResources(this.MenuItemYellow, "MenuItemYellow");
            this.MenuItemYellow.Image = global::Pellemex.Properties.Resources.img_yellow;
            this.MenuItemYellow.Name = "MenuItemYellow";
            this.MenuItemYellow.Click += new System.EventHandler(this.MenuItemYellow_Click);
            // 
            // MenuItemWhite
            // 
            resources.ApplyResources(this.MenuItemWhite, "MenuItemWhite");
            this.MenuItemWhite.Image = global::Pellemex.Properties.Resources.img_white;
            this.MenuItemWhite.Name = "MenuItemWhite";
            this.MenuItemWhite.Click += new System.EventHandler(this.MenuItemWhite_Click);
            // 
            // MenuItemBlue
            // 
            resources.ApplyResources(this.MenuItemBlue, "MenuItemBlue");
            this.MenuItemBlue.Image = global::Pellemex.Properties.Resources.img_blue;
            this.MenuItemBlue.Name = "MenuItemBlue";
            this.MenuItemBlue.Click += new System.EventHandler(this.MenuItemBlue_Click);
            // 
            // MenuItemGreen
            // 
            resources.ApplyResources(this.MenuItemGreen, "MenuItemGreen");
            this.MenuItemGreen.Image = global::Pellemex.Properties.Resources.img_green;
            this.MenuItemGreen.Name = "MenuItemGreen";
            this.MenuItemGreen.Click += new System.EventHandler(this.MenuItemGreen_Click);
            // 
            // MenuItemOther
            // 
            resources.ApplyResources(this.MenuItemOther, "MenuItemOther");
            this.MenuItemOther.Name = "MenuItemOther";
            this.MenuItemOther.Click += new System.EventHandler(this.MenuItemOtherColor_Click);
            // 
            // MenuItemFont
            // 
            resources.ApplyResources(this.MenuItemFont, "MenuItemFont");
            this.MenuItemFont.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSmallFont,
            this.MenuItemMediumFont,
            this.MenuItemLargeFont,
            this.MenuItemOtherFont});
            this.MenuItemFont.Image = global::Pellemex.Properties.Resources.img_font_size;
            this.MenuItemFont.Name = "MenuItemFont";
            // 
            // MenuItemSmallFont
            // 
            resources.ApplyResources(this.MenuItemSmallFont, "MenuItemSmallFont");
            this.MenuItemSmallFont.Image = global::Pellemex.Properties.Resources.img_smallfont;
            this.MenuItemSmallFont.Name = "MenuItemSmallFont";
            this.MenuItemSmallFont.Click += new System.EventHandler(this.MenuItemSmallFont_Click);
            // 
            // MenuItemMediumFont
            // 
            resources.ApplyResources(this.MenuItemMediumFont, "MenuItemMediumFont");
            this.MenuItemMediumFont.Image = global::Pellemex.Properties.Resources.img_mediumfont;
            this.MenuItemMediumFont.Name = "MenuItemMediumFont";
            this.MenuItemMediumFont.Click += new System.EventHandler(this.MenuItemMediumFont_Click);
            // 
            // MenuItemLargeFont
            // 
            resources.ApplyResources(this.MenuItemLargeFont, "MenuItemLargeFont");
            this.MenuItemLargeFont.Image = global::Pellemex.Properties.Resources.img_lagefont;
            this.MenuItemLargeFont.Name = "MenuItemLargeFont";
            this.MenuItemLargeFont.Click += new System.EventHandler(this.MenuItemLargeFont_Click);
            // 
            // MenuItemOtherFont
            // 
            resources.ApplyResources(this.MenuItemOtherFont, "MenuItemOtherFont");
            this.MenuItemOtherFont.Name = "MenuItemOtherFont";
            this.MenuItemOtherFont.Click += new System.EventHandler(this.MenuItemOtherFont_Click);
            // 
            // MenuItemPlanner
            // 
            resources.ApplyResources(this.MenuItemPlanner, "MenuItemPlanner");
            this.MenuItemPlanner.Image = global::Pellemex.Properties.Resources.img_planner;
            this.MenuItemPlanner.Name = "MenuItemPlanner";
            this.MenuItemPlanner.Click += new System.EventHandler(this.MenuItemPlanner_Click);
            // 
            // NotePanel
            // 
            resources.ApplyResources(this.NotePanel, "NotePanel");
            this.NotePanel.Controls.Add(this.NoteRichTextBox);
            this.NotePanel.Controls.Add(this.NoteHeadTextLabel);
            this.NotePanel.Controls.Add(this.NoteHeadPicture);
            this.NotePanel.Controls.Add(this.NoteConeImg);
            this.NotePanel.Controls.Add(this.NoteBellImg);
            this.NotePanel.Controls.Add(this.NoteNextDateLabel);
            this.NotePanel.Controls.Add(this.NoteFixButton);
            this.NotePanel.Controls.Add(this.NoteNewButton);
            this.NotePanel.Controls.Add(this.NoteCloseButton);
            this.NotePanel.Name = "NotePanel";
            this.NoteToolTip.SetToolTip(this.NotePanel, resources.GetString("NotePanel.ToolTip"));
            this.NotePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.NotePanel_Paint);
            this.NotePanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDown);
            this.NotePanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseMove);
            this.NotePanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseUp);
            // 
            // NoteRichTextBox
            // 
            resources.ApplyResources(this.NoteRichTextBox, "NoteRichTextBox");
            this.NoteRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NoteRichTextBox.ContextMenuStrip = this.ContextMenu;
            this.NoteRichTextBox.Name = "NoteRichTextBox";
            this.NoteToolTip.SetToolTip(this.NoteRichTextBox, resources.GetString("NoteRichTextBox.ToolTip"));
            this.NoteRichTextBox.Click += new System.EventHandler(this.NoteRichTextBox_Click);
            this.NoteRichTextBox.TextChanged += new System.EventHandler(this.NoteRichTextBox_TextChanged);
            // 
            // NoteHeadTextLabel
            // 
            resources.ApplyResources(this.NoteHeadTextLabel, "NoteHeadTextLabel");
            this.NoteHeadTextLabel.Name = "NoteHeadTextLabel";
            this.NoteToolTip.SetToolTip(this.NoteHeadTextLabel, resources.GetString("NoteHeadTextLabel.ToolTip"));
            // 
            // NoteHeadPicture
            // 
            resources.ApplyResources(this.NoteHeadPicture, "NoteHeadPicture");
            this.NoteHeadPicture.Image = global::Pellemex.Properties.Resources.img_head;
            this.NoteHeadPicture.Name = "NoteHeadPicture";
            this.NoteHeadPicture.TabStop = false;
            this.NoteToolTip.SetToolTip(this.NoteHeadPicture, resources.GetString("NoteHeadPicture.ToolTip"));
            // 
            // NoteConeImg
            // 
            resources.ApplyResources(this.NoteConeImg, "NoteConeImg");
            this.NoteConeImg.Image = global::Pellemex.Properties.Resources.img_cone;
            this.NoteConeImg.Name = "NoteConeImg";
            this.NoteConeImg.TabStop = false;
            this.NoteToolTip.SetToolTip(this.NoteConeImg, resources.GetString("NoteConeImg.ToolTip"));
            // 
            // NoteBellImg
            // 
            resources.ApplyResources(this.NoteBellImg, "NoteBellImg");
            this.NoteBellImg.Image = global::Pellemex.Properties.Resources.img_bell;
            this.NoteBellImg.Name = "NoteBellImg";
            this.NoteBellImg.TabStop = false;
            this.NoteToolTip.SetToolTip(this.NoteBellImg, resources.GetString("NoteBellImg.ToolTip"));
            // 
            // NoteNextDateLabel
            // 
            resources.ApplyResources(this.NoteNextDateLabel, "NoteNextDateLabel");
            this.NoteNextDateLabel.Name = "NoteNextDateLabel";
            this.NoteToolTip.SetToolTip(this.NoteNextDateLabel, resources.GetString("NoteNextDateLabel.ToolTip"));
            // 
            // NoteFixButton
            // 
            resources.ApplyResources(this.NoteFixButton, "NoteFixButton");
            this.NoteFixButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NoteFixButton.Image = global::Pellemex.Properties.Resources.img_fix_open;
            this.NoteFixButton.Name = "NoteFixButton";
            this.NoteToolTip.SetToolTip(this.NoteFixButton, resources.GetString("NoteFixButton.ToolTip"));
            this.NoteFixButton.UseVisualStyleBackColor = true;
            this.NoteFixButton.Click += new System.EventHandler(this.FixButton_Click);
            // 
            // NoteNewButton
            // 
            resources.ApplyResources(this.NoteNewButton, "NoteNewButton");
            this.NoteNewButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NoteNewButton.Name = "NoteNewButton";
            this.NoteToolTip.SetToolTip(this.NoteNewButton, resources.GetString("NoteNewButton.ToolTip"));
            this.NoteNewButton.UseVisualStyleBackColor = true;
            this.NoteNewButton.Click += new System.EventHandler(this.NoteNewButton_Click);
            // 
            // NoteCloseButton
            // 
            resources.ApplyResources(this.NoteCloseButton, "NoteCloseButton");
            this.NoteCloseButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NoteCloseButton.Name = "NoteCloseButton";
            this.NoteToolTip.SetToolTip(this.NoteCloseButton, resources.GetString("NoteCloseButton.ToolTip"));
            this.NoteCloseButton.UseVisualStyleBackColor = true;
            this.NoteCloseButton.Click += new System.EventHandler(this.NoteCloseButton_Click);
            // 
            // NoteNotifyTimer
            // 
            this.NoteNotifyTimer.Interval = 30;
            this.NoteNotifyTimer.Tick += new System.EventHandler(this.NoteNotifyTimer_Tick);
            // 
            // CheckMissedEventTimer
            // 
            this.CheckMissedEventTimer.Interval = 7000;
            this.CheckMissedEventTimer.Tick += new System.EventHandler(this.CheckMissedEventTimer_Tick);
            // 
            // Note
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.NotePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "Note";
            this.ShowInTaskbar = false;
            this.NoteToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.Note_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Note_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Note_KeyUp);
            this.Move += new System.EventHandler(this.Note_Move);
            this.Resize += new System.EventHandler(this.Note_Resize);
            this.ContextMenu.ResumeLayout(false);
            this.NotePanel.ResumeLayout(false);
            this.NotePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NoteHeadPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoteConeImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoteBellImg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ColorDialog NoteColorDialog;
        private System.Windows.Forms.ContextMenuStrip ContextMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFont;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPlanner;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFontColor;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBlackFont;
        private System.Windows.Forms.ToolStripMenuItem MenuItemWhiteFont;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRedFont;
        private System.Windows.Forms.ToolStripMenuItem MenuItemGreenFont;
        private System.Windows.Forms.ToolStripMenuItem MenuItemYellowFont;
        private System.Windows.Forms.ToolStripMenuItem MenuItemTextColor;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMediumFont;
        private System.Windows.Forms.ToolStripMenuItem MenuItemLargeFont;
        private System.Windows.Forms.FontDialog NoteFontDialog;
        private System.Windows.Forms.Panel NotePanel;
        private System.Windows.Forms.Button NoteNewButton;
        private System.Windows.Forms.Button NoteCloseButton;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCut;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSmallFont;
        private System.Windows.Forms.Timer NoteNotifyTimer;
        private System.Windows.Forms.Button NoteFixButton;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNoteColor;
        private System.Windows.Forms.ToolStripMenuItem MenuItemYellow;
        private System.Windows.Forms.ToolStripMenuItem MenuItemWhite;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBlue;
        private System.Windows.Forms.ToolStripMenuItem MenuItemGreen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOther;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOtherFont;
        private System.Windows.Forms.PictureBox NoteBellImg;
        private System.Windows.Forms.Label NoteNextDateLabel;
        private System.Windows.Forms.PictureBox NoteConeImg;
        private System.Windows.Forms.PictureBox NoteHeadPicture;
        private System.Windows.Forms.Label NoteHeadTextLabel;
        private System.Windows.Forms.ToolTip NoteToolTip;
        private System.Windows.Forms.RichTextBox NoteRichTextBox;
        private System.Windows.Forms.Timer CheckMissedEventTimer;
    }
}
