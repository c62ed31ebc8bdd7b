/// <summary>
/// Xsd-generated classes that map template XML for XmlSerializer. templates wraps one template. A
/// template carries a delimiter, a headings rule, an id attribute and a columns element whose items
/// are named columnName. Each column item holds names, a datatype, fixed start and end positions
/// and a column_id attribute. columns is a separate root type that holds columnName items directly.
/// Each class is marked as an unnamed schema type that can also be a root with no namespace.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[global::System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class templates {
    
    private template templateField;
    
    public template template {
        get {
            return this.templateField;
        }
        set {
            this.templateField = value;
        }
    }
}

/// <summary>
/// LoadTemplates deserializes files with this class as the root element.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[global::System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class template {
    
    private string delimiterField;
    
    private string headingsruleField;
    
    private column[] columnsField;
    
    private string idField;
    
    public string delimiter {
        get {
            return this.delimiterField;
        }
        set {
            this.delimiterField = value;
        }
    }
    
    public string headingsrule {
        get {
            return this.headingsruleField;
        }
        set {
            this.headingsruleField = value;
        }
    }
    
    /// <summary>
    /// Serialized as a columns wrapper element holding repeated columnName elements, each mapped to
    /// a column.
    /// </summary>
    [global::System.Xml.Serialization.XmlArrayItemAttribute("columnName", IsNullable=false)]
    public column[] columns {
        get {
            return this.columnsField;
        }
        set {
            this.columnsField = value;
        }
    }
    
    /// <summary>
    /// Read from the template element's id attribute rather than from a child element.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
}

/// <summary>
/// One columnName entry. Its text fields map to child elements of the same names.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[global::System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class column {
    
    private string nameField;
    
    private string dbnameField;
    
    private string datatypeField;
    
    private int fixedstartField;
    
    private int fixedendField;
    
    private int column_idField;
    
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public string dbname {
        get {
            return this.dbnameField;
        }
        set {
            this.dbnameField = value;
        }
    }
    
    public string datatype {
        get {
            return this.datatypeField;
        }
        set {
            this.datatypeField = value;
        }
    }
    
    /// <summary>
    /// When the element is missing, fixedstart and fixedend keep the int default of 0.
    /// </summary>
    public int fixedstart {
        get {
            return this.fixedstartField;
        }
        set {
            this.fixedstartField = value;
        }
    }
    
    public int fixedend {
        get {
            return this.fixedendField;
        }
        set {
            this.fixedendField = value;
        }
    }
    
    /// <summary>
    /// Read from the columnName element's column_id attribute.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttributeAttribute()]
    public int column_id {
        get {
            return this.column_idField;
        }
        set {
            this.column_idField = value;
        }
    }
}

/// <summary>
/// Unlike template.columns, this root holds its columnName items with no wrapper element.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[global::System.SerializableAttribute()]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[global::System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class columns {
    
    private column[] columnField;
    
    /// <summary>
    /// Each columnName child becomes one array entry, in document order.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("columnName")]
    public column[] column {
        get {
            return this.columnField;
        }
        set {
            this.columnField = value;
        }
    }
}
