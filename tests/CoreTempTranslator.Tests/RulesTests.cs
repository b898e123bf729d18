/*
 * Covers the rules the generator and the window build on. ResourceParser resolves ids from the
 * header's #define lines and falls back to built-in defaults for standard ids.
 * EscapeSequencePatcher, Serializer and TinyXmlTextWriter turn escape sequences into characters
 * and write them so that a save, load and save again gives identical files. Merger copies a source
 * translation into a destination, matching items by id and menu popups by their original text. The
 * coreTemp helper builds a small model with one menu, one dialog and two strings for the merge
 * check.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using CoreTempTranslator.ObjectModel;
using Logging;
using Xunit;

namespace CoreTempTranslator.Tests
{
    /// <summary>The rules that template generation and the window rest on: ids from the header, escape sequences through save and load, and the merge.</summary>
    public class RulesTests
    {
        /// <summary>
        /// A logger with no targets, passed wherever the code under test needs one.
        /// </summary>
        private readonly Logger m_Logger = new Logger("test", LoggingTargets.None);

        [Fact]
        public void ResourceParser_TakesIdsFromTheHeader_AndTheWindowsDefaultsForTheRest()
        {
            using (TempFolder l_Folder = new TempFolder())
            {
                // Spaces and tabs both separate the #define parts, and the commented-out define
                // must not yield an id.
                string l_Header = l_Folder.Write("res.h", "#define  IDD_MAIN    102\r\n#define IDC_STATIC   -1\r\n#define\tIDS_ONE\t7\r\n#define\tIDR_MENU\t128\r\n// #define IDS_NOT_AN_ID text\r\n");
                string l_Resource = l_Folder.Write("res.rc", "IDR_MENU\tMENU\r\nBEGIN\r\n    MENUITEM \"One\",\tIDS_ONE\r\nEND\r\n\r\nIDD_MAIN\tDIALOGEX 0, 0, 10, 10\r\nBEGIN\r\n    LTEXT \"Text\",IDC_STATIC,1,1,1,1\r\n    PUSHBUTTON \"Cancel\",IDCANCEL,1,1,1,1\r\n"
                    + "    PUSHBUTTON \"Wait\",IDTIMEOUT,1,1,1,1\r\nEND\r\n\r\nSTRINGTABLE\r\nBEGIN\r\n    IDS_ONE\t\"One two\"\r\nEND\r\n");

                // Parse reads the header's defines first, then resolves each symbol in the script
                // against them.
                CoreTemp l_CoreTemp = new ResourceParser(l_Header, l_Resource, m_Logger).Parse();

                // A parsed script has no language yet, so placeholder name and culture are filled
                // in.
                Assert.Equal("[Launguage Name] [Culture]", l_CoreTemp.Language.Name + " " + l_CoreTemp.Language.Culture);
                Assert.Equal(102, l_CoreTemp.Dialogs.Single().Id);
                // The dialog has no CAPTION statement, so its caption is empty rather than null.
                Assert.Equal(string.Empty, l_CoreTemp.Dialogs.Single().Caption);
                // IDC_STATIC comes from the header as -1; IDCANCEL and IDTIMEOUT are absent from
                // it and take the parser's defaults, 2 and 3200.
                Assert.Equal(new[] { -1, 2, 3200 }, l_CoreTemp.Dialogs.Single().Controls.Select(c => c.Id));
                Assert.Equal("7 One two", l_CoreTemp.Strings.Single().Id + " " + l_CoreTemp.Strings.Single().Value);
                Assert.Equal(128, l_CoreTemp.Menus.Single().Id);
                // A header that does not exist makes Parse return null instead of a model.
                Assert.Null(new ResourceParser(l_Folder.File("none.h"), l_Resource, m_Logger).Parse());
            }
        }

        [Fact]
        public void EscapeSequences_ArePatched_AndSurviveSaveLoadAndSaveUnchanged()
        {
            // \n, \r, \", \t and \' become their characters, while the unknown sequence \x is left
            // as a backslash followed by x.
            Assert.Equal("a\nb\r\"c\"\t'd'\\x", new EscapeSequencePatcher().Patch(@"a\nb\r\""c\""\t\'d\'\x"));

            using (TempFolder l_Folder = new TempFolder())
            {
                CoreTemp l_CoreTemp = new CoreTemp();
                l_CoreTemp.Language = new CoreTempLanguage();
                l_CoreTemp.Menus = new List<CoreTempMenu>();
                l_CoreTemp.Dialogs = new List<CoreTempDialog>();
                l_CoreTemp.Strings = new List<CoreTempString> { new CoreTempString { Id = 1, IdName = "IDS_ONE", Value = "a\nb\r\nc\td & <e>" } };

                Assert.True(Serializer.SerializeXml(l_Folder.File("first.lng"), l_CoreTemp, m_Logger));
                string l_First = File.ReadAllText(l_Folder.File("first.lng"));
                // Line breaks and tabs are written as character references and &, < and > as
                // entities, so the whitespace is not normalised when the file is read.
                Assert.Contains("<Value>a&#10;b&#13;&#10;c&#9;d &amp; &lt;e&gt;</Value>", l_First);

                CoreTemp l_Loaded;
                Assert.True(Serializer.DeserializeXml(l_Folder.File("first.lng"), out l_Loaded, m_Logger));
                Assert.Equal("a\nb\r\nc\td & <e>", l_Loaded.Strings.Single().Value);

                Assert.True(Serializer.SerializeXml(l_Folder.File("second.lng"), l_Loaded, m_Logger));
                // Saving the loaded model again must give byte-identical text, so repeated saves
                // do not drift.
                Assert.Equal(l_First, File.ReadAllText(l_Folder.File("second.lng")));

                // Truncated XML makes DeserializeXml return false rather than throw; so does a
                // missing file on the next line.
                Assert.False(Serializer.DeserializeXml(l_Folder.Write("broken.lng", "<CoreTemp><Strings>"), out l_Loaded, m_Logger));
                Assert.False(Serializer.DeserializeXml(l_Folder.File("none.lng"), out l_Loaded, m_Logger));

                using (TinyXmlTextWriter l_Writer = new TinyXmlTextWriter(l_Folder.File("tiny.lng"), Encoding.UTF8))
                {
                    l_Writer.WriteElementString("Value", "a\nb\r\nc\td & <e>");
                }
                // TinyXmlTextWriter applies the same escaping on its own as the serializer does.
                Assert.Contains("<Value>a&#10;b&#13;&#10;c&#9;d &amp; &lt;e&gt;</Value>", File.ReadAllText(l_Folder.File("tiny.lng")));
                // Reading with PreserveWhitespace gives back the exact original string, including
                // the \r\n pair.
                Assert.Equal("a\nb\r\nc\td & <e>", XDocument.Load(l_Folder.File("tiny.lng"), LoadOptions.PreserveWhitespace).Root.Value);
            }
        }

        [Fact]
        public void Merger_MatchesByIdAndPopupsByOriginalText()
        {
            CoreTemp l_Destination = coreTemp("English", "&File", "E&xit", "About", "Name:", "Hello");
            CoreTemp l_Source = coreTemp("Deutsch", "&Datei", "&Beenden", "Info", "Name:", "Hallo");
            // A string whose id is absent from the destination is ignored, not added.
            l_Source.Strings.Add(new CoreTempString { Id = 999, Value = "Not in the destination" });
            // Renumbering the source's id 200 leaves the destination's "Hello" without a match, so
            // it keeps its text.
            l_Source.Strings[0].Id = 998;
            l_Source.Dialogs[0].Controls[0].RightToLeft = true;
            // Reversing the order shows that matching does not depend on position: the item
            // matches by id 32771, the popup by OriginalText "&File", since every popup has id -1.
            l_Source.Menus[0].SubMenus.Reverse();
            // A popup whose OriginalText is absent from the destination is dropped.
            l_Source.Menus[0].SubMenus.Add(new CoreTempMenuSubMenu { Id = -1, OriginalText = "&Other", Caption = "&Anderes" });

            Assert.True(new Merger().Merge(l_Destination, l_Source));

            // Language, captions, control flags and matched texts all come from the source.
            Assert.Equal("Deutsch", l_Destination.Language.Name);
            Assert.Equal(new[] { "&Datei", "&Beenden" }, l_Destination.Menus[0].SubMenus.Select(s => s.Caption));
            Assert.Equal("Info", l_Destination.Dialogs[0].Caption);
            Assert.True(l_Destination.Dialogs[0].Controls[0].RightToLeft);
            // 200 kept "Hello" because its source was renumbered; 201 matched but carried the same
            // "Line".
            Assert.Equal(new[] { "Hello", "Line" }, l_Destination.Strings.Select(s => s.Value));
        }

        /// <summary>
        /// Builds one menu 128 with a popup (id -1, OriginalText "&amp;File") and item 32771,
        /// dialog 100 with control 1001, and strings 200 and 201; only the translated texts vary.
        /// </summary>
        private static CoreTemp coreTemp(string i_Name, string i_Popup, string i_Item, string i_Caption, string i_Control, string i_Hello)
        {
            CoreTemp l_CoreTemp = new CoreTemp();
            l_CoreTemp.Language = new CoreTempLanguage { Name = i_Name };
            l_CoreTemp.Menus = new List<CoreTempMenu> { new CoreTempMenu { Id = 128, IdName = "IDR_MAINMENU", SubMenus = new List<CoreTempMenuSubMenu> {
                new CoreTempMenuSubMenu { Id = -1, IdName = string.Empty, OriginalText = "&File", Caption = i_Popup },
                new CoreTempMenuSubMenu { Id = 32771, IdName = "ID_FILE_EXIT", OriginalText = string.Empty, Caption = i_Item } } } };
            l_CoreTemp.Dialogs = new List<CoreTempDialog> { new CoreTempDialog { Id = 100, IdName = "IDD_ABOUTBOX", Caption = i_Caption,
                Controls = new List<CoreTempDialogControl> { new CoreTempDialogControl { Id = 1001, IdName = "IDC_NAME", Text = i_Control } } } };
            l_CoreTemp.Strings = new List<CoreTempString> { new CoreTempString { Id = 200, Value = i_Hello }, new CoreTempString { Id = 201, Value = "Line" } };
            return l_CoreTemp;
        }
    }
}
