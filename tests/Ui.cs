using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace nortatra.Tests
{
    /// <summary>
    /// Drives forms as a user would: everything runs on one long-lived UI thread, and a timer
    /// answers the modal dialogs that open meanwhile (message boxes and forms shown with
    /// ShowDialog), keeping the message boxes' texts.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        public static readonly List<string> Messages = new List<string>();

        static Ui()
        {
            var thread = new Thread(() => { while (true) work.Take()(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs the action on the UI thread. Each message box that opens is answered with
        /// `answer`; any other modal form is handed to `onDialog` (which should close it).
        /// </summary>
        public static void Run(Action action, DialogResult answer = DialogResult.OK, Action<Form> onDialog = null)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                var handled = new HashSet<Form>();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(OpenForms()))
                    {
                        if (!f.Modal || !f.Visible || handled.Contains(f)) continue;
                        handled.Add(f);
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                            f.DialogResult = answer;
                        }
                        else
                        {
                            try { if (onDialog != null) onDialog(f); }
                            catch (Exception ex) { error = ex; }
                            if (f.Visible) f.Close();
                        }
                    }
                };
                timer.Start();
                try { action(); Application.DoEvents(); }
                catch (Exception ex) { error = ex; }
                finally { timer.Stop(); timer.Dispose(); done.Set(); }
            });
            done.Wait();
            if (error != null) throw new Exception("On the UI thread: " + error.Message, error);
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        /// <summary>
        /// Clicks a ribbon or status-bar button of a form, as a user does.
        /// </summary>
        public static void Click(object form, string button) => Field<C1.Win.C1Ribbon.RibbonButton>(form, button).PerformClick();

        /// <summary>
        /// Calls a form's private handler (by default as a click: no sender, empty event args).
        /// </summary>
        public static void Invoke(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(form, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);

        /// <summary>
        /// A private field of a form, for controls the designer keeps private.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (fi != null) return (T)fi.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }
}
