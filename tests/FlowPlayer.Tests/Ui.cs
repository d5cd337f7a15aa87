/*
 * Test helper that answers modal dialogs by polling. A Windows Forms timer scans the open forms
 * every 50 ms and posts each visible modal form, once, to its own message queue for answering. Its
 * ticks arrive only while messages are pumped, which a dialog's own modal loop does even while a
 * test's PerformClick is blocked inside it. The first exception thrown while answering is kept and
 * rethrown by Dispose. The static helpers find controls recursively, reach fields by reflection
 * and pump messages. The assembly attribute runs tests one at a time, since they share
 * Settings.Default and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlowPlayer.Tests
{
    /// <summary>
    /// Drives the program's windows on the test's thread: answers the modal dialogs that open
    /// (message boxes are closed and their texts kept, a file dialog gets FileName typed in and
    /// is confirmed, any other form is handed to OnForm) and pumps messages while it waits.
    /// </summary>
    sealed class Ui : IDisposable
    {
        /// <summary>
        /// Message box texts, in the order the boxes were answered.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Typed into every file dialog, so callers change it between dialogs.
        /// </summary>
        public string FileName;
        /// <summary>
        /// Called for each other modal form; if it is null, the resulting exception is recorded
        /// like any other failure.
        /// </summary>
        public Action<Form> OnForm;
        /// <summary>
        /// Holds only the first failure; later ones are dropped.
        /// </summary>
        Exception Failure;
        /// <summary>
        /// Forms are never removed, so each one is answered at most once, even if it stays open
        /// across ticks.
        /// </summary>
        readonly HashSet<Form> Handled = new HashSet<Form>();
        readonly Timer Ticker = new Timer();

        public Ui()
        {
            Ticker.Interval = 50;
            Ticker.Tick += delegate { AnswerDialogs(); };
            Ticker.Start();
        }

        void AnswerDialogs()
        {
            foreach (Form Open in Application.OpenForms.Cast<Form>().ToList())
            {
                // Forms that are modeless, hidden, or already answered are skipped; Add returns
                // false for a duplicate.
                if (!Open.Modal || !Open.Visible || !Handled.Add(Open))
                    continue;
                // answered outside the tick, so that a dialog which the answer opens is answered too
                Form Dialog = Open;
                Dialog.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        Answer(Dialog);
                    }
                    catch (Exception e)
                    {
                        // Closing the dialog ends its modal loop, so the blocked test continues
                        // and the failure reaches Dispose.
                        Failure = Failure ?? e;
                        Dialog.Close();
                    }
                });
            }
        }

        void Answer(Form Open)
        {
            // A message box is recognised by its runtime type name, and its text is read from the
            // private msgbox_text field.
            if (Open.GetType().Name == "MessageBoxForm")
            {
                Messages.Add((string)Open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Open));
                Open.Close();
            }
            else if (Open.GetType().Name == "DialogForm")
            {
                // The file name goes into the first editable combo whose type is exactly ComboBox,
                // and the first button whose text contains Save or Open confirms it.
                All<ComboBox>(Open).First(Box => Box.GetType() == typeof(ComboBox) && Box.DropDownStyle == ComboBoxStyle.DropDown).Text = FileName;
                All<Button>(Open).First(Button => Button.Text.Contains("Save") || Button.Text.Contains("Open")).PerformClick();
            }
            else
            {
                OnForm(Open);
            }
        }

        public void Dispose()
        {
            Ticker.Stop();
            Ticker.Dispose();
            if (Failure != null)
                throw new Exception("A dialog could not be answered", Failure);
        }

        /// <summary>pumps messages until the condition holds, for at most the given seconds</summary>
        public static bool WaitFor(Func<bool> Condition, double Seconds = 10)
        {
            DateTime End = DateTime.Now.AddSeconds(Seconds);
            while (!Condition())
            {
                // Once the time is up, the method returns false without testing the condition
                // again.
                if (DateTime.Now > End)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Depth-first: each matching child comes before its descendants, and the children of a
        /// match are searched too.
        /// </summary>
        public static IEnumerable<T> All<T>(Control Parent) where T : Control
        {
            foreach (Control Child in Parent.Controls)
            {
                if (Child is T)
                    yield return (T)Child;
                foreach (T Inner in All<T>(Child))
                    yield return Inner;
            }
        }

        public static Button Button(Control Parent, string Text)
        {
            // Single throws when none or more than one button carries the text.
            return All<Button>(Parent).Single(Button => Button.Text == Text);
        }

        public static T Get<T>(object Owner, string Field)
        {
            // GetField returns null for an unknown name, which ends in a NullReferenceException.
            return (T)Owner.GetType().GetField(Field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Owner);
        }

        public static void Set(object Owner, string Field, object Value)
        {
            // Unlike Get, this finds only non-public fields.
            Owner.GetType().GetField(Field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Owner, Value);
        }

        public static string Video
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "game.avi"); }
        }

        /// <summary>a new main window, shown, as the program starts it</summary>
        public static Form1 Start()
        {
            Form1 Window = new Form1();
            Window.Show();
            // Handles the messages queued by Show before the test inspects the window.
            Application.DoEvents();
            return Window;
        }
    }
}
