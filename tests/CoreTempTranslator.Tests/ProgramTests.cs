/*
 * Runs the translator's command line the way a user runs the executable, inside a temporary folder
 * that holds a sample resource script (res.rc) and its header (res.h). One check parses the
 * generated .lng template back into the object model and compares menus, dialogs, controls and
 * strings with the script. Another checks that a named output file is written whether or not it
 * exists, and the theory checks that a bad command line exits with 1, logs each reason as an error
 * and writes no template.
 */
using System.IO;
using System.Linq;
using CoreTempTranslator.ObjectModel;
using Logging;
using Xunit;

namespace CoreTempTranslator.Tests
{
    /// <summary>The command line: template generation and a wrong command line, run as a user runs the exe.</summary>
    public class ProgramTests
    {
        /// <summary>
        /// A menu with two popups and their items, an about dialog whose controls carry
        /// right-aligned and right-to-left styles, and a string table whose entries use escaped
        /// quotes, \n and \t.
        /// </summary>
        private const string k_Resource =
            "IDR_MAINMENU MENU\r\nBEGIN\r\n    POPUP \"&File\"\r\n    BEGIN\r\n        MENUITEM \"E&xit\",   ID_FILE_EXIT\r\n    END\r\n"
            + "    POPUP \"&Help\"\r\n    BEGIN\r\n        MENUITEM \"&About...\",   ID_HELP_ABOUT\r\n    END\r\nEND\r\n\r\n"
            + "IDD_ABOUTBOX DIALOGEX 0, 0, 170, 62\r\nSTYLE DS_SETFONT | WS_POPUP | WS_CAPTION\r\nCAPTION \"About Core Temp\"\r\nFONT 8, \"MS Shell Dlg\", 0, 0, 0x1\r\nBEGIN\r\n"
            + "    LTEXT           \"Version\",IDC_STATIC,42,14,114,8,SS_NOPREFIX\r\n"
            + "    RTEXT           \"Name:\",IDC_NAME,42,26,114,8,0,WS_EX_RIGHT\r\n"
            + "    LTEXT           \"Hebrew\",IDC_HEBREW,42,36,114,8,0,WS_EX_RTLREADING\r\n"
            + "    DEFPUSHBUTTON   \"OK\",IDOK,113,41,50,14,WS_GROUP\r\nEND\r\n\r\n"
            + "STRINGTABLE\r\nBEGIN\r\n    IDS_HELLO               \"Hello \\\"world\\\"\"\r\n    IDS_TWO_LINES           \"Line one\\nLine two\\tend\"\r\nEND\r\n";

        /// <summary>
        /// Ids for the script's symbols; IDOK is not defined here, so its id must come from the
        /// parser's own defaults.
        /// </summary>
        private const string k_Header =
            "#define IDD_ABOUTBOX 100\r\n#define IDR_MAINMENU 128\r\n#define IDC_STATIC -1\r\n#define IDC_NAME 1001\r\n#define IDC_HEBREW   1002\r\n"
            + "#define ID_FILE_EXIT 32771\r\n#define ID_HELP_ABOUT 32772\r\n#define IDS_HELLO 200\r\n#define IDS_TWO_LINES 201\r\n";

        private static TempFolder sources()
        {
            TempFolder l_Folder = new TempFolder();
            l_Folder.Write("res.rc", k_Resource);
            l_Folder.Write("res.h", k_Header);
            return l_Folder;
        }

        [Fact]
        public void Template_IsWrittenFromTheResourceScriptAndItsHeader()
        {
            using (TempFolder l_Folder = sources())
            {

                // /c and /n set the culture and language name, /rtl marks the language right to
                // left; with no output file named, the template goes to resLanguage.lng.
                Assert.Equal(0, l_Folder.Run("/rc:res.rc /h:res.h /c:he-IL /n:Hebrew /rtl"));

                // The newline and tab from the string table are stored in the file as the
                // character references &#10; and &#9;.
                Assert.Contains("Line one&#10;Line two&#9;end", File.ReadAllText(l_Folder.File("resLanguage.lng")));
                CoreTemp l_CoreTemp;
                Assert.True(Serializer.DeserializeXml(l_Folder.File("resLanguage.lng"), out l_CoreTemp, new Logger("test", LoggingTargets.None)));
                Assert.Equal(new object[] { "Hebrew", "he-IL", true }, new object[] { l_CoreTemp.Language.Name, l_CoreTemp.Language.Culture, l_CoreTemp.Language.RightToLeft });

                CoreTempMenu l_Menu = Assert.Single(l_CoreTemp.Menus);
                Assert.Equal(128, l_Menu.Id);
                // Popups get id -1 and keep their caption as OriginalText, which is what merging
                // later matches them by; plain items carry their header id and an empty
                // OriginalText.
                Assert.Equal(new[] { "-1 &File &File", "-1 &Help &Help", "32771 E&xit ", "32772 &About... " },
                             l_Menu.SubMenus.Select(s => s.Id + " " + s.Caption + " " + s.OriginalText));

                CoreTempDialog l_Dialog = Assert.Single(l_CoreTemp.Dialogs);
                Assert.Equal("100 About Core Temp", l_Dialog.Id + " " + l_Dialog.Caption);
                // RTEXT with WS_EX_RIGHT sets RightAlignText and WS_EX_RTLREADING sets
                // RightToLeft; IDOK gets id 1 even though the header does not define it.
                Assert.Equal(new[] { "-1 IDC_STATIC Version False False", "1001 IDC_NAME Name: True False", "1002 IDC_HEBREW Hebrew False True", "1 IDOK OK False False" },
                             l_Dialog.Controls.Select(c => c.Id + " " + c.IdName + " " + c.Text + " " + c.RightAlignText + " " + c.RightToLeft));

                // Escape sequences from the script are turned into real quote, newline and tab
                // characters.
                Assert.Equal(new[] { "200 Hello \"world\"", "201 Line one\nLine two\tend" }, l_CoreTemp.Strings.Select(s => s.Id + " " + s.Value));
            }
        }

        [Fact]
        public void Template_IsWrittenToTheNamedFile_WhetherOrNotItExists()
        {
            using (TempFolder l_Folder = sources())
            {

                Assert.Equal(0, l_Folder.Run("/rc:res.rc /h:res.h out.lng"));

                Assert.True(File.Exists(l_Folder.File("out.lng")));
                // Naming an output file replaces the default resLanguage.lng.
                Assert.False(File.Exists(l_Folder.File("resLanguage.lng")));

                // An existing translation is written first so the next run must overwrite it.
                l_Folder.WriteLng("old.lng", "Deutsch", "&amp;Datei", "&amp;Beenden", "Info", "Name:", "Hallo");
                Assert.Equal(0, l_Folder.Run("/rc:res.rc /h:res.h /n:Hebrew old.lng"));
                // The run into the existing old.lng yields exactly the out.lng template with
                // "[Launguage Name]" replaced by the /n value, so none of the old German texts
                // survive.
                Assert.Equal(File.ReadAllText(l_Folder.File("out.lng")).Replace("[Launguage Name]", "Hebrew"), File.ReadAllText(l_Folder.File("old.lng")));
            }
        }

        [Theory]
        [InlineData("/rc:res.rc /s", "\"/header:\" argument is missing.")]
        [InlineData("/rc:nothere.rc /h:res.h /s", "The file \"nothere.rc\" doesn't exist.", "\"/resource:\" argument is missing.")]
        [InlineData("nothere.lng /s", "The file \"nothere.lng\" doesn't exist.")]
        public void WrongCommandLine_IsLogged_AndExitsWithOne(string i_Arguments, params string[] i_Reasons)
        {
            using (TempFolder l_Folder = sources())
            {

                Assert.Equal(1, l_Folder.Run(i_Arguments));

                string l_Log = File.ReadAllText(l_Folder.File("Translator.log"));
                // Each reason must appear at the end of exactly one log line and that line must be
                // marked "[Error] "; Single also rejects a reason that is logged twice.
                Assert.All(i_Reasons, r => Assert.Contains("[Error] ", l_Log.Split('\n').Single(l => l.EndsWith(r))));
                // A failed command line must not leave a template behind.
                Assert.False(File.Exists(l_Folder.File("resLanguage.lng")));
            }
        }
    }
}
