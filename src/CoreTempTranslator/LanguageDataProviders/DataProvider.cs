/*
 * Wraps each object-model type in the matching ILanguageItem adapter, so callers can edit text and
 * layout flags through one interface. The overload is picked by the argument's compile-time type.
 * Every call builds a new wrapper around the same model object, so edits made through any wrapper
 * reach that object.
 */
namespace CoreTempTranslator.LanguageDataProviders
{
    #region Using Directives

    using CoreTempTranslator.ObjectModel;

    #endregion

    internal static class DataProvider
    {
        #region Methods

        public static ILanguageItem GetItem(CoreTempMenu i_Menu)
        {
            return new Menu(i_Menu);
        }

        public static ILanguageItem GetItem(CoreTempMenuSubMenu i_SubMenu)
        {
            return new SubMenu(i_SubMenu);
        }

        public static ILanguageItem GetItem(CoreTempDialog i_Dialog)
        {
            return new Dialog(i_Dialog);
        }

        public static ILanguageItem GetItem(CoreTempDialogControl i_Control)
        {
            return new DialogControl(i_Control);
        }

        public static ILanguageItem GetItem(CoreTempString i_String)
        {
            return new String(i_String);
        }

        public static ILanguageItem GetItem(CoreTempLanguage i_Language)
        {
            return new Language(i_Language);
        }

        #endregion
    }
}
