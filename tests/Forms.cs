using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LANNOTRA.Tests
{
    // Reaches a screen's controls and handlers the way a click does.
    static class Forms
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Any).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, Any).Invoke(owner, args);
        }

        public static void Click(object owner, string handler)
        {
            Call(owner, handler, null, EventArgs.Empty);
        }

        // A click as the user makes it, raising the box's or button's own events.
        public static void Press(Control control)
        {
            Call(control, "OnClick", EventArgs.Empty);
        }

        // Titles of the message boxes that WhileOpen closed.
        public static List<string> dialogs = new List<string>();

        // Shows the form modally and activates it, as the desktop does (Xvfb has no window
        // manager to do it), runs each step ms apart after it opens (a step that fails is tried
        // again for two seconds), then closes it. A message box over it is closed as a user would.
        public static void WhileOpen(Form form, int ms, params Action[] steps)
        {
            int next = 0;
            Exception failed = null;
            Timer dismiss = Dismisser(form);
            Timer timer = new Timer();
            timer.Interval = ms;
            DateTime due = DateTime.MaxValue;
            timer.Tick += delegate
            {
                try
                {
                    steps[next]();
                    next++;
                    due = DateTime.MaxValue;
                }
                catch (Exception e)
                {
                    // The screen may not have polled since the last step: try again for a while.
                    if (due == DateTime.MaxValue) due = DateTime.Now.AddSeconds(2);
                    if (DateTime.Now > due) failed = e;
                }
                if (failed == null && next < steps.Length) return;
                timer.Stop();
                form.Close();
            };
            form.Load += delegate { timer.Start(); };
            form.Shown += delegate { Call(form, "OnActivated", EventArgs.Empty); };
            form.ShowDialog();
            timer.Dispose();
            dismiss.Dispose();
            if (failed != null) throw failed;
        }

        // Runs a step as the user takes it, closing the message boxes it opens.
        public static void Dismissing(Action step)
        {
            using (Timer dismiss = Dismisser(null)) step();
        }

        static Timer Dismisser(Form form)
        {
            Timer dismiss = new Timer();
            dismiss.Interval = 100;
            dismiss.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                    if (open != form && open.Modal) { dialogs.Add(open.Text); open.Close(); break; }
            };
            dismiss.Start();
            return dismiss;
        }
    }
}
