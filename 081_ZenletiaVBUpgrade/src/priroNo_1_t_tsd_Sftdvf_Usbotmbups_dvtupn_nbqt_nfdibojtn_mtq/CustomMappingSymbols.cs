/*
 * Creates a fixed set of Kablok SymbolAtom values, each obtained once by passing a literal name to
 * SymbolTable.getSymbol from a static field initializer. The class has no methods and no instance
 * state, so its only job is to hold these atoms. Code that needs one of them can read the public
 * static field instead of calling getSymbol with the literal again. The initializers run in
 * declaration order during type initialization, so the first touch of any field triggers all of
 * the getSymbol calls. An exception from any one of them surfaces as a TypeInitializationException
 * and leaves the whole class unusable for the rest of the process. The literals share a few
 * spellings: a leading colon, a leading ampersand or percent sign, surrounding asterisks, a
 * trailing question mark, and arrows such as "->" or ">>".
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq {
  /// <summary>
  /// The Serializable attribute does not affect these atoms: serialization writes instance data and
  /// static fields are never part of it, so a serialized instance of this class carries none of the
  /// values below.
  /// </summary>
  [System.Serializable]
  public class CustomMappingSymbols {
    /// <summary>
    /// All fields below follow this pattern: a public, non-readonly static SymbolAtom set from one
    /// string literal. The literal, not the C# field name, decides which symbol getSymbol is asked
    /// for. Renaming a field changes nothing in the lookup, while editing a literal changes the
    /// atom that readers of that field receive. Because the fields are not readonly, a value
    /// assigned to one of them anywhere replaces the atom every other reader sees.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomMappingDeclarationMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mapping-declaration-mapping");
    /// <summary>
    /// First of the apply-custom-mapping-to-* atoms. Its siblings for sub declarations, property
    /// references and properties appear further down and differ only in the suffix after "to-".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCustomMappingToInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-custom-mapping-to-interface");
    /// <summary>
    /// The literal spells "custommap" as one word, unlike the hyphenated "custom-mapping" in the
    /// neighbouring fields; writing it with a hyphen would pass a different name to getSymbol.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCustomMapModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-custommap-modifiers");
    /// <summary>
    /// Three separate literals exist around "res": this plain one, "res-&gt;" with a trailing arrow
    /// and "-&gt;res" with a leading arrow. They must not be swapped, since only the arrow position
    /// tells them apart.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
    /// <summary>
    /// Pairs with the new-modifiers and old-modifiers atoms declared nearby; the three literals
    /// share the "modifiers" stem but are distinct names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifiersChanged = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers-changed");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-modifiers");
    /// <summary>
    /// The trailing question mark belongs to the literal. The same holds for the other "?"-ending
    /// names in this class, such as "should-remove?", "null?" and "equal?".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
    /// <summary>
    /// Counterpart of "old-type" below. Together with "old-modifiers" and "old-name", these give
    /// old/new pairs that differ only in their prefix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
    /// <summary>
    /// The leading colon is part of the literal, so ":vb-sub-decl" and the "rest-vb-sub-decl" atom
    /// a few lines down are unrelated names despite the shared stem.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-modifiers");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-name");
    /// <summary>
    /// The literal carries a "rest-" prefix on the ":vb-sub-decl" stem, but without the colon that
    /// the keyword atom above has.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestVbSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-vb-sub-decl");
    /// <summary>
    /// Same apply-custom-mapping-to-* family as the interface atom above, with "sub-decl" as the
    /// suffix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCustomMappingToSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-custom-mapping-to-sub-decl");
    /// <summary>
    /// The literal ends in "property-reference", and the field three lines below ends in plain
    /// "property". The two differ only by that word, so choosing between them needs care.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCustomMappingToPropertyReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-custom-mapping-to-property-reference");
    /// <summary>
    /// The literal starts with "logm-", while the field name says Log. Lookups use the "logm-"
    /// text, and the same prefix appears in the element-removed atom further down.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogCustomMappingMethodDeclRemoved = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-custom-mapping-method-decl-removed");
    /// <summary>
    /// The shortest of the custom-mapping names. Many other literals contain it as a substring, but
    /// each of them is still a separate name passed to getSymbol.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mapping");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCustomMappingToProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-custom-mapping-to-property");
    /// <summary>
    /// Paired with "target-type" on the next line. Later, "new-visibility" and "new-target-type"
    /// use a different stem, so they are not interchangeable with these two.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetVisibilityModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-visibility-modifiers");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type");
    /// <summary>
    /// Starts the "custom-mappings-get-" family. The field names drop that prefix, so the literal
    /// is longer than the field name suggests.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInfoForMethodDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mappings-get-info-for-method-declaration");
    /// <summary>
    /// Note the hyphenated "new-name" here and in the field-reference literal below, against
    /// "newname" as one word in the module-reference literal further down.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewNameForFieldDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mappings-get-new-name-for-field-declaration");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field-name");
    /// <summary>
    /// One of several complete-name literals: "enum-complete-name", "get-complete-name",
    /// "get-complete-name-with-project", "complete-name" and "current-complete-name". Each is a
    /// separate atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-complete-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewNameForFieldReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mappings-get-new-name-for-field-reference");
    /// <summary>
    /// The ampersand in the middle of "log-&amp;-get-ewi" is part of the name. This atom differs
    /// from the shorter "log-ewi" declared further down.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogAndGetEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-&-get-ewi");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
    /// <summary>
    /// The percent prefix belongs to the literal. "%imports" and "%unit" on the next line are the
    /// only percent-prefixed names here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImportsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%imports");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnitMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%unit");
    /// <summary>
    /// This and the next few literals ("save-file", "getproject", "session-target-file-name",
    /// "target-path", "target-file") are plain names with no prefix or suffix marks. "getproject"
    /// is written as one word.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SaveFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("save-file");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
    /// <summary>
    /// The literal begins with "crsprojectinfo-", which does not match the field name. Go by the
    /// literal when searching for uses of this atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoGetOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getoption");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SessionTargetFileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("session-target-file-name");
    /// <summary>
    /// The surrounding asterisks are part of the literal. Fields whose names end in Var hold the
    /// literals written this way, as "*file-names*", "*project-name*" and "*symbol-table*" also
    /// show.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutDirectoryNameVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*out-directory-name*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetPath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-path");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-file");
    /// <summary>
    /// Distinct from "rest-name" further down: the "the-" prefix makes it a separate literal. The
    /// same applies to "the-project-name" against "project-name" and "*project-name*".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheRestName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-rest-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheProjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-project-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
    /// <summary>
    /// Asterisk-wrapped like the other Var fields. "file-name" on the next line is a separate atom
    /// without the asterisks.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileNamesVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*file-names*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MyInternalName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("my-internal-name");
    /// <summary>
    /// Two removal queries with different literals: this short "should-remove?" and the prefixed
    /// "custom-mappings-should-remove-file?" on the next line.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShouldRemoveQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("should-remove?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShouldRemoveFileQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mappings-should-remove-file?");
    /// <summary>
    /// Differs from "custom-mappings-get-info-for-type-decl" two lines below only by the "-decl"
    /// suffix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInfoForType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mappings-get-info-for-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CmSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cm");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInfoForTypeDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mappings-get-info-for-type-decl");
    /// <summary>
    /// The field name drops part of the literal, which reads "*customer-specific-maps*" with the
    /// word "customer". Search for the literal text when tracing this atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecificMapsVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*customer-specific-maps*");
    /// <summary>
    /// "gethash" is written as one word, with no hyphen.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
    /// <summary>
    /// Differs from the next field's literal by the "customer-specific-" prefix in place of
    /// "custom-", while both end in "get-lambda-for-reference".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecificMappingsGetLambdaForReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("customer-specific-mappings-get-lambda-for-reference");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLambdaForReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mappings-get-lambda-for-reference");
    /// <summary>
    /// The longest literal in the class. The field name leaves out "get-is-there-" and the trailing
    /// question mark that the literal keeps.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCustomMapForReferenceAndType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mappings-get-is-there-custom-map-for-reference-and-is-type?");
    /// <summary>
    /// "other" and "othertype" further down are two separate literals; the second is not built from
    /// the first.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-name");
    /// <summary>
    /// Uses "newname" as one word, unlike the "new-name" spelling in the field-declaration and
    /// field-reference literals above.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewNameForModuleReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mappings-get-newname-for-module-reference");
    /// <summary>
    /// Asterisk-wrapped like the other Var fields.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCustomMapsEnabledVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-custom-maps-enabled*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadFromString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("read-from-string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Info = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("info");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Anything = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything");
    /// <summary>
    /// "mapforreference" is run together in one word, unlike the hyphenated "for-reference" in the
    /// lookup literals above.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InvokeGetMapForReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("invoke-get-mapforreference");
    /// <summary>
    /// Three project-name literals sit close together: "*project-name*" here, "project-name" on the
    /// next line, and "the-project-name" earlier.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectNameVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-name*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("project-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-name");
    /// <summary>
    /// Asterisk-wrapped like the other Var fields; the name inside the asterisks is unrelated to
    /// the SymbolTable class used by every initializer here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
    /// <summary>
    /// Extends "get-complete-name" with a "-with-project" suffix, which makes it a separate
    /// literal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameWithProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-with-project");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCustomMapKeys = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-custom-map-keys");
    /// <summary>
    /// ":=" begins with a colon like the keyword literals, so the leading colon alone does not
    /// separate operator names from keywords in this class.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
    /// <summary>
    /// An operator literal made of ampersand and equals. It sits apart from the ampersand-prefixed
    /// word atoms such as "&amp;call".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndAssignOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceArgTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-arg-types");
    /// <summary>
    /// Hyphenated "new-full-name", unlike the one-word "fullname" further down.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewFullName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-full-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStaticCallQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-static-call?");
    /// <summary>
    /// First of the ampersand-prefixed words; "&amp;dot", "&amp;id", "&amp;type", "&amp;type-dot"
    /// and "&amp;param-list" follow later in the class.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
    /// <summary>
    /// Note the "custom-maps-" prefix here and in the change-functor literal below, as opposed to
    /// "custom-mappings-" in the lookup literals.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeModuleCallOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-maps-change-module-call-options");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
    /// <summary>
    /// The literal is the single letter "b"; the field two lines down holds "a".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ASymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
    /// <summary>
    /// Pairs with "functor" further down, differing only in the "old-" prefix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldFunctor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-functor");
    /// <summary>
    /// One-word "fullname", a different literal from "new-full-name".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FullName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fullname");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeFunctor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-maps-change-functor");
    /// <summary>
    /// Start of the ampersand type names, which run to "&amp;unresolved-type". The colon-prefixed
    /// type keywords further down cover a different set: ":single" and ":dimensions" appear only
    /// there, and "&amp;unresolved-type" appears only here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpChar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&char");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDecimal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&decimal");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDouble = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpShort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&short");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpByte = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byte");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
    /// <summary>
    /// "typename" as one word; the "type-name" atom further down is hyphenated and therefore a
    /// separate name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typename");
    /// <summary>
    /// "&amp;array" and "&amp;unresolved-type" on the next line close the ampersand type names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUnresolvedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("othertype");
    /// <summary>
    /// Declared between the ampersand and colon type-name groups; the literal uses the spelled-out
    /// word "ampersand".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAsAmpersandTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-as-ampersand-types");
    /// <summary>
    /// Start of the colon-prefixed type keywords, running to ":array". "string" without the colon
    /// and "&amp;string" with an ampersand are separate atoms in this class.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecimalKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":decimal");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");
    /// <summary>
    /// ":single" has no ampersand counterpart among these fields.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":single");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShortKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":short");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByteKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":byte");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
    /// <summary>
    /// ":dimensions" sits among the type keywords but does not name a type the way its neighbours
    /// do.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
    /// <summary>
    /// Hyphenated "type-name", separate from the one-word "typename" above.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
    /// <summary>
    /// One of the "string-&gt;" conversion literals. The modifier-related ones below differ in
    /// number ("modifiers" against "modifier") and in a "-rec" suffix, so each is its own name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToTypeRescue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->type-rescue");
    /// <summary>
    /// The three ampersand visibility names ("&amp;friend", "&amp;private", "&amp;public") are a
    /// smaller set than the colon "-modifier" keywords further down.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpFriend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&friend");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPrivate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&private");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPublic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&public");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifiersToAst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers-to-ast");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TextModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("text-modifiers");
    /// <summary>
    /// "segment-flatten" shares the "segment" stem with "empty-segment?", "segment" and
    /// "map-segment", but each is a distinct literal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToModifiersRescue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->modifiers-rescue");
    /// <summary>
    /// Plain "word" and "spaces" are separate short literals.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Word = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("word");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Spaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spaces");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToModifiersRescueRec = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->modifiers-rescue-rec");
    /// <summary>
    /// Start of the colon keywords ending in "-modifier". They run through ":static-modifier", and
    /// multiword ones keep internal hyphens, as in ":not-inheritable-modifier" and
    /// ":read-only-modifier".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":public-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":private-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProtectedModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":protected-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverloadsModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":overloads-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverridableModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":overridable-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShadowsModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":shadows-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverridesModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":overrides-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NativeModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":native-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":global-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":final-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FriendModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":friend-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":shared-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotInheritableModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not-inheritable-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadOnlyModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":read-only-modifier");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":static-modifier");
    /// <summary>
    /// Singular "modifier", unlike the plural rescue literals above.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToModifierRescue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->modifier-rescue");
    /// <summary>
    /// ":constructor-dot" two lines below is its own literal, not a combination of ":constructor"
    /// and ":dot".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorDotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-dot");
    /// <summary>
    /// "exp2" is declared and therefore obtained before "exp1". No initializer here reads another
    /// field, so this order only affects the sequence of getSymbol calls.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1");
    /// <summary>
    /// "unexpected-case" and "report-error-to-console" are plain names with no prefix marks.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnexpectedCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unexpected-case");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AstRescueToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ast-rescue->string");
    /// <summary>
    /// "left-side", "right-side" and "complex-left-side" are three separate literals; the
    /// "complex-" prefix makes the third distinct.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-side");
    /// <summary>
    /// "&amp;id" here and ":id" further down differ only in their prefix character.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComplexLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complex-left-side");
    /// <summary>
    /// Unprefixed "string", separate from ":string", "&amp;string" and "string?".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
    /// <summary>
    /// "&amp;type-dot" and "&amp;type" two lines below are separate ampersand literals.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("single-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
    /// <summary>
    /// A "string-&gt;" literal ending in "type-ast-vb6", distinct from "string-&gt;type-rescue".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToTypeAstVb6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->type-ast-vb6");
    /// <summary>
    /// The double angle-bracket prefix is part of the literal; "&gt;&gt;without-map" further down
    /// is the other name written this way.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomDeclMappingArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>custom-decl-mapping");
    /// <summary>
    /// "new-visibility" and "new-target-type" use "new-" where the earlier target literals use
    /// "target-".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVisibility = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-visibility");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewTargetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-target-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-method-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithoutMapArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>without-map");
    /// <summary>
    /// Leading arrow; the other two variants are "res" and "res-&gt;".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
    /// <summary>
    /// Colon-prefixed "id", separate from "&amp;id".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
    /// <summary>
    /// "&amp;param-list" and the plain "params" on the next line are unrelated literals.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
    /// <summary>
    /// Question-mark literals, like the other "?"-ending names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
    /// <summary>
    /// Asterisk-wrapped like the other Var fields.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControlVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
    /// <summary>
    /// Compare with "custom-remove-current-statement" further down: the field name for that one
    /// drops the "custom-" prefix that its literal keeps.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentCurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comment-current-statement");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
    /// <summary>
    /// Another "logm-" literal, matching the method-decl-removed atom above only in its prefix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogCustomMappingElementRemoved = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-custom-mapping-element-removed");
    /// <summary>
    /// Shorter than "log-&amp;-get-ewi" and a separate atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
    /// <summary>
    /// "*current-sub-name*" and "*current-module-name*" on the next line are the two
    /// asterisk-wrapped "current" names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubNameVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleNameVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-complete-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveCurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-remove-current-statement");
    /// <summary>
    /// "ewi-number" and "ewi-number-opt" further down differ by the "-opt" suffix. "the-ewi",
    /// "remove-log" and the plural "remove-ewis" are further separate literals.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EwiNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewi-number");
    /// <summary>
    /// Colon keyword with a hyphenated body.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":upgrade-todo");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
    /// <summary>
    /// A single caret character as the whole literal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-ewi");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-log");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EwiNumberOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewi-number-opt");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveEwis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-ewis");
    /// <summary>
    /// ":funcall", ":call" and ":seq" are colon keywords interleaved with the "s3", "s2" and "s1"
    /// atoms, which are declared in descending order.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
    /// <summary>
    /// "callxoperator" is written as one word.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
    /// <summary>
    /// "original-structure", "functor", "rest" and "new-rest" are plain names. "functor" pairs with
    /// the earlier "old-functor" only through its stem.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
    /// <summary>
    /// Shares the "segment" stem with "segment" above, but the "map-" prefix makes it separate.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
    /// <summary>
    /// "eval" and "eval-depth-first" two lines below are distinct literals.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
    /// <summary>
    /// The last initializer. Once it returns, type initialization is complete and all fields above
    /// hold their atoms. The literal is used exactly as written, and any change to its spelling
    /// passes a different name to getSymbol.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
  }
}
