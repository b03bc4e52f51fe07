using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using elleNex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CheckList.Tests
{
    // Starts the program as Main does, on one UI thread for every test, and runs a job from a timer
    // inside its message loop. Message boxes are answered with their first button and recorded.
    public static class Harness
    {
        /// <summary>
        /// Every job runs on the one thread below, one after another. The tests also share the data
        /// files under Dir, so the assembly turns off parallel runs.
        /// </summary>
        private static readonly BlockingCollection<Action> uiWork = new BlockingCollection<Action>();

        static Harness()
        {
            // Windows Forms needs a single-threaded apartment. As a background thread it never
            // keeps the test process alive.
            Thread ui = new Thread(() => { foreach (Action work in uiWork.GetConsumingEnumerable()) work(); });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        public static string Dir
        {
            // CodeBase is a file URI and LocalPath turns it into a path, so Dir is the folder that
            // holds the program's assembly.
            get { return Path.GetDirectoryName(new Uri(typeof(b4p).Assembly.CodeBase).LocalPath); }
        }

        public static string DataFile(string name)
        {
            return Path.Combine(Dir, "data", name);
        }

        // The settings, code counter and link files, under the names the program gives them.
        public static string ConfigFile { get { return Path.Combine(Dir, "Data\\config.dat"); } }
        public static string IndexFile { get { return Path.Combine(Dir, "Data\\index.dat"); } }
        /// <summary>
        /// A second part starting with \ is rooted, so Path.Combine drops Dir here: this is
        /// \windows\checklist.path on the current drive.
        /// </summary>
        public static string LinkFile { get { return Path.Combine(Dir, "\\windows\\checklist.path"); } }

        // Fresh data files; no settings, code counter or link file.
        public static void Fresh(string categories, string items)
        {
            Directory.CreateDirectory(Path.Combine(Dir, "data"));
            // Each file keeps its header line, so passing "" gives a table with columns and no
            // rows.
            File.WriteAllText(DataFile("categories.csv"), "code;name\n" + categories);
            File.WriteAllText(DataFile("items.csv"), "category;name;status\n" + items);
            // File.Delete does nothing for a missing file, so Fresh works whether or not an
            // earlier test left these files.
            File.Delete(ConfigFile);
            File.Delete(IndexFile);
            File.Delete(LinkFile);
        }

        public const string Categories = "1;Groceries\n2;Travel\n";
        public const string Items = "1;Milk;0\n1;Bread;2\n2;Passport;0\n1000;Old map;0\n";

        public static void FreshSample()
        {
            Fresh(Categories, Items);
        }

        // Runs the program with the job and closes it; returns the message boxes shown.
        public static List<string> Run(Action<App> job)
        {
            // These are filled in on the UI thread and read here only after done is set.
            List<string> dialogs = new List<string>();
            Exception error = null;
            bool ran = false;
            b4p program = null;
            ManualResetEvent done = new ManualResetEvent(false);
            uiWork.Add(() =>
            {
                // Windows Forms timers tick only while this thread pumps messages. That happens
                // inside the loop that new b4p runs, and also inside a message box's own loop,
                // which is how dialogTimer can answer boxes.
                System.Windows.Forms.Timer jobTimer = new System.Windows.Forms.Timer { Interval = 200 };
                System.Windows.Forms.Timer dialogTimer = new System.Windows.Forms.Timer { Interval = 100 };
                dialogTimer.Tick += (s, e) => AnswerDialogs(dialogs);
                jobTimer.Tick += (s, e) =>
                {
                    program = (b4p)Thread.GetData(Thread.GetNamedDataSlot("b4p"));
                    // not before the main form is up, nor inside a message box
                    if (program.mainForm == null || !program.mainForm.Visible || Application.OpenForms.Cast<Form>().Any(IsDialog)) return;
                    // The timer is stopped before the job runs, because a box the job opens pumps
                    // messages and would tick this timer again.
                    jobTimer.Stop();
                    ran = true;
                    try { job(new App(program, dialogs)); }
                    catch (Exception ex) { error = ex; }
                    // The job may already have closed the main form. Closing it ends the program
                    // and lets the constructor below return.
                    if (program.mainForm != null && !program.mainForm.IsDisposed) program.mainForm.Close();
                };
                try
                {
                    jobTimer.Start();
                    dialogTimer.Start();
                    new b4p(new string[0]);
                }
                catch (Exception ex) { error = error ?? ex; }
                // The timers are disposed so they cannot tick inside the next test's program on
                // this same thread.
                jobTimer.Dispose();
                dialogTimer.Dispose();
                done.Set();
            });
            if (!done.WaitOne(TimeSpan.FromSeconds(60)))
            {
                // Forms belong to the UI thread, so the close is posted to it. The next wait keeps
                // that thread from starting the next test while this program still runs.
                if (program != null && program.mainForm != null) program.mainForm.BeginInvoke((Action)program.mainForm.Close);
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(10)), "the program did not end");
                Assert.True(false, "the job did not end in time: " + string.Join(" | ", dialogs));
            }
            // This rethrows with the job's own stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            Assert.True(ran, "the program did not start: " + string.Join(" | ", dialogs));
            // Error boxes are answered and the program carries on, so they fail the test here even
            // when every assertion passed.
            Assert.DoesNotContain(dialogs, d => d.StartsWith("An error occurred") || d.StartsWith("Error loading"));
            return dialogs;
        }

        private static bool IsDialog(Form form)
        {
            // MessageBoxForm, msgbox_text and buttons are private members of the Windows Forms in
            // use. If they differ, no box is found or answered.
            return form.Visible && form.GetType().Name == "MessageBoxForm";
        }

        private static void AnswerDialogs(List<string> dialogs)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(IsDialog).ToArray())
            {
                dialogs.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                Button[] buttons = (Button[])form.GetType().GetField("buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                // The tests rely on the first button confirming a question: after the delete
                // question, the row is gone.
                buttons[0].PerformClick();
            }
        }
    }

    // The running program, reached as its own code reaches it: controls and subs by name.
    public class App
    {
        public readonly b4p Program;
        public readonly List<string> Dialogs;

        public App(b4p program, List<string> dialogs)
        {
            Program = program;
            Dialogs = dialogs;
        }

        public T Get<T>(string name)
        {
            // Controls of the main module are keyed "__main_" plus the name, the same key
            // GetControlStringOrRef builds for module main.
            return (T)Program.htControls["__main_" + name];
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public void SetText(string name, string text)
        {
            Get<Control>(name).Text = text;
        }

        // An image button's mouse up, through the events its AddEvents wired.
        public void Press(string button)
        {
            // OnMouseUp raises MouseUp only, so handlers attached to Click never run.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Get<Control>(button), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        // A tap on an image, through its Click event.
        public void Click(string image)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Get<Control>(image), new object[] { EventArgs.Empty });
        }

        public void Menu(string menu)
        {
            Get<MenuItem>(menu).PerformClick();
        }

        // A tap on a list item: the item the list took as clicked, then the list's Click event.
        public void Tap(string list, int index)
        {
            selteTia selteTia = Get<selteTia>(list);
            selteTia.ControlRef.LastClickedItem = selteTia.GetItem(index);
            typeof(selteTia).GetMethod("_List_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(selteTia, new object[] { selteTia.ControlRef, EventArgs.Empty });
        }

        public List<string> ListTexts(string list)
        {
            selteTia selteTia = Get<selteTia>(list);
            return Enumerable.Range(0, selteTia.Count).Select(i => ((_pictureListItem)selteTia.GetItem(i)).Text).ToList();
        }

        public _pictureListItem Item(string list, int index)
        {
            return (_pictureListItem)Get<selteTia>(list).GetItem(index);
        }

        // The rows of a table, whatever its filter, as "a;b;c".
        public List<string> Rows(string table)
        {
            // This reads Rows rather than DefaultView, so rows hidden by a filter are listed too.
            return Get<CEnhancedTable>(table).dataTable.Rows.Cast<DataRow>()
                .Select(r => string.Join(";", r.ItemArray)).ToList();
        }

        public bool Shown(string form)
        {
            return Get<Form>(form).Visible;
        }

        // Adds a category or item through the New and disk buttons of the screen.
        public void Add(string newButton, string name)
        {
            // textbox1 and imagebutton22 are form3's text box and disk button, as the edit test
            // shows.
            Press(newButton);
            SetText("textbox1", name);
            Press("imagebutton22");
        }
    }
}
