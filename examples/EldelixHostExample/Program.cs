// Does the audio host's part for EldelixWindow (ProgID Eldelix.MainWindow): creates the window by
// its ProgID, hands it the engine (the stand-in of stubs/EldelixEngine), forwards keys and
// properties, and prints the engine's tempo and pitch after each step.
// Create(parent) is not called: it re-parents the panel with user32 SetParent, which Mono lacks.
namespace EldelixHostExample {
    using System;
    using System.Globalization;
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

            Forward(window, engine, Keys.Up, "Up");
            Forward(window, engine, Keys.Oemplus, "'+'");
            Forward(window, engine, Keys.OemMinus, "'-'");
            Forward(window, engine, Keys.Tab, "Tab");

            window.SetProperty("BPM", bpm);
            Print(engine, "SetProperty BPM " + bpm);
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
            return 0;
        }

        // A key the panel does not handle here goes on to the panel's focused window through the
        // host's message loop; without Create the panel has no window in the host to get it.
        static void Forward(IEldelixWindow window, EldelixEngine engine, Keys key, string what) {
            var handled = window.HandleAcceleratorMessage(0, WM_KEYDOWN, (long)key, 0);
            Print(engine, "key " + what + " forwarded, handled by the panel " + handled);
        }

        static void Print(EldelixEngine engine, string step) {
            Console.WriteLine("{0}: tempo {1:0.####} pitch {2:0.####}", step, engine.Tempo, engine.Pitch);
        }
    }
}
