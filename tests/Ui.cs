/*
 * Puts all window work on one background STA thread that takes actions from a blocking queue,
 * because WinForms controls and the clipboard need an STA thread. The assembly attribute turns off
 * parallel test runs. Run posts an action, waits for it, and rethrows any exception with its
 * original stack. The other helpers open MainForm, pump messages, close message boxes, and reach
 * private handlers and fields by reflection.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MHGS.Tests
{
    /// <summary>
    /// Runs the window tests on one STA thread, in the test output folder that holds dat/ as the
    /// program's start folder does, and reaches the forms' private handlers.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        static Ui()
        {
            // The static constructor runs once, before first use. It sets the current folder so
            // that relative paths such as MHGS_DATA and dat resolve in the output folder. The
            // thread is a background thread, so the process can exit while the thread still waits
            // on the queue.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var thread = new Thread(() => { foreach (Action action in queue.GetConsumingEnumerable()) { action(); } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            // done is set after the catch, so Run returns even when the action throws.
            queue.Add(() => { try { action(); } catch (Exception e) { error = e; } done.Set(); });
            done.Wait();
            // ExceptionDispatchInfo rethrows the captured exception with its original stack trace.
            if (error != null) { ExceptionDispatchInfo.Capture(error).Throw(); }
        }

        /// <summary>A main window opened as Program.Main opens it; fresh removes MHGS_DATA first.</summary>
        public static MainForm OpenMain(bool fresh = true)
        {
            // MHGS_DATA is deleted relative to the current folder set in the static constructor.
            if (fresh && Directory.Exists("MHGS_DATA")) { Directory.Delete("MHGS_DATA", true); }
            var form = new MainForm();
            form.Show();
            // DoEvents lets the messages from Show run before the test touches any controls.
            Application.DoEvents();
            return form;
        }

        public static void Pump(Func<bool> until, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                // Polls every 5 ms and throws TimeoutException once the time limit passes.
                if (DateTime.Now > end) { throw new TimeoutException(); }
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Runs action, closing each message box it opens, and returns how many it opened.</summary>
        public static int MessageBoxes(Action action)
        {
            int count = 0;
            // A WinForms timer ticks only while this thread pumps messages, such as inside a
            // message box's own loop. Each tick closes every open form whose type is named
            // MessageBoxForm and counts it.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) { box.Close(); count++; }
                };
                timer.Start();
                action();
            }
            return count;
        }

        public static object Call(object target, string name, params object[] args)
        {
            // Picks the single instance method with this name and argument count whose parameters
            // accept the arguments. A null argument matches any parameter. Single throws when no
            // method or more than one method matches.
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Single(m => m.Name == name && m.GetParameters().Length == args.Length &&
                    m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            try { return method.Invoke(target, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public static T Get<T>(object target, string field)
        {
            // Reads only non-public instance fields, such as the designer's control fields.
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        public static void Click(object form, string handler)
        {
            // Calls the handler with a null sender and EventArgs.Empty.
            Call(form, handler, null, EventArgs.Empty);
        }

        public static MouseEventArgs Mouse(MouseButtons button = MouseButtons.Left, int clicks = 2)
        {
            // The point is always (0, 0). Two clicks is the default, so a plain call means a
            // double-click.
            return new MouseEventArgs(button, clicks, 0, 0, 0);
        }

        public static string[] Texts(ListView list, int column = 0)
        {
            // Reads column `column` of each row. It throws if a row has fewer cells.
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        /// <summary>Selects the one row whose first column reads text.</summary>
        public static ListViewItem Select(ListView list, string text)
        {
            // Clears the selection first so that only the matched row ends up selected. First
            // throws when no row matches.
            list.SelectedItems.Clear();
            ListViewItem item = list.Items.Cast<ListViewItem>().First(i => i.Text == text);
            item.Selected = true;
            return item;
        }

        /// <summary>Clicks the node of a skill in a skill tree.</summary>
        public static void ClickNode(object form, string handler, string skill, int clicks)
        {
            TreeView tree = Get<TreeView>(form, "treeViewSkillSelect");
            // Searches only the second-level nodes, the skills under each group.
            TreeNode node = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == skill);
            Call(form, handler, null, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, clicks, 0, 0));
        }
    }
}
