/*
 * Provides shared helpers for the form tests (reflection access, one STA thread, modal-dialog
 * handling) and tests the VELTEVAN.Forms dialogs and components with them. Sta queues each test
 * body onto a single background STA thread. Inside it, WithModal starts a Windows Forms timer and
 * calls the code that opens a modal dialog; the timer's tick runs inside that dialog's message
 * loop, finds the dialog and acts on it. Registry data goes under keys with a fresh GUID, and one
 * test starts the search-folders executable twice as separate mono processes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using VELTEVAN.Forms;
using Xunit;

// Mono's Windows Forms can't run forms on two threads at once (tests hang or the host crashes),
// and several test classes show forms: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VELTEVAN.Tests
{
    public class FormsTests
    {
        /// <summary>
        /// Same process-wide setup as the other test classes' static constructors: the first one to
        /// run picks the folder that HKLM data goes to.
        /// </summary>
        static FormsTests()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                string dir = Path.Combine(Path.GetTempPath(), "veltevan-tests-registry-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", dir);
            }
        }

        /// <summary>
        /// Walks from the runtime type up through every base type, so private fields declared on a
        /// base form are found. A name found nowhere throws MissingFieldException, and a wrong T
        /// throws InvalidCastException.
        /// </summary>
        internal static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        internal static void Call(object o, string name, params object[] args)
        {
            // Looks the method up by name only, so an overloaded private method makes GetMethod
            // throw AmbiguousMatchException. Exceptions from the method arrive wrapped in
            // TargetInvocationException.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Work queue of the single UI thread. It is never completed, so the thread keeps waiting
        /// for work for the rest of the process.
        /// </summary>
        static readonly System.Collections.Concurrent.BlockingCollection<Action> s_work = new System.Collections.Concurrent.BlockingCollection<Action>();
        /// <summary>
        /// Created on first use, under the lock on s_work, and reused by every later Sta call.
        /// </summary>
        static Thread s_ui;

        /// <summary>
        /// Runs the body on one STA thread kept for all these tests (the clipboard and modal
        /// dialogs need one; on Mono forms left behind on a thread that ended can crash the host).
        /// </summary>
        internal static void Sta(Action body)
        {
            lock (s_work)
            {
                if (s_ui == null)
                {
                    // Made a background thread so its endless loop does not keep the test host
                    // alive. The apartment state must be set before Start.
                    s_ui = new Thread(() => { foreach (Action work in s_work.GetConsumingEnumerable()) work(); });
                    s_ui.IsBackground = true;
                    s_ui.SetApartmentState(ApartmentState.STA);
                    s_ui.Start();
                }
            }
            System.Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The body's exception is carried back to the test thread. done is set whether or not
            // the body threw, so the caller always wakes up.
            s_work.Add(() => { try { body(); } catch (System.Exception e) { error = e; } done.Set(); });
            // After a timeout the body still runs on the UI thread, and later Sta calls queue
            // behind it.
            Assert.True(done.WaitOne(60000), "timed out");
            if (error != null)
                throw new Xunit.Sdk.XunitException(error.ToString());
        }

        /// <summary>
        /// Calls a method that shows a modal dialog; once the dialog is up, act runs on it (and
        /// may close it); a dialog still open after act is closed. Returns the dialog, or null if
        /// none was shown.
        /// </summary>
        internal static Form WithModal<T>(Action show, Action<Form> act) where T : Form
        {
            Form seen = null;
            // A Windows Forms timer ticks on the thread that created it, and a modal dialog keeps
            // pumping that thread's messages. So Tick runs while show is still blocked inside the
            // dialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                // Only a dialog of the type asked for: other test classes may show theirs at the same time.
                Form dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                // Stopped before act, so that act, which may pump messages itself, cannot re-enter
                // the tick for the same dialog.
                timer.Stop();
                seen = dialog;
                act(dialog);
                // A dialog that act left open is closed here, which ends the modal loop and lets
                // show return.
                if (dialog.Visible)
                    dialog.Close();
            };
            timer.Start();
            show();
            // If show returned without ever opening a dialog, seen stays null. Disposing the timer
            // keeps it from firing into a later test.
            timer.Dispose();
            return seen;
        }

        [Fact]
        public void ExceptionDialogShowsMessageDetailsAndCopies()
        {
            Sta(() =>
            {
                System.Exception ex;
                // Thrown and caught so the exception carries a stack trace for the details'
                // "Stack:" part. Source becomes the dialog's caption.
                try { throw new InvalidOperationException("outer text", new IOException("inner text")); }
                catch (System.Exception e) { ex = e; ex.Source = "FormsTests"; }

                Form shown = WithModal<DisplayExceptionForm>(() => DisplayExceptionForm.Show(ex), form =>
                {
                    Assert.Equal("FormsTests", form.Text);
                    Assert.Equal("outer text", Field<TextBox>(form, "m_labelMessage").Text);
                    TextBox details = Field<TextBox>(form, "m_textDetails");
                    Assert.False(details.Visible);
                    Assert.Contains("inner text", details.Text);
                    Assert.Contains("Stack:", details.Text);

                    // Details start hidden; the details button shows them and makes the form
                    // taller.
                    int collapsed = form.Height;
                    Field<Button>(form, "m_btnDetails").PerformClick();
                    Assert.True(details.Visible);
                    Assert.True(form.Height > collapsed);

                    // Clipboard access needs the STA thread that Sta provides. The copied text
                    // holds both the outer and the inner message.
                    Field<Button>(form, "m_btnCopy").PerformClick();
                    string copied = Clipboard.GetText();
                    Assert.Contains("outer text", copied);
                    Assert.Contains("inner text", copied);
                });
                Assert.NotNull(shown);
            });
        }

        [Theory]
        [InlineData("SN-123", "&Serial number: SN-123")]
        [InlineData(null, "No serial number")]
        public void AboutBoxShowsAssemblyAndRegistryDetails(string serial, string serialText)
        {
            // A fresh HKLM key per run, which MONO_REGISTRY_PATH sends to the temp folder.
            // FormAbout reads it through RegistryPath.
            string path = @"Software\VELTEVAN\FormsTests\About" + Guid.NewGuid().ToString("N");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
            {
                key.SetValue("BuildNumber", "77");
                if (serial != null)
                    key.SetValue("SerialNumber", serial);
            }

            Sta(() =>
            {
                Assembly assembly = typeof(FormAbout).Assembly;
                Version v = assembly.GetName().Version;
                using (FormAbout about = new FormAbout(assembly))
                {
                    // With ProductIsTrademark set, the product label gets a trademark sign and the
                    // assembly's major.minor version. The build label ends in the BuildNumber
                    // value, and without a SerialNumber value the serial label reads "No serial
                    // number".
                    about.ProductIsTrademark = true;
                    about.RegistryPath = path;
                    about.Show();
                    Assert.Equal("VELTEVAN™ " + v.Major + "." + v.Minor, Field<Label>(about, "m_lblProduct").Text);
                    Assert.EndsWith(" 77", Field<Label>(about, "m_lblBuild").Text);
                    Assert.Equal(serialText, Field<Label>(about, "m_lblSerialNumber").Text);
                    Assert.Equal("About VELTEVAN", about.Text);

                    // A link without data starts nothing.
                    LinkLabel link = Field<LinkLabel>(about, "m_linkVELTEVAN");
                    // A link built with no LinkData: the click handler must return without
                    // starting anything or marking the link visited.
                    LinkLabel.Link empty = new LinkLabel.Link();
                    Call(about, "OnClickVELTEVANLink", link, new LinkLabelLinkClickedEventArgs(empty));
                    Assert.False(empty.Visited);
                }
            });
        }

        [Fact]
        public void LicenceAcceptedWithDontShowAgainIsRemembered()
        {
            // The licence decision is stored under HKCU at this unique key, which the finally
            // block deletes.
            string key = @"Software\VELTEVAN\FormsTests\Licence" + Guid.NewGuid().ToString("N");
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "Terms of use");
            try
            {
                Sta(() =>
                {
                    bool accepted = false;
                    // On the first call the dialog shows the file's text under the given caption.
                    // Agreeing with the don't-show-again box checked makes the call return true.
                    Form shown = WithModal<FormLicense>(() => accepted = FormLicense.IsLicenseAccepted(key, "Licence", file), form =>
                    {
                        Assert.Equal("Licence", form.Text);
                        Assert.Equal("Terms of use", Field<TextBox>(form, "m_textLicense").Text);
                        Field<CheckBox>(form, "m_checkDontShowAgain").Checked = true;
                        Field<Button>(form, "m_btnAgree").PerformClick();
                    });
                    Assert.NotNull(shown);
                    Assert.True(accepted);

                    // A second call with the same key returns true without showing any dialog, so
                    // WithModal returns null.
                    shown = WithModal<FormLicense>(() => accepted = FormLicense.IsLicenseAccepted(key, "Licence", file), form => { });
                    Assert.Null(shown);
                    Assert.True(accepted);
                });
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
                File.Delete(file);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void LicenceDeclinedOrMissingIsNotAccepted(bool fileExists)
        {
            string key = @"Software\VELTEVAN\FormsTests\Licence" + Guid.NewGuid().ToString("N");
            string file = Path.GetTempFileName();
            if (!fileExists)
                File.Delete(file);
            try
            {
                Sta(() =>
                {
                    // Starts as true so that a false result proves the call returned it.
                    bool accepted = true;
                    Form shown = WithModal<FormLicense>(() => accepted = FormLicense.IsLicenseAccepted(key, null, file), form =>
                    {
                        // When the file is missing, the Agree button is disabled and the text box
                        // explains why. Declining returns false in both rows and leaves no key in
                        // HKCU.
                        Assert.Equal(fileExists, Field<Button>(form, "m_btnAgree").Enabled);
                        if (!fileExists)
                            Assert.StartsWith("The licence agreement file could not be found.", Field<TextBox>(form, "m_textLicense").Text);
                        Field<Button>(form, "m_btnDisagree").PerformClick();
                    });
                    Assert.NotNull(shown);
                    Assert.False(accepted);
                    Assert.Null(Registry.CurrentUser.OpenSubKey(key));
                });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void WhatsThisRaisesEventElseShowsHelp(bool handled)
        {
            Sta(() =>
            {
                using (Form form = new Form())
                {
                    Button button = new Button();
                    form.Controls.Add(button);
                    HelpProviderEx help = new HelpProviderEx();
                    help.SetHelpString(button, "Starts recording.");
                    WhatsThisProvider provider = new WhatsThisProvider();
                    provider.HelpProvider = help;
                    provider.SetShowWhatsThis(button, true);
                    object asked = null;
                    // The handler sees the button as sender. Setting Handled decides whether the
                    // help provider still shows its popup.
                    provider.WhatsThisClicked += (sender, e) => { asked = sender; e.Handled = handled; };
                    form.Show();

                    ToolStripItem item = button.ContextMenuStrip.Items.Cast<ToolStripItem>().Single();
                    Assert.Equal("&What's this?", item.Text);
                    item.PerformClick();

                    Assert.Same(button, asked);
                    ToolTip popup = Field<ToolTip>(help, "m_popup");
                    // The popup ToolTip exists only when the event was left unhandled.
                    Assert.Equal(!handled, popup != null);
                }
            });
        }

        [Fact]
        public void SecondStartHandsItsArgumentsToTheInstance()
        {
            Sta(() =>
            {
                using (Form form = new Form())
                using (SingleInstance single = new SingleInstance())
                {
                    single.AsynchronousEvents = false;
                    single.Form = form;
                    string[] received = null;
                    single.OnOtherInstance += args => received = args;
                    form.Show();

                    bool other = false;
                    // ActivateOtherInstance runs on a second thread, as a second start would,
                    // while this thread pumps messages for up to ten seconds so the form can
                    // receive the hand-off. The argument containing a space checks that arguments
                    // arrive unsplit.
                    Thread second = new Thread(() => other = SingleInstance.ActivateOtherInstance(new[] { "tip.chm", "a b", "advice" }));
                    second.Start();
                    DateTime until = DateTime.Now.AddSeconds(10);
                    while ((second.IsAlive || received == null) && DateTime.Now < until)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.True(other);
                    Assert.Equal(new[] { "tip.chm", "a b", "advice" }, received);

                    // Once the form closes, a form shown anew in the same host finds no other instance.
                    form.Close();
                    Assert.False(SingleInstance.ActivateOtherInstance(new string[0]));
                }
            });
        }

        [Fact]
        public void SecondStartOfTheProgramEndsWithoutShowing()
        {
            // The search folders program opens its wizard as it loads an empty list: HOME, the
            // registry (GlobalSettingsLocation) and the temp folder point at an empty folder.
            string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "single-" + Guid.NewGuid().ToString("N"))).FullName;
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(VELTEVAN.MeldaLix.SearchFolders.SearchFoldersForm).Assembly.CodeBase).LocalPath), "VELTEVAN.MeldaLix.SearchFolders.exe");
            // Builds Mono's file registry by hand: under the folder that MONO_REGISTRY_PATH names,
            // LocalMachine\software\veltevan\values.xml holds a GlobalSettingsLocation value
            // pointing at root.
            string key = Directory.CreateDirectory(Path.Combine(root, "reg", "LocalMachine", "software", "veltevan")).FullName;
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values><value name=\"GlobalSettingsLocation\" type=\"string\">" + root + "</value></values>");
            Func<Process> start = () =>
            {
                // Each start runs the executable under mono with HOME, the registry path and
                // TMPDIR all set inside root, so both processes share the same empty settings and
                // temp folder.
                ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false };
                psi.EnvironmentVariables["HOME"] = root;
                psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(root, "reg");
                psi.EnvironmentVariables["TMPDIR"] = root;
                return Process.Start(psi);
            };
            using (Process first = start())
            {
                try
                {
                    // Before starting the second process, waits up to 300 × 100 ms for a
                    // *.instance file to appear in root.
                    for (int i = 0; i < 300 && Directory.GetFiles(root, "*.instance").Length == 0; i++)
                        Thread.Sleep(100);
                    using (Process second = start())
                    {
                        // The second start must exit by itself with code 0 within 30 seconds while
                        // the first keeps running. A second start that hangs is killed so the
                        // assertion can report it.
                        bool ended = second.WaitForExit(30000);
                        if (!ended)
                            second.Kill();
                        Assert.True(ended && second.ExitCode == 0, "the second start still runs or failed");
                    }
                    Assert.False(first.HasExited);
                }
                finally
                {
                    // The first process is killed and the folder removed even when an assertion
                    // failed.
                    first.Kill();
                    first.WaitForExit();
                    Directory.Delete(root, true);
                }
            }
        }

        [Fact]
        public void WindowSizeAndPositionAreSavedAndRestored()
        {
            string path = @"Software\VELTEVAN\FormsTests\Window" + Guid.NewGuid().ToString("N");
            try
            {
                Sta(() =>
                {
                    using (Form form = new Form())
                    using (PersistWindowState state = new PersistWindowState())
                    {
                        // State is attached before Show and the bounds are set after it, so
                        // closing the form saves the final bounds and window state under the HKCU
                        // path.
                        state.Form = form;
                        state.RegistryPath = path;
                        form.Show();
                        form.Bounds = new Rectangle(40, 50, 300, 200);
                        form.Close();
                    }

                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
                    {
                        Assert.Equal(300, key.GetValue("Width"));
                        Assert.Equal(40, key.GetValue("Left"));
                        Assert.Equal((int)FormWindowState.Normal, key.GetValue("WindowState"));
                    }

                    // A new form given the same path is restored to the saved bounds once it is
                    // shown.
                    using (Form form = new Form())
                    using (PersistWindowState state = new PersistWindowState())
                    {
                        state.Form = form;
                        state.RegistryPath = path;
                        form.Show();
                        Assert.Equal(new Rectangle(40, 50, 300, 200), form.Bounds);
                    }
                });
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(path, false);
            }
        }
    }
}
