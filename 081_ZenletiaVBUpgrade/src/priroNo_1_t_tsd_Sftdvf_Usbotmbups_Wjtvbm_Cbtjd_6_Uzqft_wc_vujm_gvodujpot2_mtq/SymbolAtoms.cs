/*
 * Turns a fixed list of literal names into SymbolAtom values once and exposes each one as a public
 * static field, so other code can use a C# member where it would otherwise call
 * Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol with a string. Each field is set by exactly
 * one getSymbol call with one literal, and no initializer reads any other field. The runtime runs
 * these initializers in declaration order as part of the class's static initialization, so
 * declaration order only fixes the order of the getSymbol calls. The class keeps no per-instance
 * data, and every member except the constructor is static.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
	/// <summary>
	/// Serialization of an instance covers instance fields only, and this class declares none, so a
	/// serialized instance carries no symbols. The static fields in a process that deserializes one
	/// come from that process's own run of the initializers below.
	/// </summary>
	[System.Serializable]
	public class SymbolAtoms
	{
		/// <summary>
		/// Does no work and sets nothing. Every field is static, so callers read them as
		/// SymbolAtoms.Name and never need an instance.
		/// </summary>
		public SymbolAtoms()
		{
		}
		/// <summary>
		/// Each field from here down holds whatever getSymbol returned for its literal. None of
		/// them is readonly, so any code that can see the class may assign a different atom to one,
		/// and every later reader of that field sees the new value. The class has no static
		/// constructor, so .NET may run these initializers at any point before the first static
		/// field access, not only at that access.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOneCharConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-one-char-constant");
		/// <summary>
		/// Initializers run top to bottom. If an initializer here ever read a field declared
		/// further down, it would see null, because that field's initializer would not have run
		/// yet. At present each initializer takes only a string literal, so the order has no effect
		/// on the values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-ref");
		/// <summary>
		/// Holds the atom for the one-letter name "c". One-letter names get a Symbol suffix on the
		/// field, as WSymbol, TSymbol, SSymbol, YSymbol, XSymbol and HSymbol do below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
		/// <summary>
		/// One of several fields whose strings share the "complete-name" part: TypeCompleteName,
		/// FunctorCompleteName, CompleteName, GetCompleteName, and the arrow forms
		/// CompleteNameToTypeDot and CompleteNameToDot. Each string is different, so each field
		/// holds its own atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-complete-name");
		/// <summary>
		/// If getSymbol throws for this or any other literal, the whole static initializer fails.
		/// .NET then throws TypeInitializationException for every later access to any field of this
		/// class in that application domain, not just for the field whose name failed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Path = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("path");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceConstExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce-const-exp");
		/// <summary>
		/// The string "comparevalue" has no hyphen, while CompareType's "compare-type" has one. The
		/// two field names look alike, but only the string decides which atom is held. Code that
		/// builds names by hand must follow the string's spelling, not the field's.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompareValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comparevalue");
		/// <summary>
		/// Starts a group of three: a base name, a "-type" name and a "get...param" name.
		/// Week/WeekType/GetWeekParam and Day/DayType/GetDayParam follow the same layout below. In
		/// all three groups the getter's string is written as one run of letters with no hyphens.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompareType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compare-type");
		/// <summary>
		/// "getcompareparam" has no hyphens, so the capitals in GetCompareParam come only from the
		/// field name and not from the string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompareParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getcompareparam");
		/// <summary>
		/// Same layout as the Compare group above, with "week" as the base word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Week = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("week");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WeekType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("week-type");
		/// <summary>
		/// The getter string runs together as "getweekparam", matching "getcompareparam" and
		/// "getdayparam".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetWeekParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getweekparam");
		/// <summary>
		/// Its string starts with "&amp;", yet the field has no Marker suffix, unlike IntegerMarker
		/// or StringMarker. The plain name "default" is held separately in Default. A Marker suffix
		/// is therefore not a sure sign of a leading "&amp;", and the literal should be checked.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
		/// <summary>
		/// Third group of the same layout, with "day" as the base word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Day = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("day");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DayType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("day-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDayParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdayparam");
		/// <summary>
		/// Its string already starts with "is-", so the field name keeps it. This string has no
		/// trailing "?", unlike many other fields whose names begin with Is.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsExpressionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-expression-type");
		/// <summary>
		/// The asterisks are part of the string, so this atom is not the one for "generate-csharp".
		/// Other fields whose strings are wrapped in asterisks also drop them from the field name:
		/// GlobalClasses, CurrentSubName, PropertiesTable, CurrentModuleName, RenamingTable,
		/// MappingTable, IsDesignMode, FormatExpression, TranslatingASet, ConstToVar,
		/// IsMigratingWebclass, SymbolTable and DeffIdentation.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		/// <summary>
		/// A leading ":" is shown by a Keyword suffix. For example, ":integer" is held here, while
		/// "&amp;integer" is held in IntegerMarker. The two strings differ only in their first
		/// character, so they are two different getSymbol calls and two different fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		/// <summary>
		/// Another colon-prefixed string, following the Keyword rule above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		/// <summary>
		/// One-letter name "w", with the Symbol suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w");
		/// <summary>
		/// The plain "ref" string. Its string is different from Vb6Ref's "vb6-ref", so it is a
		/// separate field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
		/// <summary>
		/// The string and the field name spell the same single word, with nothing split or added.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nomfun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nomfun");
		/// <summary>
		/// A leading "&amp;" is shown by a Marker suffix in most fields. Compare IntegerKeyword for
		/// the ":" form of the same word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewPropertyName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-property-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalInstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-instance");
		/// <summary>
		/// Starts a run of fields whose strings concern coordinates and scale. Their order here
		/// only decides the order of their getSymbol calls.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Axis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordPixel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-pixel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetScalemode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-scalemode");
		/// <summary>
		/// "evaltwipstopixels" is a single run of letters. The capitals in EvalTwipsToPixels come
		/// from the field name, not from the string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalTwipsToPixels = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("evaltwipstopixels");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordConv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-conv");
		/// <summary>
		/// The longest hyphenated name in this run. Hyphens are dropped and each word is
		/// capitalised, which is the general rule for turning these strings into field names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertBasicBoundPropertyToPixel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-basic-bound-property-to-pixel");
		/// <summary>
		/// One of the fields whose strings start with "segment-": SegmentFirst, SegmentRest,
		/// SegmentLength and SegmentIncludes follow below. Segment and Seg hold the bare words
		/// "segment" and "seg", which are separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentReverse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-reverse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
		/// <summary>
		/// A trailing "?" in the string often becomes an Is prefix on the field, as with "old?"
		/// here, and also IsString, IsNull, IsEqual, IsAximpcom, IsEmptySegment and
		/// IsComponentInType. The rule is not applied everywhere, so the field name alone cannot
		/// tell you whether its string ends in "?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOld = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old?");
		/// <summary>
		/// The "+" inside "dim-list+ins-decl" is dropped from the field name. DimListExistType does
		/// the same for "dim-list+exist-type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimListInsDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim-list+ins-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Size = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");
		/// <summary>
		/// "seg" and "segment" are different strings, so Seg and Segment hold separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
		/// <summary>
		/// Same "+" handling as DimListInsDecl.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimListExistType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim-list+exist-type");
		/// <summary>
		/// Type2 is declared, and so initialised, before Type1. Since neither initializer reads the
		/// other, swapping them would only change the order of the two getSymbol calls.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");
		/// <summary>
		/// Its string ends in "?", but the field takes no Is prefix. ShouldExpandProp, HasMapping,
		/// FromUser, ComponentInTypeForMap, SegmentIncludes, HashMultiElemIncludes and EndsWith
		/// follow the same pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimTypesEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim-types-equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-type-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentAncestorType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-ancestor-type");
		/// <summary>
		/// The plain "parent" string. ParentExp, ParentType, ParentTypeName and ParentAncestorType
		/// hold longer strings that start with the same word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Container = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("container");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShouldExpandProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("should-expand-prop?");
		/// <summary>
		/// The string is "&amp;" followed only by "+", so the field spells the character out as
		/// Plus. EqualsMarker does the same for "&amp;=".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&+");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendEnumName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend-enum-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamContextRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-context-res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-fun-type?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsComReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-com-reference?");
		/// <summary>
		/// One-letter name "t". TCaretSymbol holds "^t", which is a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
		/// <summary>
		/// Wrapped in asterisks and also ending in "?" inside them. The field drops the asterisks,
		/// keeps the Is that the string already has, and keeps the "a" as a separate word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingWebclass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-webclass?*");
		/// <summary>
		/// The plain "multiple-hashtable" is held separately in MultipleHashtable further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMultipleHashtable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-multiple-hashtable?");
		/// <summary>
		/// One of the fields whose strings use the word "bag": Bag, IsBag, IsEmptyBag and
		/// GetBagReference. In GetBagReference's string, "bagreference" is one word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetBag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-bag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptyBag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-empty-bag?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsBag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-bag?");
		/// <summary>
		/// Another asterisk-wrapped string, with the asterisks dropped from the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-classes*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-info");
		/// <summary>
		/// The string writes "bagreference" as one word after "get-", so the string does not have
		/// the hyphen that the field name's capitals suggest.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetBagReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-bagreference");
		/// <summary>
		/// "logm" stays as written in both the string and the field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmComExpressionNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-com-expression-not-supported");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdIsComModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-is-com-module");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckForModuleMethodReferenceOnComObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-for-module-method-reference-on-com-object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLastLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-last-left-side");
		/// <summary>
		/// Pairs by name with SetInfo and GetInfo. These are three separate strings and three
		/// separate getSymbol calls.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Enumelem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enumelem");
		/// <summary>
		/// The bare "default" string. DefaultValue holds "&amp;default-value", which is a different
		/// string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Default = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapEnumelem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-enumelem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewEnumType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-enum-type");
		/// <summary>
		/// "-&gt;" inside a string becomes To in the field name. ValueToEnumElement,
		/// CompleteNameToTypeDot, CompleteNameToDot and NameToPrefname follow the same rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumElementToValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-element->value");
		/// <summary>
		/// Marker suffix for a leading "&amp;". TypeMarker holds the shorter "&amp;type", which is
		/// a separate string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lib");
		/// <summary>
		/// A leading "&gt;&gt;" becomes a Flow suffix. The same words without "&gt;&gt;" are held
		/// in TypeDefinition. AvoidCountsFlow uses the same rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDefinitionFlow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>type-definition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const-val");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type");
		/// <summary>
		/// The version without "&gt;&gt;". This string and TypeDefinitionFlow's are different, so
		/// these are two different atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-definition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-name");
		/// <summary>
		/// "-&gt;" handled as in EnumElementToValue, between two hyphenated parts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->type-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Enum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum");
		/// <summary>
		/// The reverse of EnumElementToValue: the same words around "-&gt;", in the opposite order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueToEnumElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value->enum-element");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOptionalArgDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-optional-arg-declaration");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
		/// <summary>
		/// Starts the left/right names: LeftType, LeftSide, RightSide, GetLeftSide, GetRightSide,
		/// GetDotLeftSide, GetDotRightSide and GetLastLeftSide. Each has its own string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Left = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-mapping?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameToPrefname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name->prefname");
		/// <summary>
		/// Starts a family of unhyphenated strings ending in "allsources": GetAncestorAllSources,
		/// GetDefaultPropAllSources, GetActivexToInstrinsicAllSources and GetMapAllSources also
		/// have no hyphens in their strings. A name built from hyphenated words would not match any
		/// of these strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeMapsAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypemapsallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-map");
		/// <summary>
		/// "aximpcom?" ends in "?" with no hyphens, and the field turns the "?" into an Is prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAximpcom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("aximpcom?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-right-side");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-side");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Var = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-left-side");
		/// <summary>
		/// Wrapped in asterisks. VarConstCorrection holds a separate hyphenated string that uses
		/// the same two words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstToVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*const-to-var*");
		/// <summary>
		/// Colon prefix, shown by a Keyword suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Byref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byref");
		/// <summary>
		/// Colon-prefixed string. Its field name keeps the words in string order with the Keyword
		/// suffix added.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgOptionalKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg-optional");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Func = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Defval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("defval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prev = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prev");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarConstCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-const-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prefixe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prefixe");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Field = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-renamed-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RealPropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("real-prop-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloneToDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clone-to-dot");
		/// <summary>
		/// Colon form of "funcall". FunctorId, Functor and the other functor fields hold unrelated
		/// strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultantValueConv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-value-conv");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-function");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func-name");
		/// <summary>
		/// Asterisk-wrapped string. CurrentModuleName has the same shape.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAUsercontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-usercontrol?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*properties-table*");
		/// <summary>
		/// Marker suffix for the "&amp;" prefix. The words after the "&amp;" are capitalised in the
		/// usual way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
		/// <summary>
		/// "&amp;joker-dot" and WithJokerMarker's "&amp;with-joker" use the same two words in a
		/// different order, so they are different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JokerDotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&joker-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
		/// <summary>
		/// DotWithMarker holds "&amp;dot-with". This string differs from that one only in its first
		/// character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot-with");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mapped = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapped");
		/// <summary>
		/// ":=" is a colon and an equals sign with no words, so the field spells it as Assign plus
		/// the Keyword suffix. It differs from EqualsMarker's "&amp;=" in its first character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Subexp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("subexp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Obj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithJokerMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-joker");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstElementFromWithExpressionStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComWithLet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-with-let");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropsToScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-props-to-scalar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivexWithSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activex-with-set");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeActivexSetValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upgrade-activex-set-value");
		/// <summary>
		/// The "&amp;" in the middle of this string becomes And in the field name. Only a leading
		/// "&amp;" leads to a Marker suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceArgAndFillOpts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-arg-&-fill-opts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesLetsetgetProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames-letsetget-prop");
		/// <summary>
		/// ":id" here, "id" in IdSymbol and "&amp;id" in IdMarker are three strings that differ
		/// only in their prefix, so there are three fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		/// ":dot" here and "&amp;dot" in DotMarker are likewise different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
		/// <summary>
		/// The string begins "isaproperty" as one word. The field splits it into IsAProperty, and
		/// the rest of its hyphenated words follow the usual rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAPropertyInActivexListNorenamedIndesign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isaproperty-in-activex-list-norenamed-indesign?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAncestorAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getancestorallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renaming-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedReferenceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-renamed-reference-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewIdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-id-name");
		/// <summary>
		/// The bare "id" string takes a Symbol suffix on its field, which sets it apart from
		/// IdKeyword and IdMarker.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFunctionRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-function-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Reference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference");
		/// <summary>
		/// Marker form of "dot-with", the counterpart of DotWithKeyword.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropertyToSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-property-to-sub?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUser = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-user?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsToActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-module");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNotSupportedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-not-supported-type?");
		/// <summary>
		/// "call", ":call" (CallKeyword) and "&amp;call" (CallMarker) are three different strings,
		/// so they become three fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Temp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mapping-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResetMapDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-map-dot");
		/// <summary>
		/// Asterisk-wrapped string whose field adds nothing more than dropping the asterisks.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLiteral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-literal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdefaultpropallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-user-type?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetActivexToInstrinsicAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getactivextoinstrinsicallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardAxMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-ax-mapping");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActivexcontrolarrayElementRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activexcontrolarray-element-ref?");
		/// <summary>
		/// One-letter name "s". S1, S2, ArgsS1 and ArgsS2 hold longer, separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		/// <summary>
		/// Marker form of "id". See IdKeyword for the related strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewValueRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-value-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultantValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-assignment");
		/// <summary>
		/// A leading "-&gt;" is named Arrow and put at the end, not shown by a To between words as
		/// in EnumElementToValue.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeFunctorFromGetToSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-functor-from-get-to-set");
		/// <summary>
		/// Colon form of "call". See Call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCasesensitiveValueString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-casesensitive-value-string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NamedParameterKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":named-parameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Values = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		/// <summary>
		/// A single "&lt;" with no letters. The field name spells out its meaning as an operator
		/// symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropTypeArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-type-args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsS1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsS2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-s2");
		/// <summary>
		/// "&amp;arg" is different from Arg's "arg" and from Args's "args".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
		/// <summary>
		/// Marker suffix for the "&amp;" form of "optional". VbArgOptionalKeyword holds an
		/// unrelated colon string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionalMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&optional");
		/// <summary>
		/// Same "-&gt;" rule as CompleteNameToTypeDot, with a shorter right-hand part.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndsWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ends-with?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		/// <summary>
		/// "&amp;dot" here and ":dot" in DotKeyword are separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor-id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixByrefParameter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-byref-parameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeVerifyingByref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type-verifying-byref");
		/// <summary>
		/// "args" is separate from "&amp;arg", "arg", "last-arg", "res-args" and "function-args".
		/// Each has its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6ByrefParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-byref-param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-arg");
		/// <summary>
		/// Asterisk-wrapped string. The single-letter word "a" becomes a capital A in the field
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatingASet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*translating-a-set*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertyRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-property-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyFixByRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-fix-by-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceArgTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-arg-types");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsToActivexVerifyingInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex-verifying-interface?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FromUser = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("from-user?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		/// <summary>
		/// Marker form of "call". See Call and CallKeyword.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		/// <summary>
		/// "&amp;=" is spelled Equals in the field. Compare PlusMarker and AssignKeyword.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
		/// <summary>
		/// A leading "&gt;&gt;" becomes Flow, as in TypeDefinitionFlow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AvoidCountsFlow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>avoid-counts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMapAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getmapallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewFunctor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropForCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-prop-for-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		/// <summary>
		/// The string is "empty-segment?", with no "is-". The field adds Is because of the trailing
		/// "?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunTypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCallableType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-callable-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapPropAssignmentToMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-prop-assignment-to-method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsIntrinsic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-intrinsic?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-activex?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentInTypeForMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component-in-type-for-map?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");
		/// <summary>
		/// The bare word "get". GetTypeSymbol holds "get-type", which is a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Get = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get");
		/// <summary>
		/// The plain form. IsMultipleHashtable holds "is-multiple-hashtable?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultipleHashtable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("multiple-hashtable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
		/// <summary>
		/// Holds the bare "type" string, with a Symbol suffix on the field. TypeMarker, TypeName
		/// and TheType hold other strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		/// <summary>
		/// This field is named SymbolTable, the same as the class every initializer calls. Inside
		/// this class a bare SymbolTable means this field, which is why each initializer writes
		/// Zenletia.Kablok.Runtime.parser.SymbolTable in full. Shortening those calls would make
		/// them refer to this field instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		/// <summary>
		/// The field is named with a Symbol suffix for the string "get-type", while most multi-word
		/// names have no suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsComponentInType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component-in-type?");
		/// <summary>
		/// "^t" is different from TSymbol's "t". The "^" is spelled Caret in the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TCaretSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^t");
		/// <summary>
		/// Holds "s1". It is a separate string from "s" in SSymbol and from "args-s1" in ArgsS1.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		/// <summary>
		/// These four strings all start with "is-a-" but, unlike many Is fields, have no trailing
		/// "?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAPropWithLet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-with-let");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAPropWithoutLet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-prop-without-let");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-variable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-constant");
		/// <summary>
		/// "equal?" gets an Is prefix from its trailing "?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharacsRemoved = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("characs-removed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Characs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("characs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutPropCharac = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put-prop-charac");
		/// <summary>
		/// Its string ends in "?", yet it has no Is prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashMultiElemIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-multi-elem-includes?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
		/// <summary>
		/// "puthash" and "gethash" are single words in both the string and the field.
		/// PuthashMultiElem adds hyphenated words after "puthash".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Puthash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("h");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gethash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PuthashMultiElem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash-multi-elem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// One-letter name "x", with the Symbol suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// "eval" and "eval-depth-first" (EvalDepthFirst) are separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The last initializer, so its getSymbol call runs last in the static initialization. Once
		/// it returns without throwing, every field in the class holds what getSymbol returned for
		/// its own literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
