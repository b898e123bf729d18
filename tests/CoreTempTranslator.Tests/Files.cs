/*
 * Gives each test its own folder under the system temp path, writes language files into it and
 * runs CoreTempTranslator.exe under mono with that folder as the working directory. The
 * constructor creates the folder, and Dispose deletes it with its contents. The assembly attribute
 * makes xUnit run this assembly's tests one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CoreTempTranslator.Tests
{
    /// <summary>A temporary folder for one test, and the files the tests write into it.</summary>
    internal sealed class TempFolder : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so every instance gets a new folder
        /// name.
        /// </summary>
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ctt-" + Guid.NewGuid().ToString("N"));

        public TempFolder() { Directory.CreateDirectory(Path); }

        public string File(string i_Name) { return System.IO.Path.Combine(Path, i_Name); }

        public string Write(string i_Name, string i_Text)
        {
            System.IO.File.WriteAllText(File(i_Name), i_Text);
            return File(i_Name);
        }

        /// <summary>Writes a language file with one menu, one dialog and two strings.</summary>
        public string WriteLng(string i_Name, string i_Language, string i_File, string i_Exit, string i_Caption, string i_Control, string i_Hello)
        {
            // The arguments are spliced into the XML as they are, so callers must pass text that
            // is already escaped, as the fixed &amp;File is. The file holds one menu with two
            // sub-menus, a dialog with two controls and two strings, the second spanning two
            // lines.
            return Write(i_Name, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<CoreTemp>\n"
                + "<Language><Name>" + i_Language + "</Name><Culture>en-US</Culture><RightToLeft>false</RightToLeft></Language>\n"
                + "<Menus><Menu><Id>128</Id><IdName>IDR_MAINMENU</IdName><SubMenus>"
                + "<SubMenu><Id>-1</Id><IdName></IdName><OriginalText>&amp;File</OriginalText><Caption>" + i_File + "</Caption></SubMenu>"
                + "<SubMenu><Id>32771</Id><IdName>ID_FILE_EXIT</IdName><OriginalText></OriginalText><Caption>" + i_Exit + "</Caption></SubMenu>"
                + "</SubMenus></Menu></Menus>\n"
                + "<Dialogs><Dialog><Id>100</Id><IdName>IDD_ABOUTBOX</IdName><Caption>" + i_Caption + "</Caption><Controls>"
                + "<Control RightAlignText=\"false\" RightToLeft=\"false\"><Id>1001</Id><IdName>IDC_NAME</IdName><Text>" + i_Control + "</Text></Control>"
                + "<Control RightAlignText=\"false\" RightToLeft=\"false\"><Id>-1</Id><IdName>IDC_STATIC</IdName><Text></Text></Control>"
                + "</Controls></Dialog></Dialogs>\n"
                + "<Strings><String><Id>200</Id><IdName>IDS_HELLO</IdName><Value>" + i_Hello + "</Value></String>"
                + "<String><Id>201</Id><IdName>IDS_TWO_LINES</IdName><Value>Line one&#10;Line two</Value></String></Strings>\n</CoreTemp>\n");
        }

        /// <summary>Runs CoreTempTranslator.exe under mono in this folder and returns its exit code.</summary>
        public int Run(string i_Arguments)
        {
            // The exe is taken from the test output folder and quoted; the arguments are appended
            // unquoted, and relative paths in them resolve against this folder.
            ProcessStartInfo l_Info = new ProcessStartInfo("mono", "\"" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CoreTempTranslator.exe") + "\" " + i_Arguments);
            l_Info.WorkingDirectory = Path;
            l_Info.UseShellExecute = false;
            using (Process l_Process = Process.Start(l_Info))
            {
                // Waits up to 60000 ms, one minute, and fails the test if the program is still
                // running.
                Assert.True(l_Process.WaitForExit(60000), "CoreTempTranslator.exe did not exit");
                return l_Process.ExitCode;
            }
        }

        public void Dispose()
        {
            // Only IOException is swallowed, so a file still in use leaves the folder behind
            // without failing the test.
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }
}
