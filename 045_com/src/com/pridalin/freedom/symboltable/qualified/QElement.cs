/*
 * Defines a node of a qualified symbol table and the kind constants shared with it. A QElement
 * stores only its name, id, parent id and kind; every structural query (children, descendants,
 * path, type) and every insertion or deletion is forwarded to the QualifiedSymbolTable it was
 * given. An attribute is stored as a child of kind KIND_ATTRIBUTE_KEY named by the key, and that
 * child holds a child of kind KIND_ATTRIBUTE_VALUE named by the value. The table reference is not
 * serialized, so a deserialized element needs SymbolTable set before any forwarding member is
 * used.
 */
using System;

namespace com.pridalin.freedom.symboltable.qualified
{
	
	[Serializable]
	public class QElement
	{
		virtual public int Id
		{
			get
			{
				return id;
			}
			
			set
			{
				this.id = value;
			}
			
		}
		virtual public int ParentId
		{
			get
			{
				return parentId;
			}
			
			set
			{
				this.parentId = value;
			}
			
		}
		virtual public string Name
		{
			get
			{
				return name;
			}
			
			set
			{
				this.name = value;
			}
			
		}
		/// <summary>
		/// Not stored: the table resolves it from this element on each read, and Type below turns
		/// the same id into an element.
		/// </summary>
		virtual public int TypeId
		{
			get
			{
				return symbolTable.getTypeId(this);
			}
			
		}
		virtual public QElement Type
		{
			get
			{
				return symbolTable.getElement(symbolTable.getTypeId(this));
			}
			
		}
		/// <summary>
		/// Unlike Type, this returns the element's own KIND_TYPE children as added by addType, not
		/// a resolved type element.
		/// </summary>
		virtual public QElement[] TypeFull
		{
			get
			{
				return getChildren(QConstants_Fields.KIND_TYPE);
			}
			
		}
		virtual public sbyte Kind
		{
			get
			{
				return kind;
			}
			
		}
		/// <summary>
		/// Path passes true to getElementPath and ParentPath passes false; what the flag selects is
		/// decided by the table.
		/// </summary>
		virtual public System.String[] Path
		{
			get
			{
				return symbolTable.getElementPath(this, true);
			}
			
		}
		virtual public System.String[] ParentPath
		{
			get
			{
				return symbolTable.getElementPath(this, false);
			}
			
		}
		virtual public System.String[] AttributesKey
		{
			get
			{
				QElement[] elements = getChildren(QConstants_Fields.KIND_ATTRIBUTE_KEY);
				
                System.String[] result = new System.String[elements.Length];

				for (int i = 0; i <  result.Length;i ++)
				{
					result[i] = elements[i].Name;
				}
				
				return result;
			}
			
		}
		virtual public QualifiedSymbolTable SymbolTable
		{
			get
			{
				return this.symbolTable;
			}
			
			set
			{
				this.symbolTable = value;
			}
			
		}
		
		private string name;
		private int id, parentId;

		private sbyte kind;
		/// <summary>
		/// Excluded from serialization, so this is null after deserialization until the SymbolTable
		/// setter restores it.
		/// </summary>
		[NonSerialized]
		private QualifiedSymbolTable symbolTable;
		
		/// <summary>
		/// Leaves every field at its default; init attaches the table, name, parent and kind, and
		/// Id is assigned separately through its setter.
		/// </summary>
		public QElement()
		{
		}
		
		public virtual void  init(QualifiedSymbolTable symbolTable, System.String name, int parentId, sbyte kind)
		{
			this.symbolTable = symbolTable;
			this.name = name;
			this.parentId = parentId;
			this.kind = kind;
		}
		
		/// <summary>
		/// The child's parent id is whatever Id holds at call time, so Id should be assigned before
		/// children are added; the table creates and returns the new element.
		/// </summary>
		public virtual QElement addChild(System.String childName, sbyte type)
		{
			return symbolTable.createQElement(Id, childName, type);
		}
		
		public virtual QElement addSpecifier(System.String specifierName)
		{
			return addChild(specifierName, QConstants_Fields.KIND_SPECIFIER);
		}
		
		public virtual QElement addType(System.String typeName)
		{
			return addChild(typeName, QConstants_Fields.KIND_TYPE);
		}
		
		public virtual QElement addTypeExtraInfo(System.String extraInfo)
		{
			return addChild(extraInfo, QConstants_Fields.KIND_TYPE_EXTRAINFO);
		}
		
		/// <summary>
		/// Each getChild overload returns the first element of the matching getChildren call, or
		/// null when there is none; which one is first depends on the order the table returns.
		/// </summary>
		public virtual QElement getChild(sbyte kind)
		{
			QElement[] elements = getChildren(kind);
			return elements.Length >= 1?elements[0]:null;
		}
		
		public virtual QElement getChild(System.String name)
		{
			QElement[] elements = getChildren(name);
			return elements.Length >= 1?elements[0]:null;
		}
		
		public virtual QElement getChild(System.String name, sbyte kind)
		{
			QElement[] elements = getChildren(name, kind);
			return elements.Length >= 1?elements[0]:null;
		}
		
		public virtual QElement[] getChildren()
		{
			return symbolTable.getChildren(this);
		}
		
		public virtual QElement[] getChildren(sbyte kind)
		{
			return symbolTable.getChildren(this, kind);
		}
		
		public virtual QElement[] getDescendant(sbyte kind)
		{
			return symbolTable.getDescendant(this, kind);
		}
		
		public virtual QElement[] getChildren(System.String name)
		{
			return symbolTable.getChildren(this, name);
		}
		
		public virtual QElement[] getChildren(System.String name, sbyte kind)
		{
			return symbolTable.getChildren(this, name, kind);
		}
		
		/// <summary>
		/// Because an old entry with the same key is removed first, repeated calls through this
		/// method keep at most one key element per name.
		/// </summary>
		public virtual void  addAttribute(System.String key, System.String value)
		{
			//first if there exist an attribute with same key should remove it
			deleteAttribute(key);
			
			// The key element goes under this element and the value element under the key, e.g.
			// addAttribute("size", 4) gives this → "size" (key) → "4" (value).
			QElement keyElement = addChild(key, QConstants_Fields.KIND_ATTRIBUTE_KEY);
			keyElement.addChild(value, QConstants_Fields.KIND_ATTRIBUTE_VALUE);
		}
		
		/// <summary>
		/// Stored as bool.ToString(), i.e. "True" or "False", which getAttribute(key, bool) parses
		/// back.
		/// </summary>
		public virtual void  addAttribute(System.String key, bool value)
		{
            addAttribute(key, value.ToString());
		}
		
		public virtual void  addAttribute(System.String key, int value)
		{
            addAttribute(key, value.ToString());
		}

        /// <summary>
        /// Same lookup as getAttribute(string): the first key child with this name, then the name
        /// of its value child; null when the key is absent.
        /// </summary>
        public virtual System.String getAttributeValue(System.String key)
		{
			QElement[] els = getChildren(key, QConstants_Fields.KIND_ATTRIBUTE_KEY);
			if (els.Length != 0)
				return els[0].getChild(QConstants_Fields.KIND_ATTRIBUTE_VALUE).Name;
			else
				return null;
		}
		
		public virtual System.String getAttribute(System.String key)
		{
			QElement[] els = getChildren(key, QConstants_Fields.KIND_ATTRIBUTE_KEY);
			if (els.Length != 0)
				return els[0].getChild(QConstants_Fields.KIND_ATTRIBUTE_VALUE).Name;
			else
				return null;
		}
		
		public virtual System.String getAttribute(System.String key, System.String defaultValue)
		{
			System.String value = getAttribute(key);
			if (value == null)
				return defaultValue;
			else
				return value;
		}
		
		/// <summary>
		/// The default takes the same string path: when the key is missing, defaultValue.ToString()
		/// is parsed back. A stored value that Boolean.Parse rejects throws FormatException.
		/// </summary>
		public virtual bool getAttribute(System.String key, bool defaultValue)
		{
			System.String stringValue = getAttribute(key, defaultValue.ToString());
			return System.Boolean.Parse(stringValue);
		}
		
		/// <summary>
		/// A missing key yields defaultValue through its string form; a stored "4" gives 4, while a
		/// non-numeric value such as "four" makes Int32.Parse throw FormatException.
		/// </summary>
		public virtual int getAttribute(System.String key, int defaultValue)
		{
			System.String stringValue = getAttribute(key, defaultValue.ToString());
			return System.Int32.Parse(stringValue);
		}
		
		public virtual System.String getAttributeValue(System.String key, System.String defaultValue)
		{
			System.String value = getAttribute(key);
			if (value == null)
				return defaultValue;
			else
				return value;
		}
		
		/// <summary>
		/// Removes every key element with this name, not just the first; what happens to their
		/// value children is up to deleteQElement.
		/// </summary>
		public virtual void  deleteAttribute(System.String key)
		{
			QElement[] els = getChildren(key, QConstants_Fields.KIND_ATTRIBUTE_KEY);
			for (int i = 0; i < els.Length; i++)
				symbolTable.deleteQElement(els[i]);
		}
		
		/// <summary>
		/// The default is a string and is parsed as well, so a non-numeric default throws
		/// FormatException when the key is absent.
		/// </summary>
		public virtual int getAttributeIntValue(System.String key, System.String defaultValue)
		{
			System.String value = getAttribute(key, defaultValue);
			return System.Int32.Parse(value);
		}
		
		/// <summary>
		/// Prints the element through its XML form from QUtils; any exception is written to
		/// standard error and not rethrown.
		/// </summary>
		public virtual void  dump()
		{
			try
			{
				QUtils.getXML(this).dump();
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, System.Console.Error);
			}
		}
	}
	
	
	/// <summary>
	/// Holds the element kind codes 0 to 31, the per-kind detail table and reserved ids; kinds are
	/// sbyte to match QElement's kind field.
	/// </summary>
	public struct QConstants_Fields
	{
		/// <summary>
		/// Static field initializers run before this body, so the static readonly kinds already
		/// hold their values here. Entries are listed in kind order, so Q_DETAIL[k] describes kind
		/// k, e.g. Q_DETAIL[KIND_INNER_SCOPE] (17) has Desc "inner_scope".
		/// </summary>
		static QConstants_Fields()
		{
			Q_DETAIL = new QConstantDetail[]{new QConstantDetail(KIND_EXTENDS, typeof(QElement), "extends"), new QConstantDetail(KIND_MODULE, typeof(QScope), "module"), new QConstantDetail(KIND_STRUCT, typeof(QScope), "struct"), new QConstantDetail(KIND_UNION, typeof(QScope), "union"), new QConstantDetail(KIND_CLASS, typeof(QScope), "class"), new QConstantDetail(KIND_FUNCTION, typeof(QScope), "function"), new QConstantDetail(KIND_PROTOTYPE, typeof(QScope), "prototype"), new QConstantDetail(KIND_TYPEDEF, typeof(QScope), "typedef"), new QConstantDetail(KIND_TYPE, typeof(QElement), "type"), new QConstantDetail(KIND_ENUM, typeof(QScope), "enum"), new QConstantDetail(KIND_NAMESPACE, typeof(QScope), "namespace"), new QConstantDetail(KIND_VARIABLE, typeof(QScope), "variable"), new QConstantDetail(KIND_PARAMETER, typeof(QScope), "parameter"), new QConstantDetail(KIND_INCLUDE, typeof(QElement), "include"), new QConstantDetail(KIND_INCLUDE_STD, typeof(QElement), "include_std"), new QConstantDetail(KIND_SYMBOLTABLE, typeof(QScope), "SymbolTable"), new QConstantDetail(KIND_LITERAL, typeof(QElement), "literal"), new QConstantDetail(KIND_INNER_SCOPE, typeof(QScope), "inner_scope"), new QConstantDetail(KIND_MACRO, typeof(QElement), "macro"), new QConstantDetail(KIND_SPECIFIER, typeof(QElement), "specifier"), new QConstantDetail(KIND_TYPE_EXTRAINFO, typeof(QElement), "type_extrainfo"), new QConstantDetail(KIND_USING_NAMESPACE, typeof(QScope), "using_namespace"), new QConstantDetail(KIND_USING, typeof(QElement), "using"), new QConstantDetail(KIND_ATTRIBUTE_KEY, typeof(QElement), "attribute_key"), new QConstantDetail(KIND_ATTRIBUTE_VALUE, typeof(QElement), "attribute_value"), new QConstantDetail(KIND_EVENT, typeof(QScope), "event"), new QConstantDetail(KIND_LOCAL, typeof(QScope), "local"), new QConstantDetail(KIND_CONSTRUCTOR, typeof(QScope), "constructor"), new QConstantDetail(KIND_IMPLEMENTS, typeof(QElement), "implements"), new QConstantDetail(KIND_USES, typeof(QElement), "uses"), new QConstantDetail(KIND_PACKAGE, typeof(QScope), "package"), new QConstantDetail(KIND_PRIMITIVE_TYPE, typeof(QElement), "primitive_type")};
		}
		public static readonly int TYPE_UNKNOWN = - 1;
		public static readonly sbyte KIND_EXTENDS = 0;
		public const sbyte KIND_MODULE = 1;
		public const sbyte KIND_STRUCT = 2;
		public const sbyte KIND_UNION = 3;
		public const sbyte KIND_CLASS = 4;
		public const sbyte KIND_FUNCTION = 5;
		public const sbyte KIND_PROTOTYPE = 6;
		public const sbyte KIND_TYPEDEF = 7;
		public static readonly sbyte KIND_TYPE = 8;
		public const sbyte KIND_ENUM = 9;
		public static readonly sbyte KIND_NAMESPACE = 10;
		public const sbyte KIND_VARIABLE = 11;
		public static readonly sbyte KIND_PARAMETER = 12;
		public const sbyte KIND_INCLUDE = 13;
		public const sbyte KIND_INCLUDE_STD = 14;
		public static readonly sbyte KIND_SYMBOLTABLE = 15;
		public static readonly sbyte KIND_LITERAL = 16;
		public static readonly sbyte KIND_INNER_SCOPE = 17;
		public const sbyte KIND_MACRO = 18;
		public static readonly sbyte KIND_SPECIFIER = 19;
		public static readonly sbyte KIND_TYPE_EXTRAINFO = 20;
		public static readonly sbyte KIND_USING_NAMESPACE = 21;
		public static readonly sbyte KIND_USING = 22;
		public static readonly sbyte KIND_ATTRIBUTE_KEY = 23;
		public static readonly sbyte KIND_ATTRIBUTE_VALUE = 24;
		public static readonly sbyte KIND_EVENT = 25;
		public const sbyte KIND_LOCAL = 26;
		public const sbyte KIND_CONSTRUCTOR = 27;
		public const sbyte KIND_IMPLEMENTS = 28;
		public const sbyte KIND_USES = 29;
		public const sbyte KIND_PACKAGE = 30;
		public const sbyte KIND_PRIMITIVE_TYPE = 31;
		
		public static readonly QConstantDetail[] Q_DETAIL;
		
		public static readonly int SYMBOLTABLE_ID = - 1;
		public static readonly int INVALID_ID = - 2;
		
		public static readonly QElement[] EMPTY_ARRAY_QELEMENT = new QElement[0];
		
		public static readonly System.String ANONYMOUS_PREFIX = ".anonymous.";
		
		//this offset will be used by DB. it must be different from 0
		public static readonly int SYSTEM_SYMBOLS_IDOFFSET = 1073741823; //Integer.MAX_VALUE/2;
	}
}
