namespace CoreTempTranslator.ObjectModel
{
    /// <summary>
    /// clip-board operations performed within the app--on the GUI--rather than on external clip-boards
    /// </summary>
    internal enum eClipboardOperation { Cut, Copy, Paste }
}
