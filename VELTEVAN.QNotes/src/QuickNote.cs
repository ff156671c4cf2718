using System;

namespace VELTEVAN.QNotes
{
    /// <summary>
    /// One quick note: the text (commands) it types and the label it is listed under.
    /// </summary>
    public class QuickNote
    {
        string m_commands;
        string m_label;

        public QuickNote(string commands, string label)
        {
            m_commands = commands;
            m_label = label;
        }

        ///<summary>Text typed when the note fires; &lt;…&gt; tokens name keys</summary>
        public string Commands
        {
            get { return m_commands; }
        }

        ///<summary>Name the note is listed under</summary>
        public string Label
        {
            get { return m_label; }
        }
    }
}
