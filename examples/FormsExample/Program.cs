// Example host of VELTEVAN.Forms (001): does what a program of the product does to show
// the library's dialogs.
//   FormsExample exception                       the exception dialog, for an exception with an inner one
//   FormsExample about [serial [website]]         the about box; serial and website are first written to
//                                                 HKLM\Software\VELTEVAN\FormsExample, as the installer does
//   FormsExample license <file> [key]             asks for the licence; prints whether it is accepted
//   FormsExample help                             a FormWithHelp with "What's this?" on its button
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using VELTEVAN.Forms;

namespace FormsExample
{
	static class Program
	{
		const string RegistryPath = @"Software\VELTEVAN\FormsExample";

		[STAThread]
		static int Main(string[] args)
		{
			string job = args.Length > 0 ? args[0] : "";
			switch (job)
			{
				case "exception":
					try
					{
						try
						{
							File.OpenRead("/no/such/file.txt");
						}
						catch (Exception inner)
						{
							throw new InvalidOperationException("The recording could not be opened.", inner);
						}
					}
					catch (Exception ex)
					{
						ex.Source = "FormsExample";
						DisplayExceptionForm.Show(ex);
					}
					return 0;

				case "about":
					if (args.Length > 1)
					{
						using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryPath))
						{
							key.SetValue("SerialNumber", args[1]);
							if (args.Length > 2)
								key.SetValue("Website", args[2]);
						}
					}
					FormAbout about = new FormAbout(typeof(Program).Assembly);
					about.ProductIsTrademark = true;
					about.ProductIcon = System.Drawing.SystemIcons.Information;
					about.Patent = "Patent pending";
					about.RegistryPath = RegistryPath;
					about.ShowDialog();
					return 0;

				case "license":
					bool accepted = FormLicense.IsLicenseAccepted(args.Length > 2 ? args[2] : RegistryPath, "FormsExample licence", args.Length > 1 ? args[1] : null);
					Console.WriteLine("Licence accepted: {0}", accepted);
					return accepted ? 0 : 1;

				case "help":
					Application.Run(new HelpExampleForm());
					return 0;
			}
			Console.Error.WriteLine("usage: FormsExample exception | about [serial [website]] | license <file> [key] | help");
			return 2;
		}
	}

	/// <summary>
	/// A form of the kind the product derives from FormWithHelp.
	/// </summary>
	class HelpExampleForm : FormWithHelp
	{
		public HelpExampleForm()
		{
			Text = "FormWithHelp example";
			Button text = new Button();
			text.Text = "&Record";
			text.Location = new System.Drawing.Point(12, 12);
			Controls.Add(text);

			HelpProviderEx help = new HelpProviderEx();
			help.SetHelpString(text, "Starts recording.");
			m_helpProvider.SetHelpString(text, "Starts recording.");

			WhatsThisProvider whatsThis = new WhatsThisProvider();
			whatsThis.HelpProvider = help;
			whatsThis.SetShowWhatsThis(text, true);
			whatsThis.WhatsThisClicked += delegate(object sender, System.ComponentModel.HandledEventArgs e)
			{
				Console.WriteLine("What's this? asked for {0}", ((Control)sender).GetType().Name);
			};
		}
	}
}
