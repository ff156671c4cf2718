using System;
using System.Linq;
using System.Collections.Generic;
using VELTEVAN.ObviTia.Communicator.Exceptions;
using VELTEVAN.ObviTia.Communicator.Properties;
using System.Globalization;

namespace VELTEVAN.ObviTia.Communicator
{
    /// <summary>
    /// HyperlinkEditor is used for creating/editing/parsing hyperlinks which conform to the Official VELTEVAN Standard
    /// </summary>
    public class HyperlinkEditor
    {
        /// <summary>
        /// Create a new hyperlink editor with all property values cleared
        /// </summary>
        public HyperlinkEditor()
        {
            Clear();
        }

        private bool m_isRegistered;
        #region Link Access Properties
        private DateTime m_DateTime;
        private DateTime m_rangeStart;
        private DateTime m_rangeEnd;
        private DateTime m_workingSetStart;
        private DateTime m_workingSetEnd;
        private bool m_includeRange;
        private bool m_includeWorkingSet;
        private string m_eventLabel;
        private string m_initialSearchPath;

        /// <summary>
        /// Get/Set the event label for the hyperlink
        /// </summary>
        public string EventLabel
        {
            get
            {
                CheckRegistration();
                if(String.IsNullOrEmpty(m_eventLabel))
                {
                    throw new ArgumentException(Resources.PropertyNotValidMessage, "EventLabel");
                }
                return m_eventLabel;
            }

            set 
            { 
                CheckRegistration();
                m_eventLabel = value;
            }
        }

        /// <summary>
        /// Get/Set the Initial search path for the hyperlink
        /// </summary>
        public string InitialSearchPath
        {
            get
            {
                CheckRegistration();
                if(string.IsNullOrEmpty(m_initialSearchPath))
                {
                    throw new ArgumentException(Resources.PropertyNotValidMessage, "InitialSearchPath");
                }
                string sanitisedPath = "";
                foreach (string hlPart in m_initialSearchPath.Split(new string[]{"://"}, StringSplitOptions.None))
                {
                    if(sanitisedPath.Length > 0)
                        sanitisedPath += "://";
                    int userEnd = hlPart.IndexOf('@');

                    if(userEnd != -1)
                    {
                        sanitisedPath += hlPart.Substring(userEnd+1);
                    }
                    else
                    {
                        sanitisedPath += hlPart;
                    }
                }
                return sanitisedPath;
            }

            set 
            {
                CheckRegistration();
                m_initialSearchPath = value;
            }
        }

        /// <summary>
        /// Get/Set the event time for the hyperlink
        /// </summary>
        public DateTime EventDateTime
        {
            get
            {
                CheckRegistration();
                if(DateTime.MinValue == m_DateTime)
                {
                    throw new ArgumentException(Resources.PropertyNotValidMessage, "EventTime");
                }
                return m_DateTime;
            }

            set 
            { 
                CheckRegistration();
                if (((DateTime.MinValue != m_rangeStart) && (value < m_rangeStart)) ||
                    ((DateTime.MinValue != m_rangeEnd) && (value > m_rangeEnd)))
                {
                    throw new ArgumentOutOfRangeException("EventTime","Attempted to specify a date/time that is outside the current range");
                }

                m_DateTime = value;
            }
        }

        /// <summary>
        /// Determine whether the range forms a part of the hyperlink, and can be updated
        /// </summary>
        public bool RangeIncluded
        {
            get
            {
                CheckRegistration();
                return m_includeRange;
            }

            set
            {
                CheckRegistration();
                m_includeRange = value;
            }
        }

        /// <summary>
        /// Get/Set the current range start in the hyperlink
        /// </summary>
        public DateTime RangeStart
        {
            get
            {
                CheckRegistration();
                if (DateTime.MinValue == m_rangeStart)
                {
                    throw new ArgumentException(Resources.PropertyNotValidMessage, "RangeStart");
                }
                return m_rangeStart;
            }

            set 
            {
                CheckRegistration();
                //Check if range start conflicts with EventTime or Range End if Range is already defined
                if (((DateTime.MinValue != m_DateTime) && (value > m_DateTime)) ||
                   ((DateTime.MinValue != m_rangeEnd) && (value > m_rangeEnd)))
                {
                    throw new ArgumentOutOfRangeException("RangeStart", "Attempted to specify a range start that invalidates either the current range end, or the current EventDateTime");
                }
                m_rangeStart = value;
            }
        }

        /// <summary>
        /// Returns true if the RangeStart property has a valid value, and false otherwise
        /// </summary>
        public bool IsRangeStartValid
        {
            get
            {
                CheckRegistration();
                return (DateTime.MinValue != m_rangeStart);
            }
        }

        /// <summary>
        /// Get/Set the range end of the hyperlink
        /// </summary>
        public DateTime RangeEnd
        {
            get
            {
                CheckRegistration();
                if (DateTime.MinValue == m_rangeEnd)
                {
                    throw new ArgumentException(Resources.PropertyNotValidMessage, "RangeEnd");
                }

                return m_rangeEnd;
            }

            set 
            {
                CheckRegistration();
                //Check if range end conflicts with EventTime or Range Start if Range is already defined
                if (((DateTime.MinValue != m_DateTime) && (value < m_DateTime)) ||
                   ((DateTime.MinValue != m_rangeStart) && (value < m_rangeStart)))
                {
                    throw new ArgumentOutOfRangeException("RangeEnd", "Attempted to specify a range end that invalidates either the current range start, or the current EventDateTime");
                }
                m_rangeEnd = value;
            }
        }

        /// <summary>
        /// Returns true if the RangeEnd property has a valid value, and false otherwise
        /// </summary>
        public bool IsRangeEndValid
        {
            get
            {
                CheckRegistration();
                return (DateTime.MinValue != m_rangeEnd);
            }
        }

        /// <summary>
        /// Set whether the working set is included in the hyperlink.
        /// </summary>
        public bool WorkingSetIncluded
        {
            get
            {
                CheckRegistration();
                return m_includeWorkingSet;
            }

            set
            {
                CheckRegistration();
                m_includeWorkingSet = value;
            }
        }

        /// <summary>
        /// Get/Set the working set start in the hyperlink
        /// </summary>
        public DateTime WorkingSetStart
        {
            get
            {
                CheckRegistration();
                if (DateTime.MinValue == m_workingSetStart)
                {
                    throw new ArgumentException(Resources.PropertyNotValidMessage, "WorkingSetStart");
                }
                return m_workingSetStart;
            }

            set 
            {
                CheckRegistration();
                if (((DateTime.MinValue != m_DateTime) && (value > m_DateTime)) ||
                   ((DateTime.MinValue != m_rangeStart) && (value > m_rangeStart)) ||
                   ((DateTime.MinValue != m_rangeEnd) && (value > m_rangeEnd)) ||
                   ((DateTime.MinValue != m_workingSetEnd) && value > m_workingSetEnd))
                {
                    throw new ArgumentOutOfRangeException("WorkingSetStart", "Attempted to specify a working set start that would invalidate Range or DateTime properties.");
                }

                m_workingSetStart = value;
            }
        }

        /// <summary>
        /// Returns true if the WorkingSetStart property has a valid value, and false otherwise
        /// </summary>
        public bool IsWorkingSetStartValid
        {
            get
            {
                CheckRegistration();
                return (DateTime.MinValue != m_workingSetStart);
            }
        }

        /// <summary>
        /// Get/Set the working set end hyperlink property
        /// </summary>
        public DateTime WorkingSetEnd
        {
            get
            {
                CheckRegistration();
                if (DateTime.MinValue == m_workingSetEnd)
                {
                    throw new ArgumentException(Resources.PropertyNotValidMessage, "WorkingSetEnd");
                }
                return m_workingSetEnd;
            }

            set 
            {
                CheckRegistration();
                if (((DateTime.MinValue != m_DateTime) && (value < m_DateTime)) ||
                   ((DateTime.MinValue != m_rangeStart) && (value < m_rangeStart)) ||
                   ((DateTime.MinValue != m_rangeEnd) && (value < m_rangeEnd)) ||
                   ((DateTime.MinValue != m_workingSetStart) && value <m_workingSetStart))
                {

                    throw new ArgumentOutOfRangeException("WorkingSetEnd", "Attempted to specify a working set start that would invalidate Range or DateTime properties.");
                }
                m_workingSetEnd = value;
            }
        }

        /// <summary>
        /// Returns true if the WorkingSetEnd property has a valid value, and false otherwise
        /// </summary>
        public bool IsWorkingSetEndValid
        {
            get
            {
                CheckRegistration();
                return (DateTime.MinValue != m_workingSetEnd);
            }
        }

        #endregion

        /// <summary>
        /// Get/Set an XHTML VELTEVAN Standard hyperlink based on the properties set on this object.
        /// </summary>
        public string EventHyperlink
        {
            get 
            { 
                CheckRegistration();
                return CreateHyperlink(m_eventLabel, m_DateTime, m_initialSearchPath, m_rangeStart, m_rangeEnd, m_workingSetStart, m_workingSetEnd);
            }

            set
            {
                CheckRegistration();
                //Throws an exception if the hyperlink is not valid.
                if(! ParseHyperlink(value))
                {
                    throw new InvalidHyperlinkException();
                }
            }
        }

        /// <summary>
        /// Reset the range values in the hyperlink
        /// </summary>
        /// <param name="rangeResetState">specify which values to reset</param>
        public void ResetRange(Client.RangeResetStates rangeResetState)
        {
            CheckRegistration();
            switch(rangeResetState)
            {
                case Client.RangeResetStates.RangeStart:
                    m_rangeStart = DateTime.MinValue;
                    break;
                case Client.RangeResetStates.RangeEnd:
                    m_rangeEnd = DateTime.MinValue;
                    break;
                case Client.RangeResetStates.BothRanges:
                    m_rangeEnd = DateTime.MinValue;
                    m_rangeStart = DateTime.MinValue;
                    break;                    
            }
        }

        /// <summary>
        /// Reset the working set values in the hyperlink
        /// </summary>
        /// <param name="workingSetState">specify which working set values to reset</param>
        public void ResetWorkingSet(Client.WorkingSetStates workingSetState)
        {
            CheckRegistration();
            switch(workingSetState)
            {
                case Client.WorkingSetStates.WorkingSetStart:
                    m_workingSetStart = DateTime.MinValue;
                    break;
                case Client.WorkingSetStates.WorkingSetEnd:
                    m_workingSetEnd = DateTime.MinValue;
                    break;
                case Client.WorkingSetStates.BothWorkingSet:
                    m_workingSetStart = DateTime.MinValue;
                    m_workingSetEnd = DateTime.MinValue;
                    break;
            }
        }

        /// <summary>
        /// Creates an VELTEVAN Standard hyperlink with location pointing to a live stream of the label provided.  The
        /// Working Set and EventDateTime are not used in the constructed hyperlink.
        /// </summary>
        /// <param name="eventLabel">The event label of the live stream on the running instance of ObviTia.</param>
        /// <returns>constructed hyperlink</returns>
        public string LiveEvent(string eventLabel)
        {
            CheckRegistration();
            if(String.IsNullOrEmpty(eventLabel))
            {
                throw new ArgumentNullException("eventLabel", Resources.InvalidEventLabelMessage); 
            }

            return CreateHyperlink(eventLabel, DateTime.Today, null, DateTime.MinValue, DateTime.MinValue,DateTime.MinValue,DateTime.MinValue);
        }

        /// <summary>
        /// Clear property values
        /// </summary>
        public void Clear()
        {
            m_DateTime = DateTime.MinValue;
            m_rangeStart = DateTime.MinValue;
            m_rangeEnd = DateTime.MinValue;
            m_workingSetStart = DateTime.MinValue;
            m_workingSetEnd = DateTime.MinValue;
            m_eventLabel = null;
            m_initialSearchPath = null;
        }

        /// <summary>
        /// Regsiter the client application using the specified registration details
        /// </summary>
        /// <param name="applicationKey">the unique key for the application</param>
        /// <param name="validationCode">the validation code related to the application key</param>
        public void Register(string applicationKey, uint validationCode)
        {
            if (!m_isRegistered)
            {
                bool isExpired = false;
                try
                {
                    if (ValidateCode(applicationKey, validationCode))
                    {
                        m_isRegistered = true;
                    }
                }
                catch (ExpiredLicenceException)
                {
                    isExpired = true;
                }
                if (!m_isRegistered)
                {
                    //If we are not currently a registered client, attempt to load the unique activation code (if it exists) and validate and register using this key
                    if (Utils.GetActivationCode(out applicationKey, out validationCode))
                    {
                        try
                        {
                            if (ValidateCode(applicationKey, validationCode))
                            {
                                m_isRegistered = true;
                            }
                        }
                        catch (ExpiredLicenceException)
                        {
                            //ignore this - we are trying to do a best-effort registration
                        }
                    }
                }

                if (!m_isRegistered)
                {
                    if (isExpired)
                    {
                        throw new ExpiredLicenceException();
                    }
                    throw new WrongLicenceException();
                }
            }
        }

        /// <summary>
        /// Validate code for registration
        /// </summary>
        /// <param name="applicationKey">key to be validated</param>
        /// <param name="validationCode">value obtained during validation process</param>
        private bool ValidateCode(string applicationKey, uint validationCode)
        {
            bool isValid = false;

            uint code;
            
            try
            {
                // Attempt to generate the CRC using the current version running
                code = ((Interop.Algorithm.ICRCProvider)(COMHelpers.GetClassObjectWithLicense(typeof(Interop.Algorithm.CRCProviderClass).GUID,Resources.VELTEVANKey))).GetCRC(applicationKey, true);
            }
            catch(Exception)
            {
                code = 0;
            }

            // only return valid if code validation is met and version is a full version
            if (code == validationCode && code != 0)
            {
                isValid = true;
            }

            // check is license has expired 
            if (isValid && !CheckValidEvalLicense(applicationKey))
            {
                throw new ExpiredLicenceException();
            }

            return isValid;
        }

        /// <summary>
        /// Check if registration key is eval and has expired
        /// </summary>
        /// <param name="applicationKey">the registration key to check</param>
        /// <returns>false if the key is an expired evaluation key, true otherwise</returns>
        private bool CheckValidEvalLicense(string applicationKey)
        {
            bool isValid = true;
            String compareStr = applicationKey.ToLower();
            compareStr.ToLower();
            int evalPos = compareStr.IndexOf("eval ");
            if (evalPos != -1)
            {
                int endOfNumber = compareStr.IndexOf("-",evalPos);
                if (endOfNumber != -1)
                {
                    int days = Convert.ToInt32(compareStr.Substring(evalPos+5,endOfNumber-(evalPos+5)));
                    if (days > 0)
                    {
                        DateTime today = System.DateTime.Today;
                        int year = Convert.ToInt32(compareStr.Substring(endOfNumber+1,4));
                        int month = Convert.ToInt32(compareStr.Substring(endOfNumber+5,2));
                        int day = Convert.ToInt32(compareStr.Substring(endOfNumber+7,2));
                        DateTime specified = new DateTime(year,month,day,23,59,59);
                        DateTime licenseEnds = specified.AddDays(Convert.ToDouble(days) + 5);
                        if (licenseEnds.ToFileTime() < today.ToFileTime())
                        {
                            isValid = false;
                        }
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Regsiter the client app using a globally valid key that is accessible to all users of the
        /// client app on the machine. 
        /// </summary>
        public void Register()
        {
            // empty strings are passed in so validation fails
            string applicationKey = "";
            uint validationCode = 0;
            Register(applicationKey, validationCode);
        }

        /// <summary>
        /// Construct an XHTML hyperlink based on the given parameters
        /// </summary>
        /// <param name="eventDateTime">Event Time of the hyperlink</param>
        /// <param name="rangeStart">Beginning of range of the hyperlink</param>
        /// <param name="rangeEnd">End of range of the hyperlink</param>
        /// <param name="eventLabel">Event label of the hyperlink</param>
        /// <param name="initialSearchPath">The initial search path of the hyperlink</param>
        /// <param name="workingSetStart">Beginning of the working set of the hyperlink</param>
        /// <param name="workingSetEnd">End of the working set of the hyperlink</param>
        /// <returns>string that is the constructed hyperlink</returns>
        private string CreateHyperlink(string eventLabel, DateTime eventDateTime,
            string initialSearchPath, DateTime rangeStart, DateTime rangeEnd, DateTime workingSetStart, DateTime workingSetEnd)
        {
            //Flag to prevent us trying to construct hyperlink with just protocol and "?data=xxxxxxxx"
            bool validHyperlink = false;
            DateTime dateValue;

            string hyperlink = "tre://veltevan/";
            string encEventLink = hyperlink;

            string encQuote = "&quot;";
            string decQuote = "\"";

            //Append EventLabel if it is not null
            if (eventLabel != null)
            {
                hyperlink += "?label="; encEventLink += "?label=";
                hyperlink = hyperlink + encQuote + eventLabel + encQuote;
                encEventLink = encEventLink + decQuote + eventLabel + decQuote;
                validHyperlink = true;
            }
            //Append EventTime if it is greater than MinValue
            if (System.DateTime.MinValue != eventDateTime)
            {
                dateValue = eventDateTime;
                hyperlink += "?datetime="; encEventLink += "?datetime=";
                hyperlink = hyperlink + encQuote + dateValue.ToString("yyyyMMddHHmmss") + encQuote;
                encEventLink = encEventLink + decQuote + dateValue.ToString("yyyyMMddHHmmss") + decQuote;
                validHyperlink = true;
            }

            //Append initial search path if not equal to null
            if (initialSearchPath != null)
            {
                hyperlink += "?path="; encEventLink += "?path=";
                string ssp = "";
                //Sanitise the supplied path
                foreach (string hlPart in initialSearchPath.Split(new string[] { "://" }, StringSplitOptions.None))
                {
                    if(ssp.Length > 0)
                        ssp += "://";
                    int userEnd = hlPart.IndexOf('@');

                    if (userEnd != -1)
                    {
                        //Get the username part of the path, and encrypt it.
                        string username = hlPart.Substring(0, userEnd);
                        string encryptedUsername = EncryptString(username);
                        //Substitute the encrypted username back in
                        ssp += encryptedUsername + hlPart.Substring(userEnd);
                    }
                    else
                    {
                        ssp += hlPart;
                    }
                }

                hyperlink = hyperlink + encQuote + ssp + encQuote;
                encEventLink = encEventLink + decQuote + ssp + decQuote;
                validHyperlink = true;
            }

            //Append the range pointers if they are specified and if RangeIsIncluded is true
            if (m_includeRange)
            {
                validHyperlink = true;
                hyperlink += "?rstart="; encEventLink += "?rstart=";
                if ((DateTime.MinValue != rangeStart))
                {
                    dateValue = rangeStart;
                    hyperlink = hyperlink + encQuote + dateValue.ToString("yyyyMMddHHmmss") + encQuote;
                    encEventLink = encEventLink + decQuote + dateValue.ToString("yyyyMMddHHmmss") + decQuote;
                }
                hyperlink += "?rend="; encEventLink += "?rend=";
                if ((DateTime.MinValue != rangeEnd))
                {
                    dateValue = rangeEnd;
                    hyperlink = hyperlink + encQuote + dateValue.ToString("yyyyMMddHHmmss") + encQuote;
                    encEventLink = encEventLink + decQuote + dateValue.ToString("yyyyMMddHHmmss") + decQuote;
                }

            }

            //Append the working set pointers if they are specified and if WorkingSetIsIncluded is true
            if (m_includeWorkingSet)
            {
                validHyperlink = true;
                hyperlink += "?wsstart="; encEventLink += "?wsstart=";
                if ((DateTime.MinValue != workingSetStart))
                {
                    dateValue = workingSetStart;
                    hyperlink = hyperlink + encQuote + dateValue.ToString("yyyyMMddHHmmss") + encQuote;
                    encEventLink = encEventLink + decQuote + dateValue.ToString("yyyyMMddHHmmss") + decQuote;
                }
                hyperlink += "?wsend="; encEventLink += "?wsend=";
                if ((DateTime.MinValue != workingSetEnd))
                {
                    dateValue = workingSetEnd;
                    hyperlink = hyperlink + encQuote + dateValue.ToString("yyyyMMddHHmmss") + encQuote;
                    encEventLink = encEventLink + decQuote + dateValue.ToString("yyyyMMddHHmmss") + decQuote;
                }

            }


            if (validHyperlink)
            {
                //At this stage we replace all instances of the space character with &nbsp; in the hyperlink
                //This is necessary because the hyperlink is handled by an XML file, and spaces are replaced
                //with nlines during the loading phase, preventing the correct parsing of the hyperlink.
                hyperlink = hyperlink.Replace(" ", "&nbsp;");

                //We also replace the non-breaking space character to prevent the CRC generation from failing
                hyperlink = hyperlink.Replace(Convert.ToString((Convert.ToChar(160))), "&nbsp;");

                encEventLink = encEventLink.Replace(Convert.ToChar(160), ' ');

                //Generate a crc based on the current hyperlink
                uint crcValue;

                try
                {
                    crcValue = ((Interop.Algorithm.ICRCProvider)(COMHelpers.GetClassObjectWithLicense(typeof(Interop.Algorithm.CRCProviderClass).GUID, Resources.VELTEVANKey))).GetCRC(encEventLink, true);
                }
                catch (Exception)
                {
                    crcValue = 0;
                }

                string checkSum = crcValue.ToString("x8");

                hyperlink += "?data=";
                hyperlink = hyperlink + encQuote + checkSum + encQuote;
            }
            else
            {
                hyperlink = "";
            }

            return hyperlink;
        }

        /// <summary>
        /// Encrypt an input string using the Communicator specification
        /// </summary>
        /// <param name="decrytped">the string to encrypt</param>
        /// <returns>the encrypted string</returns>
        private string EncryptString(string decrytped)
        {

            string encryptionKey = Resources.BlowfishEncryptionKey;

            try
            {
                Interop.Algorithm.IBlowFish blowfishProvider = (Interop.Algorithm.IBlowFish)(COMHelpers.GetClassObjectWithLicense(typeof(Interop.Algorithm.BlowFishClass).GUID, Resources.VELTEVANKey));
                blowfishProvider.SetKey(encryptionKey);
                return blowfishProvider.Encrypt(decrytped, true);
            }
            catch (Exception)
            {

                return "";
            }
        }

        /// <summary>
        /// Decrypt string using Communicator specification
        /// </summary>
        /// <param name="encrypted">the string to decrypt</param>
        /// <returns>the decrypted string</returns>
        private string DecryptString(string encrypted)
        {
            string encryptionKey = Resources.BlowfishEncryptionKey;

            try
            {
                Interop.Algorithm.IBlowFish blowfishProvider = (Interop.Algorithm.IBlowFish)(COMHelpers.GetClassObjectWithLicense(typeof(Interop.Algorithm.BlowFishClass).GUID, Resources.VELTEVANKey));
                blowfishProvider.SetKey(encryptionKey);
                return blowfishProvider.Decrypt(encrypted);
            }
            catch (Exception)
            {

                return "";
            }
        }

        /// <summary>
        /// Load an XHTML-VELTEVAN hyperlink into the hyperlink object
        /// </summary>
        /// <param name="hyperlink">an hyperlink which conforms to the XHTML-VELTEVAN or Official VELTEVAN standard</param>
        /// <returns>true if valid</returns>
        private bool ParseHyperlink(string hyperlink)
        {
            bool foundValidHl = false;

            //Check if we are dealing with the old VELTEVAN hyperlink.  If so, we need to remove the existing label, 
            //(and any components before the label), and and add a new 'veltevan' label.  Obviously this cannot be parsed
            //in a standard way.
            bool veltevanHyperlink = hyperlink.Contains("veltevan://");
            bool treHyperlink = hyperlink.Contains("tre://");
            if(!(veltevanHyperlink || treHyperlink))
            {
                return false;
            }

            //It seems that when the browser attempts to launch a custom protocol which contains
            //spaces, it automatically escapes the spaces forming a malformed URL (as the hyperlink
            //parameter)
            //Thus we create a number of viable alternative versions of the supplied hyperlink
            //so we can identify the case where it is necessary to refactor the malformed uri 
            //The decision to load the details from the malformed hyperlink is made and stored in the boolean variable.
            //Then, if the bool is true, we load the details from the malformed hlvar and exit this function.
            //Otherqise we use the hyperlink as variable

            string[] alternativeHyperlinks = GetHyperlinkVariants(hyperlink);

            //Actual data from hyperlink is on the first loaded variant
            URLUtil originalHlParser = new URLUtil(alternativeHyperlinks[0]);

            //Get the Checksum for the supplied url
            string checksumHexVal = originalHlParser.GetValue("data");

            if(!(String.IsNullOrEmpty(checksumHexVal)))
            {
                //Get the hex representation from the first 8 characters of the hyperlink
                if(checksumHexVal.Length >= 8)
                {
                    checksumHexVal = checksumHexVal.Substring(0, 8);
                    uint hexVal;

                    try
                    {
		            	hexVal = UInt32.Parse(checksumHexVal, System.Globalization.NumberStyles.AllowHexSpecifier);

                    }
                    catch (Exception)
                    {
            	        hexVal = 0;
                    }


                    //Do the check against the URL
                    string loadableHyperlink = String.Empty;

                    foreach(string currentHlVar in alternativeHyperlinks)
                    {
                        int startOfParameters = currentHlVar.LastIndexOf('?');
                        int hlBeginning = veltevanHyperlink ? currentHlVar.IndexOf("veltevan://") : currentHlVar.IndexOf("tre://");
                        if ((hlBeginning != -1) && (startOfParameters != -1))
                        {
                            //Determine the length of the string we need to test: 
                            //it is from the beginning of the prot to the beginning of '?data='
                            int testLen = startOfParameters - hlBeginning;
                            string loadedHyperlink = currentHlVar.Substring(hlBeginning, testLen);

                            //Generate a CRC from the hyperlink variant string
                            uint crcVal;
                            try
                            {
            	            	crcVal = ((Interop.Algorithm.ICRCProvider)COMHelpers.GetClassObjectWithLicense(typeof(Interop.Algorithm.CRCProviderClass).GUID,Resources.VELTEVANKey)).GetCRC(loadedHyperlink, true);
                            }
                            catch (Exception)
                            {
            		            crcVal = 0;
                            }

                            //If the values match, then we can assume we are dealing with this version of the input hyperlink string.
                            //We therefore break
                            if (crcVal == hexVal)
                            {
                                foundValidHl = true;
                                loadableHyperlink = currentHlVar;
                                break;
                            }
                        }
                    }

                    if (foundValidHl)
                    {
                        //Load the details
                        //Note that we have to get the GetValue from the loadablehyperlink, rather than the hyperlink
                        URLUtil loadableParser = new URLUtil(loadableHyperlink);

                        if (veltevanHyperlink)
                        {
                            LoadVELTEVANHyperlink(loadableParser);
                        }
                        else if (treHyperlink)
                        {
                            LoadTREHyperlink(loadableParser);
                        }
                        else
                        {
                            foundValidHl = false;
                        }
                    }
                }
            }


            return foundValidHl;
        }

        /// <summary>
        /// Load ObviTia standard hyperlink into the HyperlinkEditor class
        /// </summary>
        /// <param name="hlParser">parser holding the hyperlink values</param>
        private void LoadTREHyperlink(URLUtil hlParser)
        {
            string thsValue;

            //Load the label key
            thsValue = hlParser.GetValue("label");
            if (thsValue != null)
            {
                m_eventLabel = thsValue;
            }

            //Load the date key
            thsValue = hlParser.GetValue("DateTime");
            if (thsValue != null)
            {
                m_DateTime = DateTime.ParseExact(thsValue, "yyyyMMddHHmmss",CultureInfo.InvariantCulture);
            }

            //Load the path key
            thsValue = hlParser.GetValue("path");
            LoadPath(thsValue);

            //Load the range start key
            thsValue = hlParser.GetValue("rstart");
            if (thsValue != null)
            {
                m_rangeStart = DateTime.ParseExact(thsValue, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                m_includeRange = true;
            }

            //Load the range end key
            thsValue = hlParser.GetValue("rend");
            if (thsValue != null)
            {
                m_rangeEnd = DateTime.ParseExact(thsValue, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                m_includeRange = true;
            }

            //Load the working set start key
            thsValue = hlParser.GetValue("wsstart");
            if (thsValue != null)
            {
                m_workingSetStart = DateTime.ParseExact(thsValue, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                m_includeWorkingSet = true;
            }

            //Load the working set end key
            thsValue = hlParser.GetValue("wsend");
            if (thsValue != null)
            {
                m_workingSetEnd = DateTime.ParseExact(thsValue, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                m_includeWorkingSet = true;
            }

        }

        /// <summary>
        /// Load Legacy VELTEVAN hyperlink into the HyperlinkEditor class
        /// </summary>
        /// <param name="hlParser">parser holding the hyperlink values</param>
        private void LoadVELTEVANHyperlink(URLUtil hlParser)
        {
            string thsValue;

            //LoadThe Event label key
            thsValue = hlParser.GetValue("location");
            if (thsValue != null)
            {
                m_eventLabel = thsValue;
            }

            //Load the date key
            thsValue = hlParser.GetValue("date");
            if (thsValue != null)
            {
                m_DateTime = DateTime.Parse(thsValue);
            }

            //Load the path key
            thsValue = hlParser.GetValue("path");
            LoadPath(thsValue);

            //Load the playhead position, an offset from the date as the range's are
            thsValue = hlParser.GetValue("position");
            DateTime dt = m_DateTime;
            if (thsValue != null)
            {
                dt = dt.Add(TimeSpan.Parse(thsValue));
            }

            //Load the range start key
            thsValue = hlParser.GetValue("start");
            if (thsValue != null)
            {
                m_rangeStart = m_DateTime + TimeSpan.Parse(thsValue);
            }

            //Load the range end key
            thsValue = hlParser.GetValue("end");
            if (thsValue != null)
            {
                m_rangeEnd = m_DateTime + TimeSpan.Parse(thsValue);
            }

            // The event time is the playhead position
            m_DateTime = dt;
        }

        /// <summary>
        /// Load a path variable into the HyperlinkEditor class
        /// </summary>
        /// <param name="value">the path value from the hyperlink</param>
        private void LoadPath(string value)
        {
            if (value != null)
            {
                //Special case to support the option to specify 'ftp////srv or 'ftp://///srv such that the correct ftp root username/password passed to the browser is used
                int ftpLoc = value.IndexOf("ftp:/");

                //Specify 4 forward slashes since by default, the browser will remove one from any url containing "ftp://"
                if ((ftpLoc != -1) && (value.Length > ftpLoc + 5) && (value[ftpLoc + 5] != '/'))
                {
                    value = value.Insert(ftpLoc + 5, "/");
                }

                string sanitisedPath = "";
                //See if the path provided contains any username/password info 
                foreach(string hlPart in value.Split(new string[]{"://"}, StringSplitOptions.None))
                {
                    if(sanitisedPath.Length > 0)
                        sanitisedPath += "://";

                    int userEnd = hlPart.IndexOf('@');

                    if(userEnd != -1)
                    {
                        //Get the username part of the path, and decrypt it.
                        string username = hlPart.Substring(0, userEnd);
                        string decryptedUsername = DecryptString(username);
                        //Substitute the decrypted username back in
                        sanitisedPath += decryptedUsername + hlPart.Substring(userEnd);
                    }
                    else
                    {
                        sanitisedPath += hlPart;
                    }
                }
                m_initialSearchPath = sanitisedPath;
            }

        }

        /// <summary>
        /// Check that the client is sucessfully registered
        /// </summary>
        private void CheckRegistration()
        {
	        if (! m_isRegistered)
	        {
	            throw new ClientNotRegisteredException();
	        }
        }

        /// <summary>
        /// Create a Series of Alternative hyperlink variants from the one supplied
        /// </summary>
        /// <param name="originalHyperlink">The hyperlink to process</param>
        /// <returns>A list of hyperlinks created from the original</returns>
        /// <remarks>
        /// This is necessary because IE7 will replace any instances of 'space' with %20 prior to launching the hyperlink process
        /// There are also some hyperlinks on the dotnet forums on how to launch a hyperlink with multileg url string paramters, 
        /// which will currently fail the hyperlink parsing process
        /// </remarks>
        private string[] GetHyperlinkVariants(string originalHyperlink)
        {
            List<String> hyperlinkVariants = new List<string>();

            //This is the original hyperlink
            string originalHl = string.Copy(originalHyperlink);

            //Prepare the principal variant: ascertain what needs to be restored.
            originalHl = originalHl.Replace(Convert.ToChar(160), ' ');
            originalHl = originalHl.Replace("&nbsp;", " ");
            originalHl = originalHl.Replace("%C2%A0", " ");
            originalHl = originalHl.Replace("%c2%a0", " ");
            originalHl = originalHl.Replace("&quot;", "\"");

            hyperlinkVariants.Add(originalHl);

            //Handle the case where the browser has altered the forward slashes after the protocol
            int protLoc = originalHl.IndexOf("://");

            if (protLoc > 0)
            {
                while((originalHl.Length > protLoc + 3) && (originalHl[protLoc + 3] == '/'))
                {
                    originalHl = originalHl.Remove(protLoc + 3, 1);
                }

                hyperlinkVariants.Add(originalHl);
            }

            int protloc = originalHl.IndexOf("veltevan://");

            if(protloc == -1)
            {
                protloc = originalHl.IndexOf("tre://");
            }

            if (protloc != -1)
            {
                int pathLoc = originalHl.IndexOf("?Path=", protloc);

        		if(pathLoc == -1)
        		{
        			pathLoc = originalHl.IndexOf("?path=", protloc);
        		}

                if (pathLoc != -1)
                {
                    int ftpLoc = originalHl.IndexOf("ftp:/", pathLoc);
                    int forwardSlash = originalHl.IndexOf("/", pathLoc);
                    int closeQuote = originalHl.IndexOf("\"", pathLoc);

                    //Special case to support the option to specify 'ftp////srv or 'ftp://///srv such that the correct ftp root username/password passed to the browser is used
                    //This will modify neither anything after data=, not anything before path=
                    if ((ftpLoc == pathLoc + 7) && (originalHl.Length > ftpLoc + 6) && (originalHl[ftpLoc + 5] != '/'))
                    {
                        originalHl = originalHl.Insert(ftpLoc + 5, "/");
                    }

                    hyperlinkVariants.Add(originalHl);

                    if ((forwardSlash != -1) && (forwardSlash < closeQuote))
                    {
                        string doubleSlashSubstitutedHl = String.Copy(originalHl);

                        //Special case for URIs pointing to UNC names
                        if (forwardSlash == pathLoc + 6)
                        {
                            originalHl = originalHl.Remove(forwardSlash, 1);
                            doubleSlashSubstitutedHl = doubleSlashSubstitutedHl.Remove(forwardSlash, 1);
                            originalHl = originalHl.Insert(forwardSlash, "\\\\");
                            doubleSlashSubstitutedHl = doubleSlashSubstitutedHl.Insert(forwardSlash, "\\\\");
                            closeQuote = originalHl.IndexOf("\"", pathLoc);
                        }


                        forwardSlash = originalHl.IndexOf("/", pathLoc);

                        //Need to iterate through all forward slash occurences within the Path variable
                        while ((forwardSlash != -1) && (forwardSlash < closeQuote))
                        {
                            originalHl = originalHl.Remove(forwardSlash, 1);
                            doubleSlashSubstitutedHl = doubleSlashSubstitutedHl.Remove(forwardSlash, 1);
                            originalHl = originalHl.Insert(forwardSlash, "\\");
                            doubleSlashSubstitutedHl = doubleSlashSubstitutedHl.Insert(forwardSlash, "\\");
                            forwardSlash = originalHl.IndexOf("/", pathLoc);
                        }

                        hyperlinkVariants.Add(originalHl);
                        hyperlinkVariants.Add(doubleSlashSubstitutedHl);
                    }
                }
            }


            return hyperlinkVariants.ToArray();
        }
    }
}
