/*
 * Converts a comma-separated glossary file into an XML template of keyboard-shortcut notes. Main
 * reads the input line by line, decodes each entry's shortcut from either a four-field or a
 * five-field layout, and adds a QuickNote to a single QuickNotes collection. Entries that cannot
 * be placed are set aside, then given the first free shortcut that FindAvailableKey finds, with
 * each move written to the log. The collection is finally serialised inside template and
 * QuickNotes elements, and the process exit code reports the outcome.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using VELTEVAN.QNotes;


// This tool is specifically intended to convert the FO Autoglossary.ini file to 
// a InvisibleHand xml template file.
//
namespace Glossary2QN
{
    class Program
    {
        /// <summary>
        /// Exit codes: 0 when every entry keeps its shortcut, 1 when any entry was set aside, -1
        /// when no input file is given, -2 for a missing file, -3 for denied access, and -5 for any
        /// other exception. A non-numeric shortcut field raises an exception that ends up here as
        /// -5 and stops the whole conversion.
        /// </summary>
        static void Main(string[] args)
        {
            // Declared outside the try so the finally block can close whichever of the three was
            // opened before an exception.
            TextWriter log = null;
            XmlWriter output = null;
            TextReader input = null;

            try
            {
                // Trim removes only leading and trailing double quotes, so quotes inside a field
                // stay.
                char[] trimChars = { '"' };

                if (args.Length > 0)   // at least 1
                {
                    // default output file:  VELTEVANTemplate (replace extension)
                    // default log file:  ConversionLog (replace extension)
                    var inputFilename = args[0];
                    // With input glossary.ini and no other arguments, output becomes
                    // glossary.VELTEVANTemplate and the log glossary.ConversionLog. The log name
                    // is derived from the output name, so giving an output path also moves the
                    // default log.
                    var outputFilename = Path.ChangeExtension(inputFilename, "VELTEVANTemplate");
                    if (args.Length > 1)
                        outputFilename = args[1];
                    var logFilename = Path.ChangeExtension(outputFilename, "ConversionLog");
                    if (args.Length > 2)
                        logFilename = args[2];


                    // The log is opened before the input, so a failure to open the input is still
                    // recorded in it. If the log itself cannot be created, log stays null and
                    // errors go only to the console.
                    log = new StreamWriter(logFilename);
                    log.WriteLine(string.Format("Converting {0} to {1}", inputFilename, outputFilename));

                    // Holds the trimmed fields of entries that could not be added under their own
                    // shortcut. They are placed only after the whole file is read, so every valid
                    // entry claims its own key before free keys are searched.
                    List<String[]> invalidEntries = new List<String[]>();
                    var notes = new QuickNotes();
                    // The template name is the output file name without folder or extension.
                    notes.TemplateName = Path.GetFileNameWithoutExtension(outputFilename);
                    notes.Enabled = false;

                    input = new StreamReader(inputFilename);

                    string line = input.ReadLine();
                    while (line != null)
                    {
                        // split by commas (text should not contain embedded commas)
                        // each line will have 4 parts
                        string[] parts = line.Split(',');
                        
                        // Lines with fewer than four fields are only logged. Lines with more than
                        // five fields take the four-field branch, so fields 1 and 2 are used as
                        // text and title.
                        var numParts = parts.Length;
                        if (numParts >= 4)
                        {
                            for (int i = 0; i < numParts; i++)
                                parts[i] = parts[i].Trim(trimChars);        // remove excess quotemarks

                            if (parts[0].Length == 0)
                            {
                                // we can't make a QuickNote for an unassigned entry
                                invalidEntries.Add(parts);
                            }
                            else
                            {

                                var extra = 0;      // offset for summary or other extra field
                                                    //
                                Keys key1 = Keys.None;
                                // In the five-field layout, field 0 is the key code and field 1 a
                                // modifier bit set decoded by ConvertToModifiers, so text and
                                // title sit one field later. For example, fields 65 and 2 give A |
                                // Control.
                                if (numParts == 5)  // we have a summary field as well
                                {
                                    // keyboard shortcut is binary so convert to Key type
                                    key1 = (Keys)Convert.ToInt32(parts[0]);
                                    key1 |= ConvertToModifiers((Keys)Convert.ToInt32(parts[1]));
                                    extra = 1;     // account for summary
                                }
                                else
                                {

                                    // keyboard shortcut is binary so convert to Key type
                                    var shortcut = Convert.ToInt32(parts[0]);

                                    // figure out modifiers
                                    if (shortcut >= 1024)
                                    {
                                        // The four-field layout packs modifiers above the key
                                        // code: 1024 is Alt, 512 Control and 256 Shift. For
                                        // example, 1601 becomes 577 and then 65, giving Alt |
                                        // Control | A. The checks must run from the highest value
                                        // down so each subtraction leaves only the lower bits.
                                        shortcut -= 1024;
                                        key1 |= Keys.Alt;
                                    }
                                    if (shortcut >= 512)
                                    {
                                        shortcut -= 512;
                                        key1 |= Keys.Control;
                                    }
                                    if (shortcut >= 256)
                                    {
                                        shortcut -= 256;
                                        key1 |= Keys.Shift;
                                    }

                                    key1 |= (Keys)shortcut;
                                }

                                // A zero shortcut with no modifiers leaves key1 as Keys.None. That
                                // skips FilterKeyString and marks the entry invalid through the
                                // empty key string.
                                var keyString = "";
                                if (key1 != Keys.None)
                                    keyString = notes.FilterKeyString(key1.ToString());

                                // An empty result from FilterKeyString is treated as a shortcut
                                // the notes cannot use, and the entry goes to the reassignment
                                // pass.
                                if (keyString.Length == 0)
                                {
                                    // invalid key
                                    invalidEntries.Add(parts);
                                }
                                else
                                {
                                    // <END> is turned into <NEWNOTE> before <LINE> becomes a
                                    // newline.
                                    try
                                    {
                                        // autoglossary has <LINE> to indicate a carriage return, need to change to \n
                                        string keytext = parts[1 + extra].Replace("<END>", "<NEWNOTE>");
                                        keytext = keytext.Replace("<LINE>", "\n");

                                        // The field at 2 + extra is also what the log quotes as
                                        // the entry's name if it is later reassigned.
                                        var note = new QuickNote(keytext, parts[2 + extra]);

                                        // Only this Add is guarded, so an ArgumentException here
                                        // sends the entry to the reassignment pass instead of
                                        // stopping the run.
                                        notes.Add(key1, note);
                                    }
                                    catch (ArgumentException)
                                    {
                                        // probably key already used
                                        invalidEntries.Add(parts);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Such lines are dropped and do not affect the exit code.
                            log.WriteLine(string.Format("The glossary entry {0} is not valid and could not be processed", line));
                        }

                        line = input.ReadLine();
                    }

                    // Nulled so the finally block does not close it a second time.
                    input.Close();
                    input = null;

                    // go through the invalid entries and assign them to available keys
                    foreach (string[] parts in invalidEntries)
                    {
                        // Each search runs after the previous set-aside entry has been added to
                        // notes.
                        var key = FindAvailableKey(notes);
                        if (key == Keys.None)
                        {
                            // An entry with no free key is left out of the template. The message
                            // quotes field 3 in both layouts.
                            log.WriteLine(string.Format("An available key could not be found for \"{0}\"", parts[3]));
                        }
                        else
                        {
                            var extra = 0;      // offset for summary or other extra field
                            if (parts.Length == 5)
                                extra = 1;     // account for summary

                            // the same <END> and <LINE> conversion as a note that keeps its key
                            string keytext = parts[1 + extra].Replace("<END>", "<NEWNOTE>").Replace("<LINE>", "\n");

                            // annotate with a notation that it's been converted
                            var note = new QuickNote(keytext, parts[2 + extra] + " **converted**");

                            // Unlike the first pass, this Add is outside any try, so an exception
                            // here ends the run through the outer catch.
                            notes.Add(key, note);
                            // determine what the new key shortcut is for the note
                            var keyString = notes.FilterKeyString(key.ToString());

                            var keyValue = Keys.None;
                            // An empty field 0 means the entry never had a shortcut, so the log
                            // reports an assignment rather than a reassignment.
                            if (parts[0].Length > 0)
                                keyValue = (Keys)Convert.ToInt32(parts[0]);


                            // log this so the user can reassign this to their preferred key
                            if (keyValue == Keys.None)
                            {
                                log.WriteLine(string.Format("Entry \"{0}\" has been assigned to {1}", parts[2 + extra], keyString));
                            }
                            else
                            {
                                var oldKeyString = "";
                                // For five-field entries, the old modifiers are decoded again from
                                // field 1 and joined with a plus sign, so fields 65 and 2 log as
                                // Control+A. Four-field entries print field 0 as a single Keys
                                // value, with its packed modifier bits included.
                                if (parts.Length == 5)
                                {
                                    var m1 = ConvertToModifiers((Keys)Convert.ToInt32(parts[1]));
                                    oldKeyString = (m1 != Keys.None) ? m1.ToString() : "";
                                    if (oldKeyString.Length > 0)
                                        oldKeyString += "+";
                                }
                                oldKeyString += keyValue.ToString();

                                log.WriteLine(string.Format("Entry \"{0}\" has been reassigned from {1} to {2}", parts[2 + extra], oldKeyString, keyString));
                            }
                        }

                        // Set once for each set-aside entry, whether or not a key was found, so
                        // any such entry makes the exit code 1 unless a later exception replaces
                        // it.
                        Environment.ExitCode = 1;
                    }

                    // create file
                    var xmlText = notes.GetAsXML();

                    // The notes' XML is inserted with WriteRaw, unescaped and unchecked, so it
                    // must already be well-formed for the output to parse. Indent affects only the
                    // elements written here.
                    var settings = new XmlWriterSettings();
                    settings.Indent = true;

                    output = XmlWriter.Create(outputFilename, settings);
                    output.WriteStartDocument();
                    output.WriteStartElement("template");
                    output.WriteStartElement("QuickNotes");
                    output.WriteRaw(xmlText);
                    output.WriteEndElement();
                    output.WriteEndElement();
                    output.WriteEndDocument();
                    output.Close();
                    output = null;

                    // Written only after the output file has been closed without error.
                    log.WriteLine("Conversion was completed successfully.");
                }
                else
                {
                    Console.WriteLine("USAGE:  Glossary2QN  glossaryfile  [outputfile]  [logfile]");
                    Environment.ExitCode = -1;
                }

            }
            catch (FileNotFoundException e)
            {
                Console.WriteLine(e.Message);
                if (log != null)
                    log.WriteLine(string.Format("ERROR: {0}", e.Message));
                Environment.ExitCode = -2;
            }
            catch (UnauthorizedAccessException e)
            {
                Console.WriteLine(e.Message);
                if (log != null)
                    log.WriteLine(string.Format("ERROR: {0}", e.Message));
                Environment.ExitCode = -3;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                if (log != null)
                    log.WriteLine(string.Format("ERROR: {0}", e.Message));
                Environment.ExitCode = -5;
            }
            finally
            {
                if (log != null) log.Close();
                if (output != null) output.Close();
                if (input != null) input.Close();
            }
        }
 

        /// <summary>
        /// Returns the first shortcut the notes report as unused. It tries A to Z, then 0 to 9,
        /// first with Control, then with Alt, then with Control and Alt, for 108 candidates in all.
        /// It returns Keys.None when every candidate is taken, and each attempt is also written to
        /// the trace output.
        /// </summary>
        private static Keys FindAvailableKey(QuickNotes notes)
        {
            bool finished = false;

            Keys key = Keys.None;
            Keys modifier = Keys.Control;
            Keys character = Keys.A;

            while (key == Keys.None && !finished)
            {
                var testKey = character | modifier;

                Trace.WriteLine(string.Format("Trying {0}  (key {1})", testKey.ToString(), ((int)character)) );

                // The lookup uses the key's string form, the same form Main passes to
                // FilterKeyString.
                if (notes.GetKeyForKeyString(testKey.ToString()) == Keys.None)
                {
                    key = testKey;
                }
                else
                {
                    // Letters and digits are separate runs in Keys (A to Z, D0 to D9), so the step
                    // jumps from Z to D0, and from D9 back to A with the next modifier.
                    // Incrementing past Z would reach keys that are not letters.
                    if (character == Keys.Z)
                        character = Keys.D0;
                    else if (character == Keys.D9)
                    {
                        character = Keys.A;
                        // try a modifier
                        if (modifier == Keys.Control)
                            modifier = Keys.Alt;
                        else if (modifier == Keys.Alt)
                            modifier |= Keys.Control;
                        else
                            finished = true;        // exhausted all possibilities
                    }
                    else
                        character++;
                }
            }

            return key;
        }

        /// <summary>
        /// Reads the five-field modifier field as bit flags: 1 is Shift, 2 Control and 4 Alt.
        /// LButton, RButton and MButton are used only for those bit values. For example, 5 gives
        /// Shift | Alt, and higher bits are ignored.
        /// </summary>
        private static Keys ConvertToModifiers(Keys n1)
        {
            var modifiers = Keys.None;
            if ((n1 & Keys.LButton) != 0)
                modifiers |= Keys.Shift;
            if ((n1 & Keys.RButton) != 0)
                modifiers |= Keys.Control;
            if ((n1 & Keys.MButton) != 0)
                modifiers |= Keys.Alt;

            return modifiers;
        }
    }
}
