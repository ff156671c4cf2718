/*
 * Drives EldelixWindow and its MainControl panel through the entry points a host uses (the Eldelix
 * engine property, GetProperty/SetProperty, HandleAcceleratorMessage, Destroy) and through key and
 * click handlers invoked by reflection. It then checks the engine's Tempo and Pitch, the panel's
 * private Core state and the glyph columns. Private members are reached by name with Get, Call and
 * Raise, so renaming a field or handler in the panel breaks these tests at run time, not at
 * compile time. Tests that need a visible panel use ShowUntilNag, which shows it and dismisses the
 * unregistered-copy nag first.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Eldelix.Controls;
using Eldelix.Stubs;
using Eldelix.UI;
using Microsoft.Win32;
using Xunit;

namespace VELTEVAN.Tests
{
    public class EldelixTests
    {
        /// <summary>
        /// Treats an empty value like a missing one and picks a fresh folder per process, so HKLM
        /// data written by the code under test goes to a throwaway location.
        /// </summary>
        static EldelixTests()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH")))
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "veltevan-tests-registry-" + Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// The standard Win32 key-down message number, passed to HandleAcceleratorMessage as a
        /// forwarded host message.
        /// </summary>
        const int WM_KEYDOWN = 0x100;

        /// <summary>
        /// Reads a non-public instance field with that name, or, if there is none, a public or
        /// non-public instance property. Only the object's runtime type is searched, so a private
        /// field declared on a base class is not found, and the property lookup then fails with a
        /// null reference.
        /// </summary>
        static T Get<T>(object o, string name)
        {
            var t = o.GetType();
            var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            return (T)(f != null ? f.GetValue(o) : t.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o, null));
        }

        static void Call(object o, string name, params object[] args)
        {
            // The overload is chosen by the runtime types of args, so every argument must be
            // non-null and exactly match a parameter type; tempoModeMenuItemClick is matched as
            // (MenuItem, EventArgs).
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);
        }

        /// <summary>
        /// Invokes a protected handler such as OnKeyDown or OnClick directly, skipping message
        /// dispatch, so it also works on a panel that was never shown.
        /// </summary>
        static void Raise(Control c, string handler, object e) { c.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new[] { e }); }

        static EldelixEngine Engine(float tempo, float pitch) { return new EldelixEngine(true) { Tempo = tempo, Pitch = pitch }; }

        static MainControl Panel(EldelixWindow window) { return Get<MainControl>(window, "m_Window"); }

        /// <summary>
        /// Converts a rate ratio to cents at 1200 per octave: 2.0 gives 1200, 1.5 about 701.96,
        /// 1.25 about 386.31 and 0.9 about -182.4.
        /// </summary>
        static double Cents(float rate) { return Math.Log(rate, 2) * 1200; }

        /// <summary>
        /// Shows the panel as Create does (without re-parenting), waits for the nag of the unregistered
        /// copy and closes it, so that only the test's thread shows windows from then on (Mono's forms
        /// crash with two threads at work). Tells whether the nag was shown.
        /// </summary>
        static Form ShowUntilNag(MainControl panel, out bool nagShown)
        {
            var form = new Form();
            form.Controls.Add(panel);
            form.Show();
            nagShown = false;
            // Polls at most 100 times with 50 ms pauses (about five seconds), pumping messages so
            // the panel's load can raise the nag. The nag is closed through Invoke because it may
            // belong to another thread.
            for (int i = 0; i < 100 && !nagShown; i++)
            {
                Application.DoEvents();
                var nag = Get<AboutForm>(panel, "m_AboutForm");
                nagShown = nag != null && nag.IsHandleCreated && nag.Visible;
                if (nagShown)
                    nag.Invoke((EventHandler)delegate { nag.Close(); });
                else
                    Thread.Sleep(50);
            }
            // Then waits up to the same time for the panel to clear m_AboutForm, so the nag is
            // gone before the test goes on. The caller disposes the returned form.
            for (int i = 0; i < 100 && Get<AboutForm>(panel, "m_AboutForm") != null; i++) { Application.DoEvents(); Thread.Sleep(50); }
            return form;
        }

        static Form ShowUntilNag(MainControl panel)
        {
            bool nagShown;
            return ShowUntilNag(panel, out nagShown);
        }

        [Fact]
        public void HostHandsEngineAndTalksToWindow()
        {
            var engine = Engine(1.25f, 0.9f);
            IEldelixWindow window = new EldelixWindow();
            window.Eldelix = engine;
            // A fresh window reports its fixed size, answers StoreInMediaLibrary with true and
            // answers any unknown name with null.
            Assert.Equal(418, window.Width);
            Assert.Equal(137, window.Height);
            Assert.Equal(true, window.GetProperty("StoreInMediaLibrary"));
            Assert.Null(window.GetProperty("Other"));

            engine.Tempo = 1.5f;
            // ObjectChanged makes the panel re-read the engine. Core holds the tempo in cents, so
            // 1.5 must come back as about 701.955.
            window.SetProperty("ObjectChanged", null);
            Assert.Equal(Cents(1.5f), Get<double>(Get<object>(Panel((EldelixWindow)window), "Core"), "Tempo"), 3);

            window.Destroy();
            Assert.False(window.Visible);
        }

        [Fact]
        public void KeysChangeEngineTempoAndPitch()
        {
            var engine = Engine(1.25f, 0.9f);
            var window = new EldelixWindow { Eldelix = engine };
            var panel = Panel(window);
            var tempo = Cents(engine.Tempo);

            // Shift+'+' on the panel adds 5 cents, Shift+Up in the tempo box adds 10 more, and a
            // plain Down takes 1 away. The result is the baseline of about 386.31 plus 14.
            Raise(panel, "OnKeyDown", new KeyEventArgs(Keys.Oemplus | Keys.Shift));
            Assert.Equal(tempo + 5, Cents(engine.Tempo), 2);
            Raise(Get<TextBox>(panel, "tempoTextBox"), "OnKeyDown", new KeyEventArgs(Keys.Up | Keys.Shift));
            Assert.Equal(tempo + 15, Cents(engine.Tempo), 2);
            Raise(Get<TextBox>(panel, "tempoTextBox"), "OnKeyDown", new KeyEventArgs(Keys.Down));
            Assert.Equal(tempo + 14, Cents(engine.Tempo), 2);

            // Ctrl+'-' steps the key down to the next semitone: -182 cents gives -200.
            Raise(panel, "OnKeyDown", new KeyEventArgs(Keys.OemMinus | Keys.Control));
            Assert.Equal(-200, Cents(engine.Pitch), 2);
            // A plain Down in the key box moves the pitch by 1 cent (-200 to -201) and must leave
            // the tempo alone.
            Raise(Get<TextBox>(panel, "keyTextBox"), "OnKeyDown", new KeyEventArgs(Keys.Down));
            Assert.Equal(-201, Cents(engine.Pitch), 2);
            Assert.Equal(tempo + 14, Cents(engine.Tempo), 2);
            window.Destroy();
        }

        [Theory]
        [InlineData(1.6f, 1.6f, true)]
        [InlineData(1.25f, 0.9f, false)]
        public void LoadKeepsEngineLinkAndPitch(float tempo, float pitch, bool linked)
        {
            // The first row starts linked, with equal tempo and pitch of 1.6; the second starts
            // unlinked with different values. Together they check that loading keeps the engine's
            // state instead of imposing the panel's.
            var engine = Engine(tempo, pitch);
            engine.MixTransients = linked;
            var window = new EldelixWindow { Eldelix = engine };
            var panel = Panel(window);
            using (var form = ShowUntilNag(panel))
            {
                Assert.Equal(linked, Get<GlyphButton>(panel, "linkButon").GlyphColumn == 1);
                Assert.Equal(linked, engine.MixTransients);
                Assert.Equal(tempo, engine.Tempo, 4);
                Assert.Equal(pitch, engine.Pitch, 4);

                // A click links the key to the tempo, or unlinks it and puts the key back to its center.
                Raise(Get<GlyphButton>(panel, "linkButon"), "OnClick", EventArgs.Empty);
                Assert.Equal(!linked, Get<GlyphButton>(panel, "linkButon").GlyphColumn == 1);
                Assert.Equal(!linked, Get<bool>(Get<object>(panel, "Core"), "Linked"));
                // Traced: the linked row, once unlinked, gets pitch 1; the unlinked row, once
                // linked, gets its tempo 1.25 as pitch.
                Assert.Equal(linked ? 1 : tempo, engine.Pitch, 4);
                Assert.Equal(tempo, engine.Tempo, 4);

                // A tempo range that holds the tempo and key (as the settings dialog's OK sets it) leaves both.
                var core = Get<object>(panel, "Core");
                core.GetType().GetProperty("TempoOctaves").SetValue(core, 2);
                Assert.Equal(linked ? 1 : tempo, engine.Pitch, 4);
                Assert.Equal(tempo, engine.Tempo, 4);
            }
        }

        [Fact]
        public void ForwardedTabMovesFocusAndCountsAsHandled()
        {
            IEldelixWindow window = new EldelixWindow();
            window.Eldelix = Engine(1, 1);
            var panel = Panel((EldelixWindow)window);
            using (var form = ShowUntilNag(panel))
            {
                // The nag is modal: the panel takes keys once it is closed.
                for (int i = 0; i < 20 && panel.Parent.Enabled == false; i++) { Application.DoEvents(); Thread.Sleep(50); }
                panel.ActiveControl = Get<TextBox>(panel, "tempoTextBox");
                // A forwarded Tab is consumed (true) and moves focus off the tempo box; a plain
                // letter is reported as not handled (false).
                Assert.True(window.HandleAcceleratorMessage(0, WM_KEYDOWN, (long)Keys.Tab, 0));
                Assert.NotSame(Get<TextBox>(panel, "tempoTextBox"), panel.ActiveControl);
                Assert.False(window.HandleAcceleratorMessage(0, WM_KEYDOWN, (long)Keys.A, 0));
            }
        }

        [Fact]
        public void UnregisteredCopyShowsNag()
        {
            var window = new EldelixWindow { Eldelix = Engine(1, 1) };
            var panel = Panel(window);
            bool nagShown;
            using (var form = ShowUntilNag(panel, out nagShown))
            {
                Assert.True(nagShown);
            }
        }

        [Theory]
        [InlineData(null, null)]
        [InlineData("", "0000000000000000000000000")]
        [InlineData("user", "00000-00000-00000-00000-00000")]
        public void RegistrationRefusesMissingOrWrongKey(string user, string key)
        {
            // HKCU is the user's own here (MONO_REGISTRY_PATH moves only HKLM): what was there is put back.
            var created = Registry.CurrentUser.OpenSubKey(@"Software\Eldelix.com") == null;
            using (var k = Registry.CurrentUser.CreateSubKey(@"Software\Eldelix.com\Eldelix Pro"))
            {
                var names = new[] { "user", "key" };
                var before = names.Select(n => k.GetValue(n)).ToArray();
                // Null rows store empty strings, since RegistryKey.SetValue rejects a null value.
                k.SetValue("user", user ?? "");
                k.SetValue("key", key ?? "");
                try
                {
                    var window = new EldelixWindow { Eldelix = Engine(1, 1) };
                    Assert.False(Get<bool>(Get<object>(Panel(window), "Core"), "IsRegistered"));
                    window.Destroy();
                }
                finally
                {
                    for (var i = 0; i < names.Length; i++)
                        if (before[i] == null) k.DeleteValue(names[i]); else k.SetValue(names[i], before[i]);
                }
            }
            if (created)
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Eldelix.com");
        }

        [Fact]
        public void Id3UnitTakesBpmFromHost()
        {
            var engine = Engine(1.5f, 1);
            IEldelixWindow window = new EldelixWindow();
            // The engine's refresh queries are answered by setting the queried property to 120 on
            // the window, whatever its name.
            engine.PropertyRefreshQueried += name => window.SetProperty(name, 120);
            window.Eldelix = engine;
            var panel = Panel((EldelixWindow)window);
            var core = Get<object>(panel, "Core");
            // Before the ID3 mode is picked, a BPM pushed by the host leaves TempoBase at 100.
            window.SetProperty("BPM", 90);
            Assert.Equal(100d, Get<double>(core, "TempoBase"));

            using (var form = ShowUntilNag(panel))
            {
                // Picking the ID3 mode pulls the base from the host, giving 120. The box shows
                // tempo times base with "###.##", so 1.5 × 120 gives 180, and the upper label
                // shows four times the base, 480 BPM.
                Call(panel, "tempoModeMenuItemClick", Get<MenuItem>(panel, "fromID3TagMenuItem"), EventArgs.Empty);
                Assert.Equal(120d, Get<double>(core, "TempoBase"));
                Assert.Equal((engine.Tempo * 120).ToString("###.##"), Get<TextBox>(panel, "tempoTextBox").Text);
                Assert.Equal("480 BPM", Get<Label>(panel, "tempoUpperLabel").Text);
                // Back in percent mode the base is 100: the box shows 150 and the upper label
                // 400%.
                Call(panel, "tempoModeMenuItemClick", Get<MenuItem>(panel, "percentMenuItem"), EventArgs.Empty);
                Assert.Equal((engine.Tempo * 100).ToString("###.##"), Get<TextBox>(panel, "tempoTextBox").Text);
                Assert.Equal("400%", Get<Label>(panel, "tempoUpperLabel").Text);
            }
        }

        [Fact]
        public void LoopKeysAndButtonsReachEngine()
        {
            var engine = Engine(1, 1);
            var window = new EldelixWindow { Eldelix = engine };
            var panel = Panel(window);
            // The bracket keys reach the engine through the panel. SetProperty("Loop", null) then
            // refreshes the loop buttons, whose glyph columns 1 and 3 show the result.
            Raise(panel, "OnKeyDown", new KeyEventArgs(Keys.OemOpenBrackets));
            Raise(panel, "OnKeyDown", new KeyEventArgs(Keys.OemCloseBrackets));
            window.SetProperty("Loop", null);
            Assert.Equal(1, Get<GlyphButton>(panel, "loopInGlyphButton").GlyphColumn);
            Assert.Equal(3, Get<GlyphButton>(panel, "loopOutGlyphButton").GlyphColumn);
            window.Destroy();
        }

        /// <summary>
        /// Exposes GlyphSlider's protected mouse handlers so a left-button drag can be simulated:
        /// press at x 0, move to dx, release at dx.
        /// </summary>
        class DragSlider : GlyphSlider
        {
            public void Drag(int dx)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, dx, 0, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, dx, 0, 0));
            }
        }

        [Fact]
        public void SliderReportsValueOfNewPositionOnDrag()
        {
            // The slider can travel 110 - 10 = 100 pixels along its path for a range of 0 to 100,
            // so a 40-pixel drag should put Left at 40 and report 40. The value -1 below shows
            // that ValueChanged never fired.
            var path = new Label { Left = 0, Top = 0, Width = 110 };
            var slider = new DragSlider { Width = 10, PathControl = path, Minimum = 0, Maximum = 100 };
            double reported = -1;
            slider.ValueChanged += (s, e) => reported = slider.Value;
            slider.Drag(40);
            Assert.Equal(40, slider.Left);
            Assert.Equal(40d, reported);
        }
    }
}
