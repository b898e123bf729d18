namespace CoreTempTranslator.ObjectModel
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Xml.Serialization;

    #pragma warning disable 1591

    #endregion

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class CoreTemp
    {
        #region Instance fields

        private CoreTempLanguage languageField;

        private List<CoreTempMenu> menusField;

        private List<CoreTempDialog> dialogsField;

        private List<CoreTempString> stringsField;

        #endregion

        #region Properties

        public CoreTempLanguage Language
        {
            get
            {
                return this.languageField;
            }

            set
            {
                this.languageField = value;
            }
        }

        [XmlArrayItemAttribute("Menu", IsNullable = false)]
        public List<CoreTempMenu> Menus
        {
            get
            {
                return this.menusField;
            }

            set
            {
                this.menusField = value;
            }
        }

        [XmlArrayItemAttribute("Dialog", IsNullable = false)]
        public List<CoreTempDialog> Dialogs
        {
            get
            {
                return this.dialogsField;
            }

            set
            {
                this.dialogsField = value;
            }
        }

        [XmlArrayItemAttribute("String", IsNullable = false)]
        public List<CoreTempString> Strings
        {
            get
            {
                return this.stringsField;
            }

            set
            {
                this.stringsField = value;
            }
        }

        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CoreTempLanguage
    {
        #region Instance fields

        private string nameField;

        private string cultureField;

        private bool rightToLeftField;

        #endregion

        #region Constructor

        public CoreTempLanguage()
        {
            this.rightToLeftField = false;
        }

        #endregion

        #region Properties

        public string Name
        {
            get
            {
                return this.nameField;
            }

            set
            {
                this.nameField = value;
            }
        }

        public string Culture
        {
            get
            {
                return this.cultureField;
            }

            set
            {
                this.cultureField = value;
            }
        }

        public bool RightToLeft
        {
            get
            {
                return this.rightToLeftField;
            }

            set
            {
                this.rightToLeftField = value;
            }
        }

        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CoreTempMenu
    {
        #region Instance fields

        private int idField;

        private string idNameField;

        private List<CoreTempMenuSubMenu> subMenusField;

        #endregion

        #region Properties

        public int Id
        {
            get
            {
                return this.idField;
            }

            set
            {
                this.idField = value;
            }
        }

        public string IdName
        {
            get
            {
                return this.idNameField;
            }

            set
            {
                this.idNameField = value;
            }
        }

        [XmlArrayItemAttribute("SubMenu", IsNullable = false)]
        public List<CoreTempMenuSubMenu> SubMenus
        {
            get
            {
                return this.subMenusField;
            }

            set
            {
                this.subMenusField = value;
            }
        }

        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CoreTempMenuSubMenu
    {
        #region Instance fields

        private int idField;

        private string idNameField;

        private string originalTextField;

        private string captionField;

        #endregion

        #region Properties

        public int Id
        {
            get
            {
                return this.idField;
            }

            set
            {
                this.idField = value;
            }
        }

        public string IdName
        {
            get
            {
                return this.idNameField;
            }

            set
            {
                this.idNameField = value;
            }
        }

        public string OriginalText
        {
            get
            {
                return this.originalTextField;
            }

            set
            {
                this.originalTextField = value;
            }
        }

        public string Caption
        {
            get
            {
                return this.captionField;
            }

            set
            {
                this.captionField = value;
            }
        }

        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CoreTempDialog
    {
        #region Instance fields

        private int idField;

        private string idNameField;

        private string captionField;

        private List<CoreTempDialogControl> controlsField;

        #endregion

        #region Properties

        public int Id
        {
            get
            {
                return this.idField;
            }

            set
            {
                this.idField = value;
            }
        }

        public string IdName
        {
            get
            {
                return this.idNameField;
            }

            set
            {
                this.idNameField = value;
            }
        }

        public string Caption
        {
            get
            {
                return this.captionField;
            }

            set
            {
                this.captionField = value;
            }
        }

        [XmlArrayItemAttribute("Control", IsNullable = false)]
        public List<CoreTempDialogControl> Controls
        {
            get
            {
                return this.controlsField;
            }

            set
            {
                this.controlsField = value;
            }
        }

        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CoreTempDialogControl
    {
        #region Instance fields

        private int idField;

        private string idNameField;

        private string textField;

        private bool rightAlignTextField;

        private bool rightToLeftField;

        #endregion

        #region Properties

        public int Id
        {
            get
            {
                return this.idField;
            }

            set
            {
                this.idField = value;
            }
        }

        public string IdName
        {
            get
            {
                return this.idNameField;
            }

            set
            {
                this.idNameField = value;
            }
        }

        public string Text
        {
            get
            {
                return this.textField;
            }

            set
            {
                this.textField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RightAlignText
        {
            get
            {
                return this.rightAlignTextField;
            }

            set
            {
                this.rightAlignTextField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RightToLeft
        {
            get
            {
                return this.rightToLeftField;
            }

            set
            {
                this.rightToLeftField = value;
            }
        }

        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CoreTempString
    {
        #region Instance fields

        private int idField;

        private string idNameField;

        private string valueField;

        #endregion

        #region Properties

        public int Id
        {
            get
            {
                return this.idField;
            }

            set
            {
                this.idField = value;
            }
        }

        public string IdName
        {
            get
            {
                return this.idNameField;
            }

            set
            {
                this.idNameField = value;
            }
        }

        public string Value
        {
            get
            {
                return this.valueField;
            }

            set
            {
                this.valueField = value;
            }
        }

        #endregion
    }
}
