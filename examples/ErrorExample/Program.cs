// Example host of VELTEVAN.Error (021): does what a part of the product does with its coded errors.
//   ErrorExample <code> [argument]   creates the coded error <code> (hex, e.g. 1) of facility PenLink from
//                                    this program's ErrorText.resx, prints it and shows it in FormException
//   ErrorExample plain               shows a plain exception with Exception.DisplayException
// Trace output goes to the console (ErrorExample.exe.config).
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using VELTEVAN.Error;
using VELTEVAN.Error.Diagnostics;

namespace ErrorExample
{
	static class Program
	{
		static ModuleTrace m_trace = new ModuleTrace("ErrorExample");

		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.Error.WriteLine("usage: ErrorExample <code> [argument] | plain");
				return 2;
			}

			System.Exception inner = null;
			try
			{
				File.OpenRead("/no/such/recording.wav");
			}
			catch (System.Exception e)
			{
				inner = e;
			}

			if (args[0] == "plain")
			{
				AppTrace.Warning("Showing a plain exception");
				VELTEVAN.Error.Exception.DisplayException(null, inner);
				return 0;
			}

			ExceptionManager manager = new ExceptionManager("ErrorExample", FacilityCode.PenLink);
			ushort code = ushort.Parse(args[0], NumberStyles.HexNumber);
			try
			{
				manager.Throw(code, inner, args.Length > 1 ? args[1] : "");
			}
			catch (VELTEVAN.Error.Exception ex)
			{
				m_trace.Error("Error {0:X8}: {1}", ex.ErrorCode, ex.Message);
				Console.WriteLine(ex.Message);
				ex.DisplayError(null);
			}
			return 0;
		}
	}
}
