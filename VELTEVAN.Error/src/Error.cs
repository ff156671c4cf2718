/*
 * Defines an exception type that carries a numeric HRESULT and can show itself in a dialog, and a
 * manager that turns a 16-bit error code into such an exception. ExceptionManager combines the
 * code with its facility through MakeHResult and looks up a message template in a resource set by
 * the resulting hex code. It then formats the template with the caller's arguments and stamps the
 * exception with its source name. Message appends the code in hex, and FormException presents the
 * result to the user.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Text;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Windows.Forms;
using VELTEVAN.Error.Properties;

namespace VELTEVAN.Error
{
	[Serializable]
	public class Exception : System.Exception
	{
		protected Exception(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		public Exception(int hr, string message) : base(message)
		{
			HResult = hr;
		}

		public Exception(int hr, string message, System.Exception e) : base(message, e)
		{
			HResult = hr;
		}

		public int ErrorCode
		{ 
			get { return HResult; }
		}

		public void DisplayError(IWin32Window parent)
		{
			FormException form = new FormException(this);
			form.ShowDialog(parent);
		}

		public override string Message
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				// Appends the code as eight hex digits: base message "Disk full" with HResult
				// 0xE0C80012 gives "Disk full (E0C80012)".
				sb.AppendFormat("{0} ({1:X8})", base.Message, HResult);
				return sb.ToString();
			}
		}

        public static void LogException(System.Exception except)
        {
            // Registers the exception's source under the Application log the first time it is
            // seen, so WriteEntry below has a source to write under.
            if(!EventLog.SourceExists(except.Source))
            {
                EventLog.CreateEventSource(except.Source, "Application");
            }

            EventLog eventLog = new EventLog();
            eventLog.Source = except.Source;

            StringBuilder msg = new StringBuilder();
            msg.AppendFormat("{0}\r\n{1}\r\n{2}\r\n{3}\r\n", except.Source, except.TargetSite, except.Message, except.StackTrace);
            if (except.InnerException != null)
            {
                msg.AppendFormat("{0}\r\n", except.InnerException.ToString());
            }

            eventLog.WriteEntry(msg.ToString(), EventLogEntryType.Error);
        }

		public static void DisplayException(IWin32Window parent, System.Exception except)
		{
			FormException form = new FormException(except);
			form.ShowDialog(parent);
		}
	}

	public class ExceptionManager
	{
		public ExceptionManager(string source, FacilityCode facilityCode)
		{
			m_facilityCode = facilityCode;
			m_sourceName = source;			

			// Falls back to the base name "ErrorText" when no manifest resource contains
			// "errortext.resources" (compared in lower case). Otherwise the name up to
			// ".resources" becomes the base name.
			string resource = "ErrorText";
			string[] resources = Assembly.GetCallingAssembly().GetManifestResourceNames();
			foreach(string name in resources)
			{
				if(name.ToLower().Contains("errortext.resources"))
				{
					int index = name.IndexOf(".resources");
					resource = name.Substring(0, index);
					break;
				}
			}

			// Messages are read from the assembly that called this constructor, not from this
			// library.
			m_resMgr = new System.Resources.ResourceManager(resource, Assembly.GetCallingAssembly());
		}

		public ExceptionManager(string source, FacilityCode facilityCode, string resource)
		{
			m_sourceName = source;
			m_facilityCode = facilityCode;
			m_resMgr = new System.Resources.ResourceManager(resource, Assembly.GetCallingAssembly());
		}

		public ExceptionManager(string source, FacilityCode facilityCode, System.Resources.ResourceManager resMgr)
		{
			m_sourceName = source;
			m_facilityCode = facilityCode;
			m_resMgr = resMgr;
		}

		public void Throw(ushort error, params object[] args)
		{
			throw CreateException(error, args);
		}

		public Exception CreateException(ushort error, params object[] args)
		{
			return CreateException(error, (System.Exception)null, args);
		}

		public void Throw(ushort error, System.Exception innerException, params object[] args)
		{
			throw CreateException(error, innerException, args);
		}

		public Exception CreateException(ushort error, System.Exception innerException, params object[] args)
		{
			int hresult = CreateHresult(error);
			string msg = null;
			// A missing template, or a failed lookup, yields the library's default message, and
			// args are then ignored.
			string resMsg = LookupMessage(hresult);
			if(resMsg != null)
			{
				msg = String.Format(resMsg, args);
			}
			else
			{
				msg = Resources.DefaultErrorMsg;
			}
			
			Exception except = new Exception(hresult, msg, innerException);
			except.Source = m_sourceName;
			return except;
		}

		public void Throw(System.Type exceptionType, ushort error, System.Exception innerException)
		{
			Exception exception = CreateException(exceptionType, error, innerException);
			if(exception != null)
			{
				throw exception;
			}
		}

		public Exception CreateException(System.Type exceptionType, ushort error, System.Exception innerException)
		{
			int hresult = CreateHresult(error);
			string msg = LookupMessage(hresult);

			// The type needs a public (int, string, System.Exception) constructor and must derive
			// from this library's Exception for the cast. Without the constructor, null is
			// returned and Throw(Type, ...) returns silently. Here the message is not formatted
			// and stays null when no resource matches.
			ConstructorInfo ctor = exceptionType.GetConstructor(new System.Type[]{typeof(int), typeof(string), typeof(System.Exception)});
			if(ctor != null)
			{
				Exception exception = (Exception)ctor.Invoke(new object[]{hresult, msg, innerException});
				exception.Source = m_sourceName;
				return exception;
			}
			else
			{
				return null;
			}
		}

		public void DisplayError(IWin32Window parent, ushort error, System.Exception innerException, params object[] args)
		{
			Exception except = CreateException(error, innerException, args);
			except.Source = m_sourceName;
			except.DisplayError(parent);
		}

		public FacilityCode FacilityCode
		{
			get { return m_facilityCode; }
			set { m_facilityCode = value;}
		}

		public string Source
		{
			get { return m_sourceName; }
			set { m_sourceName = value; }
		}

		/// <summary>
		/// Codes with clear upper 16 bits are wrapped into an error HRESULT with this manager's
		/// facility, and anything else is used unchanged. The ushort callers therefore always get
		/// wrapped codes.
		/// </summary>
		protected int CreateHresult(int error)
		{
			int hresult = error;
			if((error & 0xFFFF0000) == 0)
			{
				hresult = MakeHResult.Error(this.FacilityCode, (ushort)error);
			}

			return hresult;
		}

		protected string LookupMessage(int error)
		{
			try
			{
				// Tries the full HRESULT in upper-case hex first, then just its low 16 bits as
				// four digits, so one resource can serve a code for every facility. For example,
				// 0xE0C80012 looks up "E0C80012" and then "0012".
				string msg = m_resMgr.GetString(error.ToString("X"));

				if(msg == null)
				{
					string code = (error & 0x0000FFFF).ToString("X4");
					msg = m_resMgr.GetString(code);
				}

				return msg;
			}
			catch(System.Exception e)
			{
				// Lookup exceptions, such as a missing resource set, are traced and reported as
				// null.
				Trace.WriteLine(e.ToString());
				return null;
			}
		}

		private System.Resources.ResourceManager m_resMgr;
		private FacilityCode m_facilityCode;
		private string m_sourceName;
	}

	public class MakeHResult
	{
		/// <summary>
		/// Severity fills the top bits, the facility byte bits 16 to 23 and the code the low 16
		/// bits. Because the fields don't overlap, the additions below act as bitwise OR.
		/// </summary>
		const int SEVERITY_ERROR    = unchecked((int)0xE0000000);
		const int SEVERITY_WARNING  = unchecked((int)0xA0000000);
		const int SEVERITY_INFO     = 0x60000000;
		const int SEVERITY_SUCCESS  = 0x00000000;

		public static int Error(FacilityCode facility, ushort error)
		{
			// Facility PenLink (200 = 0xC8) with code 0x0012 gives 0xE0000000 + 0x00C80000 +
			// 0x0012 = 0xE0C80012.
			return SEVERITY_ERROR + ((byte)facility << 16) + error;
		}

		public static int Warning(FacilityCode facility, ushort error)
		{
			return SEVERITY_WARNING + ((byte)facility << 16) + error;
		}

		public static int Information(FacilityCode facility, ushort error)
		{
			return SEVERITY_INFO + ((byte)facility << 16) + error;
		}

		public static int Success(FacilityCode facility, ushort error)
		{
			return SEVERITY_SUCCESS + ((byte)facility << 16) + error;
		}
	}	
}
