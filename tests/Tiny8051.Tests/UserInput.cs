using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tiny8051.Tests
{
    /// <summary>
    /// What a user does to the windows the program shows: menu clicks, typing, mouse clicks on
    /// panels, and the answers to the modal dialogs and message boxes as they open.
    /// </summary>
    internal static class UserInput
    {
        public static readonly string HexFile =
            Path.Combine(Path.GetDirectoryName(typeof(UserInput).Assembly.Location), "data", "program.hex");

        /// <summary>Starts the program as Program.Main does, answering what it asks on the way.</summary>
        public static Main Open(string[] args, params Action<Form>[] answers)
        {
            Main main = null;
            Answering(() => main = new Main(args), answers);
            main.Show();
            Application.DoEvents();
            return main;
        }

        public static List<T> Find<T>(Control parent) where T : Control
        {
            List<T> found = new List<T>();
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                    found.Add((T)c);
                found.AddRange(Find<T>(c));
            }
            return found;
        }

        public static T Named<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static ToolStripMenuItem MenuItem(Main main, string name)
        {
            foreach (ToolStripMenuItem group in main.MainMenuStrip.Items)
            {
                ToolStripItem[] found = group.DropDownItems.Find(name, false);
                if (found.Length > 0)
                    return (ToolStripMenuItem)found[0];
            }
            return null;
        }

        public static string StatusText(Main main, string name)
        {
            return Named<StatusStrip>(main, "StatusBar").Items[name].Text;
        }

        /// <summary>
        /// Does what a user does and answers the modal windows of this thread that it opens, in
        /// their order; a message box over a dialog takes the next answer, and the dialog under it
        /// the one after. Fails when a window that was to be answered did not open, or when a
        /// message box opens that no answer is left for.
        /// </summary>
        public static void Answering(Action action, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            Form answered = null;
            Exception error = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                Form top = null;
                foreach (Form form in Application.OpenForms)
                {
                    if (!form.InvokeRequired && form.Modal && form.Visible)
                        top = form;
                }
                if (top == null || top == answered)
                    return;
                answered = top;
                if (queue.Count == 0)
                {
                    // A message box nobody waits for fails the test instead of blocking it.
                    if (top.GetType().Name == "MessageBoxForm")
                    {
                        error = new Exception("unexpected message: " + top.Text);
                        top.BeginInvoke(new MethodInvoker(top.Close));
                    }
                    return;
                }
                Action<Form> answer = queue.Dequeue();
                // Posted, so that a message box the answer opens is answered by a later tick.
                top.BeginInvoke(new MethodInvoker(() =>
                {
                    try
                    {
                        answer(top);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                        top.Close();
                    }
                }));
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            if (error != null)
                throw error;
            Assert.True(queue.Count == 0, "a window to be answered did not open");
        }

        /// <summary>Clicks the button with this name or text ("OK", "Yes", "No", "Cancel").</summary>
        public static Action<Form> Press(string button)
        {
            return form => Find<Button>(form).Find(b => b.Name == button || b.Text == button).PerformClick();
        }

        /// <summary>Types into a text box and leaves it with Tab, which validates it.</summary>
        public static void Type(Form form, string box, string text)
        {
            TextBox edit = Named<TextBox>(form, box);
            edit.Focus();
            edit.Text = text;
            form.SelectNextControl(edit, true, true, true, true);
        }

        /// <summary>A double click at a point of a control.</summary>
        public static void DoubleClick(Control control, int x, int y)
        {
            MouseClick(control, x, y);
            Invoke(control, "OnDoubleClick", EventArgs.Empty);
        }

        public static void Click(Control control)
        {
            Invoke(control, "OnClick", EventArgs.Empty);
        }

        public static void MouseClick(Control control, int x, int y)
        {
            Invoke(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        public static void Wheel(Control control, int delta)
        {
            Invoke(control, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta));
        }

        private static void Invoke(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { e });
        }
    }
}
