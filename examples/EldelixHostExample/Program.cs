// Does the audio host's part for EldelixWindow (ProgID Eldelix.MainWindow): creates the window by
// its ProgID, hands it the engine (the stand-in of stubs/EldelixEngine), forwards keys and
// properties, picks the ID3 tempo unit, and prints the engine's tempo and pitch after each step.
// Create(parent) is not called: it re-parents the panel with user32 SetParent, which Mono lacks; the
// host's form takes the panel itself instead.
namespace EldelixHostExample {
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Windows.Forms;
    using Eldelix.Stubs;
    using Eldelix.UI;

    internal static class Program {
        const int WM_KEYDOWN = 0x100;

        [STAThread]
        static int Main(string[] args) {
            if (args.Length < 2) {
                Console.WriteLine("usage: EldelixHostExample.exe TEMPO PITCH [BPM]   (rates, e.g. 1.25 0.9 120)");
                return 2;
            }
            var engine = new EldelixEngine(true) {
                Tempo = float.Parse(args[0], CultureInfo.InvariantCulture),
                Pitch = float.Parse(args[1], CultureInfo.InvariantCulture)
            };
            var bpm = args.Length > 2 ? double.Parse(args[2], CultureInfo.InvariantCulture) : 120d;

            var window = (IEldelixWindow)Microsoft.VisualBasic.Interaction.CreateObject("Eldelix.MainWindow");
            // The panel asks for the BPM when the user picks the ID3 tempo unit; the host answers.
            engine.PropertyRefreshQueried += name => { if (name == "BPM") window.SetProperty("BPM", bpm); };
            window.Eldelix = engine;
            Print(engine, "engine handed over, panel " + window.Width + "x" + window.Height + ", visible " + window.Visible);

            // What Create's SetParent would do: the panel becomes a child of the host's window.
            var panel = (ContainerControl)typeof(EldelixWindow).GetField("m_Window", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
            var host = new Form { ClientSize = panel.Size, Text = "Eldelix host" };
            host.Show();
            host.Activate();
            host.Controls.Add(panel);
            panel.Focus();
            // An unregistered copy's reminder opens (modal, on its own thread): give it 2 s to come up.
            for (var i = 0; i < 40 && host.Enabled; i++) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Print(engine, "panel shown in the host's window");

            Forward(window, engine, panel, Keys.Up, "Up");
            Forward(window, engine, panel, Keys.Shift | Keys.Up, "Shift+Up");
            Forward(window, engine, panel, Keys.Shift | Keys.Oemplus, "Shift+'+'");
            Forward(window, engine, panel, Keys.Control | Keys.OemMinus, "Ctrl+'-'");
            Forward(window, engine, panel, Keys.Down, "Down");

            // The user picks "BPM From ID3 Tag" from the tempo unit's menu: the panel asks the host for
            // the BPM, which it takes only in that unit.
            ((MenuItem)typeof(MainControl).GetField("fromID3TagMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel)).PerformClick();
            Print(engine, "tempo unit BPM From ID3 Tag, the panel shows " + Shown(panel));
            window.SetProperty("BPM", bpm);
            Print(engine, "SetProperty BPM " + bpm + ", the panel shows " + Shown(panel));
            window.SetProperty("URL", "file:///tmp/track.mp3");
            Print(engine, "SetProperty URL");
            engine.LoopIn(false);
            window.SetProperty("Loop", null);
            Print(engine, "SetProperty Loop (loop in set: " + engine.IsLoopInSet + ")");
            engine.Tempo = 1.5f;
            window.SetProperty("ObjectChanged", null);
            Print(engine, "engine set to tempo 1.5, SetProperty ObjectChanged");
            Console.WriteLine("GetProperty StoreInMediaLibrary: " + window.GetProperty("StoreInMediaLibrary"));

            window.Destroy();
            Console.WriteLine("destroyed, visible " + window.Visible);
            host.Close();
            return 0;
        }

        // The host's message loop: the key goes to the window that has the focus, first through the
        // panel's accelerator handling; a key the panel leaves is dispatched to that window. No key
        // is held down here, so Shift and Ctrl ride in the key data, where Mono adds the held ones.
        static void Forward(IEldelixWindow window, EldelixEngine engine, ContainerControl panel, Keys key, string what) {
            var focused = panel.ActiveControl ?? panel;
            var msg = Message.Create(focused.Handle, WM_KEYDOWN, new IntPtr((int)key), IntPtr.Zero);
            var handled = window.HandleAcceleratorMessage(msg.HWnd.ToInt64(), msg.Msg, msg.WParam.ToInt64(), msg.LParam.ToInt64());
            if (!handled) {
                focused.WindowTarget.OnMessage(ref msg);
            }
            Print(engine, "key " + what + " forwarded to " + focused.Name + ", handled by the panel " + handled);
        }

        static string Shown(ContainerControl panel) {
            Func<string, string> text = name => ((Control)typeof(MainControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel)).Text;
            return text("tempoTextBox") + " " + text("tempoUnitLabel");
        }

        static void Print(EldelixEngine engine, string step) {
            Console.WriteLine("{0}: tempo {1:0.####} pitch {2:0.####}", step, engine.Tempo, engine.Pitch);
        }
    }
}
