namespace Pellemex {
    using System;

    partial class PropertyWnd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyWnd));
            this.OKBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PlayButton = new System.Windows.Forms.Button();
            this.SelectFileButton = new System.Windows.Forms.Button();
            this.SoundFileComboBox = new System.Windows.Forms.ComboBox();
            this.SoundCheckBox = new System.Windows.Forms.CheckBox();
            this.MissedEventCheckBox = new System.Windows.Forms.CheckBox();
            this.BalloonCheckBox = new System.Windows.Forms.CheckBox();
            this.ShakeCheckBox = new System.Windows.Forms.CheckBox();
            this.AutoRunCheckBox = new System.Windows.Forms.CheckBox();
            this.stickCheckBox = new System.Windows.Forms.CheckBox();
            this.UpdateCheckBox = new System.Windows.Forms.CheckBox();
            this.OpenSoundFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.HotKeyComboBox = new System.Windows.Forms.ComboBox();
            this.ModKeyComboBox = new System.Windows.Forms.ComboBox();
            this.ActionComboBox = new System.Windows.Forms.ComboBox();
            this.HotKeyCheckBox = new System.Windows.Forms.CheckBox();
            this.ScrollCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(562, 199);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(75, 23);
            this.OKBtn.TabIndex = 0;
            this.OKBtn.Text = "OK";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.PlayButton);
            this.groupBox1.Controls.Add(this.SelectFileButton);
            this.groupBox1.Controls.Add(this.SoundFileComboBox);
            this.groupBox1.Controls.Add(this.SoundCheckBox);
            this.groupBox1.Controls.Add(this.MissedEventCheckBox);
            this.groupBox1.Controls.Add(this.BalloonCheckBox);
            this.groupBox1.Controls.Add(this.ShakeCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(273, 177);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Уведомления";
            // 
            // PlayButton
            // 
            this.PlayButton.Image = global::Pellemex.Properties.Resources.img_play;
            this.PlayButton.Location = new System.Drawing.Point(227, 138);
            this.PlayButton.Name = "PlayButton";
            this.PlayButton.Size = new System.Drawing.Size(25, 25);
            this.PlayButton.TabIndex = 6;
            this.PlayButton.UseVisualStyleBackColor = true;
            this.PlayButton.Click += new System.EventHandler(this.PlayButton_Click);
            // 
            // SelectFileButton
            // 
            this.SelectFileButton.Location = new System.Drawing.Point(196, 138);
            this.SelectFileButton.Name = "SelectFileButton";
            this.SelectFileButton.Size = new System.Drawing.Size(25, 25);
            this.SelectFileButton.TabIndex = 5;
            this.SelectFileButton.Text = "...";
            this.SelectFileButton.UseVisualStyleBackColor = true;
            this.SelectFileButton.Click += new System.EventHandler(this.SelectFileButton_Click);
            // 
            // SoundFileComboBox
            // 
            this.SoundFileComboBox.FormattingEnabled = true;
            this.SoundFileComboBox.Location = new System.Drawing.Point(62, 140);
            this.SoundFileComboBox.Name = "SoundFileComboBox";
            this.SoundFileComboBox.Size = new System.Drawing.Size(121, 21);
            this.SoundFileComboBox.TabIndex = 4;
            this.SoundFileComboBox.SelectedIndexChanged += new System.EventHandler(this.SoundFileComboBox_Selected);
            // 
            // SoundCheckBox
            // 
            this.SoundCheckBox.AutoSize = true;
            this.SoundCheckBox.Location = new System.Drawing.Point(6, 146);
            this.SoundCheckBox.Name = "SoundCheckBox";
            this.SoundCheckBox.Size = new System.Drawing.Size(50, 17);
            this.SoundCheckBox.TabIndex = 2;
            this.SoundCheckBox.Text = "Звук";
            this.SoundCheckBox.UseVisualStyleBackColor = true;
            this.SoundCheckBox.Click += new System.EventHandler(this.SoundCheckBox_Click);
            // 
            // MissedEventCheckBox
            // 
            this.MissedEventCheckBox.AutoSize = true;
            this.MissedEventCheckBox.Location = new System.Drawing.Point(6, 33);
            this.MissedEventCheckBox.Name = "MissedEventCheckBox";
            this.MissedEventCheckBox.Size = new System.Drawing.Size(217, 17);
            this.MissedEventCheckBox.TabIndex = 3;
            this.MissedEventCheckBox.Text = "Уведомлять о пропущенном событии";
            this.MissedEventCheckBox.UseVisualStyleBackColor = true;
            this.MissedEventCheckBox.Click += new System.EventHandler(this.MissedEventCheckBox_Click);
            // 
            // BalloonCheckBox
            // 
            this.BalloonCheckBox.AutoSize = true;
            this.BalloonCheckBox.Location = new System.Drawing.Point(6, 95);
            this.BalloonCheckBox.Name = "BalloonCheckBox";
            this.BalloonCheckBox.Size = new System.Drawing.Size(119, 17);
            this.BalloonCheckBox.TabIndex = 1;
            this.BalloonCheckBox.Text = "Сообщение в трэе";
            this.BalloonCheckBox.UseVisualStyleBackColor = true;
            this.BalloonCheckBox.Click += new System.EventHandler(this.BalloonCheckBox_Click);
            // 
            // ShakeCheckBox
            // 
            this.ShakeCheckBox.AutoSize = true;
            this.ShakeCheckBox.Location = new System.Drawing.Point(6, 63);
            this.ShakeCheckBox.Name = "ShakeCheckBox";
            this.ShakeCheckBox.Size = new System.Drawing.Size(75, 17);
            this.ShakeCheckBox.TabIndex = 0;
            this.ShakeCheckBox.Text = "Вибрация";
            this.ShakeCheckBox.UseVisualStyleBackColor = true;
            this.ShakeCheckBox.Click += new System.EventHandler(this.ShakeCheckBox_Click);
            // 
            // AutoRunCheckBox
            // 
            this.AutoRunCheckBox.AutoSize = true;
            this.AutoRunCheckBox.Location = new System.Drawing.Point(493, 24);
            this.AutoRunCheckBox.Name = "AutoRunCheckBox";
            this.AutoRunCheckBox.Size = new System.Drawing.Size(96, 17);
            this.AutoRunCheckBox.TabIndex = 2;
            this.AutoRunCheckBox.Text = "Автозагрузка";
            this.AutoRunCheckBox.UseVisualStyleBackColor = true;
            this.AutoRunCheckBox.Click += new System.EventHandler(this.AutoRunCheckBox_Click);
            // 
            // stickCheckBox
            // 
            this.stickCheckBox.AutoSize = true;
            this.stickCheckBox.Location = new System.Drawing.Point(493, 54);
            this.stickCheckBox.Name = "stickCheckBox";
            this.stickCheckBox.Size = new System.Drawing.Size(125, 17);
            this.stickCheckBox.TabIndex = 4;
            this.stickCheckBox.Text = "Прилипать к краям";
            this.stickCheckBox.UseVisualStyleBackColor = true;
            this.stickCheckBox.Click += new System.EventHandler(this.stickCheckBox_Click);
            // 
            // UpdateCheckBox
            // 
            this.UpdateCheckBox.AutoSize = true;
            this.UpdateCheckBox.Location = new System.Drawing.Point(493, 86);
            this.UpdateCheckBox.Name = "UpdateCheckBox";
            this.UpdateCheckBox.Size = new System.Drawing.Size(144, 17);
            this.UpdateCheckBox.TabIndex = 5;
            this.UpdateCheckBox.Text = "Проверять обновления";
            this.UpdateCheckBox.UseVisualStyleBackColor = true;
            this.UpdateCheckBox.Click += new System.EventHandler(this.UpdateCheckBox_Click);
            // 
            // OpenSoundFileDialog
            // 
            this.OpenSoundFileDialog.FileName = "*.wav";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.HotKeyComboBox);
            this.groupBox2.Controls.Add(this.ModKeyComboBox);
            this.groupBox2.Controls.Add(this.ActionComboBox);
            this.groupBox2.Controls.Add(this.HotKeyCheckBox);
            this.groupBox2.Location = new System.Drawing.Point(304, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(176, 177);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Горячие клавиши";
            // 
            // HotKeyComboBox
            // 
            this.HotKeyComboBox.Enabled = false;
            this.HotKeyComboBox.FormattingEnabled = true;
            this.HotKeyComboBox.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z"});
            this.HotKeyComboBox.Location = new System.Drawing.Point(116, 117);
            this.HotKeyComboBox.Name = "HotKeyComboBox";
            this.HotKeyComboBox.Size = new System.Drawing.Size(51, 21);
            this.HotKeyComboBox.TabIndex = 10;
            this.HotKeyComboBox.SelectedIndexChanged += new System.EventHandler(this.HotKeyComboBox_SelectedIndex);
            // 
            // ModKeyComboBox
            // 
            this.ModKeyComboBox.Enabled = false;
            this.ModKeyComboBox.FormattingEnabled = true;
            this.ModKeyComboBox.Items.AddRange(new object[] {
            "Alt",
            "Control",
            "Alt+Control",
            "Shift",
            "Shift+Alt",
            "Control+Shift",
            "Alt+Control+Shift"});
            this.ModKeyComboBox.Location = new System.Drawing.Point(6, 117);
            this.ModKeyComboBox.Name = "ModKeyComboBox";
            this.ModKeyComboBox.Size = new System.Drawing.Size(104, 21);
            this.ModKeyComboBox.TabIndex = 9;
            this.ModKeyComboBox.SelectedIndexChanged += new System.EventHandler(this.ModKeyComboBox_SelectedIndex);
            // 
            // ActionComboBox
            // 
            this.ActionComboBox.Enabled = false;
            this.ActionComboBox.FormattingEnabled = true;
            this.ActionComboBox.Items.AddRange(new object[] {
            "Показать/Скрыть",
            "Новый стикер"});
            this.ActionComboBox.Location = new System.Drawing.Point(6, 74);
            this.ActionComboBox.Name = "ActionComboBox";
            this.ActionComboBox.Size = new System.Drawing.Size(137, 21);
            this.ActionComboBox.TabIndex = 8;
            this.ActionComboBox.SelectedIndexChanged += new System.EventHandler(this.ActionComboBox_SelectedIndex);
            // 
            // HotKeyCheckBox
            // 
            this.HotKeyCheckBox.AutoSize = true;
            this.HotKeyCheckBox.Location = new System.Drawing.Point(6, 33);
            this.HotKeyCheckBox.Name = "HotKeyCheckBox";
            this.HotKeyCheckBox.Size = new System.Drawing.Size(75, 17);
            this.HotKeyCheckBox.TabIndex = 7;
            this.HotKeyCheckBox.Text = "Включить";
            this.HotKeyCheckBox.UseVisualStyleBackColor = true;
            this.HotKeyCheckBox.Click += new System.EventHandler(this.HotKeyCheckBox_Click);
            // 
            // ScrollCheckBox
            // 
            this.ScrollCheckBox.AutoSize = true;
            this.ScrollCheckBox.Location = new System.Drawing.Point(493, 118);
            this.ScrollCheckBox.Name = "ScrollCheckBox";
            this.ScrollCheckBox.Size = new System.Drawing.Size(119, 17);
            this.ScrollCheckBox.TabIndex = 8;
            this.ScrollCheckBox.Text = "Полоса прокрутки";
            this.ScrollCheckBox.UseVisualStyleBackColor = true;
            this.ScrollCheckBox.Click += new System.EventHandler(this.ScrollCheckBox_Click);
            // 
            // PropertyWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 234);
            this.Controls.Add(this.ScrollCheckBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.UpdateCheckBox);
            this.Controls.Add(this.stickCheckBox);
            this.Controls.Add(this.AutoRunCheckBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.OKBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyWnd";
            this.Text = "Pellemex - Настройки";
            this.Load += new System.EventHandler(this.PropertyWnd_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox SoundCheckBox;
        private System.Windows.Forms.CheckBox BalloonCheckBox;
        private System.Windows.Forms.CheckBox ShakeCheckBox;
        private System.Windows.Forms.CheckBox AutoRunCheckBox;
        private System.Windows.Forms.CheckBox MissedEventCheckBox;
        private System.Windows.Forms.CheckBox stickCheckBox;
        private System.Windows.Forms.CheckBox UpdateCheckBox;
		private System.Windows.Forms.Button SelectFileButton;
		private System.Windows.Forms.ComboBox SoundFileComboBox;
		private System.Windows.Forms.Button PlayButton;
		private System.Windows.Forms.OpenFileDialog OpenSoundFileDialog;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox ActionComboBox;
		private System.Windows.Forms.CheckBox HotKeyCheckBox;
		private System.Windows.Forms.ComboBox HotKeyComboBox;
		private System.Windows.Forms.ComboBox ModKeyComboBox;
        private System.Windows.Forms.CheckBox ScrollCheckBox;
    }
}
