using System;
using System.Text;
using System.Windows.Forms;

namespace VELTEVAN.QNotes
{
    /// <summary>
    /// Places HTML on the clipboard in the clipboard's HTML format (a header of byte offsets
    /// followed by the document), together with a plain-text copy.
    /// </summary>
    public static class HtmlFragment
    {
        const string Header = "Version:0.9\r\nStartHTML:{0:0000000000}\r\nEndHTML:{1:0000000000}\r\nStartFragment:{2:0000000000}\r\nEndFragment:{3:0000000000}\r\n";
        const string StartFragment = "<!--StartFragment-->";
        const string EndFragment = "<!--EndFragment-->";

        /// <summary>
        /// Copies the HTML (a whole document or a fragment) and the plain text to the clipboard.
        /// A null title or source leaves that part out.
        /// </summary>
        public static void CopyToClipboard(string htmlFragment, string title, Uri sourceUrl, string plainText)
        {
            StringBuilder sb = new StringBuilder();
            string header = string.Format(Header, 0, 0, 0, 0);
            if (sourceUrl != null)
                header += "SourceURL:" + sourceUrl.AbsoluteUri + "\r\n";

            string pre = "<html><head>" + (title != null ? "<title>" + title + "</title>" : "") + "</head><body>" + StartFragment;
            string post = EndFragment + "</body></html>";

            // The offsets count UTF-8 bytes from the start of the header, which has a fixed length.
            int startHtml = Encoding.UTF8.GetByteCount(header);
            int startFragment = startHtml + Encoding.UTF8.GetByteCount(pre);
            int endFragment = startFragment + Encoding.UTF8.GetByteCount(htmlFragment);
            int endHtml = endFragment + Encoding.UTF8.GetByteCount(post);

            sb.AppendFormat(Header, startHtml, endHtml, startFragment, endFragment);
            if (sourceUrl != null)
                sb.Append("SourceURL:" + sourceUrl.AbsoluteUri + "\r\n");
            sb.Append(pre).Append(htmlFragment).Append(post);

            DataObject data = new DataObject();
            data.SetData(DataFormats.Html, sb.ToString());
            if (plainText != null)
                data.SetData(DataFormats.Text, plainText);
            Clipboard.SetDataObject(data, true);
        }
    }
}
