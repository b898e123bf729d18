namespace CoreTempTranslator.ObjectModel
{
  using System;
  using System.IO;
  using System.Security;
  using System.Text;
  using System.Xml;

  /// <summary>
  /// Object that derives from XmlTextWriter. Encodes a subset of the characters as numeric entities to protect XML
  /// file from teing destroyed by automatic new lines that happen especially for text controls on translation forms.
  /// </summary>
  internal class TinyXmlTextWriter : XmlTextWriter
  {
    public TinyXmlTextWriter(TextWriter w) : base(w) 
    {
    }

    public TinyXmlTextWriter(Stream w, Encoding encoding) : base(w, encoding)
    {
    }
    
    public TinyXmlTextWriter(string filename, Encoding encoding) : base(filename, encoding)
    {
    }
    
    public override void WriteString(string text)
    {
      // Escape runs first so the ampersands of the tab, carriage return and line feed entities
      // added below are kept. WriteRaw then writes the result as it is, so the base class cannot
      // escape it again.
      text = SecurityElement.Escape(text);
      text = text.Replace("\t", "&#9;");
      text = text.Replace("\r", "&#13;");
      text = text.Replace("\n", "&#10;");
      
      WriteRaw(text);
    }
  }
}
