/*
 * A settings dialog that mirrors static settings kept on Program. On load each flag is copied into
 * its check box, and each click handler writes its box straight back, so changes take effect at
 * once and OK only closes the form. Sound files are listed from the alarm sound folder, and that
 * list is rebuilt after a chosen file is copied in. The hot key controls edit one of two key
 * combinations, picked by the action list; a new combination is checked against the other one
 * before both are unregistered and registered again.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Pellemex.Properties;

namespace Pellemex
{
	public partial class PropertyWnd : Form
	{
		public PropertyWnd()
		{
            InitializeComponent();
		}

		private void PropertyWnd_Load(object sender, EventArgs e)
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
            ScrollCheckBox.Checked = Program.NoteBox.ShowScrollBar;

			InitComboBox();

            HotKeyCheckBox.Checked = Program.hotKey;

			// The three hot key lists start disabled in the designer, so they are enabled only
			// when hot keys are on.
			if (Program.hotKey == true) 
			{
				ActionComboBox.Enabled = true;
				ModKeyComboBox.Enabled = true;
				HotKeyComboBox.Enabled = true;
			}

			// The list starts with no selection, so setting index 0 fires
			// ActionComboBox_SelectedIndex. That handler fills the key lists, and their change
			// handlers can run ChangeHotKey and register the hot keys again.
			ActionComboBox.SelectedIndex = 0;
			HotKeyControlsInit();			
		}

		/// <summary>
		/// The modifier list index is the enum value minus 1: a ModifierKey of 2 selects index 1,
		/// "Control". The key is found by its name, so Keys.A selects "A". A key that is not in the
		/// list gives -1 and clears the selection.
		/// </summary>
		private void HotKeyControlsInit()
		{
			if (ActionComboBox.SelectedIndex == 0)
			{
				HotKeyComboBox.SelectedIndex = HotKeyComboBox.Items.IndexOf(Program.showHotKeyCode.Key.ToString());
				ModKeyComboBox.SelectedIndex = ((int)Program.showHotKeyCode.ModifierKey) - 1;
			}

			if (ActionComboBox.SelectedIndex == 1)
			{
				HotKeyComboBox.SelectedIndex = HotKeyComboBox.Items.IndexOf(Program.newHotKeyCode.Key.ToString());
				ModKeyComboBox.SelectedIndex = ((int)Program.newHotKeyCode.ModifierKey) - 1;
			}

		}

		private void OKBtn_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ShakeCheckBox_Click(object sender, System.EventArgs e)
		{
			Program.animateWindow = ShakeCheckBox.Checked;
		}

		private void BalloonCheckBox_Click(object sender, System.EventArgs e)
		{
			Program.showBalloon = BalloonCheckBox.Checked;
		}

        /// <summary>
        /// The file list and the select and play buttons are enabled only while sound is on.
        /// </summary>
        private void SoundCheckBox_Click(object sender, System.EventArgs e)
		{
			Program.playSound = SoundCheckBox.Checked;
			SoundFileComboBox.Enabled = Program.playSound;
			SelectFileButton.Enabled = Program.playSound;
			PlayButton.Enabled = Program.playSound;
		}

		private void AutoRunCheckBox_Click(object sender, System.EventArgs e)
		{
			Program.AutoRun = AutoRunCheckBox.Checked;
		}

        private void MissedEventCheckBox_Click(object sender, System.EventArgs e)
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
			string path = Program.alarmSoundFolder + "\\" + SoundFileComboBox.SelectedItem.ToString();
			var sound = new System.Media.SoundPlayer(path);
			sound.Play();
			sound.Dispose();
		}

		/// <summary>
		/// The copy gets a name not already used in the folder. On the first clash the last four
		/// characters, the extension, are removed and "(1).wav" is added. On later clashes the text
		/// from the last '(' on is replaced with the next number. For example, "bell.wav" becomes
		/// "bell(1).wav", then "bell(2).wav".
		/// </summary>
		private void SelectFileButton_Click(object sender, EventArgs e)
		{
			if (OpenSoundFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = OpenSoundFileDialog.SafeFileName;
				string filePath = Program.alarmSoundFolder + "\\" + fileName;
				int index = 1;
				string s;
				while (File.Exists(filePath)) 
				{
					if (index == 1)
						s = filePath.Remove(filePath.Length - 4, 4);
					else
					{
						int i = filePath.LastIndexOf('(');
						s = filePath.Remove(i, filePath.Length - i);
					}

					filePath = s + "(" + index + ").wav";
					index++;
				}

				File.Copy(OpenSoundFileDialog.FileName, filePath);

				var fi = new FileInfo(filePath);
				// The copy becomes the current sound, so InitComboBox selects it when it rebuilds
				// the list.
				Program.alarmSoundFile = fi.Name;

				InitComboBox();
			}
		}


		/// <summary>
		/// Lists every file in the folder and selects the one named by alarmSoundFile. If no file
		/// has that name, index 0 is selected.
		/// </summary>
		private void InitComboBox()
		{
			var dirInfo = new DirectoryInfo(Program.alarmSoundFolder);
			int index = 0;
			int count = 0;
			// Clearing and setting SelectedIndex fire SoundFileComboBox_Selected, which writes the
			// selection back to alarmSoundFile.
			SoundFileComboBox.Items.Clear();
			foreach (var fi in dirInfo.GetFiles())
			{
				if (fi.Name == Program.alarmSoundFile)
				{
					index = count;
				}

				SoundFileComboBox.Items.Add(fi.Name);
				count++;
			}

			SoundFileComboBox.SelectedIndex = index;
		}

		private void SoundFileComboBox_Selected(object sender, EventArgs e)
		{
			Program.alarmSoundFile = SoundFileComboBox.SelectedItem.ToString();
		}

		private void ActionComboBox_SelectedIndex(object sender, EventArgs e)
		{
			HotKeyControlsInit();
		}

		/// <summary>
		/// Adding 1 to the list index gives the modifier value, the reverse of the mapping in
		/// HotKeyControlsInit.
		/// </summary>
		private void ModKeyComboBox_SelectedIndex(object sender, EventArgs e)
		{
				
			if (ChangeHotKey()) 
			{
				if (ActionComboBox.SelectedIndex == 0)
					Program.showHotKeyCode.ModifierKey = (HotKey.KeyModifiers)(ModKeyComboBox.SelectedIndex + 1);


				if (ActionComboBox.SelectedIndex == 1)
					Program.newHotKeyCode.ModifierKey = (HotKey.KeyModifiers)(ModKeyComboBox.SelectedIndex + 1);

				Program.HotKeyUnRegistration();
				Program.HotKeyRegistration();
			}

		}

		/// <summary>
		/// The first character of the item text is cast to Keys. Letters A–Z have the same code as
		/// their Keys values, so 'A' (65) gives Keys.A.
		/// </summary>
		private void HotKeyComboBox_SelectedIndex(object sender, EventArgs e)
		{
			if (ChangeHotKey()) 
			{

				if (ActionComboBox.SelectedIndex == 0)
					Program.showHotKeyCode.Key =  (Keys)HotKeyComboBox.SelectedItem.ToString()[0];

				if (ActionComboBox.SelectedIndex == 1)
					Program.newHotKeyCode.Key =  (Keys)HotKeyComboBox.SelectedItem.ToString()[0];

				Program.HotKeyUnRegistration();
				Program.HotKeyRegistration();			
			}

		}
	
		/// <summary>
		/// Compares the combination shown in the lists with the other action's combination. If both
		/// match, it shows an error and returns false, and the caller then leaves Program
		/// unchanged.
		/// </summary>
		private bool ChangeHotKey()
		{
			bool result = true;

			if ((ActionComboBox.SelectedIndex == 0)&&
				(Program.newHotKeyCode.ModifierKey == (HotKey.KeyModifiers)(ModKeyComboBox.SelectedIndex + 1))&&
				(Program.newHotKeyCode.Key == (Keys)HotKeyComboBox.SelectedItem.ToString()[0]))
				result = false;

			if ((ActionComboBox.SelectedIndex == 1)&&
				(Program.showHotKeyCode.ModifierKey == (HotKey.KeyModifiers)(ModKeyComboBox.SelectedIndex + 1))&&
				(Program.showHotKeyCode.Key == (Keys)HotKeyComboBox.SelectedItem.ToString()[0]))
				result = false;

			if (result == false) 
			{
				MessageBox.Show("Такая комбинация уже используется", "Pellemex", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return result;
		}

		/// <summary>
		/// Checking the box registers the hot keys; clearing it unregisters them and disables the
		/// lists.
		/// </summary>
		private void HotKeyCheckBox_Click(object sender, EventArgs e)
		{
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
		private void ScrollCheckBox_Click(object sender, EventArgs e)
		{
			if (ScrollCheckBox.Checked)
			{
				Program.NoteBox.ShowScrollBar =  true;
			}
			else 
			{
				Program.NoteBox.ShowScrollBar = false; 
			}
		}
	}
}
