namespace CoreTempTranslator.LanguageDataProviders
{
  using System;

  using CoreTempTranslator.ObjectModel;

  /// <summary>
  /// Read-only wrapper that exposes a CoreTempMenu through ILanguageItem; every value comes from
  /// the wrapped menu or is a fixed constant.
  /// </summary>
  internal class Menu : ILanguageItem
  {
    #region Construction & Destruction
    public Menu(CoreTempMenu i_Menu)
    {
      // The menu is stored without a null check, so Id, IdName and Text dereference it on each
      // read.
      m_Menu = i_Menu;
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Returns a <see cref="System.String"/> that represents this instance.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String"/> that represents this instance.
    /// </returns>
    public override string ToString()
    {
      return Text;
    }
    #endregion

    #region Properties
    /// <summary>
    /// Gets the language item identifier.
    /// </summary>
    /// <value>The language item identifier.</value>
    public int Id
    {
      get { return m_Menu.Id; }
    }

    /// <summary>
    /// Gets the language item name.
    /// </summary>
    /// <value>The language item name.</value>
    public string IdName
    {
      get { return m_Menu.IdName; }
    }

    /// <summary>
    /// Gets a value indicating whether right to left support is available.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance right to left option is supported; otherwise, <c>false</c>.
    /// </value>
    public bool RightToLeftAvailable
    {
      get { return false; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [right to left].
    /// </summary>
    /// <value><c>true</c> if [right to left]; otherwise, <c>false</c>.</value>
    public bool RightToLeft
    {
      // Right-to-left and right alignment always read false and their setters do nothing.
      get { return false; }
      set {}
    }

    /// <summary>
    /// Gets a value indicating whether [right text align available].
    /// </summary>
    /// <value>
    /// <c>true</c> if [right text align available]; otherwise, <c>false</c>.
    /// </value>
    public bool RightTextAlignAvailable
    {
      get { return false; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [right text align].
    /// </summary>
    /// <value><c>true</c> if [right text align]; otherwise, <c>false</c>.</value>
    public bool RightTextAlign
    {
      get { return false; }
      set {}
    }

    /// <summary>
    /// Gets a value indicating whether the entry is editable.
    /// </summary>
    /// <value><c>true</c> if the entry is editable; otherwise, <c>false</c>.</value>
    public bool IsEditable
    {
      get { return false; }
    }

    /// <summary>
    /// Gets or sets the text.
    /// </summary>
    /// <value>The text.</value>
    public string Text
    {
      // Text returns the menu's IdName, so Text, IdName and ToString always show the same value;
      // the setter discards assignments, consistent with IsEditable being false.
      get { return m_Menu.IdName; }
      set {}
    }
    #endregion

    #region Variables
    private CoreTempMenu m_Menu;
    #endregion
  }
}
