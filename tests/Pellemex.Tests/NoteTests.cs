/*
 * Drives the running program's notes from the test thread. Each step runs on the program's thread
 * through session.Ui, or through session.Post when it opens a modal window, which session.Answer
 * or WaitForForm then handles. ProgramSession.WaitFor polls for the outcome. Notes are placed at
 * set points so that mouse drags from an outside program land on them, and they are then moved,
 * resized, pinned, recoloured, planned, binned or deleted through their own buttons and menu.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Pellemex.Tests
{
    public partial class SessionTests
    {
        /// <summary>
        /// A new note of the program's, shown at a place of its own.
        /// </summary>
        private Note NewNoteAt(int left, int top)
        {
            // Runs on the program's thread, where forms are made and moved; the new note is taken
            // to be the last one in the Real list.
            return session.Ui(() =>
            {
                Program.NoteBox.CreateNewNote();
                Note note = session.NoteList(Notes.NoteListName.Real).Last();
                note.Location = new Point(left, top);
                note.Activate();
                return note;
            });
        }

        /// <summary>
        /// Presses the mouse at x, y and moves it twice by dx, dy, slowly enough for each step to
        /// be seen, as a hand does.
        /// </summary>
        private static void Drag(int x, int y, int dx, int dy)
        {
            // Each drag covers twice its step: Drag(200, 310, 30, 10) presses at 200,310, passes
            // 230,320 and releases at 260,330. WaitForExit holds the test until the button is up.
            Process.Start("xdotool", string.Format("mousemove {0} {1} sleep 0.3 mousedown 1 sleep 0.3 mousemove {2} {3} sleep 0.3 mousemove {4} {5} sleep 0.3 mouseup 1",
                x, y, x + dx, y + dy, x + 2 * dx, y + 2 * dy)).WaitForExit();
        }

        [Fact]
        public void Note_DraggedByItsHeaderAndResizedAtItsEdges()
        {
            Note note = NewNoteAt(100, 300);
            // Pressed 10 pixels below the top, the note moves by 60,20, from 100,300 to 160,320.
            Drag(200, 310, 30, 10);
            ProgramSession.WaitFor(() => session.Ui(() => note.Location) == new Point(160, 320));

            // The expected sizes take the moved note as 300 by 150. x 458 is 2 pixels inside its
            // right edge (160 + 300) and y 468 is inside its bottom (320 + 150), so the width
            // grows by 40 to 340 and the height by 20 to 170.
            Drag(458, 400, 20, 0);
            ProgramSession.WaitFor(() => session.Ui(() => note.Width) == 340);
            Drag(300, 468, 0, 10);
            ProgramSession.WaitFor(() => session.Ui(() => note.Height) == 170);
        }

        [Fact]
        public void NoteNewButton_MakesANoteOfTheSameLookAboveIt()
        {
            Note note = NewNoteAt(400, 600);
            session.Ui(() =>
            {
                note.NoteColor = Color.LightGreen;
                note.NoteFont = new Font(note.NoteFont.FontFamily, 16F);
                ProgramSession.Find<Button>(note, "NoteNewButton").PerformClick();
            });
            Note added = session.NoteList(Notes.NoteListName.Real).Last();
            Assert.NotSame(note, added);
            session.Ui(() =>
            {
                Assert.Equal(Color.LightGreen, added.NoteColor);
                Assert.Equal(16F, added.NoteFont.Size);
                // The copy sits 10 pixels above the original, with the same left edge; for a
                // 150-high note that is y 440.
                Assert.Equal(new Point(400, 600 - 10 - note.Height), added.Location);
                Assert.True(added.Visible);
            });
        }

        [Fact]
        public void NoteCloseButton_MovesToTheBinOrWithShiftDeletes()
        {
            Note binned = NewNoteAt(700, 100);
            Note deleted = NewNoteAt(700, 300);
            session.Ui(() => { binned.NoteText = "to the bin"; deleted.NoteText = "gone for good"; });

            // Post, not Ui, because the click opens a message box that blocks until session.Answer
            // sets its result.
            session.Post(() => ProgramSession.Find<Button>(binned, "NoteCloseButton").PerformClick());
            session.Answer(DialogResult.Yes);
            ProgramSession.WaitFor(() => !session.NoteList(Notes.NoteListName.Real).Contains(binned));
            // A binned note is written with its text to the recycle file and gets a removal date.
            Assert.Contains("to the bin", File.ReadAllText(Program.xmlRecycleFile));
            Assert.NotEqual(default(DateTime), binned.RemovedDate);

            session.Post(() =>
            {
                // With shiftKey set, the same button deletes for good, so the text must not reach
                // the recycle file; Running checks that the program's thread outlived the delete.
                deleted.shiftKey = true;
                ProgramSession.Find<Button>(deleted, "NoteCloseButton").PerformClick();
            });
            session.Answer(DialogResult.Yes);
            ProgramSession.WaitFor(() => !session.NoteList(Notes.NoteListName.Real).Contains(deleted));
            Assert.DoesNotContain("gone for good", File.ReadAllText(Program.xmlRecycleFile));
            Assert.True(session.Running);
        }

        [Fact]
        public void NotePinButton_KeepsTheNoteOnTop()
        {
            Note note = NewNoteAt(100, 100);
            session.Ui(() => ProgramSession.Find<Button>(note, "NoteFixButton").PerformClick());
            Assert.True(session.Ui(() => note.TopMost));
            session.Ui(() => ProgramSession.Find<Button>(note, "NoteFixButton").PerformClick());
            Assert.False(session.Ui(() => note.TopMost));
        }

        [Fact]
        public void NoteMenu_ChangesColoursAndFontSize_HeaderFollowsBrightness()
        {
            Note note = NewNoteAt(100, 500);
            session.Ui(() =>
            {
                var menu = note.NoteRichTextBoxMenu();
                // Picking a colour sets the note's colour, and the header label's text turns black
                // on a light colour and white on a dark one such as Navy.
                Item(menu, "MenuItemNoteColor", "MenuItemBlue").PerformClick();
                Assert.Equal(Color.LightSkyBlue, note.NoteColor);
                Assert.Equal(Color.Black, ProgramSession.Find<Label>(note, "NoteNextDateLabel").ForeColor);

                note.NoteColor = Color.Navy;
                Assert.Equal(Color.White, ProgramSession.Find<Label>(note, "NoteNextDateLabel").ForeColor);

                Item(menu, "MenuItemFontColor", "MenuItemRedFont").PerformClick();
                Assert.Equal(Color.Red, note.NoteTextColor);
                Item(menu, "MenuItemFont", "MenuItemLargeFont").PerformClick();
                Assert.Equal(16F, note.NoteFont.Size);
            });
        }

        private static ToolStripMenuItem Item(ContextMenuStrip menu, string parent, string name)
        {
            // Find with false searches only the menu's top items, then only the group's own
            // drop-down; Single throws when a name matches none or several.
            var group = (ToolStripMenuItem)menu.Items.Find(parent, false).Single();
            return (ToolStripMenuItem)group.DropDownItems.Find(name, false).Single();
        }

        [Fact]
        public void NotePlanner_SetsAWeeklyEventAndShowsTheBell()
        {
            Note note = NewNoteAt(500, 100);
            // Posted because the planner item opens PlannerDialog modally; WaitForForm then finds
            // it among the open forms.
            session.Post(() => ((ToolStripMenuItem)note.NoteRichTextBoxMenu().Items.Find("MenuItemPlanner", false).Single()).PerformClick());
            var dialog = session.WaitForForm<PlannerDialog>();
            session.Ui(() =>
            {
                // The enable box gets its OnClick raised directly, as a user's click does, while
                // the day boxes and numbers are set by value.
                ProgramSession.Raise(ProgramSession.Find<CheckBox>(dialog, "PlannerCheckEnable"), "OnClick");
                ProgramSession.Find<RadioButton>(dialog, "PlannerRadioButtonEveryWeek").PerformClick();
                ProgramSession.Find<CheckBox>(dialog, "PlannerCheck3").Checked = true;
                ProgramSession.Find<CheckBox>(dialog, "PlannerCheck7").Checked = true;
                ProgramSession.Find<NumericUpDown>(dialog, "PlannerUpDownHour").Value = 9;
                ProgramSession.Find<NumericUpDown>(dialog, "PlannerUpDownMinute").Value = 30;
                ProgramSession.Find<Button>(dialog, "PlannerButtonOK").PerformClick();
            });
            ProgramSession.WaitFor(() => session.Ui(() => note.DateEvent.Mode) == Planner.RepeatMode.Weekly);
            session.Ui(() =>
            {
                // Boxes 3 and 7 are stored as "3 0": box 7 becomes day 0, the number DayOfWeek
                // gives Sunday.
                Assert.Equal("3 0", note.DateEvent.DaysOfWeek);
                Assert.Equal(new TimeSpan(9, 30, 0), note.DateEvent.StartDate.TimeOfDay);
                Assert.True(ProgramSession.Find<PictureBox>(note, "NoteBellImg").Visible);
                Assert.EndsWith("(9:30)", ProgramSession.Find<Label>(note, "NoteNextDateLabel").Text);
            });
        }

        [Fact]
        public void MissedEvent_FiresTheAlarmAfterLoad_AClickInTheTextStopsIt()
        {
            // The missed-event, balloon, window-animation and sound flags are switched on first;
            // MissedEvent, playSound and animateWindow are set back at the end.
            Program.MissedEvent = true;
            Program.showBalloon = true;
            Program.animateWindow = true;
            Program.playSound = true;
            DateTime yesterdayNoon = DateTime.Today.AddDays(-1).AddHours(12);
            Note note = session.Ui(() =>
            {
                // Id 900 keeps it apart from the profile's notes 1 and 2. Its weekly event fell on
                // yesterday's weekday at noon and was made 30 days before, so one run was missed.
                var planned = new Note { id = 900, NoteText = "call back", Location = new Point(800, 600) };
                planned.DateEvent = new Planner.Date
                {
                    Mode = Planner.RepeatMode.Weekly,
                    DaysOfWeek = ((int)yesterdayNoon.DayOfWeek).ToString(),
                    DaysOfMonth = string.Empty,
                    StartDate = yesterdayNoon,
                    CreationEventDate = yesterdayNoon.AddDays(-30),
                };
                Program.NoteBox.AddNoteToList(Notes.NoteListName.Real, planned);
                Program.NoteBox.ShowNote(planned.id);
                return planned;
            });
            // Allows up to 15 seconds for the alarm. The missed run is recorded as yesterday noon,
            // and with animateWindow on, the note leaves 800,600 while it shakes.
            ProgramSession.WaitFor(() => session.Ui(() => note.Alarm), 15);
            Assert.Equal(yesterdayNoon, note.DateEvent.LastEventDate);
            ProgramSession.WaitFor(() => session.Ui(() => note.Location) != new Point(800, 600));

            // A click in the text stops the alarm and puts the note back at 800,600.
            session.Ui(() => ProgramSession.Raise(ProgramSession.Find<RichTextBox>(note, "NoteRichTextBox"), "OnClick"));
            session.Ui(() =>
            {
                Assert.False(note.Alarm);
                Assert.Equal(new Point(800, 600), note.Location);
            });

            // The balloon's click handler is private and static, so it is called by reflection
            // with a null sender; it also clears the alarm.
            Action balloonClick = () => typeof(Program).GetMethod("BalloonTip_Clicked", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null, EventArgs.Empty });
            session.Ui(() => note.Alarm = true);
            session.Ui(balloonClick);
            Assert.False(session.Ui(() => note.Alarm));

            // Without the shaking, a note moved during its alarm stays where it is.
            Program.animateWindow = false;
            session.Ui(() => { note.Alarm = true; note.Location = new Point(700, 500); });
            session.Ui(() => ProgramSession.Raise(ProgramSession.Find<RichTextBox>(note, "NoteRichTextBox"), "OnClick"));
            Assert.Equal(new Point(700, 500), session.Ui(() => note.Location));

            // A note deleted after its alarm leaves the balloon nothing to stop.
            session.Ui(() => note.Alarm = true);
            session.Post(() =>
            {
                note.shiftKey = true;
                ProgramSession.Find<Button>(note, "NoteCloseButton").PerformClick();
            });
            session.Answer(DialogResult.Yes);
            ProgramSession.WaitFor(() => !session.NoteList(Notes.NoteListName.Real).Contains(note));
            // Must return without error even though the alarmed note is gone; an exception would
            // surface in the test through Ui.
            session.Ui(balloonClick);
            Program.MissedEvent = Program.playSound = false;
            Program.animateWindow = true;
        }
    }

    internal static class NoteExtensions
    {
        /// <summary>
        /// The note's context menu belongs to its NoteRichTextBox; the menu and planner tests find
        /// their items there.
        /// </summary>
        public static ContextMenuStrip NoteRichTextBoxMenu(this Note note)
        {
            return ProgramSession.Find<RichTextBox>(note, "NoteRichTextBox").ContextMenuStrip;
        }
    }
}
