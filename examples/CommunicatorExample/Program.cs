// Calls the communicator client library as a program would: registers a hyperlink editor with the
// key and validation code given on the command line, asks for a link, maps server error codes to
// the library's exceptions, and creates a Client (which needs the communicator COM server).
using System;
using System.Runtime.InteropServices;
using VELTEVAN.ObviTia.Communicator;
using VELTEVAN.ObviTia.Communicator.Exceptions;
using ServerErrors = VELTEVAN.Interop.ObviTia.Communicator.Server.CommunicatorErrors;

namespace CommunicatorExample
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string key = args.Length > 0 ? args[0] : "Example Application";
            uint code = args.Length > 1 ? uint.Parse(args[1]) : 12345;

            HyperlinkEditor editor = new HyperlinkEditor();
            Try("HyperlinkEditor.LiveEvent before registering", () => editor.LiveEvent("Court 1"));
            Try("HyperlinkEditor.EventHyperlink before registering", () => editor.EventHyperlink);
            Try("HyperlinkEditor.Register(\"" + key + "\", " + code + ")", () => { editor.Register(key, code); return "registered"; });
            Try("HyperlinkEditor.LiveEvent after Register", () => editor.LiveEvent("Court 1"));

            foreach (int error in new[] { (int)ServerErrors.ErrorNotRegistered, (int)ServerErrors.ErrorInvalidSpeed, (int)ServerErrors.ErrorLicenceExpired, unchecked((int)0x80004005) })
            {
                CommunicatorException ex = CommunicatorException.Create(new COMException("server error", error));
                Console.WriteLine("CommunicatorException.Create(0x{0:X8}) -> {1}: {2}", error, ex.GetType().Name, ex.Message);
            }

            Try("new Client()", () => { new Client(); return "created"; });
        }

        private static void Try(string what, Func<object> call)
        {
            try
            {
                Console.WriteLine("{0} -> {1}", what, call());
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0} -> {1}: {2}", what, ex.GetType().Name, ex.Message);
            }
        }
    }
}
