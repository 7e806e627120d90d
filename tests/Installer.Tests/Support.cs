/*
 * Shared machinery for the installer tests. MachineTest wipes the installer's registry keys,
 * record files, folders, shortcut and Program's static settings before and after each test. Ui
 * queues every windows test onto one background STA thread, pumps its messages, and drives
 * controls by name, using reflection for members that are not public. ModalAnswerer, created on
 * that thread, polls with a forms timer and answers each modal window once. Tests run one at a
 * time, because they share the machine's state and that single thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DialogSecurity;
using Installer;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Installer.Tests
{
    /// <summary>
    /// What the installer leaves on this machine, removed before and after each test that
    /// writes it.
    /// </summary>
    public abstract class MachineTest : IDisposable
    {
        /// <summary>
        /// The user's Pictures folder, where the installer writes PACS and Arasaac_IT.
        /// </summary>
        public static readonly string Pictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

        protected MachineTest()
        {
            // Cleaning at construction too means that leftovers from an aborted run cannot reach
            // the next test.
            Clean();
        }

        public virtual void Dispose()
        {
            Clean();
        }

        public const string RedistKey = @"SOFTWARE\Wow6432Node\Microsoft\VisualStudio\14.0\VC\Runtimes\x64";

        private static void Clean()
        {
            // Every installation then runs the runtime installer.
            Registry.LocalMachine.DeleteSubKeyTree(RedistKey, false);
            // With false, DeleteSubKeyTree does nothing when the key is missing, so Clean works on
            // a machine that is already clean.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\DialogoAAC", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\DialogoAAC", false);
            foreach (string file in new[] { FileInformation.authenticationCodeFile, FileInformation.serialCodeFile, FileInformation.identificationCodeFile })
            {
                FileInformation.deleteFileInfo(file);
            }
            foreach (string folder in new[] { InstallSoftware.dirTmpDownloads, InstallSoftware.InstallFolder, Path.Combine(Pictures, "PACS"), Path.Combine(Pictures, "Arasaac_IT") })
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
            // The shortcut left in the working directory; File.Delete does not throw when it is
            // missing.
            File.Delete(InstallSoftware.ExecutableName + ".lnk");
            // Program's static settings survive between tests, so they are reset to Italian,
            // Europe and no trial, which the expected paths such as PACS/IT and Arasaac_IT assume.
            Program.language = "it";
            Program.region = "Europe";
            Program.isTrial30Days = false;
        }

        /// <summary>
        /// The record that the registration page writes, for a trial or for a serial.
        /// </summary>
        protected static void Record(string serial)
        {
            // The identification code is computed from the same name, surname, email and city that
            // are recorded, so the licence check finds them consistent until one of them is
            // changed.
            string identificationCode = IdentificationCode.getIdentificationCode("Mario", "ROSSI", "MARIO@EXAMPLE.COM", "ROMA");
            InstallSoftware.InstallInformations(serial, identificationCode, AuthenticationCode.getAuthenticationCode(identificationCode, serial),
                                                "Mario", "ROSSI", "MARIO@EXAMPLE.COM", "ROMA", "ITALIA", "0612345", "VIA ROMA", "10", "00100", "",
                                                "1", "0", "0", "it", "Europe");
        }
    }

    /// <summary>
    /// Drives the installer's windows as a user would, on the test's thread.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Created by the static initializer, so the thread starts once per process and every Run
        /// shares it.
        /// </summary>
        private static readonly BlockingCollection<Action> work = StartThread();

        private static BlockingCollection<Action> StartThread()
        {
            BlockingCollection<Action> queue = new BlockingCollection<Action>();
            // Runs queued actions one after another, for as long as the process lives.
            Thread thread = new Thread(() =>
            {
                foreach (Action action in queue.GetConsumingEnumerable())
                {
                    action();
                }
            });
            // Background, so that this endless thread does not keep the test process alive; STA,
            // as Windows Forms requires.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return queue;
        }

        /// <summary>
        /// Mono's Windows Forms posts back to the thread that first made a window, so every test
        /// that makes windows runs on that one thread.
        /// </summary>
        public static void Run(Action test)
        {
            // Set on the UI thread and read here only after done.Wait, so the handover needs no
            // lock.
            ExceptionDispatchInfo failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        test();
                    }
                    catch (Exception e)
                    {
                        failure = ExceptionDispatchInfo.Capture(e);
                    }
                    finally
                    {
                        // Set in finally, so a failing test never leaves the caller waiting; a
                        // test that blocks forever still does.
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (failure != null)
            {
                // Rethrows with the original stack trace, so the test runner reports the real
                // assertion.
                failure.Throw();
            }
        }

        /// <summary>
        /// Opens the installer's main window as Program.Main does after the language dialog.
        /// </summary>
        public static Index StartIndex()
        {
            Index index = new Index();
            // Program's index field is private, so it is set through reflection; if the field were
            // renamed, GetField would return null and SetValue would throw.
            typeof(Program).GetField("index", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, index);
            index.Show();
            Pump();
            return index;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // Searches the whole control tree; Single throws when no control or more than one has
            // the name, so names must be unique within the root.
            return (T)root.Controls.Find(name, true).Single();
        }

        public static object Field(object owner, string name)
        {
            // Only non-public instance fields declared on the owner's runtime type are found; any
            // other name gives null and a NullReferenceException.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(Control root, string button)
        {
            Find<Button>(root, button).PerformClick();
            Pump();
        }

        /// <summary>
        /// A click on a control that is not a button, such as the registration page's arrow.
        /// </summary>
        public static void Press(Control root, string name)
        {
            Control control = Find<Control>(root, name);
            // OnClick is protected, so it is called through reflection; this raises the Click
            // handlers of controls that have no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            Pump();
        }

        public static void Type(Control root, string box, string text)
        {
            Control control = Find<Control>(root, box);
            // Assigning through the TextBoxInstaller type reaches a Text member that the class
            // declares for itself, if it has one; through a Control reference, only Control.Text
            // would be set.
            if (control is TextBoxInstaller)
            {
                ((TextBoxInstaller)control).Text = text;
            }
            else
            {
                control.Text = text;
            }
            Pump();
        }

        public static void Pump(int milliseconds = 50)
        {
            // Handles pending messages in 5 ms steps for at least the given time, and always at
            // least once, even with 0.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (DateTime.Now < end);
        }

        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Pumps between checks so the installer's windows keep working while the test waits.
            while (!condition() && DateTime.Now < end)
            {
                Pump();
            }
            // Checked once more after the deadline, so a condition met at the last moment still
            // counts.
            return condition();
        }

        /// <summary>
        /// Walks Welcome, Licence, Serial (a serial or the trial) and the user data to the
        /// registration page.
        /// </summary>
        public static Index WalkToRegistration(string serial)
        {
            Index index = StartIndex();
            // Two Next clicks lead from Welcome through Licence to the serial page.
            Click(index, "bNext");
            Click(index, "bNext");
            if (serial == null)
            {
                Find<CheckBox>(index, "cb30Days").Checked = true;
            }
            else
            {
                // The serial must have four hyphen-separated groups, typed into tbSerial1 to
                // tbSerial4; fewer groups throw.
                string[] groups = serial.Split('-');
                for (int i = 0; i < 4; i++)
                {
                    Type(index, "tbSerial" + (i + 1), groups[i]);
                }
            }
            // This Next leads to the user data; the last one leads to the registration page.
            Click(index, "bNext");
            FillUserData(index);
            Click(index, "bNext");
            return index;
        }

        public static void FillUserData(Control root)
        {
            Type(root, "tbName", "Mario");
            Type(root, "tbSurname", "Rossi");
            Type(root, "tbEmail", "mario@example.com");
            Type(root, "tbCity", "Roma");
            Type(root, "tbNation", "Italia");
            Type(root, "tbNumber", "10");
            Type(root, "tbPhone", "0612345");
            Type(root, "tbPostalCode", "00100");
            Type(root, "tbRoad", "Via Roma");
        }
    }

    /// <summary>
    /// Answers the modal windows that open while it lives, on any thread, as a user would, and
    /// keeps the texts of the message boxes.
    /// </summary>
    public sealed class ModalAnswerer : IDisposable
    {
        /// <summary>
        /// A forms timer ticks on the thread that created it, which is the UI thread inside Ui.Run,
        /// and it keeps ticking while a modal loop runs there.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly Func<Form, DialogResult> answer;

        public readonly List<string> Messages = new List<string>();

        public ModalAnswerer(Func<Form, DialogResult> answer)
        {
            this.answer = answer;
            timer.Interval = 100;
            timer.Tick += (sender, e) => AnswerOpenWindows();
            timer.Start();
        }

        /// <summary>
        /// Gives the same answer to every window.
        /// </summary>
        public ModalAnswerer(DialogResult answer) : this(form => answer)
        {
        }

        /// <summary>
        /// Each form is answered only once, because the BeginInvoke takes effect later and the next
        /// tick may still see the form visible.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();

        private void AnswerOpenWindows()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
            {
                answered.Add(form);
                // A private field of the message box form; windows without it, such as the licence
                // dialog, add nothing to Messages.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                }
                // On the window's own thread, whose modal loop then ends: message boxes of the
                // installation's worker thread too.
                form.BeginInvoke((Action)(() => form.DialogResult = answer(form)));
            }
        }

        public void Dispose()
        {
            // Windows that open after Dispose are left unanswered.
            timer.Stop();
            timer.Dispose();
        }
    }
}
