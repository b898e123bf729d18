using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Logging
{
    // ***************************************************************************************
    // 
    // Used for specifying the logging targets that messages to be sent to
    // 
    // ***************************************************************************************
    [Flags]
    public enum LoggingTargets
    {
        /// <summary>
        /// Flags combine, so one logger can write to several targets at once; None writes nowhere.
        /// </summary>
        None    = 0x00,
        Console = 0x01,
        TextFile= 0x02,
        XmlFile = 0x04,
        Debug   = 0x08
    }

    // ***************************************************************************************
    // 
    // Used for specifying the mode of operation for the log files.
    // 
    // ***************************************************************************************
    public enum LoggingMode
    {
        Create    = 0x00,
        Append    = 0x01,
        /// <summary>
        /// Enumerate picks a new numbered file for each run instead of reusing Name.log.
        /// </summary>
        Enumerate = 0x02
    }

    // ***************************************************************************************
    // 
    // Logger
    // 
    // Provides a general purpose log writing utility, allow to specify cascading file
    // output (log0.log, log1.log...), local date/time, and multiple targets (console,
    // .log file, .xml file, or any combination of).
    // 
    // By default, the logger does *not* write to any log file.  The log file path that can be
    // specified is relative to the current working directory that the logger is executing in. 
    // 
    // NOTE: The log file contents can be compromised if the program exits without EndLogging
    // being called!
    // 
    // ***************************************************************************************
    public class Logger
    {
        private   LogFile      logXml     ;    // xml log file.
        private   string       logXmlPath ;    // path to the XML file.
        private   TextWriter   logTxt     ;    // text log file.
        private   bool         loggingEnabled; // set to true when the logger is active.

        // ---------------------------------------------------------------------------------------
        // Public methods

        // The name simply sets the prefix for the log file names.
        public Logger( string name, LoggingTargets loggingTargets )
            : this( name, loggingTargets, LoggingMode.Enumerate )
        {
        }

        /// <summary>
        /// Nothing is opened here; files open only in BeginLogging, or when LoggingEnabled is set
        /// to true. LogDateTime starts false.
        /// </summary>
        public Logger( string name, LoggingTargets loggingTargets, LoggingMode loggingMode )
        {
            Name            = name          ;
            LoggingTargets  = loggingTargets;
            LoggingMode     = loggingMode   ;
            logXml          = null          ;
            logTxt          = null          ;
            logXmlPath      = String.Empty  ;
            loggingEnabled  = false         ;
            ThreadSafe      = false         ;
        }

        private Logger()
        {
        }

        // ---------------------------------------------------------------------------------------
        // Properties

        // Sets or gets whether logging is switched on or off for this instance.  If logging
        // is switched on, the logger will immediately being logging to the specified
        // targets, with the specified mode.
        public bool LoggingEnabled
        {
            get
            {
                return this.loggingEnabled;
            }
            set
            {
                // Begin and End run only when the state changes, so setting the same value twice
                // neither reopens nor rewrites the files.
                if ( value == true && this.loggingEnabled == false )
                {
                    this.BeginLogging();
                }
                else if ( value == false && this.loggingEnabled == true )
                {
                    this.EndLogging();
                }
            }
        }

        // If set to true, all log writes are guarenteed atomic in the presence of multiple threads
        // (even on the same Logger object. This incurrs an overhead of a mutex lock for each write
        // so it defaults to false.
        public bool         ThreadSafe  { get; set; }
        public string       Name        { get; private set; }
        /// <summary>
        /// Files are opened only for the targets set when BeginLogging runs. Adding TextFile or
        /// XmlFile later writes nothing to a file, because the file field is still null.
        /// </summary>
        public LoggingTargets LoggingTargets { get; set; }
        /// <summary>
        /// The mode is fixed at construction because OpenFiles picks the file names from it.
        /// </summary>
        public LoggingMode  LoggingMode { get; private set; }
        public bool         LogDateTime { get; set; }

        // ---------------------------------------------------------------------------------------
        // Public Logging methods

        public void Write( string format, params object[] args)
        {
            // String.Format throws FormatException on unbalanced braces in the format. Use
            // Write(string) for text that is not a format.
            this.Write( String.Format( format, args ) );
        }

        // This one supports a "description" which is printed as well.
        public void Write( string description, string format, params object[] args)
        {
            this.Write( description, String.Format( format, args ) );
        }

        // The Write method logs to the currently active targets 
        public void Write( string value )
        {
            Write( String.Empty, value );
        }

        /// <summary>
        /// Console and Debug output do not depend on BeginLogging. They are written whether or not
        /// logging is enabled.
        /// </summary>
        public void Write( string description, string value )
        {
            if ( ThreadSafe )
            {
                lock( lockObject )
                {
                    this.WriteActual( description, value );
                }
            }
            else
            {
                this.WriteActual( description, value );
            }
        }

        // Starts logging with the specified targets.   
        public void BeginLogging()
        {
            this.loggingEnabled = true;

            this.OpenFiles();
        }

        // Stops logging with the specified targets.
        public void EndLogging()
        {
            // Text lines go out as they are written, but XML entries live only in memory until the
            // serialize below. Exiting without EndLogging loses them.
            this.loggingEnabled = false;

            // Close the text file.
            if ( this.logTxt != null )
            {
                // Close flushes the StreamWriter buffer; lines still in the buffer are lost
                // without it. The null makes later writes skip the file.
                this.logTxt.Close();
                this.logTxt = null;
            }

            // Serialize the XML file out to disk.
            if ( this.logXml != null )
            {
                // logXml is kept, so later writes still add entries in memory, and a second
                // EndLogging would write the file again with them.
                this.SerializeXml<LogFile>( this.logXmlPath, logXml );
            }
        }

        // ---------------------------------------------------------------------------------------
        // Private methods

        // Used to emulate a critical section to guarantee that multi-threaded writes are
        // actually atomic.
        private object lockObject = new object();

        // Writes to the log file.
        private void WriteActual( string description, string value )
        {
            lock ( this )
            {
                // The time is read once so the text prefix and the XML date and time fields agree.
                DateTime callTime = System.DateTime.Now;

                // Put time and data at the front of the actual value string
                string logString = String.Empty;
                
                // A null or empty description gives no "[...]" prefix.
                if ( description != null && description != String.Empty )
                {
                    logString = "[" + description + "]";
                }

                if ( this.LogDateTime )
                {
                    if ( logString.Length > 0 )
                        logString += " ";

                    // DateTime.ToString uses the current culture's general format, so the text
                    // varies by machine.
                    logString += callTime.ToString();
                }

                // The ": " separator goes in only after a prefix. With description "Test" and no
                // date, the line is "[Test]: plain 1"; with neither, it is the value alone.
                if ( logString.Length > 0 )
                    logString += ": ";

                logString += value;
                
                // Log to the console.
                if ( ( this.LoggingTargets & LoggingTargets.Console ) == LoggingTargets.Console )
                {
                    Console.WriteLine( logString );
                }

                // Log to the debugger output.
                if ( ( this.LoggingTargets & LoggingTargets.Debug ) == LoggingTargets.Debug )
                {
                    System.Diagnostics.Debug.WriteLine ( logString );
                }

                // Log to text file if active.
                if ( ( this.LoggingTargets & LoggingTargets.TextFile ) == LoggingTargets.TextFile && this.logTxt != null )
                {
                    this.logTxt.WriteLine( logString );
                }

                // Log to XML file if active.
                if ( ( this.LoggingTargets & LoggingTargets.XmlFile ) == LoggingTargets.XmlFile 
                     && this.logXml != null )
                {
                    LogFileLogEntry entry = new LogFileLogEntry();
                    entry.Date = new LogFileLogEntryDate();

                    // Without LogDateTime the Date element is still written, with day, month and
                    // year left at 0. Time is always filled in.
                    if ( this.LogDateTime )
                    {
                        // Get the day number of the entry.
                        entry.Date.day = (byte)callTime.Day;
                        // Get the month number of the entry.
                        entry.Date.month = (byte)callTime.Month;
                        // Get the year number of the entry.
                        entry.Date.year = (ushort)callTime.Year;
                    }

                    // Get the time of the entry.
                    entry.Time = new LogFileLogEntryTime();
                    entry.Time.hour = (byte)callTime.Hour;
                    entry.Time.minute = (byte)callTime.Minute;
                    entry.Time.second = (byte)callTime.Second;

                    // Get the message.
                    entry.Message = value;

                    // get the description if provided
                    if ( description != null )
                        entry.Description = description;

                    // Add the entry to the log file.
                    this.logXml.LogEntry.Add( entry );
                }
            }
        }


        // Opens the target files given the specified name, targets and logging mode.
        private void OpenFiles()
        {
            // text file section.
            if ( ( this.LoggingTargets & LoggingTargets.TextFile ) == LoggingTargets.TextFile )
            {
                // Paths are relative to the current working directory when BeginLogging runs, not
                // when the logger is constructed.
                if ( this.LoggingMode == LoggingMode.Append )
                {
                    // Append to the existing file.
                    this.logTxt = new StreamWriter( this.Name + ".log" , true );
                }
                else if ( this.LoggingMode == LoggingMode.Create )
                { 
                    // Overwrite the old file.
                    this.logTxt = new StreamWriter( this.Name + ".log", false );
                } 
                else if ( this.LoggingMode == LoggingMode.Enumerate )
                {
                    // Enumerate mode finds the next available name in the current working directory
                    // that matches the file pattern requested.  By default, it cascades.  Creates
                    // a new file for each run of the executable.

                    string[] logFiles = Directory.GetFiles( Environment.CurrentDirectory, this.Name + "*.log" );
                    // The suffix is the count of files matching Name*.log. With app.log and
                    // app1.log present, the count is 2, so the file is app2.log. Any other file
                    // starting with Name also counts. Append is true, so an existing file with the
                    // chosen name is added to, not replaced.
                    this.logTxt = new StreamWriter( this.Name + logFiles.Length.ToString() + ".log", true );
                }
            }

            // Xml file section.
            if ( ( this.LoggingTargets & LoggingTargets.XmlFile ) == LoggingTargets.XmlFile )
            {
                // Reset so that only the three known modes produce a path; otherwise no XML log is
                // kept.
                this.logXmlPath = String.Empty;

                if ( this.LoggingMode == LoggingMode.Append || this.LoggingMode == LoggingMode.Create )
                {
                    this.logXmlPath = this.Name + ".xml";
                } 
                else if ( this.LoggingMode == LoggingMode.Enumerate )
                {
                    // Enumerate mode finds the next available name in the current directory
                    // that matches the file pattern requested.  By default, it cascades.  Creates
                    // a new file for each run of the executable.
                    
                    string[] logFiles = Directory.GetFiles( Environment.CurrentDirectory, this.Name + "*.xml" );

                    // Same count as the text file. For example, app.xml alone gives app1.xml.
                    this.logXmlPath = this.Name + logFiles.Length.ToString() + ".xml";
                }

                // Create the new XML file (or deserialize the existing one.)
                if ( this.logXmlPath != String.Empty )
                {
                    if ( this.LoggingMode == LoggingMode.Append )
                    {
                        // Append reloads the old entries because SerializeXml rewrites the whole
                        // file. A missing or unreadable file starts an empty log, and the old file
                        // is replaced at EndLogging.
                        if ( !this.DeserializeXml( this.logXmlPath, out this.logXml ) || this.logXml == null )
                        {
                            this.logXml = new LogFile();
                        }
                    }
                    else
                    {
                        // Create ignores any existing file; it is overwritten at EndLogging with
                        // only this run's entries.
                        this.logXml = new LogFile();
                    }
                }
            }
        }

        // Deserializes the file from xmlPath with the given type, returns true if succesful.
        private bool DeserializeXml<T>( string xmlPath, out T type ) where T : class
        {
            XmlSerializer xmlSerializeInstance = new XmlSerializer( typeof( T ) );
            FileStream xmlFile;
            XmlTextReader xmlReader = null;   // initialized to null to compile.
            bool success = true;
            type = null;

            try
            {
                xmlFile = new FileStream( xmlPath, FileMode.Open );

                xmlReader = new XmlTextReader( xmlFile );
                // A document with a DTD throws, which makes this return false.
                xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                type = ( T )xmlSerializeInstance.Deserialize( xmlReader );

            }
            catch ( Exception )
            {
                // Every failure, including a missing file (FileMode.Open), returns false. type is
                // assigned only after a full read, so it stays null then.
                success = false;
            }
            finally
            {
                if ( xmlReader != null )
                {
                    xmlReader.Close();
                }
            }

            return success;
        }

        // Serializes the file out to xmlPath with the given type, returns true if successful.
        private bool SerializeXml<T>( string xmlPath, T type ) where T : class
        {
            XmlSerializer xmlSerializeInstance = new XmlSerializer( typeof( T ) );
            FileStream xmlFile;
            XmlTextWriter xmlWriter = null;   // initialized to null to compile.
            bool success = true;

            try
            {
                // FileMode.Create truncates an existing file, so each save rewrites the whole log.
                xmlFile = new FileStream( xmlPath, FileMode.Create );

                xmlWriter = new XmlTextWriter( xmlFile, System.Text.Encoding.UTF8 );
                xmlWriter.Formatting = Formatting.Indented;
                xmlSerializeInstance.Serialize( xmlWriter, type );
            }
            catch ( Exception )
            {
                // Failures are swallowed; the only sign of them is the false return.
                success = false;
            }
            finally
            {
                if ( xmlWriter != null )
                {
                    xmlWriter.Close();
                }
            }

            return success;
        }


    }
}
