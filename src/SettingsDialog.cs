/*
 * Shows a settings form whose controls read and write static Program settings directly. Load
 * copies the current values into the controls, and each click or selection handler writes its
 * change back at once, so OK only closes the form. Sound options list the files in
 * Program.alarmSoundFolder, copy a picked file into it under a name that does not clash, and play
 * the selected one. Hot-key options edit one of two key and modifier pairs chosen by the action
 * box, refuse a pair already used by the other action, and re-register the hot keys after each
 * change. Language and date-format choices are stored in Program, and a format change refreshes
 * all notes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pellemex 
{
	public class SettingsDialog : Form 
	{
		private System.ComponentModel.IContainer components;        
        private Button OKBtn;
        private GroupBox groupBox1;
        private CheckBox SoundCheckBox;
        private CheckBox BalloonCheckBox;
        private CheckBox ShakeCheckBox;
        private CheckBox AutoRunCheckBox;
        private CheckBox MissedEventCheckBox;
        private CheckBox stickCheckBox;
        private CheckBox UpdateCheckBox;
        private Button SelectFileButton;
        private ComboBox SoundFileComboBox;
        private Button PlayButton;
        private OpenFileDialog OpenSoundFileDialog;
        private GroupBox groupBox2;
        private ComboBox ActionComboBox;
        private CheckBox HotKeyCheckBox;
        private ComboBox HotKeyComboBox;
        private ComboBox ModKeyComboBox;
        private ComboBox CreationFormatComboBox;
        private ComboBox EventFormatComboBox;
        private ComboBox LanguageComboBox;
        private Label label1;
        private Label label2;
        private Label label3;

		/// <summary>
		/// InitializeComponent reads the localized resources for every control once, so whatever
		/// Program.SetLanguage changes has to happen before it.
		/// </summary>
		public SettingsDialog() 
		{
			Program.SetLanguage();
			InitializeComponent();
		}

        private void SettingsDialog_Load( object sender, EventArgs e ) 
		{
            SoundCheckBox.Checked = Program.playSound;
            BalloonCheckBox.Checked = Program.showBalloon;
            ShakeCheckBox.Checked = Program.animateWindow;
            AutoRunCheckBox.Checked = Program.AutoRun;
            MissedEventCheckBox.Checked = Program.MissedEvent;
            stickCheckBox.Checked = Program.stickToEdge;
            UpdateCheckBox.Checked = Program.checkUpdate;
            
            SoundFileComboBox.Enabled = Program.playSound;
            SelectFileButton.Enabled = Program.playSound;
            PlayButton.Enabled = Program.playSound;

            // Only these two culture names select an item; any other value leaves the language box
            // with no selection.
            if ( Program.lang == "ru-RU") LanguageComboBox.SelectedIndex = 0;
            if (Program.lang == "en-US") LanguageComboBox.SelectedIndex = 1;
            
            // Enum values double as list indexes, so DateStringStyle has to stay in the same order
            // as the four items in each format box. Setting an index here also raises the format
            // handlers, which write the same value back and refresh all notes.
            CreationFormatComboBox.SelectedIndex = (int)Program.CreationStringFormat;
            EventFormatComboBox.SelectedIndex = (int)Program.AlarmStringFormat;
            
            InitComboBox();

            // Setting Checked in code does not raise Click, so HotKeyCheckBox_Click does not run
            // here; the three hot-key boxes are enabled by hand and are left as the designer set
            // them when hotKey is false.
            HotKeyCheckBox.Checked = Program.hotKey;
            
            if (Program.hotKey == true)
            {
                ActionComboBox.Enabled = true;
                ModKeyComboBox.Enabled = true;
                HotKeyComboBox.Enabled = true;
            }
            // Moving from no selection to 0 raises ActionComboBox_SelectedIndex, which already
            // calls HotKeyControlsInit, so the call below runs it a second time.
            ActionComboBox.SelectedIndex = 0;
            HotKeyControlsInit();
        }

        //Инициализация контролов на панели "Горячие клавиши" в соответствии с выбранным действием
        private void HotKeyControlsInit()
        {
            // Action 0 edits the show pair and action 1 the new pair. IndexOf gives -1 when the
            // key's name is not in the list, which clears the selection. The modifier list is
            // offset by one, so enum value 3 selects item 2. Setting these indexes raises the
            // hot-key SelectedIndexChanged handlers, which check and re-register hot keys even
            // though the values came from Program.
            if (ActionComboBox.SelectedIndex == 0)
            {
                HotKeyComboBox.SelectedIndex = HotKeyComboBox.Items.IndexOf(Program.showHotKeyCode.Key.ToString());
                ModKeyComboBox.SelectedIndex = (int)(Program.showHotKeyCode.ModifierKey) - 1;                
            }

            if (ActionComboBox.SelectedIndex == 1)
            {
                HotKeyComboBox.SelectedIndex = HotKeyComboBox.Items.IndexOf(Program.newHotKeyCode.Key.ToString());
                ModKeyComboBox.SelectedIndex = (int)(Program.newHotKeyCode.ModifierKey) - 1;    
            }

        }

        //Опции
        private void OKBtn_Click(object sender, EventArgs e)
        {
            // Every handler has already written its setting to Program, so closing commits nothing
            // further.
            this.Close();
        }

        private void ShakeCheckBox_Click( object sender, EventArgs e ) 
		{
            Program.animateWindow = ShakeCheckBox.Checked;
		}

        private void BalloonCheckBox_Click( object sender, EventArgs e)
		{
            Program.showBalloon = BalloonCheckBox.Checked;
		}

		private void SoundCheckBox_Click( object sender, EventArgs e )
		{
            Program.playSound = SoundCheckBox.Checked;

            // Kept in step with playSound the same way Load does it.
            SoundFileComboBox.Enabled = Program.playSound;
            SelectFileButton.Enabled = Program.playSound;
            PlayButton.Enabled = Program.playSound;
		}

        private void AutoRunCheckBox_Click(object sender, EventArgs e)
        {
            Program.AutoRun = AutoRunCheckBox.Checked;
        }

        private void MissedEventCheckBox_Click(object sender, EventArgs e)
        {
            Program.MissedEvent = MissedEventCheckBox.Checked;
        }

        private void stickCheckBox_Click(object sender, EventArgs e)
        {
            Program.stickToEdge = stickCheckBox.Checked;
        }

        private void UpdateCheckBox_Click(object sender, EventArgs e)
        {
            Program.checkUpdate = UpdateCheckBox.Checked;
        }

        private void PlayButton_Click(object sender, EventArgs e)
        {
            string soundFile = Program.alarmSoundFolder + @"\" + SoundFileComboBox.SelectedItem.ToString();
            System.Media.SoundPlayer player = new System.Media.SoundPlayer(soundFile);
            player.Play();
            player.Dispose();
        }

        private void SelectFileButton_Click(object sender, EventArgs e)
        {
            if (OpenSoundFileDialog.ShowDialog() == DialogResult.OK)
            {
                // SafeFileName is the bare file name without a folder, so the copy lands directly
                // in the sound folder.
                string inFilePath = OpenSoundFileDialog.SafeFileName;
                string outFilePath = Program.alarmSoundFolder + @"\" + inFilePath;
                int i = 1;

                // Example: if x.wav exists, the first pass drops the last four characters, read as
                // the extension, and tries x(1).wav; if that exists too, everything from the last
                // '(' is cut and x(2).wav is tried, and so on. Every retry name ends in .wav
                // whatever the source extension was.
                while (System.IO.File.Exists(outFilePath) == true)
                {
                    string outFilePathWithoutExtension;
                    if (i == 1)
                    {
                        outFilePathWithoutExtension = outFilePath.Remove(outFilePath.Length-4,4);
                    }
                    else
                    {
                        int charIndex = outFilePath.LastIndexOf('(');
                        outFilePathWithoutExtension = outFilePath.Remove(charIndex, outFilePath.Length - charIndex);                        
                    }

                    outFilePath = outFilePathWithoutExtension + "(" + i + ").wav";
                    i++;
                }

                // The copy goes from the full path picked in the dialog to the free name, which
                // becomes the alarm file; the rebuilt list then selects it.
                System.IO.File.Copy(OpenSoundFileDialog.FileName, outFilePath);
                System.IO.FileInfo newFile = new System.IO.FileInfo(outFilePath);
                Program.alarmSoundFile = newFile.Name ;
                InitComboBox();
            }
        }

        /// <summary>
        /// Lists every file in the sound folder, not only .wav files, and selects the one named
        /// like alarmSoundFile; when none matches, index stays 0 and the first file is selected.
        /// Setting SelectedIndex raises SoundFileComboBox_Selected, which writes that name back to
        /// Program.alarmSoundFile.
        /// </summary>
        private void InitComboBox()
        {
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Program.alarmSoundFolder);
            int index = 0;
            int i = 0;

            SoundFileComboBox.Items.Clear();
            foreach (System.IO.FileInfo file in di.GetFiles())
            {
                if (file.Name == Program.alarmSoundFile)
                    index = i;
                SoundFileComboBox.Items.Add(file.Name);
                i++;
            }
            SoundFileComboBox.SelectedIndex = index;
        }

        private void SoundFileComboBox_Selected(object sender, EventArgs e)
        {
            Program.alarmSoundFile = SoundFileComboBox.SelectedItem.ToString(); 
        }

        //Горячие клавиши
        private void ActionComboBox_SelectedIndex(object sender, EventArgs e)
        {
            HotKeyControlsInit();
        }

        private void ModKeyComboBox_SelectedIndex(object sender, EventArgs e)
        {
            // The stored pair changes only after ChangeHotKey accepts the new combination; every
            // hot key is then unregistered and registered again so the new pair takes effect.
            if (ChangeHotKey() == true)
            {
                if (ActionComboBox.SelectedIndex == 0)
                    Program.showHotKeyCode.ModifierKey = (HotKey.KeyModifiers)(ModKeyComboBox.SelectedIndex + 1);
                if (ActionComboBox.SelectedIndex == 1)
                    Program.newHotKeyCode.ModifierKey = (HotKey.KeyModifiers)(ModKeyComboBox.SelectedIndex + 1);
                
                Program.HotKeyUnRegistration();
                Program.HotKeyRegistration();
            }
        }

        private void HotKeyComboBox_SelectedIndex(object sender, EventArgs e)
        {
            if (ChangeHotKey() == true)
            {
                if (ActionComboBox.SelectedIndex == 0)
                    Program.showHotKeyCode.Key = (Keys)HotKeyComboBox.SelectedItem.ToString()[0];
                if (ActionComboBox.SelectedIndex == 1)
                    Program.newHotKeyCode.Key = (Keys)HotKeyComboBox.SelectedItem.ToString()[0];

                Program.HotKeyUnRegistration();
                Program.HotKeyRegistration();
            }
        }

        /// <summary>
        /// Returns false and shows a stop message when the modifier and key now selected equal the
        /// other action's pair, so the two actions are not given one combination. A refused choice
        /// stays shown in the combo box while the stored pair is left as it was.
        /// </summary>
        private bool ChangeHotKey()
        {
            bool res = true;
            
            if (ActionComboBox.SelectedIndex == 0)
            {
                if ((Program.newHotKeyCode.ModifierKey == (HotKey.KeyModifiers)(ModKeyComboBox.SelectedIndex+1)) && (Program.newHotKeyCode.Key == (Keys)(HotKeyComboBox.SelectedItem.ToString()[0])))
                { 
                    res = false;
                }
            }
            
            if (ActionComboBox.SelectedIndex == 1)
            {
                if ((Program.showHotKeyCode.ModifierKey == (HotKey.KeyModifiers)(ModKeyComboBox.SelectedIndex+1)) && (Program.showHotKeyCode.Key == (Keys)(HotKeyComboBox.SelectedItem.ToString()[0])))
                {
                    res = false;
                }
            }

            if (res == false)
                MessageBox.Show(Program.GetStringFromResource("MsgHotKey"), "Pellemex", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            return res;
        }

        private void HotKeyCheckBox_Click(object sender, EventArgs e)
        {
            // Besides storing the flag, checking registers the hot keys and unchecking unregisters
            // them, and the three hot-key boxes follow the same state.
            if (HotKeyCheckBox.Checked == true)
            {
                ActionComboBox.Enabled = true;
                ModKeyComboBox.Enabled = true;
                HotKeyComboBox.Enabled = true;

                Program.hotKey = true;
                Program.HotKeyRegistration();
            }
            else
            {
                ActionComboBox.Enabled = false;
                ModKeyComboBox.Enabled = false;
                HotKeyComboBox.Enabled = false;

                Program.hotKey = false;
                Program.HotKeyUnRegistration();
            }
        }

        private void LanguageComboBox_SelectionChangeCommitted (object sender, EventArgs e)
        {
            // Any index other than 0 means en-US. This runs on SelectionChangeCommitted, which
            // setting the index in Load does not raise. Controls already on this form keep their
            // text, because InitializeComponent is not run again.
            if( LanguageComboBox.SelectedIndex == 0)
                    Program.lang = "ru-RU";
            else
                    Program.lang = "en-US";
            Program.SetLanguage();
            MessageBox.Show(Program.GetStringFromResource("MsgLanguage"), "Pellemex", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void CreationFormatComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is cast back to DateStringStyle, and all notes are refreshed so the ones
            // already shown pick up the new style.
            Program.CreationStringFormat = (DateStringStyle)this.CreationFormatComboBox.SelectedIndex;
            Program.NoteBox.UpdateAllNotes();
        }

        private void EventFormatComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.AlarmStringFormat = (DateStringStyle)this.EventFormatComboBox.SelectedIndex;
            Program.NoteBox.UpdateAllNotes();
        }

		/// <summary>
		/// Disposes the component container only if one exists, then lets the base form release its
		/// controls.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
			if ( disposing ) 
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Creates the controls, applies their text and layout from the form's resources, and wires
		/// their events to the handlers above. Checkboxes are wired to Click, not CheckedChanged,
		/// so setting Checked in code never writes back to Program. The key handlers read each
		/// HotKeyComboBox item's first character, so the resource item texts decide which keys can
		/// be picked.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialog));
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
            this.CreationFormatComboBox = new System.Windows.Forms.ComboBox();
            this.EventFormatComboBox = new System.Windows.Forms.ComboBox();
            this.LanguageComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // OKBtn
            // 
            resources.ApplyResources(this.OKBtn, "OKBtn");
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.PlayButton);
            this.groupBox1.Controls.Add(this.SelectFileButton);
            this.groupBox1.Controls.Add(this.SoundFileComboBox);
            this.groupBox1.Controls.Add(this.SoundCheckBox);
            this.groupBox1.Controls.Add(this.MissedEventCheckBox);
            this.groupBox1.Controls.Add(this.BalloonCheckBox);
            this.groupBox1.Controls.Add(this.ShakeCheckBox);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // PlayButton
            // 
            resources.ApplyResources(this.PlayButton, "PlayButton");
            this.PlayButton.Image = global::Pellemex.Properties.Resources.img_play;
            this.PlayButton.Name = "PlayButton";
            this.PlayButton.UseVisualStyleBackColor = true;
            this.PlayButton.Click += new System.EventHandler(this.PlayButton_Click);
            // 
            // SelectFileButton
            // 
            resources.ApplyResources(this.SelectFileButton, "SelectFileButton");
            this.SelectFileButton.Name = "SelectFileButton";
            this.SelectFileButton.UseVisualStyleBackColor = true;
            this.SelectFileButton.Click += new System.EventHandler(this.SelectFileButton_Click);
            // 
            // SoundFileComboBox
            // 
            resources.ApplyResources(this.SoundFileComboBox, "SoundFileComboBox");
            this.SoundFileComboBox.FormattingEnabled = true;
            this.SoundFileComboBox.Name = "SoundFileComboBox";
            this.SoundFileComboBox.SelectedIndexChanged += new System.EventHandler(this.SoundFileComboBox_Selected);
            // 
            // SoundCheckBox
            // 
            resources.ApplyResources(this.SoundCheckBox, "SoundCheckBox");
            this.SoundCheckBox.Name = "SoundCheckBox";
            this.SoundCheckBox.UseVisualStyleBackColor = true;
            this.SoundCheckBox.Click += new System.EventHandler(this.SoundCheckBox_Click);
            // 
            // MissedEventCheckBox
            // 
            resources.ApplyResources(this.MissedEventCheckBox, "MissedEventCheckBox");
            this.MissedEventCheckBox.Name = "MissedEventCheckBox";
            this.MissedEventCheckBox.UseVisualStyleBackColor = true;
            this.MissedEventCheckBox.Click += new System.EventHandler(this.MissedEventCheckBox_Click);
            // 
            // BalloonCheckBox
            // 
            resources.ApplyResources(this.BalloonCheckBox, "BalloonCheckBox");
            this.BalloonCheckBox.Name = "BalloonCheckBox";
            this.BalloonCheckBox.UseVisualStyleBackColor = true;
            this.BalloonCheckBox.Click += new System.EventHandler(this.BalloonCheckBox_Click);
            // 
            // ShakeCheckBox
            // 
            resources.ApplyResources(this.ShakeCheckBox, "ShakeCheckBox");
            this.ShakeCheckBox.Name = "ShakeCheckBox";
            this.ShakeCheckBox.UseVisualStyleBackColor = true;
            this.ShakeCheckBox.Click += new System.EventHandler(this.ShakeCheckBox_Click);
            // 
            // AutoRunCheckBox
            // 
            resources.ApplyResources(this.AutoRunCheckBox, "AutoRunCheckBox");
            this.AutoRunCheckBox.Name = "AutoRunCheckBox";
            this.AutoRunCheckBox.UseVisualStyleBackColor = true;
            this.AutoRunCheckBox.Click += new System.EventHandler(this.AutoRunCheckBox_Click);
            // 
            // stickCheckBox
            // 
            resources.ApplyResources(this.stickCheckBox, "stickCheckBox");
            this.stickCheckBox.Name = "stickCheckBox";
            this.stickCheckBox.UseVisualStyleBackColor = true;
            this.stickCheckBox.Click += new System.EventHandler(this.stickCheckBox_Click);
            // 
            // UpdateCheckBox
            // 
            resources.ApplyResources(this.UpdateCheckBox, "UpdateCheckBox");
            this.UpdateCheckBox.Name = "UpdateCheckBox";
            this.UpdateCheckBox.UseVisualStyleBackColor = true;
            this.UpdateCheckBox.Click += new System.EventHandler(this.UpdateCheckBox_Click);
            // 
            // OpenSoundFileDialog
            // 
            this.OpenSoundFileDialog.FileName = "*.wav";
            resources.ApplyResources(this.OpenSoundFileDialog, "OpenSoundFileDialog");
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.HotKeyComboBox);
            this.groupBox2.Controls.Add(this.ModKeyComboBox);
            this.groupBox2.Controls.Add(this.ActionComboBox);
            this.groupBox2.Controls.Add(this.HotKeyCheckBox);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // HotKeyComboBox
            // 
            resources.ApplyResources(this.HotKeyComboBox, "HotKeyComboBox");
            this.HotKeyComboBox.FormattingEnabled = true;
            this.HotKeyComboBox.Items.AddRange(new object[] {
            resources.GetString("HotKeyComboBox.Items"),
            resources.GetString("HotKeyComboBox.Items1"),
            resources.GetString("HotKeyComboBox.Items2"),
            resources.GetString("HotKeyComboBox.Items3"),
            resources.GetString("HotKeyComboBox.Items4"),
            resources.GetString("HotKeyComboBox.Items5"),
            resources.GetString("HotKeyComboBox.Items6"),
            resources.GetString("HotKeyComboBox.Items7"),
            resources.GetString("HotKeyComboBox.Items8"),
            resources.GetString("HotKeyComboBox.Items9"),
            resources.GetString("HotKeyComboBox.Items10"),
            resources.GetString("HotKeyComboBox.Items11"),
            resources.GetString("HotKeyComboBox.Items12"),
            resources.GetString("HotKeyComboBox.Items13"),
            resources.GetString("HotKeyComboBox.Items14"),
            resources.GetString("HotKeyComboBox.Items15"),
            resources.GetString("HotKeyComboBox.Items16"),
            resources.GetString("HotKeyComboBox.Items17"),
            resources.GetString("HotKeyComboBox.Items18"),
            resources.GetString("HotKeyComboBox.Items19"),
            resources.GetString("HotKeyComboBox.Items20"),
            resources.GetString("HotKeyComboBox.Items21"),
            resources.GetString("HotKeyComboBox.Items22"),
            resources.GetString("HotKeyComboBox.Items23"),
            resources.GetString("HotKeyComboBox.Items24"),
            resources.GetString("HotKeyComboBox.Items25")});
            this.HotKeyComboBox.Name = "HotKeyComboBox";
            this.HotKeyComboBox.SelectedIndexChanged += new System.EventHandler(this.HotKeyComboBox_SelectedIndex);
            // 
            // ModKeyComboBox
            // 
            resources.ApplyResources(this.ModKeyComboBox, "ModKeyComboBox");
            this.ModKeyComboBox.FormattingEnabled = true;
            this.ModKeyComboBox.Items.AddRange(new object[] {
            resources.GetString("ModKeyComboBox.Items"),
            resources.GetString("ModKeyComboBox.Items1"),
            resources.GetString("ModKeyComboBox.Items2"),
            resources.GetString("ModKeyComboBox.Items3"),
            resources.GetString("ModKeyComboBox.Items4"),
            resources.GetString("ModKeyComboBox.Items5"),
            resources.GetString("ModKeyComboBox.Items6")});
            this.ModKeyComboBox.Name = "ModKeyComboBox";
            this.ModKeyComboBox.SelectedIndexChanged += new System.EventHandler(this.ModKeyComboBox_SelectedIndex);
            // 
            // ActionComboBox
            // 
            resources.ApplyResources(this.ActionComboBox, "ActionComboBox");
            this.ActionComboBox.FormattingEnabled = true;
            this.ActionComboBox.Items.AddRange(new object[] {
            resources.GetString("ActionComboBox.Items"),
            resources.GetString("ActionComboBox.Items1")});
            this.ActionComboBox.Name = "ActionComboBox";
            this.ActionComboBox.SelectedIndexChanged += new System.EventHandler(this.ActionComboBox_SelectedIndex);
            // 
            // HotKeyCheckBox
            // 
            resources.ApplyResources(this.HotKeyCheckBox, "HotKeyCheckBox");
            this.HotKeyCheckBox.Name = "HotKeyCheckBox";
            this.HotKeyCheckBox.UseVisualStyleBackColor = true;
            this.HotKeyCheckBox.Click += new System.EventHandler(this.HotKeyCheckBox_Click);
            // 
            // CreationFormatComboBox
            // 
            resources.ApplyResources(this.CreationFormatComboBox, "CreationFormatComboBox");
            this.CreationFormatComboBox.FormattingEnabled = true;
            this.CreationFormatComboBox.Items.AddRange(new object[] {
            resources.GetString("CreationFormatComboBox.Items"),
            resources.GetString("CreationFormatComboBox.Items1"),
            resources.GetString("CreationFormatComboBox.Items2"),
            resources.GetString("CreationFormatComboBox.Items3")});
            this.CreationFormatComboBox.Name = "CreationFormatComboBox";
            this.CreationFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.CreationFormatComboBox_SelectedIndexChanged);
            // 
            // EventFormatComboBox
            // 
            resources.ApplyResources(this.EventFormatComboBox, "EventFormatComboBox");
            this.EventFormatComboBox.FormattingEnabled = true;
            this.EventFormatComboBox.Items.AddRange(new object[] {
            resources.GetString("EventFormatComboBox.Items"),
            resources.GetString("EventFormatComboBox.Items1"),
            resources.GetString("EventFormatComboBox.Items2"),
            resources.GetString("EventFormatComboBox.Items3")});
            this.EventFormatComboBox.Name = "EventFormatComboBox";
            this.EventFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.EventFormatComboBox_SelectedIndexChanged);
            // 
            // LanguageComboBox
            // 
            resources.ApplyResources(this.LanguageComboBox, "LanguageComboBox");
            this.LanguageComboBox.FormattingEnabled = true;
            this.LanguageComboBox.Items.AddRange(new object[] {
            resources.GetString("LanguageComboBox.Items"),
            resources.GetString("LanguageComboBox.Items1")});
            this.LanguageComboBox.Name = "LanguageComboBox";
            this.LanguageComboBox.SelectionChangeCommitted += new System.EventHandler(this.LanguageComboBox_SelectionChangeCommitted);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // SettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LanguageComboBox);
            this.Controls.Add(this.EventFormatComboBox);
            this.Controls.Add(this.CreationFormatComboBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.UpdateCheckBox);
            this.Controls.Add(this.stickCheckBox);
            this.Controls.Add(this.AutoRunCheckBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.OKBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.Load += new System.EventHandler(this.SettingsDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}	
}
