using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RBAC_Manager.Tests
{
    //Drives the program for a test as a user would: Form1 as Program.Main starts it, each modal dialog that it opens
    //answered from a timer once the dialog is the active window, private handlers reached by reflection.
    //Runs each test on the one window thread, in a folder of its own (the program writes its log and reports there).
    class Ui : IDisposable
    {
        /// <summary>
        /// Fields and methods of any access, instance or static, as the handlers and controls are
        /// private.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Mono's private form type for message boxes; a box is recognized by this exact type and
        /// its text read from its msgbox_text field. If the type is not found this is null and no
        /// window matches it.
        /// </summary>
        static readonly Type MessageBoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        /// <summary>
        /// One fixed folder for all tests, so the opened log grows from test to test.
        /// </summary>
        static readonly string Shell = Path.Combine(Path.GetTempPath(), "rbac-tests-shell");

        public readonly Form1 Main = new Form1();
        //Every message box shown that the test did not expect, as "caption: text"
        public readonly List<string> Messages = new List<string>();
        readonly List<Exception> failures = new List<Exception>();
        /// <summary>
        /// Answers in the order the dialogs will open; only the head is tried, against the active
        /// window's exact type.
        /// </summary>
        readonly Queue<KeyValuePair<Type, Action<Form>>> answers = new Queue<KeyValuePair<Type, Action<Form>>>();
        /// <summary>
        /// A Windows Forms timer ticks on the window thread, also inside a modal dialog's message
        /// loop, which is how a dialog gets answered while the handler that opened it waits.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        //The one thread on which the tests drive the windows, as the program has one
        static readonly BlockingCollection<Action> Tests = new BlockingCollection<Action>();
        /// <summary>
        /// Set once a test has not ended within a minute; the window thread may still be inside it,
        /// so every later test fails at once.
        /// </summary>
        static bool stuck;

        static Ui()
        {
            // A background thread, so a test left hanging does not keep the process alive.
            var thread = new Thread(() =>
            {
                foreach (Action test in Tests.GetConsumingEnumerable())
                {
                    test();
                }
            }) { IsBackground = true };
            // Windows Forms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            //The system shell's opener (xdg-open) notes each file that the program opens
            Directory.CreateDirectory(Shell);
            // The script appends its first argument, the path opened, as one line.
            File.WriteAllText(Path.Combine(Shell, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + Path.Combine(Shell, "opened") + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(Shell, "xdg-open")).WaitForExit();
            // First on PATH so it is found before any real xdg-open; programs started later
            // inherit it.
            Environment.SetEnvironmentVariable("PATH", Shell + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// Built on the window thread inside Run, so the timer ticks there.
        /// </summary>
        Ui()
        {
            timer.Tick += Answer;
            timer.Start();
        }

        //Runs a test against the program as it is first installed, or, fresh false, with the settings that the last test saved
        public static void Run(Action<Ui> test, bool fresh = true)
        {
            Assert.False(stuck, "an earlier test left the window thread in a dialog");
            Exception failure = null;
            var done = new ManualResetEventSlim();
            Tests.Add(() =>
            {
                try
                {
                    if (fresh)
                    {
                        // Overwrites the settings file next to the executable with the one from
                        // the build, dropping what earlier tests saved.
                        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RBACManager.exe.config"), Application.ExecutablePath + ".config", true);
                    }
                    //A start reads the settings file afresh; Mono's ConfigurationManager keeps what it read for the life of the process
                    object settings = typeof(ConfigurationManager).GetField("configSystem", Any).GetValue(null);
                    settings.GetType().GetField("cfg", Any).SetValue(settings, null);
                    // Each test gets its own folder, so logs and reports of earlier tests are not
                    // read again.
                    Directory.SetCurrentDirectory(NewFolder());
                    using (var ui = new Ui())
                    {
                        try
                        {
                            test(ui);
                        }
                        finally
                        {
                            //A failed answer to a dialog is what went wrong first
                            if (ui.failures.Count > 0)
                            {
                                // Thrown from finally, this replaces any exception the test itself
                                // raised.
                                ExceptionDispatchInfo.Capture(ui.failures[0]).Throw();
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
                // Reached after a failure too, so the caller is always released.
                done.Set();
            });
            // A test that takes more than a minute is left running; stuck stops later tests from
            // queuing behind it.
            stuck = !done.Wait(TimeSpan.FromMinutes(1));
            Assert.False(stuck, "the test did not end");
            if (failure != null)
            {
                // Rethrown on the test runner's thread with its original stack trace.
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        //A new empty folder for a test's files
        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "rbac-tests", Guid.NewGuid().ToString())).FullName;
        }

        //The files the program opened through the system's shell
        public static string[] Opened
        {
            get { return File.Exists(Path.Combine(Shell, "opened")) ? File.ReadAllLines(Path.Combine(Shell, "opened")) : new string[0]; }
        }

        //Answers the next dialog, once it is the active window, with what a user would do in it
        public void Expect<T>(Action<T> answer) where T : Form
        {
            answers.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => answer((T)f)));
        }

        //Answers the next message box, "caption: text" when given, with a button; message boxes that are not expected are answered OK
        public void Expect(DialogResult button, string message = null)
        {
            answers.Enqueue(new KeyValuePair<Type, Action<Form>>(MessageBoxForm, f =>
            {
                f.DialogResult = button;
                // The button is set before the check, so the box closes even when its text
                // differs. With no message given, the text is compared with itself and anything
                // passes.
                Assert.Equal(message ?? f.Text + ": " + Get<string>(f, "msgbox_text"), f.Text + ": " + Get<string>(f, "msgbox_text"));
            }));
        }

        public bool Answered
        {
            get { return answers.Count == 0; }
        }

        void Answer(object sender, EventArgs e)
        {
            Form active = Form.ActiveForm;
            // Only a visible dialog in front of the main window is answered.
            if (active == null || active == Main || !active.Visible)
            {
                return;
            }
            // A subclass of the expected type does not match. A dialog that is neither expected
            // nor a message box is left open.
            if (answers.Count > 0 && answers.Peek().Key == active.GetType())
            {
                //Posted, not run in the tick, so that the timer goes on answering the dialogs that this answer opens
                Action<Form> answer = answers.Dequeue().Value;
                active.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        answer(active);
                    }
                    catch (Exception failure)
                    {
                        failures.Add(failure);
                        // Closing ends the dialog's modal loop, so the handler returns and Run can
                        // report the failure.
                        active.Close();
                    }
                }));
            }
            else if (active.GetType() == MessageBoxForm)
            {
                Messages.Add(active.Text + ": " + Get<string>(active, "msgbox_text"));
                // Setting the result closes the box with OK.
                active.DialogResult = DialogResult.OK;
            }
        }

        //Opens the main window: the connect dialog answered with a server, user and password
        public void Start(string server = "localhost")
        {
            Expect<Form11>(f => Connect(f, server, "administrator", "P@ssw0rd"));
            Main.Show();
            // The connect dialog is answered while Show runs; an answer still queued means it
            // never opened.
            Assert.Empty(answers);
        }

        public static void Connect(Form11 f, string server, string user, string password)
        {
            Get<TextBox>(f, "serverTextBox").Text = server;
            Get<TextBox>(f, "userTextBox").Text = user;
            Get<TextBox>(f, "passwordTextBox").Text = password;
            Click(f, "okButton");
        }

        public static T Get<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, Any).GetValue(obj);
        }

        public T Get<T>(string name)
        {
            return Get<T>(Main, name);
        }

        public static void Set(object obj, string name, object value)
        {
            obj.GetType().GetField(name, Any).SetValue(obj, value);
        }

        //Calls a handler of the main window, or another method of it
        public object Call(string method, params object[] args)
        {
            // A handler with two parameters, called with no arguments, gets Main and
            // EventArgs.Empty, e.g. Call("buttonScopes_Click"). The name must not be overloaded,
            // or GetMethod throws.
            return typeof(Form1).GetMethod(method, Any).Invoke(Main, args.Length == 0 && typeof(Form1).GetMethod(method, Any).GetParameters().Length == 2 ? new object[] { Main, EventArgs.Empty } : args);
        }

        //Clicks a button of a dialog once the dialog is the active window again, as its handlers close Form.ActiveForm
        public static void Click(Form form, string button)
        {
            Wait(() => Form.ActiveForm == form);
            Get<Button>(form, button).PerformClick();
        }

        //Clicks the toolbar button that shows a view
        public void Show(string button)
        {
            ToolStripButton view = Get<ToolStripButton>(button);
            view.Checked = true;
            Call(button + "_Click");
            Assert.Empty(answers);
        }

        public TreeNode Node(string tree, string text)
        {
            // Searches the top nodes and their direct children only, taking the first with that
            // text.
            TreeNode node = Get<TreeView>(tree).Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).FirstOrDefault(n => n.Text == text);
            Assert.True(node != null, "no node " + text);
            if (node.Parent != null)
            {
                // Expanded so the node is shown and has bounds to click.
                node.Parent.Expand();
            }
            return node;
        }

        //Left clicks a node of the left tree (roles, policies, groups or scopes)
        public void Select(string text)
        {
            TreeNode node = Node("treeRoles", text);
            // Two pixels inside the node, so the handler's hit test lands on it.
            Call("treeRoles_MouseUp", Main, new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
            Assert.Empty(answers);
        }

        //Right clicks a node of the assignments tree
        public void SelectAssignment(string text)
        {
            TreeNode node = Node("treeAssignments", text);
            Call("treeAssignments_MouseUp", Main, new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
            // Closed so the menu the right click opens does not stay in front of later dialogs.
            Get<ContextMenuStrip>("assignmentContextMenu").Close();
        }

        public string[] Tree(string tree)
        {
            return Get<TreeView>(tree).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        public string[] Children(string tree, string node)
        {
            return Node(tree, node).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        //The items of a checked list box with their check state, as "Name=Checked"
        public string[] Items(string list)
        {
            CheckedListBox box = Get<CheckedListBox>(list);
            return box.Items.Cast<object>().Select((item, i) => item.ToString().Trim() + "=" + box.GetItemCheckState(i)).ToArray();
        }

        //Clicks an item of a checked list box, which selects it and checks or unchecks it
        public void Check(string list, string item, bool check)
        {
            CheckedListBox box = Get<CheckedListBox>(list);
            // Matched after trimming, the same way Items shows the names.
            int index = box.Items.Cast<object>().Select(i => i.ToString().Trim()).ToList().IndexOf(item);
            Assert.True(index >= 0, "no item " + item);
            box.SelectedIndex = index;
            box.SetItemChecked(index, check);
            Assert.Empty(answers);
        }

        //Pumps the window messages until a condition holds
        public static void Wait(Func<bool> done)
        {
            // Thirty seconds, inside the one minute that Run allows a whole test.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                // Pumping keeps the timer and the program's handlers running while this waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checked once more after the deadline, so a condition met on the last pass still
            // counts.
            Assert.True(done(), "timed out");
        }

        public void Dispose()
        {
            // The timer first, so no tick reaches a disposed main window.
            timer.Dispose();
            Main.Dispose();
        }
    }
}
