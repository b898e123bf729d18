using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace CoreTempTranslator.ObjectModel
{
    /// <summary>
    /// This class parses the Core Temp Language files and returns a CoreTemp object.
    /// </summary>
    internal class ResourceParser
    {
        //
        // private fields
        //

        private const string k_Parser = "Parser";

        /// <summary>
        /// Matches header lines such as "#define IDD_MAIN 101", and negative values are allowed.
        /// </summary>
        private const string k_RegexId = @"#define\s*[a-zA-Z0-9_]+\s+-?\d+";

        /// <summary>
        /// The greedy ".*" runs to the last quote on the same line, so the value spans from the
        /// first quote to the last.
        /// </summary>
        private const string k_RegexString = @"[a-zA-Z0-9_]+\s+"".*""";
        /// <summary>
        /// Requires CRLF line endings and BEGIN and END on their own lines. A file with bare LF
        /// line ends matches no table and yields no strings.
        /// </summary>
        private const string k_RegexStringTable = @"STRINGTABLE\r\nBEGIN\r\n(\s*[a-zA-Z0-9_]+\s+"".*"".*\r\n)*END";

        private const string k_RegexDialogId = @"[a-zA-Z0-9_]+\s+DIALOGEX";
        private const string k_RegexDialogCaption = @"CAPTION\s+"".*""";
        /// <summary>
        /// A control's text may continue on the next line when that line starts with a quote.
        /// </summary>
        private const string k_RegexDialogControl = @"[a-zA-Z0-9_]+\s+"".*"".*(\r?\n\s*"".*)?";
        /// <summary>
        /// Lazy, so a dialog ends at the first line that starts with END. Nested END lines must be
        /// indented, because "(.*\r\n)" can't consume leading blanks without a line end.
        /// </summary>
        private const string k_RegexDialog = @"[a-zA-Z0-9_]+\s+DIALOGEX(.*\r\n)+?END";

        private const string k_RegexMenuId = @"[a-zA-Z0-9_]+\s+MENU(EX)?";
        /// <summary>
        /// Requires a quoted text and an id, so MENUITEM SEPARATOR doesn't match.
        /// </summary>
        private const string k_RegexMenuItem = @"MENUITEM\s+"".*"",\s*[a-zA-Z0-9_]+";
        private const string k_RegexMenuPopup = @"POPUP\s+"".*""";
        /// <summary>
        /// Like dialogs, a menu ends at the first unindented END, so END lines of nested POPUP
        /// blocks must be indented.
        /// </summary>
        private const string k_RegexMenu = @"[a-zA-Z0-9_]+\s+MENU(EX)?\r\n(.*\r\n)*?END";

        // The separators between a name and what follows it; the patterns above take a tab as well as a space.
        private static readonly char[] k_Separators = { ' ', '\t' };

        private string m_HeaderPath;
        private string m_ResourcePath;

        private string m_Resource;
        private string m_Header;

        private Logging.Logger m_Logger;
        private Dictionary<string, int> m_IdValues = new Dictionary<string, int>();
        private CoreTempLanguage m_LanguageInfo;

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="i_HeaderPath">Path to the header file (rc2 or h).</param>
        /// <param name="i_ResourcePath">Path to the resource file (rc).</param>
        /// <param name="i_Logger">An instance of the logger to write log messages to.</param>
        public ResourceParser(string i_HeaderPath, string i_ResourcePath, Logging.Logger i_Logger)
        {
            m_HeaderPath = i_HeaderPath;
            m_ResourcePath = i_ResourcePath;
            m_Logger = i_Logger;
            m_LanguageInfo = new CoreTempLanguage();
            // Name and culture aren't read from the files, so these placeholders are set instead.
            m_LanguageInfo.Name = "[Launguage Name]";
            m_LanguageInfo.Culture = "[Culture]";
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="i_HeaderPath">Path to the header file (rc2 or h).</param>
        /// <param name="i_ResourcePath">Path to the resource file (rc).</param>
        /// <param name="i_CoreTempLanguage">A custom CoreTemp language object.</param>
        /// <param name="i_Logger">An instance of the logger to write log messages to.</param>
        public ResourceParser(string i_HeaderPath, string i_ResourcePath, CoreTempLanguage i_CoreTempLanguage, Logging.Logger i_Logger)
        {
            m_HeaderPath = i_HeaderPath;
            m_ResourcePath = i_ResourcePath;
            m_Logger = i_Logger;
            m_LanguageInfo = i_CoreTempLanguage;
        }

        /// <summary>
        /// Parses the given input and fills a CoreTemp object.
        /// </summary>
        /// <returns>A filled CoreTemp object or null in case of an error.</returns>
        public CoreTemp Parse()
        {
            CoreTemp coreTemp = null;

            m_Logger.Write(k_Parser, "Start parsing");

            // Read the resource and the header files
            try
            {
                // Encoding.Default is platform-dependent (the machine's code page on .NET
                // Framework), so files in another encoding may decode wrongly.
                m_Resource = File.ReadAllText(m_ResourcePath, System.Text.Encoding.Default);
                m_Header = File.ReadAllText(m_HeaderPath, System.Text.Encoding.Default);
            }
            catch (Exception e)
            {
                // A read error is logged and Parse returns null. Errors during parsing, such as an
                // undefined id name, are not caught and propagate.
                m_Logger.Write(k_Parser, "Parsing error: " + e.Message);
                m_Resource = null;
                m_Header = null;
            }

            // If the resource and the header files were loaded start parsing
            if ((m_Resource != null) && (m_Header != null))
            {
                coreTemp = new CoreTemp();

                // Set all information to the CoreTemp object
                m_Logger.Write(k_Parser, "Parsing \"Language\"");
                coreTemp.Language = m_LanguageInfo;
                // Ids must be parsed first, because menus, dialogs and strings look their names up
                // in m_IdValues and throw KeyNotFoundException for a name the header doesn't
                // define.
                parseIds();
                parseMenu(coreTemp);
                parseDialogs(coreTemp);
                parseStrings(coreTemp);

                // Runs after everything is read, so every text is patched in one place.
                fixEscapeSequences(coreTemp);
            }

            m_Logger.Write(k_Parser, "Parsing complete");

            // Finally returns the CoreTemp object (that may be null)
            return coreTemp;
        }

        /// <summary>
        /// Replaces all escape sequence with the original values.
        /// </summary>
        /// <param name="coreTemp">A filled CoreTemp object.</param>
        private void fixEscapeSequences(CoreTemp coreTemp)
        {
            EscapeSequencePatcher patcher = new EscapeSequencePatcher();

            coreTemp.Language.Culture = patcher.Patch(coreTemp.Language.Culture);
            coreTemp.Language.Name = patcher.Patch(coreTemp.Language.Name);

            foreach (CoreTempString str in coreTemp.Strings)
            {
                // After this, a backslash sequence such as \n in the file has become the real
                // character.
                str.Value = patcher.Patch(str.Value);
                str.IdName = patcher.Patch(str.IdName);
            }

            foreach (CoreTempDialog dialog in coreTemp.Dialogs)
            {
                dialog.Caption = patcher.Patch(dialog.Caption);
                dialog.IdName = patcher.Patch(dialog.IdName);

                foreach (CoreTempDialogControl dialogControl in dialog.Controls)
                {
                    dialogControl.Text = patcher.Patch(dialogControl.Text);
                    dialogControl.IdName = patcher.Patch(dialogControl.IdName);
                }
            }

            foreach (CoreTempMenu menu in coreTemp.Menus)
            {
                menu.IdName = patcher.Patch(menu.IdName);

                foreach (CoreTempMenuSubMenu subMenu in menu.SubMenus)
                {
                    subMenu.Caption = patcher.Patch(subMenu.Caption);
                    subMenu.OriginalText = patcher.Patch(subMenu.OriginalText);
                    subMenu.IdName = patcher.Patch(subMenu.IdName);
                }
            }
        }

        /// <summary>
        /// Parses all Ids with their values from the header file.
        /// </summary>
        private void parseIds()
        {
            Regex regEx = new Regex(k_RegexId);
            MatchCollection matches = regEx.Matches(m_Header);
            List<string> idSplit;
            int id;

            m_Logger.Write(k_Parser, "Parsing \"Ids\"");

            // Add the default values
            m_Logger.Write(k_Parser, "Adding default values");
            // Standard dialog button ids that headers use without defining them. Add throws
            // ArgumentException if the header defines one of these names, or any name twice, and
            // also when Parse runs a second time on the same instance.
            m_IdValues.Add("IDOK", 1);
            m_IdValues.Add("IDCANCEL", 2);
            m_IdValues.Add("IDABORT", 3);
            m_IdValues.Add("IDRETRY", 4);
            m_IdValues.Add("IDIGNORE", 5);
            m_IdValues.Add("IDYES", 6);
            m_IdValues.Add("IDNO", 7);
            m_IdValues.Add("IDCLOSE", 8);
            m_IdValues.Add("IDHELP", 9);
            m_IdValues.Add("IDTRYAGAIN", 10);
            m_IdValues.Add("IDCONTINUE", 11);
            m_IdValues.Add("IDTIMEOUT", 3200);

            // Add the programmer values
            m_Logger.Write(k_Parser, "Adding custom values");
            foreach (Match match in matches)
            {
                idSplit = new List<string>(match.Value.Split(k_Separators));
                // Runs of spaces or tabs leave empty entries. Removing them gives [#define, name,
                // value], e.g. "#define  IDD_MAIN\t101" gives ["#define", "IDD_MAIN", "101"].
                idSplit.RemoveAll(value => value == string.Empty);

                // Values beyond the Int32 range fail TryParse and are skipped.
                if (Int32.TryParse(idSplit[2], out id))
                {
                    m_Logger.Write(k_Parser, idSplit[1] + ": " + id);
                    m_IdValues.Add(idSplit[1], id);
                }
            }
        }

        /// <summary>
        /// Parses all strings from the resource file.
        /// </summary>
        /// <param name="coreTemp">The CoreTemp object to fill with the strings.</param>
        private void parseStrings(CoreTemp coreTemp)
        {
            m_Logger.Write(k_Parser, "Parsing \"Strings\"");

            Regex regEx = new Regex(k_RegexStringTable);
            MatchCollection matchesTable = regEx.Matches(m_Resource);
            CoreTempString str;

            coreTemp.Strings = new List<CoreTempString>();

            foreach (Match matchTable in matchesTable)
            {
                regEx = new Regex(k_RegexString);
                MatchCollection matches = regEx.Matches(matchTable.ToString());

                foreach (Match match in matches)
                {
                    str = new CoreTempString();
                    // The name ends at the first space or tab.
                    str.IdName = match.Value.Substring(0, match.Value.IndexOfAny(k_Separators));
                    str.Value = match.Value.Substring(match.Value.IndexOf('"'));
                    // Strips the outer quotes, e.g. IDS_A "Hello" gives Hello. Doubled quotes
                    // inside stay as written.
                    str.Value = str.Value.Substring(1, str.Value.Length - 2);
                    str.Id = m_IdValues[str.IdName];

                    m_Logger.Write(k_Parser, str.Value);

                    coreTemp.Strings.Add(str);
                }
            }
        }

        /// <summary>
        /// Parses all dialogs from the resource file.
        /// </summary>
        /// <param name="coreTemp">The CoreTemp object to fill with the dialogs.</param>
        private void parseDialogs(CoreTemp coreTemp)
        {
            Regex regEx = new Regex(k_RegexDialog);
            MatchCollection matches = regEx.Matches(m_Resource);
            string rawDialog;
            string[] ids;
            int startIndex, length;

            m_Logger.Write(k_Parser, "Parsing \"Dialogs\"");

            coreTemp.Dialogs = new List<CoreTempDialog>();

            // For each dialog
            foreach (Match match in matches)
            {
                rawDialog = match.Value;

                CoreTempDialog dialog = new CoreTempDialog();

                // Find the caption
                regEx = new Regex(k_RegexDialogCaption);
                Match matchCaption = regEx.Match(rawDialog);

                // A dialog without CAPTION gets an empty caption, which makes it non-editable as a
                // Dialog item.
                if (matchCaption.Value != string.Empty)
                {
                    startIndex = matchCaption.Value.IndexOf('"') + 1;
                    length = matchCaption.Value.LastIndexOf('"') - startIndex;

                    dialog.Caption = matchCaption.Value.Substring(startIndex, length);
                }
                else
                {
                    dialog.Caption = matchCaption.Value;
                }

                // Find the Id
                regEx = new Regex(k_RegexDialogId);
                Match matchId = regEx.Match(rawDialog);

                ids = matchId.Value.Split(k_Separators);
                dialog.IdName = ids[0];
                dialog.Id = m_IdValues[ids[0]];

                m_Logger.Write(k_Parser, "Dialog: " + (dialog.Caption != string.Empty ? dialog.Caption : dialog.IdName));

                // Find the controls
                regEx = new Regex(k_RegexDialogControl);
                MatchCollection matchesControls;
                dialog.Controls = new List<CoreTempDialogControl>();

                // Controls are searched only between BEGIN and END, so the CAPTION line isn't
                // taken for a control.
                rawDialog = new Regex(@"BEGIN\r\n(.*\r\n)*?END").Match(rawDialog).Value;

                m_Logger.Write(k_Parser, "Parsing \"Controls\"");

                matchesControls = regEx.Matches(rawDialog);

                // For each control
                foreach (Match match2 in matchesControls)
                {
                    CoreTempDialogControl control = new CoreTempDialogControl();
                    int quot1, quot2, comma1, comma2;
                    int lenQuot, lenComma;

                    // Assumes TYPE "text",ID,... with the text between the first two quotes and
                    // the id between the first two commas after them. For example LTEXT
                    // "Name:",IDC_NAME,7,7,40,8 gives "Name:" and IDC_NAME. Nothing is trimmed, so
                    // the id must sit directly between the commas.
                    quot1 = match2.Value.IndexOf('"');
                    quot2 = match2.Value.IndexOf('"', quot1 + 1);
                    lenQuot = quot2 - quot1 - 1;

                    comma1 = match2.Value.IndexOf(',', quot2 + 1);
                    comma2 = match2.Value.IndexOf(',', comma1 + 1);
                    lenComma = comma2 - comma1 - 1;

                    // The style flags are detected anywhere in the control's text.
                    control.RightAlignText = match2.Value.Contains("WS_EX_RIGHT");
                    control.RightToLeft = match2.Value.Contains("WS_EX_RTLREADING");

                    control.Text = match2.Value.Substring(quot1 + 1, lenQuot);
                    control.IdName = match2.Value.Substring(comma1 + 1, lenComma);
                    control.Id = m_IdValues[control.IdName];

                    m_Logger.Write(k_Parser, control.Text);

                    dialog.Controls.Add(control);
                }

                // Add the dialog to the Core Temp object
                coreTemp.Dialogs.Add(dialog);
            }
        }

        /// <summary>
        /// Parses the menu from the resource file.
        /// </summary>
        /// <param name="coreTemp">The CoreTemp object to fill with the menu object.</param>
        private void parseMenu(CoreTemp coreTemp)
        {
            Regex regEx = new Regex(k_RegexMenu);
            MatchCollection matches = regEx.Matches(m_Resource);
            int startIndex, length;

            m_Logger.Write(k_Parser, "Parsing \"Menus\"");

            coreTemp.Menus = new List<CoreTempMenu>();

            // For each menu
            foreach (Match match in matches)
            {
                string rawData = match.Value;

                CoreTempMenu coreTempMenu = new CoreTempMenu();
                coreTempMenu.SubMenus = new List<CoreTempMenuSubMenu>();

                // Find the Id
                regEx = new Regex(k_RegexMenuId);
                Match matchId = regEx.Match(rawData);

                // The name ends at the first space or tab.
                coreTempMenu.IdName = matchId.Value.Substring(0, matchId.Value.IndexOfAny(k_Separators));
                coreTempMenu.Id = m_IdValues[coreTempMenu.IdName];

                m_Logger.Write(k_Parser, coreTempMenu.IdName);

                m_Logger.Write(k_Parser, "Parsing \"Menu items\"");

                // Parse all sub menus
                regEx = new Regex(k_RegexMenuPopup);
                // All popups are added before all items, so SubMenus doesn't keep the order of the
                // file.
                foreach (Match popup in regEx.Matches(rawData))
                {
                    CoreTempMenuSubMenu subMenu = new CoreTempMenuSubMenu();

                    startIndex = popup.Value.IndexOf('"') + 1;
                    length = popup.Value.LastIndexOf('"') - startIndex;

                    // Popups have no command id, so they get -1 and an empty IdName. Only popups
                    // keep their parsed caption in OriginalText.
                    subMenu.Id = -1;
                    subMenu.IdName = string.Empty;
                    subMenu.Caption = subMenu.OriginalText = popup.Value.Substring(startIndex, length);

                    m_Logger.Write(k_Parser, subMenu.Caption);

                    coreTempMenu.SubMenus.Add(subMenu);
                }

                // Parse all menu items
                regEx = new Regex(k_RegexMenuItem);
                foreach (Match menuItem in regEx.Matches(rawData))
                {
                    CoreTempMenuSubMenu subMenu = new CoreTempMenuSubMenu();

                    startIndex = menuItem.Value.IndexOf('"') + 1;
                    length = menuItem.Value.LastIndexOf('"') - startIndex;

                    // The id is taken after the last comma, so a comma inside the caption does no
                    // harm.
                    int idIndex = menuItem.Value.LastIndexOf(',') + 1;

                    subMenu.OriginalText = string.Empty;
                    subMenu.Caption = menuItem.Value.Substring(startIndex, length);
                    // TrimStart with an empty array trims white space, e.g. MENUITEM "E&xit",
                    // ID_EXIT gives ID_EXIT.
                    subMenu.IdName = menuItem.Value.Substring(idIndex).TrimStart(new char[] { });
                    subMenu.Id = m_IdValues[subMenu.IdName];

                    m_Logger.Write(k_Parser, subMenu.Caption);

                    coreTempMenu.SubMenus.Add(subMenu);
                }

                coreTemp.Menus.Add(coreTempMenu);
            }
        }

    }
}
