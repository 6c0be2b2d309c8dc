using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DiectMaketing.Tests
{
    /// <summary>
    /// Drives the program's modal dialogs from a test: each modal form that opens while an action runs is handed,
    /// in turn, to the next answer; message boxes have their text recorded in Messages.
    /// </summary>
    static class Ui
    {
        internal static readonly List<string> Messages = new List<string>();

        /// <summary>Runs open; answers the modal forms it shows, in order. An unanswered message box gets OK.</summary>
        internal static void Modal(Action open, params Action<Form>[] answers)
        {
            var queue = new Queue<Action<Form>>(answers);
            var handled = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Modal || !form.Visible || handled.Contains(form)) continue;
                    handled.Add(form);
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null) Messages.Add((string)text.GetValue(form));
                    if (queue.Count > 0) queue.Dequeue()(form);
                    else if (text != null) form.DialogResult = DialogResult.OK;
                    return;
                }
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Answers a message box (or any dialog) with the given result.</summary>
        internal static Action<Form> Press(DialogResult result)
        {
            return form => form.DialogResult = result;
        }

        /// <summary>Pumps the message loop until the condition holds (the program's worker threads invoke onto it).</summary>
        internal static void WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Reads a private or internal field of a control, as the form that hosts it sees it.</summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }
    }
}
