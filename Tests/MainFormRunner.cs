using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
