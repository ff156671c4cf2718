using System;
using System.Diagnostics;
using System.Windows.Forms;
using VELTEVAN.Error;

namespace VELTEVAN.Error.Diagnostics
{
	/// <summary>
	/// Provides application wide tracing.
	/// </summary>
	public static class AppTrace
	{
		/// <summary>
		/// Invokes the trace.
		/// </summary>
		/// <param name="eventType">Type of the event.</param>
		/// <param name="id">The id.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public static void TraceEvent(TraceEventType eventType, int id, string format, params object[] args)
		{
			// Every event is flushed at once so a crash loses no trace output; m_trace is null
			// after Dispose, which makes later calls no-ops.
			if(m_trace != null)
			{
				m_trace.TraceEvent(eventType, id, format, args);
				m_trace.Flush();
			}
		}

		/// <summary>
		/// Critical errors.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public static void Critical(string format, params object[] args)
		{
			// The short overloads use fixed default ids: 2 for Critical and Error, 4 for Warning,
			// 8 for Information, 16 for Verbose.
			Critical(2, format, args);
		}

		/// <summary>
		/// Critical errors.
		/// </summary>
		/// <param name="id">An id to associate with this trace.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public static void Critical(int id, string format, params object[] args)
		{
			TraceEvent(TraceEventType.Critical, id, format, args);
		}

		/// <summary>
		/// Error events.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public static void Error(string format, params object[] args)
		{
			Error(2, format, args);
		}

		/// <summary>
		/// Error events.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public static void Error(int id, string format, params object[] args)
		{
			TraceEvent(TraceEventType.Error, id, format, args);
		}

		/// <summary>
		/// Warning events.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public static void Warning(string format, params object[] args)
		{
			Warning(4, format, args);
		}

		/// <summary>
		/// Warning events.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public static void Warning(int id, string format, params object[] args)
		{
			TraceEvent(TraceEventType.Warning, id, format, args);
		}

		/// <summary>
		/// General information.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public static void Information(string format, params object[] args)
		{
			Information(8, format, args);
		}

		/// <summary>
		/// General information.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public static void Information(int id, string format, params object[] args)
		{
			TraceEvent(TraceEventType.Information, id, format, args);
		}

		/// <summary>
		/// General debugging.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public static void Verbose(string format, params object[] args)
		{
			Verbose(16, format, args);
		}

		/// <summary>
		/// General debugging.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public static void Verbose(int id, string format, params object[] args)
		{
			TraceEvent(TraceEventType.Verbose, id, format, args);
		}

		/// <summary>
		/// Closes the tracefile.  
		/// </summary>
		public static void Dispose()
		{
			if(m_trace != null)
			{
				m_trace.Close();
				m_trace = null;
			}
		}

		/// <summary>
		/// The source is named after the product, so config files must declare a source of that
		/// name to set its switch and listeners.
		/// </summary>
		private static TraceSource m_trace = new TraceSource(Application.ProductName);
	}

	/// <summary>
	/// Provides a static object to use for tracing in a module/class/function.  Set the global SourceSwitch
	/// for your tracing level.
	/// </summary>
	public class ModuleTrace
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ModuleTrace"/> class.
		/// </summary>
		/// <param name="name">The name of the source.</param>
		/// <param name="level">The trace level.</param>
		public ModuleTrace(string name, SourceLevels level)
		{
			m_trace = new TraceSource(name, level);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ModuleTrace"/> class.
		/// </summary>
		/// <param name="name">The name of the source.</param>
		public ModuleTrace(string name)
		{
			m_trace = new TraceSource(name);
		}

		/// <summary>
		/// Invokes the trace.
		/// </summary>
		/// <param name="eventType">Type of the event.</param>
		/// <param name="id">The id.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public void TraceEvent(TraceEventType eventType, int id, string format, params object[] args)
		{
			// Null only after Dispose, which turns later calls into no-ops.
			if(m_trace != null)
			{
				m_trace.TraceEvent(eventType, id, format, args);
				m_trace.Flush();
			}
		}

		/// <summary>
		/// Critical errors.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public void Critical(string format, params object[] args)
		{
			Critical(2, format, args);
		}

		/// <summary>
		/// Critical errors.
		/// </summary>
		/// <param name="id">An id to associate with this trace.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public void Critical(int id, string format, params object[] args)
		{
			TraceEvent(TraceEventType.Critical, id, format, args);
		}

		/// <summary>
		/// Error events.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public void Error(string format, params object[] args)
		{
			Error(2, format, args);
		}

		/// <summary>
		/// Error events.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public void Error(int id, string format, params object[] args)
		{
			TraceEvent(TraceEventType.Error, id, format, args);
		}

		/// <summary>
		/// Warning events.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public void Warning(string format, params object[] args)
		{
			Warning(4, format, args);
		}

		/// <summary>
		/// Warning events.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public void Warning(int id, string format, params object[] args)
		{
			TraceEvent(TraceEventType.Warning, id, format, args);
		}

		/// <summary>
		/// General information.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public void Information(string format, params object[] args)
		{
			Information(8, format, args);
		}

		/// <summary>
		/// General information.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public void Information(int id, string format, params object[] args)
		{
			TraceEvent(TraceEventType.Information, id, format, args);
		}

		/// <summary>
		/// General debugging.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public void Verbose(string format, params object[] args)
		{
			Verbose(16, format, args);
		}

		/// <summary>
		/// General debugging.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public void Verbose(int id, string format, params object[] args)
		{
			TraceEvent(TraceEventType.Verbose, id, format, args);
		}

		/// <summary>
		/// Closes the tracefile.  
		/// </summary>
		public void Dispose()
		{
			if(m_trace != null)
			{
				m_trace.Close();
				m_trace = null;
			}
		}

		private TraceSource m_trace;
	}
}
