/*
 * Checks the Logging library's Logger end to end: the Console, TextFile and XmlFile targets, the
 * Create, Append and Enumerate modes, and whether the date and time are written. Each check runs
 * inside a fresh temporary folder. The constructor makes that folder the process's current
 * directory, so the relative names app.log and app.xml resolve there, and Dispose restores the old
 * directory before deleting the folder. The log helper runs one complete BeginLogging, Write,
 * EndLogging cycle with its own Logger, so every call opens and closes the file anew.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Logging;
using Xunit;

namespace CoreTempTranslator.Tests
{
    /// <summary>The Logging library: its targets, modes and the date and time.</summary>
    public class LoggerTests : IDisposable
    {
        /// <summary>
        /// Created per instance, so each check writes into an empty folder of its own.
        /// </summary>
        private readonly TempFolder m_Folder = new TempFolder();
        /// <summary>
        /// Captured before the constructor changes the process-wide current directory, so Dispose
        /// can put it back.
        /// </summary>
        private readonly string m_CurrentDirectory = Environment.CurrentDirectory;

        public LoggerTests()
        {
            Environment.CurrentDirectory = m_Folder.Path;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = m_CurrentDirectory;
            m_Folder.Dispose();
        }

        /// <summary>
        /// Writes description "Test" and the formatted message "{i_Message} 1"; for example,
        /// i_Message "plain" gives the text "plain 1".
        /// </summary>
        private static void log(LoggingTargets i_Targets, LoggingMode i_Mode, bool i_DateTime, string i_Message)
        {
            Logger l_Logger = new Logger("app", i_Targets, i_Mode);
            l_Logger.LogDateTime = i_DateTime;
            l_Logger.BeginLogging();
            l_Logger.Write("Test", "{0} {1}", i_Message, 1);
            l_Logger.EndLogging();
        }

        [Fact]
        public void Console_GetsTheDescriptionAndTheMessage_WithTheDateAndTimeWhenAsked()
        {
            TextWriter l_Console = Console.Out;
            StringWriter l_Output = new StringWriter();
            // Console output is redirected into a StringWriter so the lines can be read back; the
            // finally block restores the real writer even if logging throws.
            Console.SetOut(l_Output);
            try
            {
                log(LoggingTargets.Console, LoggingMode.Create, false, "plain");
                log(LoggingTargets.Console, LoggingMode.Create, true, "dated");
            }
            finally
            {
                Console.SetOut(l_Console);
            }

            // RemoveEmptyEntries drops the empty string after the final newline, leaving one line
            // per log call.
            string[] l_Lines = l_Output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("[Test]: plain 1", l_Lines[0]);
            // With LogDateTime on, two whitespace-free tokens (date and time) come between
            // "[Test]" and the colon; without it the line is just "[Test]: plain 1".
            Assert.Matches(@"^\[Test\] \S+ \S+.*: dated 1$", l_Lines[1]);
            // A Console-only logger must not create a text file.
            Assert.False(File.Exists("app.log"));
        }

        [Fact]
        public void TextFile_IsCreatedAnew_AppendedTo_OrEnumerated()
        {
            log(LoggingTargets.TextFile, LoggingMode.Create, false, "first");
            // A second Create run truncates the file, so "first" from the previous call is gone.
            Logger l_Logger = new Logger("app", LoggingTargets.TextFile, LoggingMode.Create);
            l_Logger.BeginLogging();
            // Write with no description writes the bare message, without the "[...]: " prefix.
            l_Logger.Write("before the end");
            l_Logger.EndLogging();
            // Written after EndLogging, so it must not reach the file.
            l_Logger.Write("after the end");
            Assert.Equal(new[] { "before the end" }, File.ReadAllLines("app.log"));

            log(LoggingTargets.TextFile, LoggingMode.Create, false, "second");
            Assert.Equal(new[] { "[Test]: second 1" }, File.ReadAllLines("app.log"));

            log(LoggingTargets.TextFile, LoggingMode.Append, false, "third");
            Assert.Equal(new[] { "[Test]: second 1", "[Test]: third 1" }, File.ReadAllLines("app.log"));

            // Enumerate leaves app.log alone and writes each run to the next numbered file: the
            // first run to app1.log, the second to app2.log.
            log(LoggingTargets.TextFile, LoggingMode.Enumerate, false, "fourth");
            log(LoggingTargets.TextFile, LoggingMode.Enumerate, false, "fifth");
            Assert.Equal(new[] { "[Test]: fourth 1" }, File.ReadAllLines("app1.log"));
            Assert.Equal(new[] { "[Test]: fifth 1" }, File.ReadAllLines("app2.log"));
        }

        [Fact]
        public void XmlFile_AppendReloadsTheEntriesThere_AndTheDateIsWrittenOnlyWhenAsked()
        {
            log(LoggingTargets.XmlFile, LoggingMode.Create, true, "first");
            // Append on the XML target reloads the existing LogEntry elements, so the file ends
            // with both entries rather than only the new one.
            log(LoggingTargets.XmlFile, LoggingMode.Append, false, "second");

            XElement[] l_Entries = XDocument.Load("app.xml").Root.Elements("LogEntry").ToArray();
            Assert.Equal(new[] { "first 1", "second 1" }, l_Entries.Select(e => (string)e.Element("Message")));
            Assert.Equal(new[] { "Test", "Test" }, l_Entries.Select(e => (string)e.Element("Description")));
            Assert.Equal(DateTime.Now.Year, (int)l_Entries[0].Element("Date").Attribute("year"));
            // Without LogDateTime the Date element is still written, but with year 0, while Time
            // still carries an hour attribute.
            Assert.Equal(0, (int)l_Entries[1].Element("Date").Attribute("year"));
            Assert.NotNull(l_Entries[1].Element("Time").Attribute("hour"));

            // Create on the XML target discards the earlier entries and leaves just one.
            log(LoggingTargets.XmlFile, LoggingMode.Create, false, "third");
            Assert.Single(XDocument.Load("app.xml").Root.Elements("LogEntry"));
        }
    }
}
