using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Telerik.Tests
{
    /// <summary>
    /// Plays the user in a modal window: each step runs on a timer tick inside the window's
    /// message loop, one step a tick, once the window is shown.
    /// </summary>
    internal sealed class WizardDriver : IDisposable
    {
        private readonly Queue<Action<Form>> steps;
        private readonly Timer timer = new Timer { Interval = 100 };
        private static Form opener;

        public WizardDriver(params Action<Form>[] steps)
        {
            this.steps = new Queue<Action<Form>>(steps);
            this.timer.Tick += this.Timer_Tick;
            this.timer.Start();
        }

        public Exception Error { get; private set; }

        public static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T;
                if (found != null && found.Visible && (match == null || match(found)))
                {
                    return found;
                }
                found = Find(child, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static void Click(Form form, string buttonName)
        {
            Button button = Find<Button>(form, b => b.Name == buttonName);
            Assert(button != null && button.Enabled, buttonName + " is not offered");
            button.PerformClick();
        }

        /// <summary>
        /// Answers a message box with the button of the given text, noting "caption: message" in
        /// the list when one is given (Mono's message box draws its message, which it keeps in a
        /// field of its own).
        /// </summary>
        public static Action<Form> Answer(string buttonText, List<string> notices = null)
        {
            return form =>
            {
                if (notices != null)
                {
                    notices.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                }
                Button button = Find<Button>(form, b => b.Text == buttonText);
                Assert(button != null, buttonText + " is not offered");
                button.PerformClick();
            };
        }

        /// <summary>
        /// A step that opens a modal window (a file dialog): it runs after its tick, as the timer
        /// does not tick inside its own handler, and the next step waits until that window shows.
        /// </summary>
        public static Action<Form> Opening(Action<Form> step)
        {
            return form =>
            {
                opener = form;
                form.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        step(form);
                    }
                    finally
                    {
                        opener = null;
                    }
                }));
            };
        }

        public static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                throw new InvalidOperationException(message);
            }
        }

        public void Dispose()
        {
            this.timer.Dispose();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (form == null || form == opener || this.steps.Count == 0)
            {
                return;
            }
            Action<Form> step = this.steps.Dequeue();
            try
            {
                step(form);
            }
            catch (Exception ex)
            {
                this.Error = ex;
                this.steps.Clear();
                form.Close();
            }
        }
    }
}
