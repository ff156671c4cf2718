using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace VELTEVAN.Forms
{
  /// <summary>
  /// Form to display exception dialog.
  /// </summary>
  public partial class DisplayExceptionForm : FormWithHelp
  {
    private bool       m_detailsVisible;
    private Exception  m_except;
    private int        m_formHeightFull;
    private int        m_formHeightNormal;

    /// <summary>
    /// Show the exception form as a dialog box
    /// </summary>
    /// <param name="ex">The exception to display</param>
    public static void Show( Exception ex )
    {
      // Modal; returns only once the user closes the form.
      DisplayExceptionForm form = new DisplayExceptionForm( ex );
      form.ShowDialog();
    }
    
    /// <summary>
    /// Constructor
    /// </summary>
    public DisplayExceptionForm( Exception e )
    {
      m_detailsVisible = false;
      m_except = e;
      m_formHeightNormal = 0;
      m_formHeightFull = 0;
      
      InitializeComponent();
    }
    
    #region Event Handlers

    private void OnClickDetails(object sender, System.EventArgs e)
    {
      // if closing the dialog, store the full size
      if ( m_detailsVisible )
      {
        // Saves any height the user set while details were open, so the next expand restores it.
        m_formHeightFull = Size.Height;
      }

      // If the detail view is hidden, the big
      // view will be shown - else
      // hidden
      m_detailsVisible = !m_detailsVisible;

      // must be in a single thread appartment to use
      // the clipboard
      m_btnCopy.Visible = (m_detailsVisible && System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA);
      m_textDetails.Visible = m_detailsVisible;

      if ( !m_detailsVisible )
      {
        // m_formHeightNormal is worked out in OnFormLoad, so the first toggle must come after
        // load.
        Size = new Size( Size.Width, m_formHeightNormal );
      }
      else
      {
        Size = new Size( Size.Width, m_formHeightFull );
      }
    }

    private void OnClickOK( object sender, EventArgs e)
    {
      Close();
    }

    private void OnClickHelp( object sender, EventArgs e)
    {
    }

    private void OnFormLoad( object sender, EventArgs e)
    {
      SuspendLayout();
      Text = m_except.Source;
      m_labelMessage.Text = m_except.Message;
      m_labelMessage.Select( 0, 0 );

      // Height the message needs at its current width, so long messages can push the details box
      // down.
      int prefHeight = m_labelMessage.GetPreferredSize( m_labelMessage.Size ).Height;

      m_textDetails.Visible = m_detailsVisible;

      m_btnCopy.Visible = (m_detailsVisible && System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA);

      StringBuilder sb = new StringBuilder();
      foreach ( System.Collections.DictionaryEntry entry in m_except.Data )
      {
        sb.AppendFormat( "{0} : {1}\r\n", entry.Key, entry.Value );
      }

      if ( m_except.InnerException != null )
      {
        // The inner exception comes before the stack so that its own trace appears first.
        sb.AppendFormat( "{0}\r\n\r\n", m_except.InnerException.ToString() );
      }

      if ( m_except.StackTrace != null )
      {
        sb.AppendFormat("Stack:\r\n{0}", m_except.StackTrace );
      }
      else if (m_except.InnerException != null && m_except.InnerException.StackTrace != null )
      {
        sb.AppendFormat("Stack:\r\n{0}", m_except.InnerException.StackTrace );
      }

      m_textDetails.Text = sb.ToString();

      // Hide the help button if no help link
      if ( m_except.HelpLink == null )
      {
        m_btnHelp.Visible = false;
      }

      if ( prefHeight > m_labelMessage.Height )
      {
        m_labelMessage.Height = prefHeight;
        // Keeps a 10-pixel gap under the grown message.
        m_textDetails.Top = m_labelMessage.Bottom + 10;
        // If there isn't much left on the screen, make the
        // dialog box bigger
        int delta = m_btnCopy.Top - 10 - m_textDetails.Top;
        // Details get at least 200 pixels; if less space is left the form is made taller.
        int minDelta = 200;
        if ( delta < minDelta )
        {
          m_textDetails.Height = minDelta;
          m_btnCopy.Top = m_textDetails.Bottom + 10;
          ClientSize = new Size( ClientSize.Width, m_btnCopy.Bottom + 10 );
        } else
        {
          m_textDetails.Height = delta;
        }
      }
      ResumeLayout( false );
      PerformLayout();

      m_formHeightFull = Height;
      // Collapsed height takes away the details box, the Copy button and the gap between them.
      // Example: full 400, details 200, button 23, gap 10 gives 167.
      m_formHeightNormal = m_formHeightFull - m_textDetails.Height - m_btnCopy.Height - (m_btnCopy.Top - m_textDetails.Bottom);

      if ( !m_detailsVisible )
      {
        this.Size = new Size( this.Size.Width, m_formHeightNormal );
      }
    }

    private void OnFormLayout( object sender, System.Windows.Forms.LayoutEventArgs e )
    {
      // Layout can restore the designed height, so the collapsed height is applied again while
      // details are hidden; zero means load has not run yet.
      if ( !m_detailsVisible && m_formHeightNormal > 0 )
      {
        Size = new Size( Size.Width, m_formHeightNormal );
      }
    }
    
    /// <summary>
    /// If the clipboard has an error when assigning text, display the
    /// Exception.
    /// Note, we assume that the copy and exception are on a line devoid
    /// of global data for an application (we do not for instance, lock the
    /// clipboard).
    /// </summary>
    private void OnClickCopy( object sender, EventArgs e)
    {
      try
      {
        StringBuilder sb = new StringBuilder();
        // Copied text uses the outer stack only; Data entries are left out, unlike the details
        // box.
        sb.AppendFormat( "{0}\r\n{1}\r\n{2}\r\n\r\n", m_except.Source, m_except.Message, m_except.StackTrace );

        if ( m_except.InnerException != null )
        {
          sb.AppendFormat( "{0}\r\n", m_except.InnerException.ToString() );
        }
      
        System.Windows.Forms.Clipboard.SetText( sb.ToString() );
      }
      catch ( System.Exception clipboardException )
      {
        // Clipboard errors, such as the clipboard being held by another process, are shown rather
        // than thrown.
        StringBuilder error = new StringBuilder( Forms.Properties.Resources.ClipboardError );
        error.AppendFormat( "\r\n{0}", clipboardException.ToString() );
        System.Windows.Forms.MessageBox.Show( error.ToString() );
      }
    }
    #endregion
  }
}
