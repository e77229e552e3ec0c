using System;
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
    //Runs each test on a thread of its own, in a folder of its own (the program writes its log and reports there).
    class Ui : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Type MessageBoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        static readonly string Shell = Path.Combine(Path.GetTempPath(), "rbac-tests-shell");

        public readonly Form1 Main = new Form1();
        //Every message box shown, as "caption: text"
        public readonly List<string> Messages = new List<string>();
        readonly Queue<KeyValuePair<Type, Action<Form>>> answers = new Queue<KeyValuePair<Type, Action<Form>>>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        static Ui()
        {
            //The system shell's opener (xdg-open) notes each file that the program opens
            Directory.CreateDirectory(Shell);
            File.WriteAllText(Path.Combine(Shell, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + Path.Combine(Shell, "opened") + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(Shell, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", Shell + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        Ui()
        {
            timer.Tick += Answer;
            timer.Start();
        }

        //Runs a test against the program as it is first installed, or, fresh false, with the settings that the last test saved
        public static void Run(Action<Ui> test, bool fresh = true)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    if (fresh)
                    {
                        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RBACManager.exe.config"), Application.ExecutablePath + ".config", true);
                    }
                    ConfigurationManager.RefreshSection("appSettings");
                    Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "rbac-tests", Guid.NewGuid().ToString())).FullName);
                    using (var ui = new Ui())
                    {
                        test(ui);
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromMinutes(3)), "the test did not end");
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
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

        //Answers the next message box with a button; message boxes that are not expected are answered OK
        public void Expect(DialogResult button)
        {
            answers.Enqueue(new KeyValuePair<Type, Action<Form>>(MessageBoxForm, f => f.DialogResult = button));
        }

        void Answer(object sender, EventArgs e)
        {
            Form active = Form.ActiveForm;
            if (active == null || active == Main || !active.Visible)
            {
                return;
            }
            if (active.GetType() == MessageBoxForm)
            {
                Messages.Add(active.Text + ": " + Get<string>(active, "msgbox_text"));
            }
            if (answers.Count > 0 && answers.Peek().Key == active.GetType())
            {
                answers.Dequeue().Value(active);
            }
            else if (active.GetType() == MessageBoxForm)
            {
                active.DialogResult = DialogResult.OK;
            }
        }

        //Opens the main window: the connect dialog answered with a server, user and password
        public void Start(string server = "localhost")
        {
            Expect<Form11>(f => Connect(f, server, "administrator", "P@ssw0rd"));
            Main.Show();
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
            return typeof(Form1).GetMethod(method, Any).Invoke(Main, args.Length == 0 && typeof(Form1).GetMethod(method, Any).GetParameters().Length == 2 ? new object[] { Main, EventArgs.Empty } : args);
        }

        public static void Click(Form form, string button)
        {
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

        TreeNode Node(TreeView tree, string text)
        {
            TreeNode node = tree.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).FirstOrDefault(n => n.Text == text);
            Assert.True(node != null, "no node " + text);
            if (node.Parent != null)
            {
                node.Parent.Expand();
            }
            return node;
        }

        //Left clicks a node of the left tree (roles, policies, groups or scopes)
        public void Select(string text)
        {
            TreeNode node = Node(Get<TreeView>("treeRoles"), text);
            Call("treeRoles_MouseUp", Main, new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
            Assert.Empty(answers);
        }

        //Right clicks a node of the assignments tree
        public void SelectAssignment(string text)
        {
            TreeNode node = Node(Get<TreeView>("treeAssignments"), text);
            Call("treeAssignments_MouseUp", Main, new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
            Get<ContextMenuStrip>("assignmentContextMenu").Close();
        }

        public string[] Tree(string tree)
        {
            return Get<TreeView>(tree).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        public string[] Children(string tree, string node)
        {
            return Node(Get<TreeView>(tree), node).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        //The items of a checked list box with their check state, as "Name=Checked"
        public string[] Items(string list)
        {
            CheckedListBox box = Get<CheckedListBox>(list);
            return box.Items.Cast<object>().Select((item, i) => item + "=" + box.GetItemCheckState(i)).ToArray();
        }

        //Clicks an item of a checked list box, which selects it and checks or unchecks it
        public void Check(string list, string item, bool check)
        {
            CheckedListBox box = Get<CheckedListBox>(list);
            int index = box.Items.IndexOf(item);
            Assert.True(index >= 0, "no item " + item);
            box.SelectedIndex = index;
            box.SetItemChecked(index, check);
            Assert.Empty(answers);
        }

        //Pumps the window messages until a condition holds
        public static void Wait(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        public void Dispose()
        {
            timer.Dispose();
            Main.Dispose();
        }
    }
}
