/*
 * Helpers that let tests drive the program's WinForms windows. Ui.Run performs an action that may
 * open modal windows and, from a timer on the UI thread, hands each new window on top to the next
 * step, so dialogs and message boxes are filled in and answered while the action is still blocked
 * in them; Answer, ChooseFile, Get, Click and Call are the pieces those steps and tests are built
 * from. InWorkingFolder gives each test a fresh temporary current folder and fresh static lists,
 * and parallel test runs are turned off because tests share that static state, the current folder
 * and the open forms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KeyLoader.Tests
{
    // Drives the modal windows an action opens: each step gets the next new window on top.
    static class Ui
    {
        /// <summary>
        /// Windows already open before the action are ignored; only windows the action opens are
        /// handed to steps, in order.
        /// </summary>
        public static void Run(Action action, params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            List<string> errors = new List<string>();
            Form seen = null;
            Form handled = null;
            // After 20 seconds any new window, even one already handled, is cancelled and
            // reported, so a hung dialog cannot block the test forever.
            DateTime deadline = DateTime.Now.AddSeconds(20);
            // A WinForms timer ticks on the UI thread, and the message loop of a modal window
            // keeps it ticking while action() is blocked.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form top = null;
                // The last new visible form in OpenForms is taken as the window on top.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Visible && !before.Contains(f))
                    {
                        top = f;
                    }
                }
                // A step only runs on a form other than the last one handled; a dialog that comes
                // back after its error box counts as new again, because the error box was handled
                // in between.
                if (top == null || (top == handled && DateTime.Now < deadline))
                {
                    return;
                }
                if (queue.Count == 0 || DateTime.Now >= deadline)
                {
                    errors.Add("unexpected window: " + top.Text + " " + MessageText(top));
                    top.DialogResult = DialogResult.Cancel;
                    return;
                }
                // A window must be on top for two ticks in a row before its step runs, giving it
                // one tick to finish showing.
                if (top != seen)
                {
                    seen = top;
                    return;
                }
                handled = top;
                seen = null;
                Action<Form> step = queue.Dequeue();
                // The step is posted to the form's message queue and runs after the tick returns;
                // its exceptions are collected instead of escaping the message loop.
                top.BeginInvoke(new Action(delegate
                {
                    try
                    {
                        step(top);
                    }
                    catch (Exception e)
                    {
                        errors.Add(e.ToString());
                    }
                }));
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is stopped even when the action throws.
                timer.Stop();
                timer.Dispose();
            }
            // Fails if a step threw, an unexpected window appeared, or a step was never used.
            Assert.Empty(errors);
            Assert.Empty(queue);
        }

        // A step that answers a message box and keeps its caption and text.
        public static Action<Form> Answer(DialogResult result, List<string> messages = null)
        {
            return delegate (Form f)
            {
                // Each entry is the caption, a bar, then the message text, so an empty caption
                // gives a leading bar.
                if (messages != null)
                {
                    messages.Add(f.Text + "|" + MessageText(f));
                }
                // Setting DialogResult closes the modal window with that result.
                f.DialogResult = result;
            };
        }

        // A step that types a path into a file dialog and accepts it.
        public static Action<Form> ChooseFile(string fileName)
        {
            return delegate (Form f)
            {
                // Only editable ComboBox controls of exactly that type get the path.
                foreach (Control c in f.Controls)
                {
                    if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                    {
                        c.Text = fileName;
                    }
                }
                foreach (Control c in f.Controls)
                {
                    // Then the Save or Open button, found by its English caption, accepts the
                    // path.
                    if (c is Button && (c.Text == "Save" || c.Text == "Open"))
                    {
                        ((Button)c).PerformClick();
                    }
                }
            };
        }

        public static string MessageText(Form f)
        {
            // Reads the private msgbox_text field of a message box form; forms without that field
            // give an empty string.
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? "" : (string)field.GetValue(f);
        }

        public static T Get<T>(Control form, string name) where T : Control
        {
            // Searches all nested controls and takes the first match; a missing name throws
            // instead of returning null.
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Click(Control form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                // Finds public or private instance methods by name, so private event handlers and
                // checks can be called directly.
                return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                    .Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the method's own exception so tests can assert its real type.
                throw e.InnerException;
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }
    }

    // Each test works in a folder of its own, as the program does in its working folder.
    public abstract class InWorkingFolder : IDisposable
    {
        protected readonly string folder;
        readonly string previous;

        protected InWorkingFolder()
        {
            // The previous folder is kept so Dispose can return to it.
            previous = Environment.CurrentDirectory;
            // A new GUID-named folder under the temp path keeps tests from seeing each other's
            // files.
            folder = Path.Combine(Path.GetTempPath(), "keyloader-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            // the file dialog starts in the last folder it was in, under Mono "Desktop://"
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", folder);
            // The static lists are replaced so no data carries over from an earlier test.
            Form1.ListOfKeys = new KeysList();
            Form1.ListOfProfiles = new ProfilesList();
            // An empty but valid profiles.xml is written so loading profiles succeeds unless a
            // test changes or deletes the file.
            KeysList.XmlSerialize(Form1.ListOfProfiles, "profiles.xml");
        }

        protected static KeyManagementForm OpenKeyManagement()
        {
            // The key management window takes the profiles editor by reference, so one is created
            // first.
            FormKeyProfilesEditor editor = new FormKeyProfilesEditor();
            KeyManagementForm form = new KeyManagementForm(ref editor);
            form.Show();
            // Processes pending window messages before the test reads or changes the window's
            // controls.
            Application.DoEvents();
            return form;
        }

        public virtual void Dispose()
        {
            // The previous folder is restored first so the test folder is no longer current when
            // it is deleted.
            Environment.CurrentDirectory = previous;
            Directory.Delete(folder, true);
        }
    }
}
