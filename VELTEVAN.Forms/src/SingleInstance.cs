using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace VELTEVAN.Forms
{
	/// <summary>
	/// Makes its form the only instance of the program: a later start hands its arguments to the
	/// running instance, which raises OnOtherInstance and comes to the front. The running instance
	/// listens on a loopback port that it records in a file named after the program in the temp
	/// folder.
	/// </summary>
	public class SingleInstance : Component
	{
		public delegate void OtherInstanceCallback(string[] args);

		/// <summary>
		/// Raised on the form's thread with the arguments of a later start.
		/// </summary>
		public event OtherInstanceCallback OnOtherInstance;

		private Form m_form;
		private bool m_asynchronousEvents = true;
		private TcpListener m_listener;
		private string m_port;

		public SingleInstance()
		{
		}

		public SingleInstance(IContainer container) : this()
		{
			container.Add(this);
		}

		/// <summary>
		/// The form that is the only instance; it starts listening when it loads.
		/// </summary>
		public Form Form
		{
			get { return m_form; }
			set
			{
				if (m_form != null)
				{
					m_form.Load -= new EventHandler(OnFormLoad);
					m_form.FormClosed -= new FormClosedEventHandler(OnFormClosed);
				}
				m_form = value;
				if (m_form != null)
				{
					m_form.Load += new EventHandler(OnFormLoad);
					m_form.FormClosed += new FormClosedEventHandler(OnFormClosed);
				}
			}
		}

		/// <summary>
		/// When true the later start does not wait for OnOtherInstance to finish.
		/// </summary>
		[DefaultValue(true)]
		public bool AsynchronousEvents
		{
			get { return m_asynchronousEvents; }
			set { m_asynchronousEvents = value; }
		}

		/// <summary>
		/// Hands the arguments to a running instance of this program. Returns true if one took
		/// them, false if this is the only instance.
		/// </summary>
		public static bool ActivateOtherInstance(string[] args)
		{
			int port;
			if (!int.TryParse(ReadPortFile(), out port))
				return false;

			try
			{
				using (TcpClient client = new TcpClient())
				{
					// A port left by an instance that crashed may now belong to another program.
					client.ReceiveTimeout = 5000;
					client.Connect(IPAddress.Loopback, port);
					using (BinaryWriter writer = new BinaryWriter(client.GetStream()))
					using (BinaryReader reader = new BinaryReader(client.GetStream()))
					{
						writer.Write(args.Length);
						foreach (string arg in args)
							writer.Write(arg);
						writer.Flush();
						// The running instance answers as soon as it has the arguments.
						return reader.ReadBoolean();
					}
				}
			}
			catch (Exception)
			{
				// Nobody listens: the instance that wrote the file has gone.
				return false;
			}
		}

		private static string PortFile
		{
			get
			{
				Assembly entry = Assembly.GetEntryAssembly();
				string name = entry != null ? entry.GetName().Name : Application.ProductName;
				return Path.Combine(Path.GetTempPath(), name + "." + Environment.UserName + ".instance");
			}
		}

		private static string ReadPortFile()
		{
			try
			{
				return File.ReadAllText(PortFile);
			}
			catch (Exception)
			{
				return null;
			}
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			string[] commandLine = Environment.GetCommandLineArgs();
			string[] args = new string[Math.Max(0, commandLine.Length - 1)];
			Array.Copy(commandLine, 1, args, 0, args.Length);

			// Another instance already runs: it gets the arguments and this process ends before the
			// form's other Load handlers run or anything shows.
			if (ActivateOtherInstance(args))
				Environment.Exit(0);

			m_listener = new TcpListener(IPAddress.Loopback, 0);
			m_listener.Start();
			m_port = ((IPEndPoint)m_listener.LocalEndpoint).Port.ToString();
			File.WriteAllText(PortFile, m_port);
			Thread thread = new Thread(Listen);
			thread.IsBackground = true;
			thread.Start();
		}

		private void Listen()
		{
			TcpListener listener = m_listener;
			while (true)
			{
				try
				{
					string[] args;
					using (TcpClient client = listener.AcceptTcpClient())
					using (BinaryReader reader = new BinaryReader(client.GetStream()))
					using (BinaryWriter writer = new BinaryWriter(client.GetStream()))
					{
						args = new string[reader.ReadInt32()];
						for (int i = 0; i < args.Length; i++)
							args[i] = reader.ReadString();
						writer.Write(true);
						writer.Flush();
					}

					// Synchronous events are raised one at a time, in the order the starts came.
					if (m_asynchronousEvents)
						m_form.BeginInvoke(new OtherInstanceCallback(Activate), new object[] { args });
					else
						m_form.Invoke(new OtherInstanceCallback(Activate), new object[] { args });
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				catch (Exception)
				{
					if (m_listener == null)
						return;
				}
			}
		}

		private void Activate(string[] args)
		{
			if (m_form.WindowState == FormWindowState.Minimized)
				m_form.WindowState = FormWindowState.Normal;
			m_form.Activate();

			if (OnOtherInstance != null)
				OnOtherInstance(args);
		}

		/// <summary>
		/// The instance ends when its form closes, though a modal form is not disposed: a host may
		/// show a new one.
		/// </summary>
		private void OnFormClosed(object sender, FormClosedEventArgs e)
		{
			StopListening();
		}

		private void StopListening()
		{
			if (m_listener != null)
			{
				TcpListener listener = m_listener;
				m_listener = null;
				listener.Stop();
				if (ReadPortFile() == m_port)
					File.Delete(PortFile);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				StopListening();
			base.Dispose(disposing);
		}
	}
}
