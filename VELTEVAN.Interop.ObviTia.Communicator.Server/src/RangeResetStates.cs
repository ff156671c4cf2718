/*
 * Passed to ResetRange to choose the start, the end, or both range bounds.
 */
using System;
using System.Runtime.InteropServices;

namespace VELTEVAN.Interop.ObviTia.Communicator.Server
{
	[Guid("653BEF4F-E2F4-4F86-8E78-3F59EF70DD2E")]
	public enum RangeResetStates
	{
		CommunicatorRangeResetStart,
		CommunicatorRangeResetEnd,
		CommunicatorRangeResetBoth
	}
}
