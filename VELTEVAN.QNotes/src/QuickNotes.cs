using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace VELTEVAN.QNotes
{
    /// <summary>
    /// The quick notes, each bound to a shortcut key. They are kept as XML
    /// (&lt;quicknotes&gt;&lt;quicknote key="…" label="…"&gt;commands&lt;/quicknote&gt;…) in the
    /// QuickNotes settings folder, and a note fires by typing its commands into the focused window.
    /// </summary>
    public class QuickNotes : IEnumerable<KeyValuePair<Keys, QuickNote>>
    {
        const string SettingsFileName = "QuickNotes.xml";

        ///<summary>Combinations the system keeps for itself</summary>
        static readonly Keys[] s_reservedKeys =
        {
            Keys.Alt | Keys.Tab, Keys.Alt | Keys.Escape, Keys.Alt | Keys.F4, Keys.Alt | Keys.Space,
            Keys.Control | Keys.Escape, Keys.Control | Keys.Alt | Keys.Delete,
        };

        ///<summary>Tokens typed as the key they name; any other text is typed as it stands</summary>
        static readonly string[] s_keyTokens =
        {
            "LEFT", "RIGHT", "UP", "DOWN", "HOME", "END", "TAB", "ENTER", "BACKSPACE", "DELETE", "ESC",
        };

        Dictionary<Keys, QuickNote> m_notes = new Dictionary<Keys, QuickNote>();
        string m_templateName;
        bool m_enabled = true;
        bool m_readOnly;

        ///<summary>Name of the template the notes belong to</summary>
        public string TemplateName
        {
            get { return m_templateName; }
            set { m_templateName = value; }
        }

        ///<summary>Whether notes fire (ProcessKey)</summary>
        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }

        ///<summary>Whether the user may add, edit or delete notes</summary>
        public bool ReadOnly
        {
            get { return m_readOnly; }
            set { m_readOnly = value; }
        }

        /// <summary>
        /// Folder the notes and the export style sheet are kept in:
        /// &lt;settings drive&gt;VELTEVANSettings\VELTEVAN\QuickNotes.
        /// </summary>
        public static string SettingsFolder
        {
            get { return Path.Combine(QuickNotesForm.GetSettingsDrive(), "VELTEVANSettings", "VELTEVAN", "QuickNotes"); }
        }

        /// <summary>
        /// Binds a note to a key. Throws ArgumentException when the key already has a note.
        /// </summary>
        public void Add(Keys key, QuickNote note)
        {
            m_notes.Add(key, note);
        }

        public void Remove(Keys key)
        {
            m_notes.Remove(key);
        }

        public IEnumerator<KeyValuePair<Keys, QuickNote>> GetEnumerator()
        {
            return m_notes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #region Key strings
            public string FilterKeyString(string keyString)
            {
                bool bNotAvailable = false;
                return FilterKeyString(keyString, ref bNotAvailable);
            }

            /// <summary>
            /// Gives the display text of a key (e.g. "Ctrl+A") from its Keys.ToString() or display
            /// text, or "" for a key that can't be used: no key, a modifier alone, or a key
            /// without Ctrl, Alt or Shift other than a function key. A key the system keeps also
            /// gives "" and sets bNotAvailable.
            /// </summary>
            public string FilterKeyString(string keyString, ref bool bNotAvailable)
            {
                Keys key = ParseKeyString(keyString);
                Keys keyCode = key & Keys.KeyCode;

                if (keyCode == Keys.None || keyCode == Keys.ShiftKey || keyCode == Keys.ControlKey || keyCode == Keys.Menu ||
                    keyCode == Keys.LWin || keyCode == Keys.RWin)
                    return "";

                if (Array.IndexOf(s_reservedKeys, key) >= 0)
                {
                    bNotAvailable = true;
                    return "";
                }

                if ((key & Keys.Modifiers) == Keys.None && (keyCode < Keys.F1 || keyCode > Keys.F24))
                    return "";

                return new KeysConverter().ConvertToString(key);
            }

            /// <summary>
            /// Gives the key a note is bound to, from the key's display or Keys.ToString() text, or
            /// Keys.None when no note has that key.
            /// </summary>
            public Keys GetKeyForKeyString(string keyString)
            {
                Keys key = ParseKeyString(keyString);
                return m_notes.ContainsKey(key) ? key : Keys.None;
            }

            static Keys ParseKeyString(string keyString)
            {
                if (string.IsNullOrEmpty(keyString))
                    return Keys.None;
                try
                {
                    if (keyString.Contains("+"))
                        return (Keys)new KeysConverter().ConvertFromInvariantString(keyString);
                    return (Keys)Enum.Parse(typeof(Keys), keyString, true);
                }
                catch (System.Exception)
                {
                    return Keys.None;
                }
            }
        #endregion

        #region XML
            /// <summary>
            /// The notes as a &lt;quicknotes&gt; element.
            /// </summary>
            public string GetAsXML()
            {
                StringBuilder xml = new StringBuilder();
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.OmitXmlDeclaration = true;
                settings.ConformanceLevel = ConformanceLevel.Fragment;
                // Keeps the \r of "\r\n" line ends, which reading would otherwise drop
                settings.NewLineHandling = NewLineHandling.Entitize;

                using (XmlWriter writer = XmlWriter.Create(xml, settings))
                {
                    writer.WriteStartElement("quicknotes");
                    if (!string.IsNullOrEmpty(m_templateName))
                        writer.WriteAttributeString("name", m_templateName);
                    foreach (KeyValuePair<Keys, QuickNote> entry in m_notes)
                    {
                        writer.WriteStartElement("quicknote");
                        writer.WriteAttributeString("key", ((int)entry.Key).ToString());
                        writer.WriteAttributeString("label", entry.Value.Label);
                        writer.WriteString(entry.Value.Commands);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                return xml.ToString();
            }

            ///<summary>The notes as an XML document (see GetAsXML)</summary>
            public string XmlSerialisedQuickNotes
            {
                get { return GetAsXML(); }
            }

            /// <summary>
            /// Stores the notes in the QuickNotes settings folder.
            /// </summary>
            public void SaveSettings()
            {
                Directory.CreateDirectory(SettingsFolder);
                File.WriteAllText(Path.Combine(SettingsFolder, SettingsFileName), XmlSerialisedQuickNotes, Encoding.UTF8);
            }

            /// <summary>
            /// Reloads the notes from the QuickNotes settings folder (none when nothing is stored
            /// yet). Returns false: no list but the notes themselves has been refreshed, so a window
            /// showing them refreshes its own list.
            /// </summary>
            public bool RefreshList()
            {
                m_notes.Clear();

                string fileName = Path.Combine(SettingsFolder, SettingsFileName);
                if (File.Exists(fileName))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(fileName);

                    XmlElement root = doc.DocumentElement;
                    if (root.HasAttribute("name"))
                        m_templateName = root.GetAttribute("name");
                    foreach (XmlElement note in root.SelectNodes("quicknote"))
                        m_notes[(Keys)int.Parse(note.GetAttribute("key"))] = new QuickNote(note.InnerText, note.GetAttribute("label"));
                }
                return false;
            }
        #endregion

        #region Firing
            /// <summary>
            /// Fires the note bound to the key (display or Keys.ToString() text): types its
            /// commands into the focused window, line ends as Enter and &lt;LEFT&gt;, &lt;RIGHT&gt;,
            /// &lt;END&gt; etc. as those keys. Returns false when disabled or no note has the key.
            /// </summary>
            public bool ProcessKey(string keyString)
            {
                Keys key = GetKeyForKeyString(keyString);
                if (!m_enabled || key == Keys.None)
                    return false;

                // Typed once the caller's event is handled, so that the keys reach the window that
                // has the focus then (the list window hands the focus back to its owner after this).
                List<string> keys = ToSendKeys(m_notes[key].Commands);
                EventHandler type = null;
                type = delegate
                {
                    Application.Idle -= type;
                    // One key at a time: Mono's SendKeys mixes up the order of a longer string
                    foreach (string k in keys)
                    {
                        try
                        {
                            SendKeys.SendWait(k);
                        }
                        catch (ArgumentException)
                        {
                            // a key this platform's SendKeys can't type (Mono: "{(}", "{[}", "{{}")
                        }
                    }
                };
                Application.Idle += type;
                return true;
            }

            /// <summary>
            /// Turns note commands into SendKeys keys, e.g. "Hi!&lt;END&gt;\r\n" into "H", "i", "!", "{END}", "{ENTER}".
            /// </summary>
            internal static List<string> ToSendKeys(string commands)
            {
                List<string> keys = new List<string>();
                foreach (Match token in Regex.Matches(commands, @"<([A-Za-z]+)>|\r\n|[\s\S]"))
                {
                    if (token.Groups[1].Success && Array.IndexOf(s_keyTokens, token.Groups[1].Value.ToUpper()) >= 0)
                        keys.Add("{" + token.Groups[1].Value.ToUpper() + "}");
                    else if (token.Value == "\r\n" || token.Value == "\r" || token.Value == "\n")
                        keys.Add("{ENTER}");
                    else
                        foreach (char c in token.Value)
                            keys.Add(Regex.Replace(c.ToString(), @"[+^%~(){}\[\]]", "{$0}"));
                }
                return keys;
            }
        #endregion
    }
}
