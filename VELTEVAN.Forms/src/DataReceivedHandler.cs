/*
 * Declares a handler delegate for System.Diagnostics DataReceivedEventArgs.
 */
using System.Diagnostics;

namespace VELTEVAN.Forms {
	public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);
}
