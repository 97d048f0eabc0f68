/*
 * Drives one running Pellemex program, shared by every test through the ProgramSession fixture, by
 * clicking its tray menu, filling its dialogs, pressing its hotkeys and calling a private update
 * handler, then checks the program's static state and the files it writes. The tray menu is
 * addressed by position: 0 hides or shows the notes, 1 opens settings, 2 the recycle bin, 3 the
 * about box and 4 exits. The tests share one program, so each one that changes a setting or
 * visibility changes it back. The final notes.xml check still expects the starting values.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Pellemex.Tests
{
    [TestCaseOrderer("Pellemex.Tests.ExitLast", "Pellemex.Tests")]
    public partial class SessionTests : IClassFixture<ProgramSession>
    {
        /// <summary>
        /// One fixture instance is shared by all tests in the class, so the program started for the
        /// first test is the one every later test talks to.
        /// </summary>
        private readonly ProgramSession session;

        public SessionTests(ProgramSession session)
        {
            this.session = session;
        }

        /// <summary>
        /// Every tray item is read through the session rather than touched directly from the test
        /// thread.
        /// </summary>
        private ToolStripItem TrayItem(int index)
        {
            return session.Ui(() => Program.ContextMenu.Items[index]);
        }

        /// <summary>
        /// Relies on the fixture starting the program with a saved profile: edge sticking on,
        /// en-US, and notes reading "first note" and "second note".
        /// </summary>
        [Fact]
        public void LaterStart_ReadsSettingsAndShowsTheSavedNotes()
        {
            Assert.True(Program.stickToEdge);
            Assert.Equal("en-US", Program.lang);
            var notes = session.NoteList(Notes.NoteListName.Real);
            Assert.Contains(notes, note => note.NoteText == "first note");
            Assert.Contains(notes, note => note.NoteText == "second note");
            Assert.True(session.Ui(() => notes.All(note => note.Visible)));
            // Item 0 reads "Hide notes" while the notes are shown and "Show notes" while they are
            // hidden.
            Assert.Equal("Hide notes", TrayItem(0).Text);
        }

        [Fact]
        public void TrayHideShow_TogglesEveryNoteAndTheItem()
        {
            var notes = session.NoteList(Notes.NoteListName.Real);
            session.Ui(() => Program.ContextMenu.Items[0].PerformClick());
            Assert.False(session.Ui(() => notes.Any(note => note.Visible)));
            Assert.Equal("Show notes", TrayItem(0).Text);

            // The second click restores the visible state that later tests and the exit check rely
            // on.
            session.Ui(() => Program.ContextMenu.Items[0].PerformClick());
            Assert.True(session.Ui(() => notes.All(note => note.Visible)));
            Assert.Equal("Hide notes", TrayItem(0).Text);
        }

        [Fact]
        public void TraySettings_ShowsTheSettingsAndChangesThem()
        {
            // Post is used because this click opens a dialog; the test then waits for the form to
            // exist before reading its controls.
            session.Post(() => Program.ContextMenu.Items[1].PerformClick());
            var dialog = session.WaitForForm<SettingsDialog>();
            session.Ui(() =>
            {
                var sounds = ProgramSession.Find<ComboBox>(dialog, "SoundFileComboBox");
                Assert.Equal("alarm.wav", sounds.SelectedItem);
                Assert.True(ProgramSession.Find<CheckBox>(dialog, "stickCheckBox").Checked);
                // These expected values are the saved profile's; "S" matches the alt+s hotkey used
                // in the hotkey test.
                Assert.Equal("S", ProgramSession.Find<ComboBox>(dialog, "HotKeyComboBox").SelectedItem);

                var shake = ProgramSession.Find<CheckBox>(dialog, "ShakeCheckBox");
                bool before = Program.animateWindow;
                // The handler is raised directly and flips Program.animateWindow at once; the
                // second raise flips it back.
                ProgramSession.Raise(shake, "OnClick");
                Assert.Equal(!before, Program.animateWindow);
                ProgramSession.Raise(shake, "OnClick");

                // Index 1 maps to DateStringStyle.variant2; resetting to 0 keeps the shared
                // program's format unchanged for later tests.
                ProgramSession.Find<ComboBox>(dialog, "CreationFormatComboBox").SelectedIndex = 1;
                Assert.Equal(DateStringStyle.variant2, Program.CreationStringFormat);
                ProgramSession.Find<ComboBox>(dialog, "CreationFormatComboBox").SelectedIndex = 0;
            });

            var language = session.Ui(() => ProgramSession.Find<ComboBox>(dialog, "LanguageComboBox"));
            session.Post(() =>
            {
                // Index 0 selects ru-RU and index 1 en-US, as the waits below show; committing the
                // change brings up a prompt.
                language.SelectedIndex = 0;
                ProgramSession.Raise(language, "OnSelectionChangeCommitted");
            });
            // The prompt is answered with OK, and only then is Program.lang polled for the new
            // value.
            session.Answer(DialogResult.OK);
            ProgramSession.WaitFor(() => Program.lang == "ru-RU");
            // Resource lookups follow the switched language immediately, not after a restart.
            Assert.Equal("Настройки", Program.GetStringFromResource("TMItemSettings"));
            session.Post(() =>
            {
                // Switching back to en-US matters because the exit test expects en-US in the saved
                // file.
                language.SelectedIndex = 1;
                ProgramSession.Raise(language, "OnSelectionChangeCommitted");
            });
            session.Answer(DialogResult.OK);
            ProgramSession.WaitFor(() => Program.lang == "en-US");

            session.Ui(() => ProgramSession.Find<Button>(dialog, "OKBtn").PerformClick());
            ProgramSession.WaitFor(() => session.Ui(() => !Application.OpenForms.OfType<SettingsDialog>().Any()));
        }

        [Fact]
        public void TrayRecycleBin_ListsTheBinAndRestoresANote()
        {
            int before = session.NoteList(Notes.NoteListName.Real).Count;
            session.Post(() => Program.ContextMenu.Items[2].PerformClick());
            var dialog = session.WaitForForm<RecycleDialog>();
            session.Ui(() =>
            {
                var list = ProgramSession.Find<ListView>(dialog, "RecycleViewList");
                // The row is picked by its displayed text, exactly 100 'x' characters followed by
                // "...", and Single fails if none or several match.
                var row = list.Items.Cast<ListViewItem>().Single(item => item.SubItems[1].Text == new string('x', 100) + "...");
                int rows = list.Items.Count;
                row.Selected = true;
                // The first item of the list's context menu restores the selected note, so the
                // list shrinks by exactly one row.
                list.ContextMenuStrip.Items[0].PerformClick();
                Assert.Equal(rows - 1, list.Items.Count);
                ProgramSession.Find<Button>(dialog, "BtnClose").PerformClick();
            });
            // Restoring is confirmed on disk: the recycle file must no longer hold the x text.
            ProgramSession.WaitFor(() => !File.ReadAllText(Program.xmlRecycleFile).Contains("xxx"));

            var notes = session.NoteList(Notes.NoteListName.Real);
            // The restored note joins the real list as one extra note and is shown straight away.
            Assert.Equal(before + 1, notes.Count);
            Assert.True(session.Ui(() => notes.Single(note => note.NoteText.StartsWith("xxx")).Visible));
        }

        [Fact]
        public void TrayAbout_ShowsTheVersion()
        {
            session.Post(() => Program.ContextMenu.Items[3].PerformClick());
            var dialog = session.WaitForForm<AboutDialog>();
            session.Ui(() =>
            {
                Assert.Contains(dialog.Controls.Cast<Control>(), control => control.Text.Contains(Program.programVersion));
                Assert.NotNull(dialog.Controls.OfType<PictureBox>().Single().Image);
                dialog.Close();
            });
        }

        [Fact]
        public void HotKeys_NewNoteAndShowHideFromTheKeyboard()
        {
            int before = session.NoteList(Notes.NoteListName.Real).Count;
            // xdotool sends real key presses to the display, so this test needs an X session with
            // xdotool installed.
            Process.Start("xdotool", "key alt+n").WaitForExit();
            ProgramSession.WaitFor(() => session.NoteList(Notes.NoteListName.Real).Count == before + 1);

            // Alt+S toggles visibility; pressing it twice leaves the notes shown for later tests.
            Process.Start("xdotool", "key alt+s").WaitForExit();
            ProgramSession.WaitFor(() => !Program.showNotes);
            Process.Start("xdotool", "key alt+s").WaitForExit();
            ProgramSession.WaitFor(() => Program.showNotes);
        }

        [Fact]
        public void UpdateCheck_OnlyANewerVersionShowsABalloon_FromTheProgramsThread()
        {
            // The handler is private and static, so it is reached by reflection and called as the
            // update check would call it.
            MethodInfo onCheck = typeof(Program).GetMethod("UpdateInfo_OnCheck", BindingFlags.NonPublic | BindingFlags.Static);
            Func<Form[]> balloons = () => session.Ui(() => Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name.Contains("Balloon")).ToArray());
            // Balloons left from earlier runs are closed first, so the counts below start from
            // zero.
            session.Ui(() => { foreach (Form old in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name.Contains("Balloon")).ToArray()) old.Close(); });

            // The update check answers on a timer thread.
            var timerThread = new Thread(() => onCheck.Invoke(null, new object[] { WebCheck.UpdateResult.UPDATE_NO, "1.20.12" }));
            timerThread.Start();
            timerThread.Join();
            // No balloon appearing can't be waited for, so a fixed pause gives the program time to
            // show one if it wrongly would.
            Thread.Sleep(500);
            Assert.Empty(balloons());

            timerThread = new Thread(() => onCheck.Invoke(null, new object[] { WebCheck.UpdateResult.UPDATE_NEW, "1.20.13" }));
            timerThread.Start();
            timerThread.Join();
            ProgramSession.WaitFor(() => balloons().Length == 1);
            // InvokeRequired being false is the test's check that the balloon is owned by the
            // program's thread, not the timer thread that raised the call.
            Assert.False(session.Ui(() => balloons()[0].InvokeRequired));
        }

        [Fact]
        public void Exit_SavesSettingsAndNotesAndEnds()
        {
            // Exit ends the shared program, so this test has to run after all the others in the
            // class.
            session.Ui(() => Program.ContextMenu.Items[4].PerformClick());
            // The second argument limits how long the wait for the program to stop may take.
            ProgramSession.WaitFor(() => !session.Running, 5);

            var saved = new XmlDocument();
            saved.Load(Path.Combine(session.ProfileFolder, "notes.xml"));
            // The saved values must match the starting ones, which holds only because earlier
            // tests undid their changes.
            Assert.Equal("True", saved.SelectSingleNode("/pellemex/main/stick_to_edge").InnerText);
            Assert.Equal("en-US", saved.SelectSingleNode("/pellemex/main/lang").InnerText);
            var texts = saved.SelectNodes("/pellemex/note/text").Cast<XmlNode>().Select(node => node.InnerText).ToList();
            Assert.Contains("first note", texts);
            Assert.Contains("second note", texts);
        }
    }
}
