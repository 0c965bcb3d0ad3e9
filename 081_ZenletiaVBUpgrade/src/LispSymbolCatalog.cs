/*
 * Caches, as public static fields, the SymbolAtom that SymbolTable.getSymbol returns for each of a
 * fixed list of names, so C# code can reach a symbol through a field rather than calling the
 * lookup with a string literal each time. Every field is set by its own initializer, and the
 * runtime runs these once, top to bottom, before the first access to any static field. No
 * initializer reads another field; each passes only a literal to getSymbol. The class holds no
 * instance state, and its constructor does nothing, so instances add nothing to what the type name
 * already gives.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

/// <summary>
/// Serialization covers instance fields only. Every field here is static, so a serialized instance
/// records none of the symbols. After deserialization, the fields hold whatever this process's own
/// initializers produced. SerializableAttribute comes from the System namespace imported above.
/// </summary>
[Serializable]
public class LispSymbolCatalog
{
	/// <summary>
	/// Has no body because an instance has no fields of its own. Callers read every symbol through
	/// the type name, and creating an instance neither triggers nor changes any lookup.
	/// </summary>
	public LispSymbolCatalog()
	{
	}
	/// <summary>
	/// Each initializer passes a literal name to getSymbol and stores the returned atom. The
	/// global:: prefix makes the compiler resolve Zenletia from the root namespace, so a type or
	/// namespace with that name declared closer in scope cannot capture the call. If any call
	/// throws, first access to the type raises TypeInitializationException, and every later access
	/// throws the same way for the life of the application domain.
	/// </summary>
	public static SymbolAtom IsStringTyped = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isstringtyped");
	/// <summary>
	/// The leading ampersand is part of the name passed to getSymbol. Any lookup by name has to
	/// include it, as "&amp;string"; otherwise the table receives a different string. The same
	/// holds for the other ampersand names below, such as "&amp;optional", "&amp;arg", "&amp;byval"
	/// and "&amp;integer".
	/// </summary>
	public static SymbolAtom StringByRefType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
	/// <summary>
	/// Table accessors ending in "-get-value" are not spelled uniformly. Some spell the table as
	/// "hashtable" (typedfunctionshashtable, inheritancehashtable), while others use only "hash"
	/// (typeinfohash, typelibhash). The field names all end in HashGetValue either way, so copy the
	/// literal rather than deriving it from the field name.
	/// </summary>
	public static SymbolAtom TypedFunctionsHashGetValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typedfunctionshashtable-get-value");
	public static SymbolAtom LibraryGlobalsHashGetValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("libraryglobalshashtable-get-value");
	public static SymbolAtom PTypeExtends = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ptypeextends");
	/// <summary>
	/// The field name ends in Name, but the string passed is just "getextends". Renaming a field
	/// never changes which symbol it holds; only the literal decides that.
	/// </summary>
	public static SymbolAtom GetExtendsName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getextends");
	public static SymbolAtom StrExtends = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strextends");
	/// <summary>
	/// The field name shortens "hashtable" to Hash, while the literal keeps the full
	/// "inheritancehashtable-get-value".
	/// </summary>
	public static SymbolAtom InheritanceHashGetValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inheritancehashtable-get-value");
	public static SymbolAtom PTypeEvents = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ptypeevents");
	public static SymbolAtom StrTypeLib = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strtypelib");
	/// <summary>
	/// Spelled with a hyphen, "the-typelib", unlike StrTypeLib's "strtypelib" just above. These are
	/// two separate names passed to getSymbol.
	/// </summary>
	public static SymbolAtom TheTypeLib = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-typelib");
	public static SymbolAtom GetEvents = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getevents");
	/// <summary>
	/// The k prefix belongs to the literal "kgetclassname" as well as to the field name. The other
	/// KGet fields below follow the same pattern.
	/// </summary>
	public static SymbolAtom KGetClassName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kgetclassname");
	public static SymbolAtom StrEvents = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strevents");
	public static SymbolAtom AxEventsHashGetValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axeventshashtable-get-value");
	public static SymbolAtom GetDefaultMethod = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdefaultmethod");
	/// <summary>
	/// "ptype" is a name in its own right. PTypeExtends, PTypeEvents, PTypelib and PTypeInfo pass
	/// longer literals that start with the same letters, so each is a separate lookup.
	/// </summary>
	public static SymbolAtom PType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ptype");
	public static SymbolAtom DefaultPropertiesHashGetValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("defaultpropertieshashtable-get-value");
	/// <summary>
	/// The field is called PropertyList, but the literal is "properties". Code that searches for
	/// the string will not find the field name.
	/// </summary>
	public static SymbolAtom PropertyList = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
	public static SymbolAtom GetObjectFromCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-object-from-complete-name");
	public static SymbolAtom PropertiesHashGetValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propertieshashtable-get-value");
	/// <summary>
	/// Operators are looked up by their bare spelling, like any other name. This catalog also holds
	/// "&gt;", "=", "-", "*" and "&lt;&gt;", each under a descriptive field name.
	/// </summary>
	public static SymbolAtom GreaterOrEqualOp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">=");
	/// <summary>
	/// The property predicates "is-a-prop-value-byref", "is-a-prop-with-set", "is-a-prop-with-let",
	/// "is-a-prop-with-get" and "is-a-prop-default" are hyphenated. The flags "isdefault" and
	/// "isbyref" are written as one word. The forms are not interchangeable.
	/// </summary>
	public static SymbolAtom IsPropValueByRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-value-byref");
	public static SymbolAtom ILastParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ilastparam");
	/// <summary>
	/// The surrounding asterisks are part of the literal "*invoke-property-putref*". The same form
	/// is used by "*invoke-property-put*", "*invoke-property-get*" and "*invoke-func*".
	/// </summary>
	public static SymbolAtom InvokePropertyPutRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*invoke-property-putref*");
	public static SymbolAtom IsPropWithSet = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-set");
	public static SymbolAtom InvokePropertyPut = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*invoke-property-put*");
	public static SymbolAtom IsPropWithLet = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-let");
	public static SymbolAtom InvokePropertyGet = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*invoke-property-get*");
	/// <summary>
	/// BitwiseAnd and GetInvokeKindMask sit next to each other, but each initializer stands alone.
	/// Moving either line only changes the order of the two getSymbol calls.
	/// </summary>
	public static SymbolAtom BitwiseAnd = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bitwise-and");
	public static SymbolAtom GetInvokeKindMask = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getinvokekindmask");
	public static SymbolAtom InvokeKind = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("invoke-kind");
	public static SymbolAtom GetId = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getid");
	public static SymbolAtom DispId = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dispid");
	public static SymbolAtom IsDefault = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isdefault");
	/// <summary>
	/// Distinct from IsDefault just above: "is-a-prop-default" and "isdefault" are separate
	/// literals.
	/// </summary>
	public static SymbolAtom IsPropDefault = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-default");
	public static SymbolAtom SStart = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sstart");
	public static SymbolAtom GetMethodProperties = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-method-properties");
	public static SymbolAtom VarKindVarConst = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("varkind-var-const");
	public static SymbolAtom GetVarKind = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getvarkind");
	public static SymbolAtom IsConstant = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-constant");
	public static SymbolAtom IsPropWithGet = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-get");
	public static SymbolAtom IsVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-variable");
	public static SymbolAtom GetVarProperties = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-var-properties");
	/// <summary>
	/// The alias names appear in several spellings: "expalias", "kgetalias", "stralias",
	/// "aliaseshashtable-get-value" and, further down, "alias-definition", "*aliases-table*",
	/// "alias-type", "alias-type-kind" and "getaliastype". Each is a separate lookup.
	/// </summary>
	public static SymbolAtom ExpAlias = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expalias");
	public static SymbolAtom KGetAlias = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kgetalias");
	public static SymbolAtom StrAlias = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stralias");
	public static SymbolAtom AliasesHashGetValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("aliaseshashtable-get-value");
	/// <summary>
	/// "get-complete-name" and "complete-name" (two lines down) are different literals. So are
	/// "strcompletename" and "strcomplete" further on.
	/// </summary>
	public static SymbolAtom GetCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
	public static SymbolAtom RString = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-string");
	public static SymbolAtom CompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
	/// <summary>
	/// The trailing question mark is part of the name. This catalog also passes "number?", "null?",
	/// "equal?", "string?", "typed?", "segment-includes?" and "is-ptypeinfo-struct-or-enum?" with
	/// the mark included.
	/// </summary>
	public static SymbolAtom IsFromActiveXManagedTlb = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-activex-managed-tlb?");
	/// <summary>
	/// The leading colon is kept in the literal ":constructor". A lookup of "constructor" without
	/// it passes a different string.
	/// </summary>
	public static SymbolAtom ConstructorKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
	public static SymbolAtom GetActiveXManagedMap = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-activex-managed-map");
	public static SymbolAtom KGetManagedName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kgetmanagedname");
	public static SymbolAtom ManagedName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("managed-name");
	public static SymbolAtom GetActiveXManagedName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-activex-managed-name");
	public static SymbolAtom KGetInterfaceName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kgetinterfacename");
	public static SymbolAtom InterfaceName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-name");
	public static SymbolAtom StrKey = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strkey");
	public static SymbolAtom GetTypeInfoFromCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-typeinfo-from-complete-name");
	public static SymbolAtom GetActiveXInterfaceName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-activex-interface-name");
	public static SymbolAtom GetFirstVbType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getfirstvbtype");
	public static SymbolAtom VbType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type");
	public static SymbolAtom SearchForVbLib = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("searchforvblib");
	public static SymbolAtom LibraryTypesHashGetValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("librarytypeshashtable-get-value");
	/// <summary>
	/// Another ampersand-prefixed name, "&amp;unresolved-type". It is separate from the "&amp;type"
	/// literal held by TypeMarker.
	/// </summary>
	public static SymbolAtom UnresolvedTypeMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
	/// <summary>
	/// Four hashtable names are distinct literals here: "&gt;&gt;multiple-hashtable" (this field),
	/// "multi-hashtable" (MultiHashtable), "multiple-hashtable" (MultipleHashtable) and
	/// "createmultiplehashtable" (CreateMultipleHashtable). Picking the field by a similar name
	/// gives a different atom.
	/// </summary>
	public static SymbolAtom MultipleHashtableShift = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>multiple-hashtable");
	/// <summary>
	/// This field holds the atom named "*symbol-table*". Do not confuse it with the SymbolTable
	/// class that each initializer calls: the class performs the lookup, while this field is one of
	/// its results.
	/// </summary>
	public static SymbolAtom SymbolTableGlobal = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
	public static SymbolAtom GetTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
	public static SymbolAtom AliasDefinition = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alias-definition");
	public static SymbolAtom AliasesTable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*aliases-table*");
	public static SymbolAtom AliasType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alias-type");
	public static SymbolAtom TargetTypeDefinition = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type-definition");
	public static SymbolAtom TargetTypeName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type-name");
	public static SymbolAtom AliasTypeKind = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alias-type-kind");
	public static SymbolAtom TypeDefinition = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-definition");
	/// <summary>
	/// The field is named PlaceholderSymbol, but the literal is "something". Any lookup by string
	/// has to use "something".
	/// </summary>
	public static SymbolAtom PlaceholderSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("something");
	public static SymbolAtom EnumFields = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-fields");
	/// <summary>
	/// ValueKey and NameKey hold the atoms for the plain words "value" and "name". KeyEntry further
	/// down holds "key"; in each case the field name adds a suffix that the literal lacks.
	/// </summary>
	public static SymbolAtom ValueKey = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
	public static SymbolAtom NameKey = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
	public static SymbolAtom NewType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
	public static SymbolAtom FullName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("full-name");
	public static SymbolAtom CreateTypeInfoEpairNoAlias = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-typeinfo-epair-no-alias");
	/// <summary>
	/// "multi-hashtable" is a different literal from the "&gt;&gt;multiple-hashtable" and
	/// "multiple-hashtable" entries.
	/// </summary>
	public static SymbolAtom MultiHashtable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("multi-hashtable");
	public static SymbolAtom HandleCoclassCase = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handle-coclass-case");
	public static SymbolAtom Expr = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
	public static SymbolAtom KName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kname");
	public static SymbolAtom HandleStructOrEnumCase = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handle-struct-or-enum-case");
	public static SymbolAtom TypelibHash = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typelibhash");
	public static SymbolAtom MultipleHashtable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("multiple-hashtable");
	public static SymbolAtom PTypelib = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ptypelib");
	public static SymbolAtom CompleteTypeName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("completetypename");
	public static SymbolAtom CreateTypelibEpair = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-typelib-epair");
	public static SymbolAtom PropName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
	public static SymbolAtom FixAliasDefinitionForEnums = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-alias-definition-for-enums");
	/// <summary>
	/// Eight fields use the "*typekind-tkind-...*" form, one each for coclass, module, interface,
	/// union, record, alias, enum and dispatch. They are spread through the catalog rather than
	/// grouped.
	/// </summary>
	public static SymbolAtom TypeKindCoclass = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-coclass*");
	public static SymbolAtom GetMethods = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getmethods");
	public static SymbolAtom TypeKindModule = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-module*");
	public static SymbolAtom TypeKindInterface = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-interface*");
	public static SymbolAtom TypeKindUnion = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-union*");
	/// <summary>
	/// "var" and "vars" are separate short literals. PVar and PVars below ("pvar", "pvars") and
	/// GetVar and GetVars ("getvar", "getvars") form similar singular and plural pairs.
	/// </summary>
	public static SymbolAtom VarSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
	public static SymbolAtom Vars = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vars");
	public static SymbolAtom TypeInfoName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typeinfo-name");
	public static SymbolAtom TypelibName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typelib-name");
	/// <summary>
	/// The trailing 2 is part of the literal "typeinfohash-get-value-2". TypeInfoHashGetValue
	/// further down passes the name without it, and the two lookups are independent.
	/// </summary>
	public static SymbolAtom TypeInfoHashGetValue2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typeinfohash-get-value-2");
	/// <summary>
	/// "*current-typeinfo-name*" and "*current-typelib-name*" keep their asterisks. TypeInfoName
	/// and TypelibName just above pass the same words without them.
	/// </summary>
	public static SymbolAtom CurrentTypeInfoName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-typeinfo-name*");
	public static SymbolAtom CurrentTypelibName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-typelib-name*");
	public static SymbolAtom GetVars = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getvars");
	public static SymbolAtom FindVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("findvar");
	public static SymbolAtom PVarInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pvarinfo");
	public static SymbolAtom MTypeInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m-typeinfo");
	public static SymbolAtom HandleTkindDispatch = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handle-tkind-dispatch");
	public static SymbolAtom FindPropertyPutRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("findpropertyputref");
	public static SymbolAtom FindPropertyPut = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("findpropertyput");
	public static SymbolAtom StrProp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strprop");
	public static SymbolAtom InterfaceInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-info");
	public static SymbolAtom FindMethod = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("findmethod");
	public static SymbolAtom GetMethodFromInterfaceInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-method-from-interface-info");
	public static SymbolAtom FindGlobal = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("findglobal");
	/// <summary>
	/// "epair", "epair2", "epair-type" and "epair-hash" are four separate literals spread across
	/// this catalog.
	/// </summary>
	public static SymbolAtom Epair2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair2");
	public static SymbolAtom EpairType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair-type");
	public static SymbolAtom EpairHash = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair-hash");
	public static SymbolAtom TypeInfoHashGetValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typeinfohash-get-value");
	public static SymbolAtom TypeInfoHash = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typeinfohash");
	/// <summary>
	/// Completes the set of hashtable-related literals noted at MultipleHashtableShift. This one is
	/// written as a single word without hyphens.
	/// </summary>
	public static SymbolAtom CreateMultipleHashtable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("createmultiplehashtable");
	public static SymbolAtom ModuleName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module-name");
	public static SymbolAtom TypeDef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-def");
	/// <summary>
	/// The field name KeyEntry differs from its literal, which is just "key". StrKey above passes
	/// "strkey".
	/// </summary>
	public static SymbolAtom KeyEntry = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
	public static SymbolAtom MTypelib = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m-typelib");
	public static SymbolAtom KFindTypeInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kfindtypeinfo");
	public static SymbolAtom TypelibHashGetValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typelibhash-get-value");
	public static SymbolAtom TypeKindRecord = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-record*");
	public static SymbolAtom TypeKindAlias = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-alias*");
	public static SymbolAtom GetAliasType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getaliastype");
	public static SymbolAtom AliasPTypeInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alias-ptypeinfo");
	public static SymbolAtom IsPTypeInfoStructOrEnum = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ptypeinfo-struct-or-enum?");
	/// <summary>
	/// Several names begin with "tvbsld-" or "new-vbsld-"; those letters are part of each literal
	/// as written. Keep them exactly when matching a symbol by name.
	/// </summary>
	public static SymbolAtom TvbsldCObject = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-cobject");
	public static SymbolAtom NewVbsldCMethodInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-vbsld-cmethodinfo");
	public static SymbolAtom NewVbsldCVarInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-vbsld-cvarinfo");
	public static SymbolAtom IsKindOf = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iskindof");
	public static SymbolAtom NewVbsldVbTypeInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-vbsld-vbtypeinfo");
	public static SymbolAtom ThePObj = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-pobj");
	public static SymbolAtom NewVbsldCObject = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-vbsld-cobject");
	public static SymbolAtom PObj = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pobj");
	public static SymbolAtom GetExprFromGlobal = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-from-global");
	public static SymbolAtom GetExprFromTypeInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-from-typeinfo");
	public static SymbolAtom TvbsldCVarInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-cvarinfo");
	/// <summary>
	/// "exp-type" has a hyphen. ExpTypeAlt further down passes "exptype" without one, so they are
	/// two different lookups.
	/// </summary>
	public static SymbolAtom ExpType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-type");
	public static SymbolAtom GetExprFromVarInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-from-varinfo");
	public static SymbolAtom TvbsldCVarDefsInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-cvardefsinfo");
	/// <summary>
	/// "&gt;&gt;type-definition" differs from TypeDefinition's "type-definition" only by the
	/// leading "&gt;&gt;", which is part of the string.
	/// </summary>
	public static SymbolAtom TypeDefinitionShift = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>type-definition");
	public static SymbolAtom TypeExp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-exp");
	public static SymbolAtom ConsSegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
	public static SymbolAtom TheVars = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-vars");
	public static SymbolAtom TypeKindEnum = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-enum*");
	public static SymbolAtom KGetValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kgetvalue");
	public static SymbolAtom GetVarType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getvartype");
	/// <summary>
	/// The literal here is the single letter "i". NSymbol, PSymbol, OSymbol and XSymbol below hold
	/// the single letters "n", "p", "o" and "x" in the same way.
	/// </summary>
	public static SymbolAtom IndexSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
	public static SymbolAtom GetVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getvar");
	public static SymbolAtom PVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pvar");
	public static SymbolAtom IterN = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-n");
	/// <summary>
	/// The field Result holds "res", while ResultSymbol further down holds "result". The names
	/// suggest the reverse pairing, so match by literal.
	/// </summary>
	public static SymbolAtom Result = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
	public static SymbolAtom GetVarInfos = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-varinfos");
	public static SymbolAtom EnumType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enumtype");
	public static SymbolAtom TypeKind = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typekind");
	public static SymbolAtom TheTypeInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type-info");
	public static SymbolAtom PVars = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pvars");
	public static SymbolAtom GetNumVars = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getnumvars");
	public static SymbolAtom CountSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("count");
	public static SymbolAtom GetExprFromVarDefsInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-from-vardefsinfo");
	public static SymbolAtom S1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
	public static SymbolAtom Content = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("content");
	/// <summary>
	/// "number?" (with the mark) and "number" (two lines down) are separate literals. So are
	/// "string?" and "string".
	/// </summary>
	public static SymbolAtom IsNumber = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
	public static SymbolAtom Multiply = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*");
	public static SymbolAtom Number = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
	public static SymbolAtom StringName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
	public static SymbolAtom PropDigit = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-digit");
	public static SymbolAtom Str = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
	/// <summary>
	/// "string-&gt;number" and "string-to-number" (next line) are both looked up. They are separate
	/// names, so changing one literal leaves the other field untouched.
	/// </summary>
	public static SymbolAtom StringToNumber = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->number");
	public static SymbolAtom StringToNumberAlt = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-to-number");
	public static SymbolAtom TvbsldCMethodParamInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-cmethodparaminfo");
	public static SymbolAtom IsParamArray = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isparamarray");
	/// <summary>
	/// "&amp;arg-paramarray" and "&amp;arg" (ArgMarker) are separate literals. The longer one is
	/// not found by looking up the shorter.
	/// </summary>
	public static SymbolAtom ArgParamArrayMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-paramarray");
	public static SymbolAtom IsPtrParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isptrparam");
	/// <summary>
	/// The setters are hyphenated ("set-is-ptrparam", "set-is-outparam", "set-is-inparam"), while
	/// the matching getters are one word ("isptrparam", "isoutparam", "isinparam"). A getter cannot
	/// be turned into its setter by adding "set-" alone.
	/// </summary>
	public static SymbolAtom SetIsPtrParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-ptrparam");
	public static SymbolAtom SetIsOutParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-outparam");
	public static SymbolAtom IsInParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isinparam");
	public static SymbolAtom SetIsInParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-inparam");
	public static SymbolAtom HasDefaultValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hasdefaultvalue");
	public static SymbolAtom KGetDefaultValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kgetdefaultvalue");
	public static SymbolAtom IntegerMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
	public static SymbolAtom UserLibraries = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-libraries*");
	public static SymbolAtom SegmentIncludes = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
	public static SymbolAtom ForceIntToShort = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-int-to-short");
	public static SymbolAtom IsByRef = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isbyref");
	public static SymbolAtom IsOutParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isoutparam");
	public static SymbolAtom ByValMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
	public static SymbolAtom IsOptional = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isoptional");
	public static SymbolAtom OptionalMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&optional");
	public static SymbolAtom ArgMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
	public static SymbolAtom ArgResult = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argresult");
	/// <summary>
	/// "exptype" without a hyphen, as opposed to ExpType's "exp-type".
	/// </summary>
	public static SymbolAtom ExpTypeAlt = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exptype");
	/// <summary>
	/// The last of the eight "*typekind-tkind-...*" literals listed at TypeKindCoclass.
	/// </summary>
	public static SymbolAtom TypeKindDispatch = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-dispatch*");
	public static SymbolAtom GetTypeKind = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypekind");
	public static SymbolAtom GetDispatch = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdispatch");
	public static SymbolAtom GetParentType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getparenttype");
	public static SymbolAtom PExtType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pexttype");
	public static SymbolAtom Param = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
	public static SymbolAtom PParamType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pparamtype");
	public static SymbolAtom Params = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
	public static SymbolAtom TvbsldCMethodInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-cmethodinfo");
	public static SymbolAtom FunTypeMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
	public static SymbolAtom Func = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func");
	public static SymbolAtom ArgsSegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-segment");
	public static SymbolAtom GetParamType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getparamtype");
	public static SymbolAtom RetType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret-type");
	public static SymbolAtom PropType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-type");
	public static SymbolAtom InvokeFunc = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*invoke-func*");
	public static SymbolAtom GetInvokeKind = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getinvokekind");
	/// <summary>
	/// "&lt;&gt;" is looked up like any other name; the field is named after its shape, not a
	/// meaning.
	/// </summary>
	public static SymbolAtom DiamondSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<>");
	public static SymbolAtom GetRetType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getrettype");
	public static SymbolAtom IsEqual = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
	public static SymbolAtom PLastParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("plastparam");
	public static SymbolAtom GetNumParams = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getnumparams");
	public static SymbolAtom StrCompleteName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strcompletename");
	public static SymbolAtom PMethod = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pmethod");
	public static SymbolAtom GetInterfaceInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getinterfaceinfo");
	public static SymbolAtom GetTypeInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypeinfo");
	public static SymbolAtom PTypeInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ptypeinfo");
	public static SymbolAtom GetExprFromMethodInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-from-methodinfo");
	public static SymbolAtom NumberOfParams = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number-of-params");
	public static SymbolAtom GreaterOp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
	public static SymbolAtom LibraryName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("library-name");
	public static SymbolAtom PMethodInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pmethodinfo");
	public static SymbolAtom GetParam = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getparam");
	public static SymbolAtom GetExprFromMethodParamInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-from-methodparaminfo");
	public static SymbolAtom NSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
	public static SymbolAtom MinusOp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
	public static SymbolAtom GettingArgs = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getting-args");
	public static SymbolAtom GetArgsFromParamInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-args-from-param-info");
	public static SymbolAtom TvbsldCElemDesc = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-celemdesc");
	public static SymbolAtom IsTyped = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typed?");
	public static SymbolAtom IsVariantFromAx = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isvariantfromax");
	public static SymbolAtom SetInActiveXLib = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-in-activex-lib");
	public static SymbolAtom GetNameSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getname");
	public static SymbolAtom StringAppend = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
	public static SymbolAtom ReadFromString = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("read-from-string");
	public static SymbolAtom IsOleColorFromAx = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isolecolorfromax");
	public static SymbolAtom EqualOp = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
	/// <summary>
	/// "&amp;uint32" keeps its ampersand, like "&amp;integer" held by IntegerMarker.
	/// </summary>
	public static SymbolAtom UInt32Marker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&uint32");
	public static SymbolAtom PElemDesc = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pelemdesc");
	public static SymbolAtom GetVbTypeInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getvbtypeinfo");
	public static SymbolAtom TheVbTypeInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("thevbtypeinfo");
	public static SymbolAtom TvbsldVbTypelib = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-vbtypelib");
	public static SymbolAtom TvbsldVbTypeInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-vbtypeinfo");
	public static SymbolAtom IsNull = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
	public static SymbolAtom SetInfo = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info");
	public static SymbolAtom Bag = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
	public static SymbolAtom TheBag = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-bag");
	public static SymbolAtom Epair = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
	public static SymbolAtom Definition = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("definition");
	public static SymbolAtom ModuleSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module");
	public static SymbolAtom CreateTypeInfoEpair = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-typeinfo-epair");
	public static SymbolAtom TypeHash = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-hash");
	public static SymbolAtom GetTypelib = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypelib");
	public static SymbolAtom StrComplete = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strcomplete");
	/// <summary>
	/// "puthash" and "gethash" (three lines down) pair with "makehash" held by MakeHash. All three
	/// are one-word literals without hyphens.
	/// </summary>
	public static SymbolAtom PutHash = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
	public static SymbolAtom KGetName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kgetname");
	public static SymbolAtom StrType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strtype");
	public static SymbolAtom GetHash = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
	public static SymbolAtom TypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
	public static SymbolAtom IsString = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
	public static SymbolAtom TypeMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
	public static SymbolAtom CreateTypeExpression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-type-expression");
	/// <summary>
	/// Four names come in pairs: "get-type-info-class" with "*type-info-class*",
	/// "get-var-info-class" with "*var-info-class*", "get-method-info-class" with
	/// "*method-info-class*", and "get-type-lib-manager" with "*type-lib-manager*". Within each
	/// pair, the two are separate atoms.
	/// </summary>
	public static SymbolAtom GetTypeInfoClass = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-info-class");
	public static SymbolAtom GetVarInfoClass = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-var-info-class");
	public static SymbolAtom GetMethodInfoClass = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-method-info-class");
	public static SymbolAtom GetTypeLibManager = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-lib-manager");
	public static SymbolAtom GetSimpObject = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getsimpobject");
	public static SymbolAtom NewVbsldCVbProject = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-vbsld-cvbproject");
	public static SymbolAtom PSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
	public static SymbolAtom GetProject = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
	public static SymbolAtom GetProxy = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-proxy");
	/// <summary>
	/// The field name does not match its literal. The string passed is "new-rsobjects-crsobject",
	/// so search for that exact text when tracing the symbol by name.
	/// </summary>
	public static SymbolAtom NewRsObjectsQualaraObject = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rsobjects-crsobject");
	public static SymbolAtom OSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("o");
	public static SymbolAtom NewRsObjectsGlobals = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rsobjects-globals");
	public static SymbolAtom Glb = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("glb");
	public static SymbolAtom InitKTypelibUtility = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-ktypelib-utility");
	/// <summary>
	/// The starred half of the class-name pairs described at GetTypeInfoClass. The asterisks are
	/// part of each literal.
	/// </summary>
	public static SymbolAtom TypeInfoClass = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*type-info-class*");
	public static SymbolAtom VarInfoClass = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*var-info-class*");
	public static SymbolAtom MethodInfoClass = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*method-info-class*");
	public static SymbolAtom TypeLibManager = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*type-lib-manager*");
	public static SymbolAtom MakeHash = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash");
	/// <summary>
	/// The literal uses the plural "*type-infos-table*" and keeps its asterisks.
	/// </summary>
	public static SymbolAtom TypeInfosTable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*type-infos-table*");
	public static SymbolAtom Segment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
	public static SymbolAtom CallXOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
	public static SymbolAtom OriginalStructure = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
	public static SymbolAtom Functor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
	public static SymbolAtom Rest = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
	public static SymbolAtom MapSegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
	public static SymbolAtom NewRest = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
	public static SymbolAtom XSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
	/// <summary>
	/// "eval" and "eval-depth-first" (two lines down) are separate literals. One does not resolve
	/// to the other.
	/// </summary>
	public static SymbolAtom Eval = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
	public static SymbolAtom ResultSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
	public static SymbolAtom EvalDepthFirst = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
	/// <summary>
	/// The field holds whatever getSymbol returns for the exact text "*deff-identation*". Renaming
	/// the field leaves the lookup unchanged, but any edit to the literal requests a different
	/// name.
	/// </summary>
	public static SymbolAtom DeffIdentation = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}
