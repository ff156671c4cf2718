// Does the host's part for the open dialog (ProgID VELTEVAN.Forms.OpenDialog), as the player and
// other hosts do: creates it by its ProgID, shows it and prints what comes back.
//   OpenDialogExample.exe show [REPOSITORY]   Show(), over every search folder or the one given
//   OpenDialogExample.exe player              ShowForPlayer2 (sessions grouped by day and type)
namespace OpenDialogExample
{
    using System;
    using VELTEVAN.Forms.Open;
    using VELTEVAN.Interop.FoundationObjectInterfaces;

    internal static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1 || (args[0] != "show" && args[0] != "player"))
            {
                Console.WriteLine("usage: OpenDialogExample.exe show [REPOSITORY] | player");
                return 2;
            }
            object dialog = Microsoft.VisualBasic.Interaction.CreateObject("VELTEVAN.Forms.OpenDialog");
            if (args[0] == "show")
            {
                ITROpenDialog open = (ITROpenDialog)dialog;
                if (args.Length > 1)
                {
                    open.SetRepository(args[1]);
                }
                Print(open.Show());
            }
            else
            {
                ITREContentFile[] files;
                ITRERepositoryDirector director;
                string label, type;
                DateTime start, end;
                bool ok = ((ITRPlayerOpenDialog)dialog).ShowForPlayer2(false, true, out files, out director, out label, out type, out start, out end);
                Console.WriteLine("ShowForPlayer2 returned " + ok);
                if (ok && files == null)
                {
                    Console.WriteLine("time window: director {0}, label {1}, type {2}, {3:s} to {4:s}",
                        director == null ? "(none)" : director.Descriptor, label, type, start, end);
                }
                else if (ok)
                {
                    Print(files);
                }
            }
            return 0;
        }

        static void Print(ITREContentFile[] files)
        {
            if (files == null)
            {
                Console.WriteLine("no files (cancelled)");
                return;
            }
            foreach (ITREContentFile file in files)
            {
                Console.WriteLine("{0} | {1} | {2:s} to {3:s}", file.Label, file.ContentType,
                    DateTime.FromFileTime(file.StartTime), DateTime.FromFileTime(file.EndTime));
            }
        }
    }
}
