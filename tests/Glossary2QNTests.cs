/*
 * Runs the Glossary2QN program's entry point in-process through reflection, on glossary files
 * written to a fresh temporary folder. It then checks the template XML and the conversion log that
 * the program writes next to the input. Run resets Environment.ExitCode before and after each
 * call, so the code it returns belongs to that run and does not carry into the next test or the
 * test host.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using Xunit;

namespace VELTEVAN.Tests
{
    /// <summary>
    /// Glossary2QN run as its users run it, on glossary files made here.
    /// </summary>
    public class Glossary2QNTests
    {
        static int Run(params string[] args)
        {
            // Main is looked up as a static non-public method, so a public Main would not be found
            // and the Invoke below would fail on a null MethodInfo.
            MethodInfo main = Assembly.Load("Glossary2QN").GetType("Glossary2QN.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Environment.ExitCode = 0;
            main.Invoke(null, new object[] { args });
            int exitCode = Environment.ExitCode;
            // Reset after reading, because a leftover non-zero ExitCode would become the exit code
            // of the test process itself.
            Environment.ExitCode = 0;
            return exitCode;
        }

        [Fact]
        public void ConvertsGlossaryAndGivesBadKeysTheFirstFreeKey()
        {
            string dir = Path.Combine(Path.GetTempPath(), "g2qn-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string glossary = Path.Combine(dir, "Letters.ini");
            // The lines cover a four-field entry, a five-field entry, an entry with an empty key,
            // a second entry on key 577 and a line too short to be an entry.
            File.WriteAllLines(glossary, new[]
            {
                "\"577\",\"Dear Sir<LINE>\",\"Greeting\",\"g\"",            // Ctrl+A, 4 fields
                "\"75\",\"6\",\"Kind regards<END>\",\"Regards\",\"summary\"", // Ctrl+Alt+K, 5 fields
                "\"\",\"no key\",\"Empty\",\"e\"",
                "\"577\",\"same key\",\"Duplicate\",\"d\"",
                "\"short line\"",
            });

            // The run is expected to end with exit code 1 even though its log still reports a
            // completed conversion.
            Assert.Equal(1, Run(glossary));

            var template = new XmlDocument();
            template.Load(Path.Combine(dir, "Letters.VELTEVANTemplate"));
            XmlNode notes = template.SelectSingleNode("/template/QuickNotes/quicknotes");
            Assert.Equal("Letters", notes.Attributes["name"].Value);
            // The <LINE> marker in the glossary text comes out as a newline in the quick note
            // body.
            Assert.Equal("Dear Sir\n", notes.SelectSingleNode("quicknote[@label='Greeting']").InnerText);
            Assert.Equal("131137", notes.SelectSingleNode("quicknote[@label='Greeting']/@key").Value);
            Assert.Equal("393291", notes.SelectSingleNode("quicknote[@label='Regards']/@key").Value);
            // Entries whose key cannot be used get " **converted**" added to their label and take
            // the next free keys in turn. The empty key gets 131138, one above Greeting's 131137,
            // and the duplicate of 577 gets 131139.
            Assert.Equal("131138", notes.SelectSingleNode("quicknote[@label='Empty **converted**']/@key").Value);
            Assert.Equal("131139", notes.SelectSingleNode("quicknote[@label='Duplicate **converted**']/@key").Value);

            string log = File.ReadAllText(Path.Combine(dir, "Letters.ConversionLog"));
            Assert.Contains("The glossary entry \"short line\" is not valid", log);
            Assert.Contains("Entry \"Empty\" has been assigned to Ctrl+B", log);
            Assert.Contains("Entry \"Duplicate\" has been reassigned from 577 to Ctrl+C", log);
            Assert.Contains("Conversion was completed successfully.", log);
        }

        [Fact]
        public void MissingGlossaryIsLoggedWithItsExitCode()
        {
            string dir = Path.Combine(Path.GetTempPath(), "g2qn-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);

            // The input file does not exist, yet the log is still written beside it, named after
            // the input's base name.
            Assert.Equal(-2, Run(Path.Combine(dir, "none.ini")));
            Assert.Contains("ERROR:", File.ReadAllText(Path.Combine(dir, "none.ConversionLog")));
        }
    }
}
