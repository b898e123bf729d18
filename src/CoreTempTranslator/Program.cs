/*
 * Reads the command line to pick a program mode, then acts on it. It can open the Translator
 * window on a .lng file, or parse a header and resource file into a language model and save it as
 * XML. It can also show a help or error box. The mode, the file paths, the language info and the
 * silent flag are shared through fields. processCommandLineArguments fills them before run
 * switches on the mode, and logging covers the whole run.
 */
namespace CoreTempTranslator
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using System.IO;
  using System.Text.RegularExpressions;

  using CoreTempTranslator.ObjectModel;
  using Logging;

  class Program
  {
    #region Construction & Destruction
    public Program()
    {
    }
    #endregion

    #region Private Methods
    [STAThread]
    private static void Main()
    {
      Program l_Program = new Program();
      l_Program.run();
    }

    private void run()
    {
      m_Logger.LogDateTime = true;
      m_Logger.BeginLogging();
      // These placeholders stay unless /n: or /c: overwrite them later, so they must be set before
      // the arguments are processed.
      m_LanguageInfo.Name = "[Launguage Name]";
      m_LanguageInfo.Culture = "[Culture]";

      processCommandLineArguments();
      switch(m_ProgramMode)
      {
        case eProgramMode.Translator:
          runTranslator();
          break;
        case eProgramMode.ResourceParser:
          // processCommandLineArguments already picks ResourceParser only when both paths are set,
          // so this check only repeats that rule.
          if(m_Header != String.Empty && m_Resource != String.Empty)
          {
            ResourceParser l_Parser = new ResourceParser(m_Header, m_Resource, m_LanguageInfo, m_Logger);
            m_CoreTemp = l_Parser.Parse();

            // Without an .lng argument, the output goes to the working directory, named from the
            // resource file. For example, "c:\res\app.rc" gives "appLanguage.lng".
            string l_Path = (m_Xml != String.Empty) ? m_Xml : Path.GetFileNameWithoutExtension(m_Resource) + @"Language.lng";
            Serializer.SerializeXml(l_Path, m_CoreTemp, m_Logger);
          }
          break;
        case eProgramMode.HelpDialog:
          MessageBox.Show(k_HelpMessage, @"Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
          break;
        case eProgramMode.Error:
          // Error mode has already set the exit code to 1, so /s only hides the message box.
          if(!m_SilentMode)
          {
            MessageBox.Show(k_ErrorOccured, k_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          break;
        default:
          m_Logger.Write(k_Error, @"Unknown Program mode");
          break;
      }
      m_Logger.EndLogging();
    }

    private void processCommandLineArguments()
    {
      string[] l_Args = Environment.GetCommandLineArgs();
      List<string> l_Arguments = new List<string>(l_Args);
      // Matches either a name with none of the characters / : * ? < > " |, or a rooted path that
      // starts with a drive letter and colon, or with a backslash. Switches begin with '/', so
      // they never match and fall through to the switch checks below.
      Regex l_Regex = new Regex(@"^([^/:*?<>""|]*)$|^(([a-zA-Z]\:)|(\\))(\\{1}|((\\{1})[^\\]([^/:*?<>""|]*))+)$");
      if(l_Arguments.Count > 1)
      {
        // /? or /help anywhere on the line wins, and all other arguments are ignored.
        if (l_Arguments.Find(delegate(string arg) { return arg == "/?" || arg.ToLower() == "/help"; }) != null)
        {
          m_ProgramMode = eProgramMode.HelpDialog;
          return;
        }

        // Index 0 is the executable path returned by GetCommandLineArgs.
        for (int i = 1; i < l_Arguments.Count; ++i)
        {
          // Paths are stored in lower case because of this. Culture and name are taken again from
          // the raw argument so they keep their case.
          string l_Arg = l_Arguments[i].Trim().ToLower();
          if (l_Regex.IsMatch(l_Arg))
          {
            string l_Xml = l_Arg;
            if (l_Xml.EndsWith(@".lng"))
            {
              m_Xml = l_Xml;
              m_ProgramMode = eProgramMode.Translator;
            }
            else
            {
              m_Logger.Write(k_Error, k_ErrorSupportedFile, l_Xml);
            }
          }
          else if (l_Arg.StartsWith(@"/rc:") || l_Arg.StartsWith(@"/resource:"))
          {
            // Takes the text after the first colon, so "/rc:c:\a.rc" gives "c:\a.rc".
            string l_Resource = l_Arg.Substring(l_Arg.IndexOf(':') + 1);
            if (l_Regex.IsMatch(l_Resource))
            {
              if (File.Exists(l_Resource))
              {
                m_Resource = l_Resource;
              }
              else
              {
                m_Logger.Write(k_Error, k_ErrorFile, l_Resource);
              }
            }
            else
            {
              m_Logger.Write(k_Error, k_ErrorPath, @"resource");
            }
          }
          else if (l_Arg.StartsWith(@"/h:") || l_Arg.StartsWith(@"/header:"))
          {
            string l_Header = l_Arg.Substring(l_Arg.IndexOf(':') + 1);
            if (l_Regex.IsMatch(l_Header))
            {
              if (File.Exists(l_Header))
              {
                m_Header = l_Header;
              }
              else
              {
                m_Logger.Write(k_Error, k_ErrorFile, l_Header);
              }
            }
            else
            {
              m_Logger.Write(k_Error, k_ErrorPath, @"header");
            }
          }
          else if (l_Arg.StartsWith(@"/c:") || l_Arg.StartsWith(@"/culture:"))
          {
            // The original argument is used here, so "/c:he-IL" keeps its case.
            string l_Culture = l_Arguments[i].Trim();
            m_LanguageInfo.Culture = l_Culture.Substring(l_Culture.IndexOf(':') + 1);
          }
          else if (l_Arg.StartsWith(@"/n:") || l_Arg.StartsWith(@"/name:"))
          {
            string l_Name = l_Arguments[i].Trim();
            m_LanguageInfo.Name = l_Name.Substring(l_Name.IndexOf(':') + 1);
          }
          else if (l_Arg == @"/rtl")
          {
            m_LanguageInfo.RightToLeft = true;
          }
          else if (l_Arg == @"/s" || l_Arg == @"/silent")
          {
            m_SilentMode = true;
          }
          else
          {
            m_Logger.Write(k_Error, k_ErrorArgument, l_Arg);
          }
        }

        // Exactly one of the two parser files was given. That is an error, because parsing needs
        // both.
        if(m_Header == String.Empty && m_Resource != String.Empty || m_Header!= String.Empty && m_Resource == String.Empty)
        {
          if (m_Header == String.Empty)
          {
            m_Logger.Write(k_Error, k_ErrorArgMissing, @"/header:");
            m_ProgramMode = eProgramMode.Error;
            Environment.ExitCode = 1;
          }
          if (m_Resource == String.Empty)
          {
            m_Logger.Write(k_Error, k_ErrorArgMissing, @"/resource:");
            m_ProgramMode = eProgramMode.Error;
            Environment.ExitCode = 1;
          }
        }

        // This check runs only when neither parser file was given. A missing .lng file clears
        // m_Xml and sets Error.
        if (m_Header == String.Empty && m_Resource == String.Empty && m_Xml != String.Empty && !File.Exists(m_Xml))
        {
          m_Logger.Write(k_Error, k_ErrorFile, m_Xml);
          m_Xml = String.Empty;
          m_ProgramMode = eProgramMode.Error;
          Environment.ExitCode = 1;
        }

        // This is the final choice of mode. If neither branch matches, the mode set earlier stays,
        // for example Error.
        if (m_Header != String.Empty && m_Resource != String.Empty)
        {
          m_ProgramMode = eProgramMode.ResourceParser;
        }
        else if (m_Xml != String.Empty && File.Exists(m_Xml))
        {
          m_ProgramMode = eProgramMode.Translator;
        }
      }
      else
      {
        // With no arguments, the Translator starts with an empty file path.
        m_ProgramMode = eProgramMode.Translator;
      }
    }

    private void runTranslator()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new Translator(m_CoreTemp, m_Xml, m_Logger));
    }
    #endregion

    #region Variables
    /// <summary>
    /// Log entries go to a text file and to the debug output.
    /// </summary>
    private Logger m_Logger = new Logger(@"Translator", LoggingTargets.TextFile | LoggingTargets.Debug, LoggingMode.Create);
    private string m_Resource = String.Empty;
    private string m_Header = String.Empty;
    private CoreTempLanguage m_LanguageInfo = new CoreTempLanguage();
    private string m_Xml = String.Empty;
    private CoreTemp m_CoreTemp;
    #endregion

    #region Constants
    private const string k_Error = @"Error";
    private const string k_ErrorFile = @"The file ""{0}"" doesn't exist.";
    private const string k_ErrorSupportedFile = @"Unsupported file type ""{0}"".";
    private const string k_ErrorPath = @"Must provide a valid path to the {0} file.";
    private const string k_ErrorArgMissing = @"""{0}"" argument is missing.";
    private const string k_ErrorArgument = @"Unknown argument {0}.";
    private const string k_ErrorOccured = @"An error has occured and the program will not continue, please see the log file for more information.";
    private const string k_HelpMessage = "Usage:\r\nCoreTempTranslator.exe to run the Translator application.\r\nCoreTempTranslator.exe [/help | /?] to see this message.\r\nCoreTempTranslator.exe [/rc:{file path} | /resource:{file path}] and [/h:{file path} | /header:{file path}] to create a translation template.";
    #endregion

    #region Variables
    private eProgramMode m_ProgramMode;
    private bool m_SilentMode;
    #endregion
  }
}
