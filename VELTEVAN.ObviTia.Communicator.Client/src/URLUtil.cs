using System;
using System.Collections.Generic;
using System.Linq;

namespace VELTEVAN.ObviTia.Communicator
{
    /// <summary>
    /// This class is used to parse command line arguments given
    /// by the user.  It can parse all 3 types of parameters and create a
    /// commands from them.
    /// 
    ///   Flags - followed by '=' with multiple flag values accepted
    ///   Params - non-flagged, comma delimited range of parameters
    ///   Commands - Most basic form of command with a name and a comma
    ///              delimited range of parameters
    ///   
    ///   http://www.codeproject.com/Articles/3111/C-NET-Command-Line-Arguments-Parser
    ///   
    /// </summary>
    internal class URLUtil
    {
        /// <summary>
        /// A map of all the flags passed in plus their values
        /// </summary>
        private Dictionary<string, string> m_mapValues = new Dictionary<string, string>();

        /// <summary>
        /// A list of all the parameters passed in
        /// </summary>
        private List<string> m_vecParams = new List<string>();

        /// <summary>
        /// Used to track the last flag parsed
        /// </summary>
        private string m_strLastFlag = "";

        /// <summary>
        /// The protocol the base url should use
        /// </summary>
        private string m_protocol = "";

        /// <summary>
        /// Whether to parse as a http url or as a command line
        /// </summary>
        private bool m_bHttpParser = true;

        /// <summary>
        /// Whether an equals sign has been found
        /// </summary>
        private bool m_bEqualsFound = false;

        /// <summary>
        /// Whether we want to have the double backslashes, such as with a network file
        /// </summary>
        private bool m_bWantDoubleBackslash = false;

        /// <summary>
        /// Determines how to process the param we are parsing
        /// </summary>
        private enum ParamType
        {
            Parameter = 0,
            Flag = 1,
            Value = 2
        }

        /// <summary>
        /// Creates the parser and parses the passed in url
        /// </summary>
        public URLUtil(string url)
        {
            ParseCommands(url); 
        }

        /// <summary>
        /// This function is used to pass a string containing the command line
        /// arguments to be parsed.
        /// </summary>
        /// <param name="strCommands">The string that contains all the passed in commands</param>
        private void ParseCommands(string strCommands)
        {
            string strParam = "";
            ParamType nType = ParamType.Parameter;

            bool bQuoted = false;

            // Check to see if there is a protocol involved
            int protocol = strCommands.IndexOf("://");
            // A "://" at position 0 fails this test, so it stays in the text and is parsed as
            // ordinary characters.
            if (protocol > 0)
            {
                string beginning = strCommands.Substring(0, protocol);
                if (beginning.Length > 0)
                {
                    int i = beginning.Length;
                    bool bLetter = false;
                    do
                    {
                        i--;
                        bLetter = Char.IsLetter(beginning, i);
                    } while (bLetter && i != 0);

                    // The loop stops on the first non-letter, or at index 0 when every character
                    // is a letter, so only the trailing run of letters is kept; for "x:http" that
                    // is "http".
                    m_protocol = beginning.Substring(i + (bLetter ? 0 : 1));
                }

                // Only the text after "://" is parsed, so the protocol never shows up as a
                // parameter.
                strCommands = strCommands.Substring(protocol + 3);
            }

            // Parse every character in the string
            // Spaces, Commas and equals are seperators unless found in a quote
            // Flags are denoted with a / or - prefix, unless they are found in a // pattern
            int len = strCommands.Length;
            for (int i = 0; i < len; i++)
            {
                char c = strCommands[i];

                switch (c)
                {
                    case '\\': // Take the next character literally
                        // Only a quote or, outside quotes, a second backslash is escaped; any
                        // other backslash is kept as it is.
                        if (i + 1 < len && (strCommands[i + 1] == '"' || (!bQuoted && strCommands[i + 1] == '\\')))
                        {
                            // When double backslashes are wanted, "\\\\" keeps both characters
                            // instead of collapsing to one.
                            if (m_bWantDoubleBackslash && strCommands[i + 1] == '\\')
                            {
                                strParam += c;
                            }

                            strParam += strCommands[i + 1];
                            i++;
                        }
                        else
                        {
                            strParam += c;
                        }
                        break;
                    case '"': // Quoted text
                        bQuoted = !bQuoted;
                        break;
                    // In the HTTP form '?' starts the query, so the text that follows is read as a
                    // flag name.
                    case '?': // If in an unquoted place possible honor the flag
                        if (!bQuoted)
                        {
                            if (strParam.Length > 0)
                            {
                                ParseParam(strParam, nType == ParamType.Flag);
                            }

                            strParam = "";
                            nType = ParamType.Flag;
                        }
                        else
                        {
                            strParam += c;
                        }
                        break;
                    case '-': // If in an unquoted place possible honor the flag
                    case '/':
                        // Dash and slash begin flags only in command-line mode and only at the
                        // start of a token, so paths and URLs in HTTP mode stay whole.
                        if (!m_bHttpParser && !bQuoted)
                        {
                            // Find out if this is a / - at the start of a parameter
                            if (i == 0 || strCommands[i - 1] == ' ')
                            {
                                if (strParam.Length > 0)
                                {
                                    ParseParam(strParam, nType == ParamType.Flag);
                                }

                                strParam = "";
                                nType = ParamType.Flag;
                                // continue skips the append, so the prefix character is left out
                                // of the flag name.
                                continue;
                            }
                        }

                        strParam += c;
                        break;
                    case '=':
                        if (bQuoted)
                        {
                            strParam += c;
                        }
                        else
                        {
                            // The flag is handed over first and then the "=" marker, which causes
                            // the next non-flag token to become that flag's value.
                            ParseParam(strParam, nType == ParamType.Flag);
                            ParseParam("=", false);

                            strParam = "";
                            nType = ParamType.Value;
                        }
                        break;
                    case '\t':
                    case ' ':  // Token seperators
                        // Once a value has begun, spaces belong to it, so a value runs until the
                        // next '=' or '?' or the end of the input.
                        if (nType == ParamType.Value || bQuoted)
                        {
                            strParam += c;
                        }
                        else
                        {
                            ParseParam(strParam, nType == ParamType.Flag);
                            strParam = "";
                            nType = ParamType.Parameter;
                        }
                        break;

                    default:
                        strParam += c;
                        break;
                }
            }

            // The last token has no separator after it, so it is flushed here.
            if (strParam.Length > 0)
            {
                ParseParam(strParam, nType == ParamType.Flag);
            }
        }

        /// <summary>
        /// This function is used to parse out a given parameter and put
        /// it in the correct vector or map depending on its type
        /// </summary>
        /// <param name="strParam">The parameter to try and parse</param>
        /// <param name="bFlag">True if it is a flag parameter</param>
        private void ParseParam(string strParam, bool bFlag)
        {
            // Trim returns a new string and the result is discarded, so strParam stays exactly as
            // it was passed in.
            strParam.TrimStart(new char[0]);
            strParam.TrimEnd(new char[0]);
            strParam.TrimEnd(new char[] {'\\', '/'});
            
            // Empty tokens, as produced by repeated separators, are ignored.
            if (strParam.Length == 0)
            {
                return;
            }

            // If this param is a flag, then put it in the map with a null value
            // Set the last flag parsed to strParam
            if (bFlag)
            {
                // Flags are stored in upper case, which makes GetValue and FlagExists
                // case-insensitive; if a flag is repeated, the later one overwrites the earlier.
                m_strLastFlag = strParam.ToUpper();
                m_mapValues[m_strLastFlag] = "";
            }
            else if (m_strLastFlag.Length > 0 && strParam == "=")
            {
                m_bEqualsFound = true;
            }
            else if (m_strLastFlag.Length > 0 && m_bEqualsFound)
            {
                m_mapValues[m_strLastFlag] = strParam;

                m_strLastFlag = "";
                m_bEqualsFound = false;
            }
            else
                m_vecParams.Add(strParam);
        }

        /// <summary>
        /// Gets the value corresponding the the passed in flag.
        /// </summary>
        /// <param name="strFlag">The flag to get the value for</param>
        /// <returns>A string containing the value for the flag, null if flag is not present</returns>
        public string GetValue(string strFlag)
        {
            string rv = null;
            // A flag with no value gives an empty string, while a missing flag gives null.
            string tempFlag = strFlag.ToUpper();

            if (m_mapValues.ContainsKey(tempFlag))
                rv = m_mapValues[tempFlag];

            return rv;
        }

        /// <summary>
        /// Wether a certain flag was passed in with the command line
        /// </summary>
        /// <param name="strFlag">The flag to check for</param>
        /// <returns>True if it is present, false if not</returns>
        public bool FlagExists(string strFlag)
        {
            bool rv = m_mapValues.ContainsKey(strFlag.ToUpper());
            return rv;
        }
    }
}
