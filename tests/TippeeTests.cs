/*
 * Tests the tip program end to end by starting Tippee.exe under mono as a child process whose
 * home, registry and temp folders lie inside a fresh root folder. Registry values are written and
 * read directly as values.xml files of the file-based registry: HKCU under the child's HOME and
 * other hives under its MONO_REGISTRY_PATH. Shown polls for the instance file to tell an open
 * window from a program that exits, ShowsTip kills a shown window and otherwise checks for a clean
 * exit, and X11 closes or types into windows by title. Two tests run in this process instead: the
 * options dialog and TippeeClient's start of the program.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using VELTEVAN.Tippee;
using Xunit;

namespace VELTEVAN.Tests
{
    /// <summary>
    /// Runs Tippee.exe as its own process with HOME (its HKCU), MONO_REGISTRY_PATH and TMPDIR in a
    /// temp folder. A shown tip is seen by the single-instance file that the window writes when it
    /// loads; the window is closed as a user closes it (WM_DELETE_WINDOW on the X display).
    /// </summary>
    public class TippeeTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets a folder of its own.
        /// </summary>
        readonly string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tip-" + Guid.NewGuid().ToString("N"))).FullName;
        readonly string chm;
        /// <summary>
        /// Tippee.exe is looked for beside the assembly that holds TippeeForm.
        /// </summary>
        static readonly string Exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(TippeeForm).Assembly.CodeBase).LocalPath), "Tippee.exe");

        public TippeeTests()
        {
            chm = Path.Combine(Directory.CreateDirectory(Path.Combine(root, "help")).FullName, "Help.chm");
            // An empty file that only needs to exist at this path.
            File.WriteAllText(chm, "");
        }

        public void Dispose() { try { Directory.Delete(root, true); } catch { } }

        /// <summary>
        /// Maps a hive and key to the registry's folder layout, with the key lower-cased and split
        /// into subfolders. CurrentUser goes under HOME/.mono/registry and other hives under reg,
        /// so CurrentUser with key A\B gives root/home/.mono/registry/CurrentUser/a/b.
        /// </summary>
        string KeyDir(string hive, string key) =>
            Path.Combine(root, hive == "CurrentUser" ? "home/.mono/registry" : "reg", hive, key.ToLowerInvariant().Replace('\\', '/'));

        void Set(string hive, string key, string name, string value)
        {
            var dir = Directory.CreateDirectory(KeyDir(hive, key)).FullName;
            var file = Path.Combine(dir, "values.xml");
            // Appends to any existing values.xml so several values can share one key; each value
            // is stored as a string.
            var doc = File.Exists(file) ? XElement.Load(file) : new XElement("values");
            doc.Add(new XElement("value", new XAttribute("name", name), new XAttribute("type", "string"), value));
            doc.Save(file);
        }

        string Get(string key, string name)
        {
            var file = Path.Combine(KeyDir("CurrentUser", key), "values.xml");
            // Null when the key has no values.xml or the name is absent; if a name occurs twice,
            // the first one wins.
            return File.Exists(file) ? XElement.Load(file).Elements("value").Where(v => (string)v.Attribute("name") == name).Select(v => v.Value).FirstOrDefault() : null;
        }

        Process Start(params string[] args)
        {
            // Every argument is wrapped in double quotes, so a path or name containing spaces
            // stays one argument.
            var psi = new ProcessStartInfo("mono", "\"" + Exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false, RedirectStandardOutput = true
            };
            // These settings apply only to the child: HKCU under root/home, other hives under
            // root/reg, and temp files, among them the instance file, under root.
            psi.EnvironmentVariables["HOME"] = Path.Combine(root, "home");
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(root, "reg");
            psi.EnvironmentVariables["TMPDIR"] = root;
            var p = Process.Start(psi);
            // Standard output is redirected and drained asynchronously by an empty handler, so a
            // full pipe cannot block the child.
            p.OutputDataReceived += (s, e) => { };
            p.BeginOutputReadLine();
            return p;
        }

        /// <summary>True when the tip window opened; false when the program ended without one.</summary>
        bool Shown(Process p)
        {
            // Up to 200 checks at 100 ms, about twenty seconds. The file is checked before
            // HasExited, so a window that opened and then ended quickly still counts as shown.
            for (int i = 0; i < 200; i++)
            {
                if (Directory.GetFiles(root, "Tippee.*.instance").Length > 0)
                    return true;
                if (p.HasExited)
                    return false;
                System.Threading.Thread.Sleep(100);
            }
            throw new TimeoutException();
        }

        bool ShowsTip(params string[] args)
        {
            using (var p = Start(args))
            {
                var shown = Shown(p);
                // A shown window is killed, since nothing here would close it.
                if (shown)
                    p.Kill();
                p.WaitForExit();
                // Without a window the program ends as its code ends it, not by a crash.
                if (!shown)
                    Assert.Equal(0, p.ExitCode);
                // Deletes the instance file so the next Shown call does not find this start's
                // file.
                foreach (var f in Directory.GetFiles(root, "Tippee.*.instance"))
                    File.Delete(f);
                return shown;
            }
        }

        [Fact]
        public void ShownTipIsRecordedAndClosingSavesDontShowAgainAndPlace()
        {
            // The three arguments are the help file, the tip page and the category.
            using (var p = Start(chm, "t1.htm", "advice"))
            {
                Assert.True(Shown(p));
                // An advice tip records today's date as LastAdviceTipShown once it shows.
                Assert.Equal(DateTime.Today, Convert.ToDateTime(Get(@"Software\RaldaRo", "LastAdviceTipShown")).Date);
                // Closed through the window manager protocol rather than killed, so the program
                // runs its closing code.
                X11.Close("Tippee");
                Assert.True(p.WaitForExit(20000));
            }
            foreach (var f in Directory.GetFiles(root, "Tippee.*.instance"))
                File.Delete(f);
            // Tip states are keyed by the help file's name and the tip page joined with " - ", and
            // the value is True after this close.
            Assert.Equal("True", Get(@"Software\RaldaRo\TipStates", "Help.chm - t1.htm"));
            Assert.NotNull(Get(@"Software\RaldaRo", "Width"));
            Assert.Equal("True", Get(@"Software\RaldaRo", "ShowAdviceTips"));

            // Advice at most once a day; a tip marked not to show again stays hidden.
            Assert.False(ShowsTip(chm, "t2.htm", "advice"));
            // t1.htm was marked when the window closed, so it stays hidden even as a warning.
            Assert.False(ShowsTip(chm, "t1.htm", "warning"));
            // A new page shown as a warning still appears; the once-a-day limit applies only to
            // advice.
            Assert.True(ShowsTip(chm, "t2.htm", "warning"));
        }

        [Fact]
        public void OptionsUntickedThenOkAreHandedBack()
        {
            FormsTests.Sta(() =>
            {
                using (var options = new TippeeOptions())
                {
                    // Both "Play a sound" boxes unticked, then OK: the tip window reads the options back on OK.
                    var timer = new Timer { Interval = 200 };
                    // The Windows Forms timer ticks on the dialog's message loop once ShowDialog
                    // runs, and it stops itself so the clicks happen only once.
                    timer.Tick += delegate
                    {
                        timer.Stop();
                        FormsTests.Field<CheckBox>(options, "checkBoxPlaySoundAdvice").Checked = false;
                        FormsTests.Field<CheckBox>(options, "checkBoxPlaySoundWarning").Checked = false;
                        FormsTests.Field<Button>(options, "buttonOk").PerformClick();
                    };
                    timer.Start();
                    // ShowDialog blocks until the click made in the tick closes the dialog.
                    Assert.Equal(DialogResult.OK, options.ShowDialog());
                    Assert.False(options.PlaySoundAdvice);
                    Assert.False(options.PlaySoundWarning);
                }
            });
        }

        [Theory]
        [InlineData("ShowWarningTips", "False", "t.htm", "warning", false)]
        [InlineData("LastAdviceTipShown", "01/01/2020 10:00:00", "t.htm", "advice", true)]
        [InlineData("TestMode", "True", "hidden.htm", "warning", true)]
        public void SettingsDecideWhetherATipShows(string name, string value, string tip, string category, bool shown)
        {
            // Each case sets one value: warnings turned off hide a warning, an advice time from a
            // past day lets advice show again, and TestMode shows even a page marked hidden.
            Set("CurrentUser", @"Software\RaldaRo", name, value);
            // hidden.htm is marked in every case, but only the TestMode case asks for it.
            Set("CurrentUser", @"Software\RaldaRo\TipStates", "Help.chm - hidden.htm", "True");
            Assert.Equal(shown, ShowsTip(chm, tip, category));
        }

        [Fact]
        public void BareHelpFileNameIsFoundThroughTheHelpFilesKey()
        {
            // With no HelpFiles entry the bare name leads to no window.
            Assert.False(ShowsTip("Help.chm", "t.htm", "warning"));
            // The machine value maps the file name to its folder, given with a trailing slash.
            Set("LocalMachine", @"Software\VELTEVAN\HelpFiles", "Help.chm", Path.GetDirectoryName(chm) + "/");
            Assert.True(ShowsTip("Help.chm", "t.htm", "warning"));
        }

        [Fact]
        public void NotThreeArgumentsOpensNoWindow()
        {
            // Only two arguments, so the program must exit with code 0 and no window, as ShowsTip
            // checks.
            Assert.False(ShowsTip(chm, "t.htm"));
        }

        [Fact]
        public void SecondStartHandsItsTipToTheRunningWindow()
        {
            // A warning window comes first; the second start hands its advice tip to it and must
            // exit on its own.
            using (var first = Start(chm, "t1.htm", "warning"))
            {
                Assert.True(Shown(first));
                using (var second = Start(chm, "t2.htm", "advice"))
                    Assert.True(second.WaitForExit(20000));
                // The running window showed the advice tip: it recorded the time.
                for (int i = 0; i < 50 && Get(@"Software\RaldaRo", "LastAdviceTipShown") == null; i++)
                    System.Threading.Thread.Sleep(100);
                // The first window must still be running after the second start has exited.
                Assert.False(first.HasExited);
                Assert.NotNull(Get(@"Software\RaldaRo", "LastAdviceTipShown"));
                first.Kill();
            }
        }

        [Theory]
        [InlineData(TippeeForm.TipCategory.Advice, "advice")]
        [InlineData(TippeeForm.TipCategory.Warning, "warning")]
        public void ClientStartsTippeeFromTheInstallFolder(TippeeForm.TipCategory category, string expected)
        {
            // Set only when unset, so this process's registry writes go to a temporary folder.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tests-reg-" + Guid.NewGuid().ToString("N"))).FullName);
            // A stand-in Tippee.exe in the install folder records what it was started with.
            var output = Path.Combine(root, "args.txt");
            // A shell script named Tippee.exe in root that writes each of its arguments followed
            // by a bar into args.txt.
            File.WriteAllText(Path.Combine(root, "Tippee.exe"), "#!/bin/sh\nprintf '%s|' \"$@\" > '" + output + "'\n");
            // Made executable so it can be started directly.
            Process.Start("chmod", "+x \"" + Path.Combine(root, "Tippee.exe") + "\"").WaitForExit();
            // TippeeClient finds the script through InstallDir.
            Registry.LocalMachine.CreateSubKey(@"Software\RaldaRo").SetValue("InstallDir", root);

            // The spaces in the help path and tip name must reach the program inside single
            // arguments, and the category must arrive as its lower-case word.
            TippeeClient.ShowTip("/help/My Help.chm", "tip 1.htm", category);

            // Polls for up to ten seconds for the script to write its file.
            for (int i = 0; i < 100 && !File.Exists(output); i++)
                System.Threading.Thread.Sleep(100);
            // printf prints each argument followed by a bar, so three arguments end in three bars.
            Assert.Equal("/help/My Help.chm|tip 1.htm|" + expected + "|", File.ReadAllText(output));
        }

        /// <summary>Works top-level windows by their title from the X display, as a user and a window manager do.</summary>
        internal static class X11
        {
            [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
            [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);
            [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr display);
            [DllImport("libX11.so.6")] static extern int XQueryTree(IntPtr display, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
            [DllImport("libX11.so.6")] static extern int XFetchName(IntPtr display, IntPtr w, out IntPtr name);
            [DllImport("libX11.so.6")] static extern int XGetWindowAttributes(IntPtr display, IntPtr w, long[] attributes);
            [DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
            [DllImport("libX11.so.6")] static extern int XKeysymToKeycode(IntPtr display, IntPtr keysym);
            [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr display, IntPtr w, bool propagate, IntPtr mask, long[] ev);
            [DllImport("libX11.so.6")] static extern int XFlush(IntPtr display);

            /// <summary>Closes the window, as a window manager's close button does.</summary>
            public static void Close(string title) => Send(title, false, (display, w) =>
            {
                // XClientMessageEvent: type, serial, send_event, display, window, message_type, format, data.
                var ev = new long[24];
                // Type 33 is ClientMessage in the X protocol. Format 32 makes the data be read as
                // longs, and each field takes one 64-bit slot.
                ev[0] = 33; ev[3] = (long)display; ev[4] = (long)w; ev[6] = 32;
                ev[5] = (long)XInternAtom(display, "WM_PROTOCOLS", false);
                // A WM_PROTOCOLS message whose first data word is WM_DELETE_WINDOW is the close
                // request that ICCCM window managers send.
                ev[7] = (long)XInternAtom(display, "WM_DELETE_WINDOW", false);
                // Sent straight to the window with an empty event mask, so it goes to the client
                // that owns the window.
                XSendEvent(display, w, false, IntPtr.Zero, ev);
            });

            /// <summary>Presses the keys ('\r' for Return) in the window; false when no such window shows.</summary>
            public static bool Press(string title, string keys) => Send(title, true, (display, w) =>
            {
                // Each character is sent as a press followed by a release.
                foreach (char c in keys)
                    foreach (int type in new[] { 2, 3 })
                    {
                        // XKeyEvent (KeyPress, KeyRelease): type, serial, send_event, display, window, root, subwindow,
                        // time, x y, x_root y_root, state keycode, same_screen.
                        var ev = new long[24];
                        // Slot 11 is same_screen, set to 1.
                        ev[0] = type; ev[3] = (long)display; ev[4] = (long)w; ev[5] = (long)XDefaultRootWindow(display); ev[11] = 1;
                        // state and keycode share one long as two 32-bit ints; shifting by 32 puts
                        // the keycode in the upper half and leaves state 0 on a little-endian
                        // machine. Characters other than \r are passed as their own keysym, which
                        // matches for printable ASCII.
                        ev[10] = (long)XKeysymToKeycode(display, (IntPtr)(c == '\r' ? 0xff0d : c)) << 32;
                        XSendEvent(display, w, false, IntPtr.Zero, ev);
                    }
            });

            static bool Send(string title, bool shownOnly, Action<IntPtr, IntPtr> send)
            {
                bool found = false;
                var display = XOpenDisplay(IntPtr.Zero);
                // Only the root window's direct children are searched.
                XQueryTree(display, XDefaultRootWindow(display), out _, out _, out var children, out var count);
                for (int i = 0; i < count; i++)
                {
                    // children points to an array of window ids, read one pointer size at a time.
                    var w = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                    // XWindowAttributes' map_state (byte 92) is 2 while the window shows.
                    var attributes = new long[24];
                    // XFetchName returns nonzero when the window has a name. For Press the window
                    // must also be mapped: byte 92 is the upper half of long 11 (bytes 88 to 95),
                    // hence the shift by 32.
                    if (XFetchName(display, w, out var name) != 0 && Marshal.PtrToStringAnsi(name) == title &&
                        (!shownOnly || XGetWindowAttributes(display, w, attributes) != 0 && attributes[11] >> 32 == 2))
                    {
                        found = true;
                        // Every window with a matching title gets the event, not only the first.
                        send(display, w);
                    }
                }
                // Sends the queued requests before the connection is closed.
                XFlush(display);
                XCloseDisplay(display);
                return found;
            }
        }
    }
}
