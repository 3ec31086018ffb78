using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using DataContract;
using Win.Presentation;

namespace Tests
{
    /// <summary>
    /// Starts the card editor's main window as Program.Main does, with the trial splash and the
    /// welcome screen left out, and reaches its controls and handlers.
    /// </summary>
    static class MainFormRunner
    {
        public static MainForm Create(BackgroundFormatEnum format)
        {
            MainForm form = new MainForm();
            form.CreateProject(format);
            return form;
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(target, args);
        }

        /// <summary>
        /// Raises a click handler of the form by its name.
        /// </summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Raises a menu's item-clicked handler of the form by its name, for the item of that field.
        /// </summary>
        public static void Item(object form, string handler, string item)
        {
            Call(form, handler, null, new ToolStripItemClickedEventArgs(Field<ToolStripItem>(form, item)));
        }

        /// <summary>
        /// Pumps messages until done, for work that runs on a thread of its own.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Xunit.Assert.True(done());
        }

        /// <summary>
        /// Runs act on the dialog of type T that open shows modally; a dialog act leaves open is
        /// closed, and what act throws is thrown once the dialog is gone.
        /// </summary>
        public static void InDialog<T>(Action open, Action<T> act) where T : Form
        {
            Exception error = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    timer.Stop();
                    try { act(dialog); }
                    catch (Exception ex) { error = ex; }
                    if (dialog.Visible) dialog.Close();
                };
                timer.Start();
                open();
            }
            if (error != null) throw error;
        }

        /// <summary>
        /// Answers each modal dialog (message boxes included) that opens while the returned timer
        /// runs with the next result given; the last result is repeated.
        /// </summary>
        public static Timer Answer(params DialogResult[] results)
        {
            int next = 0;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                dialog.DialogResult = results[Math.Min(next++, results.Length - 1)];
            };
            timer.Start();
            return timer;
        }
    }
}
