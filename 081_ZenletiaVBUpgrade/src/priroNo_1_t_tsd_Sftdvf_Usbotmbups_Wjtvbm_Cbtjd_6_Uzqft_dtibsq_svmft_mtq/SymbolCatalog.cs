/*
 * Holds a fixed catalog of SymbolAtom values as public static fields, each one whatever the
 * parser's SymbolTable.getSymbol returns for a given name string. Code elsewhere can then reach an
 * atom through a field rather than by passing its name string each time. C# runs the static field
 * initializers once, in the order they are written, before the first use of any static member of
 * the class. A call to getSymbol therefore happens for every name, in declaration order, on first
 * use. Field names mostly follow the string: a leading colon becomes a Keyword suffix, a leading
 * ampersand becomes an And prefix, a trailing question mark becomes a Q suffix, and asterisks
 * around a name are dropped. The strings, not the field names, decide which atom a field holds.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
	/// <summary>
	/// The attribute marks the type for runtime serialization, but that kind of serialization
	/// stores instance fields only. Every field declared here is static, so a serialized
	/// SymbolCatalog carries no atoms at all. A deserialized instance gives no access to them
	/// either, since C# does not let static fields be read through an instance reference; code
	/// reads them through the type name, where they hold whatever the receiving process's own
	/// static initializers produced.
	/// </summary>
	[Serializable()]
	 public class SymbolCatalog
	{

		/// <summary>
		/// The fields are public and not readonly. Assigning one of them replaces the atom seen by
		/// every later reader in the process, and nothing in the class restores it. If getSymbol
		/// throws while any one of these initializers runs, the type initializer fails. C# then
		/// raises TypeInitializationException on that access and on every later access to any
		/// member of SymbolCatalog in the same application domain, not only the failing field.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolC3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c3");

		/// <summary>
		/// The names c1, c11, c12, c2, c21, c22 and c3, together with stat1 and stat2, are spread
		/// over the first fields out of numeric order: c3 comes before c22, and c2 comes after c21.
		/// Locate each one by its string rather than by its position in the list.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolStat2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat2");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolC22 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c22");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolC21 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c21");

		/// <summary>
		/// The string ":rem" starts with a colon, yet the field name lacks the Keyword suffix that
		/// most colon names get. The same holds for ":case", ":switch", ":curly" and ":vb+to", so
		/// searching only for names ending in Keyword misses these atoms.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolLogmDeadcode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-deadcode");

		/// <summary>
		/// The ampersand here sits in the middle of the name, between two hyphens. It becomes And
		/// inside the field name, which is unlike the leading-ampersand names such as "&amp;to",
		/// where And is a prefix.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolLogAndGetEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-&-get-ewi");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolC2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c2");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolStat1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat1");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolC12 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c12");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolCondition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolC11 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c11");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":case");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolC1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c1");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSwitch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":switch");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDecRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dec-rest");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSubRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-rest");

		/// <summary>
		/// The pair "puthash" and "gethash" is declared far apart; gethash appears much further
		/// down as SymbolGethash. Both strings are single words without hyphens, so their field
		/// names add no inner capitals.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolPuthash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolElementType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element-type");

		/// <summary>
		/// SymbolNameSpace holds "name-space" and SymbolNamespace, a few fields below, holds
		/// "namespace". C# is case-sensitive, so these are two distinct fields holding atoms for
		/// two different strings. Swapping one for the other changes which name is referred to.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNameSpace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name-space");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetUserHints = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-user-hints");

		/// <summary>
		/// The string is "newnamespaces" with no hyphen, although the field is camel-cased as
		/// NewNamespaces. Building the string from the field name by inserting hyphens would give
		/// "new-namespaces", which is not what this field holds. "newprefix" below behaves the same
		/// way.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNewNamespaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newnamespaces");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAddNamespace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-namespace");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNamespace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("namespace");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolPrefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prefix");

		/// <summary>
		/// The field name is a direct camel-case form of the long hyphenated string. A change to
		/// the string must be made in the getSymbol argument; renaming the field alone does not
		/// change the atom.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAdjustNamespacePrefixIfNecessary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adjust-namespace-prefix-if-necessary");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");

		/// <summary>
		/// Like "newnamespaces", the string "newprefix" has no hyphen, so SymbolNewPrefix does not
		/// correspond to "new-prefix".
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNewPrefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newprefix");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetExtensibilityNamespacePrefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-extensibility-namespace-prefix");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetNamespacePrefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-namespace-prefix");

		/// <summary>
		/// Names wrapped in asterisks, such as "*project-name*" here and "*namespaces-list*" two
		/// fields below, drop the asterisks in the field name. SymbolProjectName therefore gives no
		/// sign that its string carries them, and a lookup by the bare "project-name" string would
		/// be a different argument to getSymbol.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolProjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-name*");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolExtensibilityRenamingNamespace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extensibility-renaming-namespace");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNamespacesList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*namespaces-list*");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolElementName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element-name");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetNamespace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-namespace");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGenerateNewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");

		/// <summary>
		/// "arraytmp" is written as one word, yet the field is SymbolArrayTmp. It sits apart from
		/// SymbolArray ("array"), SymbolArrayRef, SymbolArrayType and the colon and ampersand forms
		/// of array further down, each of which is its own atom.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArrayTmp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arraytmp");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolApplyCodeImprovements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*apply-code-improvements*");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");

		/// <summary>
		/// "&amp;to" is the first of the ampersand-prefixed strings in the catalog. Each one maps
		/// to a field with an And prefix, so "&amp;fun-type", "&amp;call" and "&amp;param-list"
		/// below become SymbolAndFunType, SymbolAndCall and SymbolAndParamList.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolFormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetExprRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-res");

		/// <summary>
		/// The arrow "-&gt;" inside "complete-name-&gt;exp" is spelled To in the field name. The
		/// same rule gives SymbolToRes for "-&gt;res", where the arrow leads the string.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolCompleteNameToExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->exp");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolModifs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifs");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolUpperBound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upper-bound");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolLowerBound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lower-bound");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDeclarationType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declaration-type");

		/// <summary>
		/// SymbolS holds the one-letter string "s". It is separate from s0, s1, s2, s3 and s4,
		/// which are spread through the catalog in non-sequential order: s0 is early, s4 and s3 are
		/// in the middle, and s2 and s1 are near the end.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndFunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTheRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-ref");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSizes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sizes");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndPretranslatedExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated-exp");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolCastType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cast-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolApplyTypeConversionFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-type-conversion-function");

		/// <summary>
		/// The plus in "sc+method-call" is dropped from the field name, as it is for
		/// "sc+fun-call-generic-id" and ":vb+redim-array". By contrast ":vb+to" and
		/// "sw-feature+default-optional-value" keep it as Plus, so the presence of Plus in a field
		/// name does not tell whether the string has a plus sign.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolScMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolCopyArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("copy-array");

		/// <summary>
		/// The string ends in a question mark, but the field has no Q suffix, unlike SymbolRedimQ,
		/// SymbolNumberQ and the other question-mark names. A search for SymbolArrayTypeEquivalentQ
		/// finds nothing; this field is the one holding "array-type-equivalent?".
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArrayTypeEquivalent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-type-equivalent?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSourceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source-type");

		/// <summary>
		/// type2, size2, size1 and type1 are declared in that order: the second pair comes first,
		/// then the first pair in reverse. Their position carries no numbering meaning.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolType2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSize2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size2");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSize1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size1");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolType1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetCopyArrayFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-copy-array-function");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNewValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-value");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolValType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVarType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGenerateCopyArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-copy-array");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAsp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolValArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val-arg");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTargetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTargetSizes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-sizes");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGenerateCastArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-cast-array");

		/// <summary>
		/// The leading percent sign is dropped from the field name. SymbolEmptyRange
		/// ("%empty-range") and SymbolEmptyRangeKeyword (":empty-range") therefore look like a
		/// plain name and its keyword form, but their strings differ in the first character, and so
		/// do the atoms.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDimensionValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dimension-value");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRemoveMagnitudesFromDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-magnitudes-from-dimensions");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");

		/// <summary>
		/// "getarraydimensions" has no hyphens, as do "createinstance" and "callxoperator" further
		/// down. It is also distinct from "dimensions", ":dimensions", "new-dimensions" and
		/// "original-dimensions", which are separate atoms.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetArrayDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getarraydimensions");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolIndexes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexes");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolOriginalDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-dimensions");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAddEmptyRangesToArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-empty-ranges-to-array");

		/// <summary>
		/// This is the percent form, separate from the colon form SymbolEmptyRangeKeyword further
		/// down. Code that compares atoms by identity treats the two as different symbols.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolEmptyRange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%empty-range");

		/// <summary>
		/// "ranges-to-empty-ranges-dotnet" here and "ranges-to-empty-ranges" further down are two
		/// separate atoms. The shorter one is not a prefix lookup of the longer one.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRangesToEmptyRangesDotnet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ranges-to-empty-ranges-dotnet");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRanges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ranges");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolR = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolInnerTypeOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-type-opt");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndArrayInconsistentDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array-inconsistent-dimensions");

		/// <summary>
		/// The string starts with "-&gt;", giving the To prefix in SymbolToRes. It is distinct from
		/// SymbolRes, which holds the plain "res".
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolBasicType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("basic-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDims = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dims");

		/// <summary>
		/// "redim?" maps to SymbolRedimQ following the question-mark rule, and "&amp;redim" in the
		/// next field maps to SymbolAndRedim following the ampersand rule. Both are separate from
		/// ":vb+redim-array".
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRedimQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("redim?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndRedim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&redim");

		/// <summary>
		/// SymbolP holds "p", and is separate from the later "p1" and "p2" fields, which are
		/// declared p2 first.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArrayRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-ref");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetInnerArrayType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-array-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolCreateInstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("createinstance");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArrayType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDims1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dims1");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDims2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dims2");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGenerateCsCreateInstanceArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generatecs-create-instance-array");

		/// <summary>
		/// The comparison names "&gt;" and "&lt;" are held as plain atoms with no colon. The
		/// arithmetic names "-" and "+" further down are likewise plain, while ":-" and ":+" are
		/// separate keyword atoms.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolLessThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolEmptyRangeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":empty-range");

		/// <summary>
		/// The field name is shorter than its string: the string is
		/// "generate-redim-or-redimpreserve-optional-params-for-fixed-length-strings-if-required".
		/// The name leaves out "or-redimpreserve" and "if-required", so match on the string when
		/// searching for this name elsewhere.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGenerateRedimOptionalParamsForFixedLengthStrings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-redim-or-redimpreserve-optional-params-for-fixed-length-strings-if-required");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolD = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArrayInnertypesNeedInitialize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-innertypes-need-initialize");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");

		/// <summary>
		/// ":curly" is another colon string whose field lacks the Keyword suffix; its field is
		/// SymbolCurly.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolCurly = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolInnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-type");

		/// <summary>
		/// This is the shorter of the two ranges-to-empty-ranges names, and the "-dotnet" form is
		/// declared separately above.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRangesToEmptyRanges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ranges-to-empty-ranges");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolHelpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolScFunCallGenericId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call-generic-id");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim");

		/// <summary>
		/// "lower-bounds", plural, is its own atom, separate from "lower-bound" (SymbolLowerBound)
		/// and "get-lower-bound" (SymbolGetLowerBound). A single missing or extra "s" selects a
		/// different atom.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolLowerBounds = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lower-bounds");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolLengths = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lengths");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolInconsistentArrayQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inconsistent-array?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTheType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");

		/// <summary>
		/// ":dimensions" gives SymbolDimensionsKeyword, while the plain "dimensions" a few fields
		/// below gives SymbolDimensions. In the same way, ":array" and ":new" are keyword forms
		/// kept apart from "array" and any "new-" names.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDimensionsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimensions");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNewDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-dimensions");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetNewArrayExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-array-expression");

		/// <summary>
		/// SymbolN holds the one-letter "n". Like SymbolR, SymbolD, SymbolH and SymbolX, it is a
		/// single-letter name kept as its own atom.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolN = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetXElemsInSeg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-x-elems-in-seg");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolIsAStructQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolFullType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("full-type");

		/// <summary>
		/// The "to" in "vb-to-fixlen-string-type" is a word inside the name, not the "-&gt;" arrow,
		/// so the field spells it To without that meaning.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVbToFixlenStringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-to-fixlen-string-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolOptionsBase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*options-base*");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetLowerBound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-lower-bound");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNumberQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolPlus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");

		/// <summary>
		/// ":vb+to" keeps the plus as Plus in SymbolVbPlusTo and has no Keyword suffix, although it
		/// starts with a colon.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVbPlusTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+to");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolInit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolEnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");

		/// <summary>
		/// ":-" and ":+" below map to SymbolMinusKeyword and SymbolPlusKeyword. They are different
		/// atoms from SymbolMinus ("-") and SymbolPlus ("+") declared just above.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolMinusKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");

		/// <summary>
		/// "value2" is declared before "value", and both are separate from "new-value",
		/// "def-value", "default-value" and "value-arg".
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolValue2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value2");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-length");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRangeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":range");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-expression");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolPlusKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSimplifyArithmeticExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-arithmetic-expression");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAddOneForCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-one-for-csharp");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTheProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-prop");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolObjectKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVariantKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":variant");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVarExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-exp");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGenericConstraints = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generic-constraints");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGenericConstraintWhereKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":generic-constraint-where");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolConstraints = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constraints");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolHandlesNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles-names");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolConvertSubOptionalArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-sub-optional-args");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolBodyStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body-stats");

		/// <summary>
		/// ":=" and ":==" in the next field are two different keyword strings, held by
		/// SymbolAssignKeyword and SymbolEqualsKeyword. They differ by one character.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolEqualsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");

		/// <summary>
		/// ":line-if" and ":if" are separate keyword atoms, so matching one does not match the
		/// other.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolLineIfKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":line-if");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolIfKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNewStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-stats");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNewArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-args");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-decl");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAddOptionalArgsInitializations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-optional-args-initializations");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArgs0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args0");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArgs1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args1");

		/// <summary>
		/// "by-ref-arg-rest" hyphenates "by-ref", while the next string,
		/// "contains-optional-byref-arg?", and the later "make-dotnet-param-byref" write "byref" as
		/// one word. The field names write ByRef or Byref regardless, so they do not show which
		/// spelling the string uses.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolByRefArgRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("by-ref-arg-rest");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolContainsOptionalByRefArgQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("contains-optional-byref-arg?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolFuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAttributeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDeclareArgsOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declare-args-opt");

		/// <summary>
		/// The "vb6" inside the string is kept as Vb6 in the field name, and the trailing question
		/// mark becomes Q, giving SymbolDefaultValueFromVb6Q.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDefaultValueFromVb6Q = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value-from-vb6?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSetDefaultValueFromVb6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-default-value-from-vb6");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolOriginalArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-arg");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolOriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSetOriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-original-type");

		/// <summary>
		/// The string ends with a question mark, so the field name ends in Q; the rest is the long
		/// hyphenated string camel-cased.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolIsConvertingCurrentClassWithComVisibleFeatureQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-converting-current-class-with-com-visible-feature?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSetOptionalArgInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-optional-arg-info");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNewArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-arg");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDeclareKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":declare");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDeclareArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declare-args");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolResDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-decl");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNativeModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":native-modifier");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSegmentMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetMods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-mods");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-name");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTheSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-sub");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolHandlesKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":handles");

		/// <summary>
		/// SymbolH holds the one-letter "h". It is separate from "handles", ":handles" and
		/// "handles-names", which are declared elsewhere.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolH = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("h");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAttributeListKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-list");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-elements");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVoidKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolReturnKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolInterfacesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*interfaces-manager*");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolCheckForReturnInExplicitInterfaceDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-for-return-in-explicit-interface-decl");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolCallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolInvoke = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("invoke");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNewParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-params");

		/// <summary>
		/// "segment-holder" here and "&gt;&gt;segment-holder" further down are distinct atoms. The
		/// second one's field marks the leading "&gt;&gt;" with an Append suffix rather than a
		/// prefix.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSegmentHolder = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-holder");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolBlankLineKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":blank-line");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolP2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolHandles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolBodyQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolImp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imp");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAttributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolValueArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-arg");

		/// <summary>
		/// "a2" is declared before "a1", and neither relates to "args", "args0" or "args1" except
		/// by spelling.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolA2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a2");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolA1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a1");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSetMods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-mods");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolP1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-prop");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolImps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imps");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolHeader = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("header");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolMakePropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-prop-name");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-name");

		/// <summary>
		/// "convert-sub-optional-args-2" is a separate atom from "convert-sub-optional-args", which
		/// is declared earlier as SymbolConvertSubOptionalArgs. The trailing "-2" in the string
		/// becomes the 2 suffix.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolConvertSubOptionalArgs2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-sub-optional-args-2");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolCurName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cur-name");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolInterfaceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-name");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolObtainNameFromDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obtain-name-from-decl");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolBag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");

		/// <summary>
		/// "*default-optional-args-values*" drops its asterisks in the field name, following the
		/// rule applied to every asterisk-wrapped name here.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDefaultOptionalArgsValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*default-optional-args-values*");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolPostArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("post-args");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-value");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArgumentIsContainedAsDefaultArgQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argument-is-contained-as-default-arg?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNothingKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDefValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def-value");

		/// <summary>
		/// The plus inside "sw-feature+default-optional-value" is kept as Plus in the field name,
		/// the same as in SymbolVbPlusTo and unlike SymbolScMethodCall.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSwFeaturePlusDefaultOptionalValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+default-optional-value");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolIsFeatureOnQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolMethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolExtractCharacters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-characters");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolStringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDefName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def-name");

		/// <summary>
		/// ":vb-arg-optional", ":vb-arg-paramarray" and ":vb-arg" are three separate keyword atoms.
		/// They are declared in that order, with other fields between them.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVbArgOptionalKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg-optional");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArgType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDefaultValueQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolPostArgsResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("post-args-result");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVbArgParamarrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg-paramarray");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArgResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-result");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVbArgKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolByRefQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byref?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArgsResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-result");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolExpandArguments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expand-arguments");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRConstantExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-constant-expression");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVarToAutoProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*var-to-auto-prop*");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGethash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRIdReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-id-reference");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDotnetParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-param");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolMakeDotnetParamByref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-dotnet-param-byref");

		/// <summary>
		/// This field holds the atom for the string "*symbol-table*". It is not the SymbolTable
		/// class whose getSymbol method every initializer here calls, and assigning the field has
		/// no effect on that class.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVb6Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-expression");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGenerateBackAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-back-assignment");

		/// <summary>
		/// The string starts with "&gt;&gt;". The field name marks this with an Append suffix, so
		/// SymbolSegmentHolderAppend and SymbolSegmentHolder name two different atoms.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSegmentHolderAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>segment-holder");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAddElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-elements");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolPreStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-statements");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAddPreStatsToBottom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats-to-bottom");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNewDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-def");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDotnetNotRefExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-not-ref-expression");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var-name");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolEmptySegmentQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVb6TypeOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-type-opt");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolParamType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVb6Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolMakeDotnetParamByrefForceTempvar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-dotnet-param-byref-force-tempvar");

		/// <summary>
		/// The type names come in ampersand and colon forms. From "&amp;string" through
		/// "&amp;boolean" each ampersand form is followed by a colon form, except "&amp;decimal",
		/// which is followed by ":currency". "&amp;variant" has no colon form next to it;
		/// ":variant" is declared earlier as SymbolVariantKeyword. No ":decimal" field exists in
		/// the class.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolStringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDateKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":date");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndDecimal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&decimal");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolCurrencyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":currency");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndDouble = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDoubleKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndSingle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSingleKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":single");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolLongKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolIntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndByte = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byte");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolByteKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":byte");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolBooleanKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetVb6TypeFromResType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-vb6-type-from-res-type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolExps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exps");

		/// <summary>
		/// The tags ":cast", ":paren", ":valinarray", ":generic-id", ":dot-with", ":dot" and ":id"
		/// are kept as separate keyword atoms. ":dot" and ":dot-with" differ, as do "&amp;dot" and
		/// "&amp;dot-with" declared further down.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolCastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolParenKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren");

		/// <summary>
		/// The string is all lower case, ":valinarray", although the field capitalises ValInArray.
		/// Any text built from the field name would not match the string.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolValInArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGenericIdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":generic-id");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDotWithKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot-with");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolIdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndValInArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&valinarray");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");

		/// <summary>
		/// "set-is-out-param" and "set-is-ref-param" differ only in "out" and "ref". The plain
		/// "ref" atom declared between them is a third, unrelated symbol.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSetIsOutParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-out-param");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSetIsRefParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-ref-param");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRemoveRefOrOutMark = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-ref-or-out-mark");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolBodyStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body-statements");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTypeDeclKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":type-decl");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSegmentIncludesQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVbPropertyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-property");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVbEventDeclKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-event-decl");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVbSubDeclKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetCustommapModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-custommap-modifiers");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");

		/// <summary>
		/// "equal?" here and "eq?" further down are two distinct atoms, held by SymbolEqualQ and
		/// SymbolEqQ.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolEqualQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");

		/// <summary>
		/// The string is ":vb+redim-array", but the field name drops the plus; this is the opposite
		/// of ":vb+to", whose field keeps it as Plus.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVbRedimArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+redim-array");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolClassKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":class");

		/// <summary>
		/// SymbolFunctor holds "&lt;functor&gt;" with angle brackets, which do not appear in the
		/// field name. SymbolFunctorKeyword further down holds the plain "functor" with no colon,
		/// despite its Keyword suffix.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolFunctor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<functor>");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNewModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-modifiers");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDefListKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-modifier");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNonModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("non-modifiers");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolConvertModuleDeclToClassDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-module-decl-to-class-decl");

		/// <summary>
		/// The modifier keywords ":final-modifier", ":shared-modifier", ":global-modifier",
		/// ":private-modifier", ":protected-modifier", ":public-modifier" and ":friend-modifier"
		/// are interleaved with plain names such as "modifiers", "vis-mod" and "mods". Each one is
		/// a separate atom.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolFinalModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":final-modifier");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSharedModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":shared-modifier");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAddStaticToModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-static-to-modifiers");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGlobalModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":global-modifier");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolPrivateModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":private-modifier");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolProtectedModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":protected-modifier");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVisMod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vis-mod");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolPublicModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":public-modifier");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolMods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolFriendModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":friend-modifier");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolMakeDefaultVisibilityInternal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-default-visibility-internal");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolEpair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTheExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-expr");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTheDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-decl");

		/// <summary>
		/// The field name is the long hyphenated string camel-cased in full. "secondary-effects"
		/// appears again in "remove-with-checking-secondary-effects", which is a different atom.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolGetExpressionWithoutSecondaryEffectsWithDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expression-without-secondary-effects-with-decl");

		/// <summary>
		/// "&amp;with-expression", "&amp;dot-with", "&amp;dot" and "&amp;with" are four distinct
		/// ampersand atoms. The shorter strings are not prefixes that match the longer ones.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndWithExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-expression");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndDotWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolAndWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolInnerCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-code");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolInnerObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-object");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRemoveWithCheckingSecondaryEffects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-with-checking-secondary-effects");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolEqQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eq?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolChangedQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changed?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSchReplaceTempFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-replace-temp-function");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolOldStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-struct");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNullQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNewElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-elements");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNewStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-struct");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolEvalNewStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-new-struct");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRemoveWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-with");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolCallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolOriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");

		/// <summary>
		/// Despite the Keyword suffix, this field holds "functor" with no colon. It differs from
		/// SymbolFunctor, which holds "&lt;functor&gt;".
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolFunctorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolMapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");

		/// <summary>
		/// SymbolX holds the one-letter "x" and sits among "eval", "result" and "eval-depth-first".
		/// "eval" and "eval-depth-first" are separate atoms, as are "eval" and "eval-new-struct".
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolEval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");

		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolEvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");

		/// <summary>
		/// The field copies the spelling of its string, "*deff-identation*", without the asterisks.
		/// Correcting the spelling of the field name alone would leave the string, and so the atom,
		/// unchanged.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolDeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");

		/// <summary>
		/// The public constructor is empty. Creating an instance causes the static initializers to
		/// run first if they have not already, but adds no state of its own. C# does not allow
		/// static fields to be read through an instance reference, so callers read every atom
		/// through the type name.
		/// </summary>
		public SymbolCatalog() {
		}
	}
}
