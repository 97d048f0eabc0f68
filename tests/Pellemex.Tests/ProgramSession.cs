using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pellemex.Tests
{
    /// <summary>
    /// A later start of the program: a profile with notes.xml and recycle.xml, then Program.Main
    /// on its own thread, as the program runs it. Tests reach the program through its tray menu
    /// and its notes, on that thread.
    /// </summary>
    public class ProgramSession
    {
        private static readonly CultureInfo En = new CultureInfo("en-US");
        public readonly string ProfileFolder;
        private readonly Thread uiThread;

        public ProgramSession()
        {
            string home = Path.Combine(Path.GetTempPath(), "pellemex-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            ProfileFolder = Path.Combine(home, "Pellemex");
            Directory.CreateDirectory(Path.Combine(ProfileFolder, "sound"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sound", "alarm.wav"), Path.Combine(ProfileFolder, "sound", "alarm.wav"));
            string created = new DateTime(2026, 1, 5, 10, 0, 0).ToString(En);
            File.WriteAllText(Path.Combine(ProfileFolder, "notes.xml"),
                "<pellemex><main><hide_notes>False</hide_notes><stick_to_edge>True</stick_to_edge><hot_keys>True</hot_keys>" +
                "<show_ctrl_hotkey>1</show_ctrl_hotkey><show_hotkey>S</show_hotkey><new_ctrl_hotkey>1</new_ctrl_hotkey><new_hotkey>N</new_hotkey>" +
                "<check_update>False</check_update><first_start_v1.20.12>False</first_start_v1.20.12><lang>en-US</lang></main>" +
                NoteXml(1, "first note", created) + NoteXml(2, "second note", created) + "</pellemex>");
            File.WriteAllText(Path.Combine(ProfileFolder, "recycle.xml"),
                "<pellemex>" + NoteXml(1, new string('x', 120), created) + "</pellemex>");

            // The program's statics make its first window, so they are made on its own thread too.
            var ready = new ManualResetEvent(false);
            uiThread = new Thread(() =>
            {
                RuntimeHelpers.RunClassConstructor(typeof(Program).TypeHandle);
                ready.Set();
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.IsBackground = true;
            uiThread.Start();
            ready.WaitOne();
            WaitFor(() => Program.ContextMenu != null && Program.NoteBox.GetListCount(Notes.NoteListName.Real) > 0);
        }

        private static string NoteXml(int id, string text, string created)
        {
            return "<note id=\"" + id + "\"><text>" + text + "</text><color>65535</color><text_color>0</text_color>" +
                "<position_x>300</position_x><position_y>300</position_y><width>300</width><height>150</height>" +
                "<font_style>0</font_style><font_size>12</font_size><font_name>DejaVu Sans</font_name>" +
                "<creation_date>" + created + "</creation_date><planner_repeat_mode>0</planner_repeat_mode></note>";
        }

        public bool Running { get { return uiThread.IsAlive; } }

        public List<Note> NoteList(Notes.NoteListName list)
        {
            return Ui(() =>
            {
                var notes = new List<Note>();
                for (Note note = Program.NoteBox.GetFirstNote(list); note != null; note = Program.NoteBox.GetNextNote(list))
                    notes.Add(note);
                return notes;
            });
        }

        /// <summary>
        /// Runs on the program's thread and waits for the result.
        /// </summary>
        public T Ui<T>(Func<T> func)
        {
            return (T)Invoker.Invoke(func);
        }

        public void Ui(Action action)
        {
            Invoker.Invoke(action);
        }

        /// <summary>
        /// Starts something that opens a modal window, without waiting for it.
        /// </summary>
        public void Post(Action action)
        {
            Invoker.BeginInvoke(action);
        }

        private Control Invoker
        {
            get { return Application.OpenForms.Cast<Form>().First(form => form is Note && form.IsHandleCreated && !form.IsDisposed); }
        }

        public T WaitForForm<T>() where T : Form
        {
            T found = null;
            WaitFor(() => (found = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault())) != null);
            return found;
        }

        /// <summary>
        /// Answers the message box the program shows next.
        /// </summary>
        public void Answer(DialogResult result)
        {
            Form box = null;
            WaitFor(() => (box = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox")))) != null);
            Ui(() => { box.DialogResult = result; });
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Raises a control's protected event method, as a user's click or choice does.
        /// </summary>
        public static void Raise(object control, string method)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met in " + seconds + " s");
                Thread.Sleep(100);
            }
        }
    }

    /// <summary>
    /// The exit ends the program, so it runs after every other test of the session.
    /// </summary>
    public class ExitLast : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            return testCases.OrderBy(test => test.TestMethod.Method.Name.StartsWith("Exit") ? 1 : 0);
        }
    }
}
