/*
 * Shows an exception in a dialog whose message sits above a details panel that can be expanded or
 * collapsed. On load the dialog fills its title, message and details from the exception, grows the
 * message box to fit its text, and records two heights. These are the full height and a collapsed
 * height without the details panel and copy button. The Details button switches between the two,
 * and the Layout handler holds the collapsed height while details are hidden.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Diagnostics;

namespace VELTEVAN.Error
{
	/// <summary>
	/// Dialog that displays an exception with optional details.
	/// </summary>
	public class FormException : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_btnOK;
		private System.Windows.Forms.Button m_btnDetails;
		private System.Windows.Forms.TextBox m_labelMessage;
		private System.Windows.Forms.TextBox m_textDetails;
		private System.Windows.Forms.Button m_btnHelp;
		private System.Windows.Forms.Button m_btnCopy;

		private System.ComponentModel.IContainer components = null; // Required designer variable.
		private bool m_detailsVisible;
		private System.Exception m_except;
        /// <summary>
        /// Both heights stay 0 until OnFormLoad measures them, and OnFormLayout acts only once the
        /// collapsed height is positive.
        /// </summary>
        private int m_formHeightFull;
        private int m_formHeightNormal;

		public FormException(System.Exception e)
		{
			m_detailsVisible = false;
			m_except = e;
            m_formHeightNormal = 0;
            m_formHeightFull = 0;

			InitializeComponent();
		}
		
		private void OnClickDetails(object sender, System.EventArgs e)
		{
            // Collapsing saves the current height first, so a size the user dragged to while
            // details were shown is restored on the next expand.
            if (m_detailsVisible)
            {
                m_formHeightFull = Size.Height;
            }

            m_detailsVisible = !m_detailsVisible;
			// The copy button is offered only on a single-threaded apartment thread, since
			// Clipboard access needs one.
			m_btnCopy.Visible = m_detailsVisible && Thread.CurrentThread.GetApartmentState() == ApartmentState.STA;
			m_textDetails.Visible = m_detailsVisible;

            if (!m_detailsVisible)
            {
                Size = new Size(Size.Width, m_formHeightNormal);
            }
            else
            {
                Size = new Size(Size.Width, m_formHeightFull);
            }
		}

		private void OnClickOK(object sender, System.EventArgs e)
		{
			Close();
		}

		private void OnClickHelp(object sender, System.EventArgs e)
		{
		}

		private void OnFormLoad(object sender, System.EventArgs e)
		{
            this.SuspendLayout();

			this.Text = m_except.Source;
			m_labelMessage.Text = m_except.Message;
			
			// record the message size before we adjust to cope with clipboard button
			m_labelMessage.Select(0,0);  // deselect all
			int preferredHeight = m_labelMessage.GetPreferredSize(m_labelMessage.Size).Height;				

			m_textDetails.Visible = m_detailsVisible;
			m_btnCopy.Visible = m_detailsVisible && Thread.CurrentThread.GetApartmentState() == ApartmentState.STA;
            
			StringBuilder sb = new StringBuilder();
			// Details list each Data entry as "key : value", then the inner exception, then the
			// stack trace of this exception or, if it has none, that of the inner one.
			foreach(DictionaryEntry entry in m_except.Data)
			{
				sb.AppendFormat("{0} : {1}\r\n", entry.Key, entry.Value);
			}


			if (m_except.InnerException != null)
			{
				sb.AppendFormat("{0}\r\n\r\n", m_except.InnerException.ToString());
			}

			if(m_except.StackTrace != null)
			{
				sb.AppendFormat("Stack:\r\n{0}", m_except.StackTrace);
			}
			else if(m_except.InnerException != null && m_except.InnerException.StackTrace != null)
			{
				sb.AppendFormat("Stack:\r\n{0}", m_except.InnerException.StackTrace);
			}


			m_textDetails.Text = sb.ToString();

			if(m_except.HelpLink == null)
			{
				m_btnHelp.Visible = false;
			}

            // When the message needs more room, the details box moves below it and takes the space
            // left above the copy button, but never less than 200 pixels. For example, with only
            // 150 left it gets 200, and the copy button and client area are pushed down to fit.
            if (preferredHeight > m_labelMessage.Height)
            {
                Debug.WriteLine("Fixing label height " + m_labelMessage.Height + " now " + preferredHeight);
                m_labelMessage.Height = preferredHeight;
                m_textDetails.Top = m_labelMessage.Bottom + 10;

                int extra = (m_btnCopy.Top - 10) - m_textDetails.Top;
                const int minHeight = 200;
                if(extra < minHeight)
                {
                    m_textDetails.Height = minHeight;
                    m_btnCopy.Top = m_textDetails.Bottom + 10;
                    ClientSize = new Size(ClientSize.Width, m_btnCopy.Bottom + 10);
                }
                else
                {
                    m_textDetails.Height = extra;
                }
            }

            this.ResumeLayout(false);
            this.PerformLayout();

            m_formHeightFull = Height;
            // The collapsed height drops the details box, the copy button and the gap between
            // them: full 400, details 200, button 23 and gap 10 give 167.
            m_formHeightNormal = m_formHeightFull - m_textDetails.Height - m_btnCopy.Height - (m_btnCopy.Top - m_textDetails.Bottom);

            if (!m_detailsVisible)
            {
                Size = new Size(Size.Width, m_formHeightNormal);
            }
        }

        private void OnFormLayout(object sender, LayoutEventArgs e)
        {
            // Stops layout passes from restoring the designer height while details are hidden. The
            // positive check skips passes that run before OnFormLoad has measured.
            if (!m_detailsVisible && m_formHeightNormal > 0)
            {
                Size = new Size(Size.Width, m_formHeightNormal);
            }
        }

		private void OnClickCopy(object sender, System.EventArgs e)
		{
			// Any failure, such as the clipboard being unavailable, is shown in a message box
			// after the resource's error text.
			try
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendFormat("{0}\r\n{1}\r\n{2}\r\n\r\n", m_except.Source, m_except.Message, m_except.StackTrace);
				if(m_except.InnerException != null)
				{
					sb.AppendFormat("{0}\r\n", m_except.InnerException.ToString());
				}

				Clipboard.SetText(sb.ToString());
			}
			catch(System.Exception except)
			{
				StringBuilder sb = new StringBuilder(Properties.Resources.ClipboardError);
				sb.AppendFormat("\r\n{0}", except.ToString());
				MessageBox.Show(sb.ToString());
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormException));
			this.m_btnOK = new System.Windows.Forms.Button();
			this.m_btnDetails = new System.Windows.Forms.Button();
			this.m_labelMessage = new System.Windows.Forms.TextBox();
			this.m_textDetails = new System.Windows.Forms.TextBox();
			this.m_btnHelp = new System.Windows.Forms.Button();
			this.m_btnCopy = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_btnOK
			// 
			resources.ApplyResources(this.m_btnOK, "m_btnOK");
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.UseVisualStyleBackColor = true;
			this.m_btnOK.Click += new System.EventHandler(this.OnClickOK);
			// 
			// m_btnDetails
			// 
			resources.ApplyResources(this.m_btnDetails, "m_btnDetails");
			this.m_btnDetails.Name = "m_btnDetails";
			this.m_btnDetails.UseVisualStyleBackColor = true;
			this.m_btnDetails.Click += new System.EventHandler(this.OnClickDetails);
			// 
			// m_labelMessage
			// 
			resources.ApplyResources(this.m_labelMessage, "m_labelMessage");
			this.m_labelMessage.Name = "m_labelMessage";
			this.m_labelMessage.ReadOnly = true;
			// 
			// m_textDetails
			// 
			resources.ApplyResources(this.m_textDetails, "m_textDetails");
			this.m_textDetails.Name = "m_textDetails";
			this.m_textDetails.ReadOnly = true;
			// 
			// m_btnHelp
			// 
			resources.ApplyResources(this.m_btnHelp, "m_btnHelp");
			this.m_btnHelp.Name = "m_btnHelp";
			this.m_btnHelp.UseVisualStyleBackColor = true;
			this.m_btnHelp.Click += new System.EventHandler(this.OnClickHelp);
			// 
			// m_btnCopy
			// 
			resources.ApplyResources(this.m_btnCopy, "m_btnCopy");
			this.m_btnCopy.Name = "m_btnCopy";
			this.m_btnCopy.UseVisualStyleBackColor = true;
			this.m_btnCopy.Click += new System.EventHandler(this.OnClickCopy);
			// 
			// FormException
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_btnCopy);
			this.Controls.Add(this.m_btnHelp);
			this.Controls.Add(this.m_textDetails);
			this.Controls.Add(this.m_labelMessage);
			this.Controls.Add(this.m_btnDetails);
			this.Controls.Add(this.m_btnOK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormException";
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnFormLayout);
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
