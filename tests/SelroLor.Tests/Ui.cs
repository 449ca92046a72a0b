using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelroLor.Tests
{
    /// <summary>
    /// Reaches a form's designer fields and runs its message loop while a test waits.
    /// </summary>
    static class Ui
    {
        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs action; a modal box it shows is answered with result. Returns the box's caption
        /// and message, or null when none was shown.
        /// </summary>
        public static string Answer(DialogResult result, Action action)
        {
            string shown = null;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms)
                {
                    if (box.Modal)
                    {
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        shown = box.Text + ": " + (text == null ? "" : text.GetValue(box));
                        box.DialogResult = result;
                        timer.Stop();
                        return;
                    }
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return shown;
        }

        /// <summary>
        /// Clicks a button as a user does, after bringing its tab to the front.
        /// </summary>
        public static void Click(Button button)
        {
            Show(button);
            button.PerformClick();
        }

        /// <summary>
        /// Brings the tab that holds control to the front.
        /// </summary>
        public static void Show(Control control)
        {
            Control page = control;
            while (!(page is TabPage))
                page = page.Parent;
            ((TabControl)page.Parent).SelectedTab = (TabPage)page;
            // Mono 6.8 leaves a page that was taken out and put back hidden until the user picks
            // another tab, and a lone page for good; Windows shows it.
            page.Visible = true;
        }
    }
}
