/*
 * Gives tests a form's private controls and handlers by reflection. After each action it lets
 * queued window messages run. Dialogs closes the program's message boxes from a timer, records
 * each box's text and answers with Answer.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MyDuneVideo.Tests
{
    /// <summary>
    /// Drives forms as a user does: their controls are private fields, reached by name.
    /// </summary>
    public static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object Owner, string Name)
        {
            // The name is looked up on the owner's runtime type; a private field declared only in
            // a base class is not found this way.
            return (T)Owner.GetType().GetField(Name, All).GetValue(Owner);
        }

        public static void Click(Form Owner, string Name)
        {
            object Control = Owner.GetType().GetField(Name, All).GetValue(Owner);
            // A menu or toolbar item is clicked as a ToolStripItem; any other control is cast to
            // Button.
            if (Control is ToolStripItem) ((ToolStripItem)Control).PerformClick();
            else ((Button)Control).PerformClick();
            Pump();
        }

        /// <summary>
        /// Calls a handler of the form by its name, as its control's event does.
        /// </summary>
        public static void Raise(Form Owner, string Handler, EventArgs Args = null)
        {
            // Handlers take the usual (sender, EventArgs) pair; the form is passed as sender, and
            // a null Args becomes EventArgs.Empty.
            Owner.GetType().GetMethod(Handler, All).Invoke(Owner, new object[] { Owner, Args ?? EventArgs.Empty });
            Pump();
        }

        public static void Pump()
        {
            // Five rounds of DoEvents with 10 ms pauses, about 50 ms in all, give BeginInvoke
            // calls and repaints time to run on the calling thread.
            for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(10); }
        }
    }

    /// <summary>
    /// Answers the program's message boxes, as a user would, and keeps their texts.
    /// </summary>
    public static class Dialogs
    {
        public static readonly List<string> Seen = new List<string>();
        public static DialogResult Answer = DialogResult.No;
        static System.Threading.Timer Watcher;

        public static void Watch()
        {
            // A second call keeps the one timer already running.
            if (Watcher != null) return;
            Watcher = new System.Threading.Timer(delegate
            {
                // Runs on a pool thread every 200 ms; each message box found is closed through
                // BeginInvoke on its own thread.
                foreach (Form F in new List<Form>(Application.OpenForms.Count > 0 ? Snapshot() : new Form[0]))
                    if (F.GetType().Name == "MessageBoxForm" && F.IsHandleCreated)
                        F.BeginInvoke((Action)(() => Close(F)));
            }, null, 200, 200);
        }

        static IEnumerable<Form> Snapshot()
        {
            var List = new List<Form>();
            // OpenForms can change while it is enumerated; the exception is swallowed and the
            // forms read so far are kept.
            try { foreach (Form F in Application.OpenForms) List.Add(F); } catch (InvalidOperationException) { }
            return List;
        }

        static void Close(Form Box)
        {
            // Successive ticks can queue the same box twice; the second call finds it hidden or
            // disposed and returns.
            if (Box.IsDisposed || !Box.Visible) return;
            lock (Seen) Seen.Add((string)Box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Box));
            // Answer is No unless a test sets it, and it becomes the box's result.
            Box.DialogResult = Answer;
            Box.Close();
        }
    }
}
