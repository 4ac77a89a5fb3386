using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace fenbeTia.Tests
{
    /// <summary>Drives the program's windows as a user does.</summary>
    internal static class Driver
    {
        /// <summary>
        /// Fills Form1 and clicks its button. Until the click returns, a Forms timer hands the newest
        /// other open form to the first step that has not acted yet; a step returns true once it has
        /// acted. After a step throws, or past the time-out, each open form is closed and the test fails.
        /// </summary>
        public static void Start(string password, params Func<Form, bool>[] steps)
        {
            using (var main = new Form1())
            {
                main.Show();
                Find<TextBox>(main, "textBoxServer").Text = Mailbox.Server;
                Find<TextBox>(main, "textBoxPort").Text = Mailbox.Port;
                Find<TextBox>(main, "textBoxUserName").Text = Mailbox.User;
                Find<TextBox>(main, "textBoxPassword").Text = password;
                Run(main, Find<Button>(main, "buttonFind").PerformClick, steps);
            }
        }

        /// <summary>Opens the dialog above a blank window and drives it as Start does.</summary>
        public static void Show(Form dialog, params Func<Form, bool>[] steps)
        {
            using (var main = new Form())
            {
                main.Show();
                Run(main, () => dialog.ShowDialog(main), steps);
            }
        }

        private static void Run(Form main, Action click, Func<Form, bool>[] steps)
        {
            using (var timer = new Timer { Interval = 50 })
            {
                int next = 0;
                Exception failure = null;
                var watch = Stopwatch.StartNew();
                timer.Tick += delegate
                {
                    var top = Application.OpenForms.Cast<Form>().Last();
                    if (top == main)
                        return;
                    if (failure == null && watch.Elapsed > TimeSpan.FromSeconds(30))
                        failure = new TimeoutException("a window stayed open: " + top.Text);
                    if (failure != null)
                    {
                        top.Close();
                        return;
                    }
                    try
                    {
                        if (next < steps.Length && steps[next](top))
                            next++;
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                };
                timer.Start();
                click();
                Assert.Null(failure);
                Assert.Equal(steps.Length, next);
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks once the timer's tick has returned, so that the ticks go on during the click.</summary>
        public static void Click(Form form, string button)
        {
            form.BeginInvoke(new Action(Find<Button>(form, button).PerformClick));
        }
    }
}
