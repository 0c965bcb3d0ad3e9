/*
 * Holds a set of public static SymbolAtom fields, and nothing else. Each field is filled once,
 * while the type is initialized, by passing a fixed string to SymbolTable.getSymbol and casting
 * the result to SymbolAtom. Reading a field later gives the stored atom without another lookup. No
 * initializer reads another field, so the only dependency here is on SymbolTable being able to
 * answer getSymbol when initialization runs.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq
{
	[Serializable]
	public partial class Keywords {


		/// <summary>
		/// Every field follows one pattern: the string literal names the symbol, getSymbol returns
		/// it, and the explicit cast checks that the result is a SymbolAtom. A result of another
		/// type throws InvalidCastException. That surfaces as TypeInitializationException on first
		/// use of Keywords, and every later access to the class fails the same way. A null result
		/// passes the cast and leaves the field null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P3 = ( (SymbolAtom)SymbolTable.getSymbol("p3") );
		/// <summary>
		/// Field names follow the symbol text: hyphens split words and each word gets a capital. So
		/// "same-name" becomes SameName, and "include-active-conn-in-grand" becomes
		/// IncludeActiveConnInGrand. Following the same mapping for new fields lets a maintainer
		/// find the field for a given symbol by its text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SameName = ( (SymbolAtom)SymbolTable.getSymbol("same-name") );
		/// <summary>
		/// None of these fields is readonly, so any code can assign a different atom to one. Every
		/// later reader then sees the new value, and nothing in the class restores the one obtained
		/// at initialization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActConn = ( (SymbolAtom)SymbolTable.getSymbol("act-conn") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = ( (SymbolAtom)SymbolTable.getSymbol("p2") );
		/// <summary>
		/// P1, P2 and P3 look up the separate names "p1", "p2" and "p3". Their declaration order
		/// here (P3, then P2, then P1) only decides the order of their getSymbol calls, because no
		/// initializer uses another field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = ( (SymbolAtom)SymbolTable.getSymbol("p1") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommName = ( (SymbolAtom)SymbolTable.getSymbol("comm-name") );
		/// <summary>
		/// If Keywords has no static constructor, C# marks the type beforefieldinit. The runtime
		/// may then run these initializers at any point before the first static field read,
		/// possibly earlier than first use. Whatever getSymbol depends on must already be usable at
		/// that moment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeActiveConnInGrand = ( (SymbolAtom)SymbolTable.getSymbol("include-active-conn-in-grand") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExcludeAggregates = ( (SymbolAtom)SymbolTable.getSymbol("exclude-aggregates") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Options = ( (SymbolAtom)SymbolTable.getSymbol("options") );
		/// <summary>
		/// The trailing digit is part of the symbol text. This field and DivideDataenv further down
		/// therefore look up two different names, "divide-dataenv2" and "divide-dataenv".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideDataenv2 = ( (SymbolAtom)SymbolTable.getSymbol("divide-dataenv2") );
		/// <summary>
		/// Symbols whose text starts with a colon are held in fields prefixed Key, with the colon
		/// dropped from the identifier. So ":nop" gives KeyNop and ":overloads-modifier" gives
		/// KeyOverloadsModifier. The colon stays in the string passed to getSymbol, so a field for
		/// plain "nop" would look up a different name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyNop = ( (SymbolAtom)SymbolTable.getSymbol(":nop") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakePropName = ( (SymbolAtom)SymbolTable.getSymbol("make-prop-name") );
		/// <summary>
		/// ParamName and ParamType read "param-name" and "param-type". Related-looking names later
		/// in the class, such as "the-param-name", "get-param-type", "get-param-type-cast" and
		/// "get-param-dir", are whole separate strings with their own fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamName = ( (SymbolAtom)SymbolTable.getSymbol("param-name") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamType = ( (SymbolAtom)SymbolTable.getSymbol("param-type") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyOverloadsModifier = ( (SymbolAtom)SymbolTable.getSymbol(":overloads-modifier") );
		/// <summary>
		/// Three fields share this stem with different spellings. KeyVbProperty reads
		/// ":vb-property", VbProperty reads "vb-property", and NodeVbProp reads "&amp;vb-prop".
		/// Because the strings differ, swapping one field for another changes which name is used.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyVbProperty = ( (SymbolAtom)SymbolTable.getSymbol(":vb-property") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateProp = ( (SymbolAtom)SymbolTable.getSymbol("create-prop") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataenvName = ( (SymbolAtom)SymbolTable.getSymbol("dataenv-name") );
		/// <summary>
		/// A trailing question mark in the symbol text becomes a trailing P in the field name, so
		/// "with-events?" maps to WithEventsP. KeyWithEvents, two lines below, reads
		/// ":with-events", which is a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsP = ( (SymbolAtom)SymbolTable.getSymbol("with-events?") );
		/// <summary>
		/// Symbols wrapped in asterisks get the Special prefix. Both asterisks are dropped from the
		/// identifier but kept in the string, so "*generate-csharp*" gives SpecialGenerateCsharp.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialGenerateCsharp = ( (SymbolAtom)SymbolTable.getSymbol("*generate-csharp*") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyWithEvents = ( (SymbolAtom)SymbolTable.getSymbol(":with-events") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = ( (SymbolAtom)SymbolTable.getSymbol("mods") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenSubFinalize = ( (SymbolAtom)SymbolTable.getSymbol("gen-sub-finalize") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyFuncall = ( (SymbolAtom)SymbolTable.getSymbol(":funcall") );
		/// <summary>
		/// Operator characters are spelled out in field names. ":==" becomes KeyEqualEqual and ":="
		/// further down becomes KeyEqual, while "&amp;==" and "&amp;=" become NodeEqualEqual and
		/// NodeEqual. These four fields look up four different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyEqualEqual = ( (SymbolAtom)SymbolTable.getSymbol(":==") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyLineIf = ( (SymbolAtom)SymbolTable.getSymbol(":line-if") );
		/// <summary>
		/// KeyForElem and KeyForEach, on the next line, read ":for-elem" and ":for-each". The
		/// strings differ in only a few letters, so picking the wrong one of the pair still
		/// compiles but looks up another name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyForElem = ( (SymbolAtom)SymbolTable.getSymbol(":for-elem") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyForEach = ( (SymbolAtom)SymbolTable.getSymbol(":for-each") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenDisposeCode = ( (SymbolAtom)SymbolTable.getSymbol("gen-dispose-code") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenDisposeCodeImplements = ( (SymbolAtom)SymbolTable.getSymbol("gen-dispose-code-implements") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyBlankLine = ( (SymbolAtom)SymbolTable.getSymbol(":blank-line") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyDef = ( (SymbolAtom)SymbolTable.getSymbol(":def") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyDefList = ( (SymbolAtom)SymbolTable.getSymbol(":def-list") );
		/// <summary>
		/// Pname reads "pname", which has no hyphen, so the identifier gets a single capital.
		/// PropName on the next line reads "prop-name", and MakePropName above reads
		/// "make-prop-name".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pname = ( (SymbolAtom)SymbolTable.getSymbol("pname") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName = ( (SymbolAtom)SymbolTable.getSymbol("prop-name") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResCommProps = ( (SymbolAtom)SymbolTable.getSymbol("res-comm-props") );
		/// <summary>
		/// Single-character symbols also get spelled-out identifiers. "@" is held in At and "&gt;"
		/// in GreaterThan, since the characters themselves cannot appear in a C# field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom At = ( (SymbolAtom)SymbolTable.getSymbol("@") );
		/// <summary>
		/// Symbols beginning with an ampersand use the Node prefix, so "&amp;seq" gives NodeSeq.
		/// KeySeq, near the end of the class, reads ":seq", which is a different string from this
		/// one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeSeq = ( (SymbolAtom)SymbolTable.getSymbol("&seq") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResCompProps = ( (SymbolAtom)SymbolTable.getSymbol("res-comp-props") );
		/// <summary>
		/// Several near-identical names here are separate lookups. "comp-props", "component-props",
		/// "res-comp-props", "comm-props", "command-props" and "res-comm-props" are six different
		/// strings, each with its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommandProps = ( (SymbolAtom)SymbolTable.getSymbol("command-props") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentProps = ( (SymbolAtom)SymbolTable.getSymbol("component-props") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommProps = ( (SymbolAtom)SymbolTable.getSymbol("comm-props") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompProps = ( (SymbolAtom)SymbolTable.getSymbol("comp-props") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = ( (SymbolAtom)SymbolTable.getSymbol("value") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prop = ( (SymbolAtom)SymbolTable.getSymbol("prop") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = ( (SymbolAtom)SymbolTable.getSymbol("epair") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FilterProps = ( (SymbolAtom)SymbolTable.getSymbol("filter-props") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompName = ( (SymbolAtom)SymbolTable.getSymbol("comp-name") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = ( (SymbolAtom)SymbolTable.getSymbol("type-name") );
		/// <summary>
		/// A leading "-&gt;" becomes the Arrow prefix, so "-&gt;change" maps to ArrowChange and
		/// "-&gt;res" maps to ArrowRes. Change, declared later, reads plain "change".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowChange = ( (SymbolAtom)SymbolTable.getSymbol("->change") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullP = ( (SymbolAtom)SymbolTable.getSymbol("null?") );
		/// <summary>
		/// Gethash and Puthash read "gethash" and "puthash", which have no hyphen, so each has one
		/// capital. GetDeCompName and PutDeCompName read hyphenated strings, and every
		/// hyphen-separated word is capitalized.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gethash = ( (SymbolAtom)SymbolTable.getSymbol("gethash") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDeCompName = ( (SymbolAtom)SymbolTable.getSymbol("get-de-comp-name") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightName = ( (SymbolAtom)SymbolTable.getSymbol("right-name") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialDeCompsNames = ( (SymbolAtom)SymbolTable.getSymbol("*de-comps-names*") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InternalName = ( (SymbolAtom)SymbolTable.getSymbol("internal-name") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Puthash = ( (SymbolAtom)SymbolTable.getSymbol("puthash") );
		/// <summary>
		/// In expressions inside Keywords, in any part of the class, the simple name String binds
		/// to this SymbolAtom field rather than to System.String. For example, String.Format there
		/// reaches the field. Type declarations and typeof still see the System type, because they
		/// look only at types. The keyword string always means the System type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom String = ( (SymbolAtom)SymbolTable.getSymbol("string") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str = ( (SymbolAtom)SymbolTable.getSymbol("str") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeDataEnv = ( (SymbolAtom)SymbolTable.getSymbol("&data-env") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideDataenv = ( (SymbolAtom)SymbolTable.getSymbol("divide-dataenv") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyFriendModifier = ( (SymbolAtom)SymbolTable.getSymbol(":friend-modifier") );
		/// <summary>
		/// A plus sign inside the symbol text becomes Plus in the identifier.
		/// "sw-feature+project-as-stubs" gives SwFeaturePlusProjectAsStubs, and ":vb+data-env"
		/// gives KeyVbPlusDataEnv.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeaturePlusProjectAsStubs = ( (SymbolAtom)SymbolTable.getSymbol("sw-feature+project-as-stubs") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyBase = ( (SymbolAtom)SymbolTable.getSymbol(":base") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = ( (SymbolAtom)SymbolTable.getSymbol("segment-flatten") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialHelpers = ( (SymbolAtom)SymbolTable.getSymbol("*helpers*") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScPlusClassRefStr = ( (SymbolAtom)SymbolTable.getSymbol("sc+class-ref-str") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyConstructor = ( (SymbolAtom)SymbolTable.getSymbol(":constructor") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyGenericConstructor = ( (SymbolAtom)SymbolTable.getSymbol(":generic-constructor") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyExtends = ( (SymbolAtom)SymbolTable.getSymbol(":extends") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyClass = ( (SymbolAtom)SymbolTable.getSymbol(":class") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutOptions = ( (SymbolAtom)SymbolTable.getSymbol("put-options") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyModuleInclude = ( (SymbolAtom)SymbolTable.getSymbol(":module-include") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyModuleName = ( (SymbolAtom)SymbolTable.getSymbol(":module-name") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyModuleHeader = ( (SymbolAtom)SymbolTable.getSymbol(":module-header") );
		/// <summary>
		/// Capitals in an identifier follow the hyphens. "data-env" inside ":vb+data-env" gives
		/// DataEnv, while "dataenv-name" gives DataenvName with one capital, because "dataenv"
		/// contains no hyphen.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyVbPlusDataEnv = ( (SymbolAtom)SymbolTable.getSymbol(":vb+data-env") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImport = ( (SymbolAtom)SymbolTable.getSymbol("add-import") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenStaticInitialization = ( (SymbolAtom)SymbolTable.getSymbol("gen-static-initialization") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentReverse = ( (SymbolAtom)SymbolTable.getSymbol("segment-reverse") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenStaticVars = ( (SymbolAtom)SymbolTable.getSymbol("gen-static-vars") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Op = ( (SymbolAtom)SymbolTable.getSymbol("op") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declarations = ( (SymbolAtom)SymbolTable.getSymbol("declarations") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attributes = ( (SymbolAtom)SymbolTable.getSymbol("attributes") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Objects = ( (SymbolAtom)SymbolTable.getSymbol("objects") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialIsDesignMode = ( (SymbolAtom)SymbolTable.getSymbol("*is-design-mode*") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReorganizeCodeFromDeElements = ( (SymbolAtom)SymbolTable.getSymbol("reorganize-code-from-de-elements") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenPropsForDataEnv = ( (SymbolAtom)SymbolTable.getSymbol("gen-props-for-data-env") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticProps = ( (SymbolAtom)SymbolTable.getSymbol("static-props") );
		/// <summary>
		/// The identifier and the string are independent. Renaming the field leaves the looked-up
		/// string unchanged, and editing the string makes the same field hold a different symbol,
		/// so both must be kept in step deliberately.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extention = ( (SymbolAtom)SymbolTable.getSymbol("extention") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeVbObjectDesigner = ( (SymbolAtom)SymbolTable.getSymbol("&vb-object-designer") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elements = ( (SymbolAtom)SymbolTable.getSymbol("elements") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JavaPropertyDeclaration = ( (SymbolAtom)SymbolTable.getSymbol("java-property-declaration") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOption = ( (SymbolAtom)SymbolTable.getSymbol("vb-option") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDeclaration = ( (SymbolAtom)SymbolTable.getSymbol("vb-declaration") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAttribute = ( (SymbolAtom)SymbolTable.getSymbol("vb-attribute") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeSubDecl = ( (SymbolAtom)SymbolTable.getSymbol("&sub-decl") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = ( (SymbolAtom)SymbolTable.getSymbol("modifiers") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = ( (SymbolAtom)SymbolTable.getSymbol("args") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstElement = ( (SymbolAtom)SymbolTable.getSymbol("first-element") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataEnvironment = ( (SymbolAtom)SymbolTable.getSymbol("data-environment") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessDataenvironmentElements = ( (SymbolAtom)SymbolTable.getSymbol("process-dataenvironment-elements") );
		/// <summary>
		/// NodeType reads "&amp;type", while Type further down reads "type" and NodeTypeDot reads
		/// "&amp;type-dot". Only the literal decides the lookup, so the prefix carries meaning.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeType = ( (SymbolAtom)SymbolTable.getSymbol("&type") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceTypeDots = ( (SymbolAtom)SymbolTable.getSymbol("reduce-type-dots") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialCurrentModuleName = ( (SymbolAtom)SymbolTable.getSymbol("*current-module-name*") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutDeCompName = ( (SymbolAtom)SymbolTable.getSymbol("put-de-comp-name") );
		/// <summary>
		/// S, S1, S2 and S3 are four separate lookups for "s", "s1", "s2" and "s3". The digits are
		/// part of the strings, not indexes into anything.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = ( (SymbolAtom)SymbolTable.getSymbol("s") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AggProps = ( (SymbolAtom)SymbolTable.getSymbol("agg-props") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AggName = ( (SymbolAtom)SymbolTable.getSymbol("agg-name") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslateAggregate = ( (SymbolAtom)SymbolTable.getSymbol("translate-aggregate") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludesP = ( (SymbolAtom)SymbolTable.getSymbol("segment-includes?") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stat = ( (SymbolAtom)SymbolTable.getSymbol("stat") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentP = ( (SymbolAtom)SymbolTable.getSymbol("empty-segment?") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Retvalue = ( (SymbolAtom)SymbolTable.getSymbol("retvalue") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComProps = ( (SymbolAtom)SymbolTable.getSymbol("com-props") );
		/// <summary>
		/// ComName, CommName, CompName and ConnName read "com-name", "comm-name", "comp-name" and
		/// "conn-name". The strings differ by one letter each, so a slip that picks a neighbouring
		/// field still compiles but looks up another name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComName = ( (SymbolAtom)SymbolTable.getSymbol("com-name") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialDeMigratingCommand = ( (SymbolAtom)SymbolTable.getSymbol("*de-migrating-command*") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslateCommand = ( (SymbolAtom)SymbolTable.getSymbol("translate-command") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeSet = ( (SymbolAtom)SymbolTable.getSymbol("&set") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeEqualEqual = ( (SymbolAtom)SymbolTable.getSymbol("&==") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyIf = ( (SymbolAtom)SymbolTable.getSymbol(":if") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyObject = ( (SymbolAtom)SymbolTable.getSymbol(":object") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyVoid = ( (SymbolAtom)SymbolTable.getSymbol(":void") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyVbSubDecl = ( (SymbolAtom)SymbolTable.getSymbol(":vb-sub-decl") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialDeMiscCode = ( (SymbolAtom)SymbolTable.getSymbol("*de-misc-code*") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = ( (SymbolAtom)SymbolTable.getSymbol("params") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyPrivateModifier = ( (SymbolAtom)SymbolTable.getSymbol(":private-modifier") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RecProps = ( (SymbolAtom)SymbolTable.getSymbol("rec-props") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveConnectionName = ( (SymbolAtom)SymbolTable.getSymbol("active-connection-name") );
		/// <summary>
		/// Rsname reads "rsname" as one word, so it has a single capital. RecName, on the next
		/// line, reads the hyphenated "rec-name", and RecProps reads "rec-props".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rsname = ( (SymbolAtom)SymbolTable.getSymbol("rsname") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RecName = ( (SymbolAtom)SymbolTable.getSymbol("rec-name") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslateRecordset = ( (SymbolAtom)SymbolTable.getSymbol("translate-recordset") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeaturePlusAdodbPlusCominterop = ( (SymbolAtom)SymbolTable.getSymbol("sw-feature+adodb+cominterop") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialSwitchableFeatureManager = ( (SymbolAtom)SymbolTable.getSymbol("*switchable-feature-manager*") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOnP = ( (SymbolAtom)SymbolTable.getSymbol("is-feature-on?") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslateProps = ( (SymbolAtom)SymbolTable.getSymbol("translate-props") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeNew = ( (SymbolAtom)SymbolTable.getSymbol("&new") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialDeNewCode = ( (SymbolAtom)SymbolTable.getSymbol("*de-new-code*") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialMappingTable = ( (SymbolAtom)SymbolTable.getSymbol("*mapping-table*") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapTypeSafe = ( (SymbolAtom)SymbolTable.getSymbol("map-type-safe") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyPublicModifier = ( (SymbolAtom)SymbolTable.getSymbol(":public-modifier") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateDim = ( (SymbolAtom)SymbolTable.getSymbol("create-dim") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = ( (SymbolAtom)SymbolTable.getSymbol("cons-segment") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialDeVarsDecl = ( (SymbolAtom)SymbolTable.getSymbol("*de-vars-decl*") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConnName = ( (SymbolAtom)SymbolTable.getSymbol("conn-name") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialDeCurrentConnectionName = ( (SymbolAtom)SymbolTable.getSymbol("*de-current-connection-name*") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3 = ( (SymbolAtom)SymbolTable.getSymbol("s3") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str2 = ( (SymbolAtom)SymbolTable.getSymbol("str2") );
		/// <summary>
		/// Flag, Flag1 and Flag2 read "flag", "flag1" and "flag2". They are three separate
		/// getSymbol calls, declared in an order that only affects when each call runs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flag2 = ( (SymbolAtom)SymbolTable.getSymbol("flag2") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str1 = ( (SymbolAtom)SymbolTable.getSymbol("str1") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flag1 = ( (SymbolAtom)SymbolTable.getSymbol("flag1") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConnProps = ( (SymbolAtom)SymbolTable.getSymbol("conn-props") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslateConnection = ( (SymbolAtom)SymbolTable.getSymbol("translate-connection") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mname = ( (SymbolAtom)SymbolTable.getSymbol("mname") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslateBeginProps = ( (SymbolAtom)SymbolTable.getSymbol("translate-begin-props") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res = ( (SymbolAtom)SymbolTable.getSymbol("res") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParams = ( (SymbolAtom)SymbolTable.getSymbol("get-params") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JustReturnProp = ( (SymbolAtom)SymbolTable.getSymbol("just-return-prop") );
		/// <summary>
		/// R1, R2 and R read "r1", "r2" and "r". Each is an independent lookup with its own
		/// literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R1 = ( (SymbolAtom)SymbolTable.getSymbol("r1") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R2 = ( (SymbolAtom)SymbolTable.getSymbol("r2") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractReturnProp = ( (SymbolAtom)SymbolTable.getSymbol("extract-return-prop") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Properties = ( (SymbolAtom)SymbolTable.getSymbol("properties") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractFields = ( (SymbolAtom)SymbolTable.getSymbol("extract-fields") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = ( (SymbolAtom)SymbolTable.getSymbol("vb-user-type") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeFromRescue = ( (SymbolAtom)SymbolTable.getSymbol("get-type-from-rescue") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeBeginProp = ( (SymbolAtom)SymbolTable.getSymbol("&begin-prop") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R = ( (SymbolAtom)SymbolTable.getSymbol("r") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialDeMigratingRecordsetParams = ( (SymbolAtom)SymbolTable.getSymbol("*de-migrating-recordset-params*") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyVbArg = ( (SymbolAtom)SymbolTable.getSymbol(":vb-arg") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialDeMigratingExtraCodeCommand = ( (SymbolAtom)SymbolTable.getSymbol("*de-migrating-extra-code-command*") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = ( (SymbolAtom)SymbolTable.getSymbol("s1") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = ( (SymbolAtom)SymbolTable.getSymbol("s2") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeVbProp = ( (SymbolAtom)SymbolTable.getSymbol("&vb-prop") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flag = ( (SymbolAtom)SymbolTable.getSymbol("flag") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = ( (SymbolAtom)SymbolTable.getSymbol("force-type") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyReturn = ( (SymbolAtom)SymbolTable.getSymbol(":return") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyValinarray = ( (SymbolAtom)SymbolTable.getSymbol(":valinarray") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyDot = ( (SymbolAtom)SymbolTable.getSymbol(":dot") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeParamList = ( (SymbolAtom)SymbolTable.getSymbol("&param-list") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeCall = ( (SymbolAtom)SymbolTable.getSymbol("&call") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeVariant = ( (SymbolAtom)SymbolTable.getSymbol("&variant") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetStyp = ( (SymbolAtom)SymbolTable.getSymbol("set-styp") );
		/// <summary>
		/// Pre4, Pre3, Pre2 and Pre are spread over several lines in that order. Each initializer
		/// uses only its own literal, so moving a declaration within this part changes only when
		/// its getSymbol call runs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pre4 = ( (SymbolAtom)SymbolTable.getSymbol("pre4") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pre3 = ( (SymbolAtom)SymbolTable.getSymbol("pre3") );
		/// <summary>
		/// NumberP, NullP, EqualP, IsFeatureOnP, SegmentIncludesP and EmptySegmentP all come from
		/// symbols ending in a question mark. The trailing P is the only trace of it, so a field
		/// for plain "number" would need a different identifier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberP = ( (SymbolAtom)SymbolTable.getSymbol("number?") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThan = ( (SymbolAtom)SymbolTable.getSymbol(">") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrecisionValue = ( (SymbolAtom)SymbolTable.getSymbol("precision-value") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pre2 = ( (SymbolAtom)SymbolTable.getSymbol("pre2") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetType = ( (SymbolAtom)SymbolTable.getSymbol("set-type") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodePretranslatedExp = ( (SymbolAtom)SymbolTable.getSymbol("&pretranslated-exp") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pre = ( (SymbolAtom)SymbolTable.getSymbol("pre") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeEqual = ( (SymbolAtom)SymbolTable.getSymbol("&=") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialDeCurrentCommandName = ( (SymbolAtom)SymbolTable.getSymbol("*de-current-command-name*") );
		/// <summary>
		/// StringAppend holds "string-append". As a different identifier, it is unaffected by the
		/// String field hiding System.String.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = ( (SymbolAtom)SymbolTable.getSymbol("string-append") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyCall = ( (SymbolAtom)SymbolTable.getSymbol(":call") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyEqual = ( (SymbolAtom)SymbolTable.getSymbol(":=") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeTypeDot = ( (SymbolAtom)SymbolTable.getSymbol("&type-dot") );
		/// <summary>
		/// Despite the similar name, this field only holds the SymbolAtom returned for
		/// "*symbol-table*". The SymbolTable type that performs every lookup here is a separate C#
		/// type, not this field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialSymbolTable = ( (SymbolAtom)SymbolTable.getSymbol("*symbol-table*") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclareVar = ( (SymbolAtom)SymbolTable.getSymbol("declare-var") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeySeq = ( (SymbolAtom)SymbolTable.getSymbol(":seq") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CleanNames = ( (SymbolAtom)SymbolTable.getSymbol("clean-names") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheParamName = ( (SymbolAtom)SymbolTable.getSymbol("the-param-name") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = ( (SymbolAtom)SymbolTable.getSymbol("to-res") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Direction = ( (SymbolAtom)SymbolTable.getSymbol("direction") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParamDir = ( (SymbolAtom)SymbolTable.getSymbol("get-param-dir") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeId = ( (SymbolAtom)SymbolTable.getSymbol("&id") );
		/// <summary>
		/// NodeDot reads "&amp;dot" and NodeId reads "&amp;id", while KeyDot and KeyId read ":dot"
		/// and ":id". The pairs differ only in their first character, which is part of each string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeDot = ( (SymbolAtom)SymbolTable.getSymbol("&dot") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = ( (SymbolAtom)SymbolTable.getSymbol("->res") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParamType = ( (SymbolAtom)SymbolTable.getSymbol("get-param-type") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeDate = ( (SymbolAtom)SymbolTable.getSymbol("&date") );
		/// <summary>
		/// Three fields end in the same word. NodeString reads "&amp;string", KeyString reads
		/// ":string", and String reads "string", so only the prefix tells the lookups apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeString = ( (SymbolAtom)SymbolTable.getSymbol("&string") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeInteger = ( (SymbolAtom)SymbolTable.getSymbol("&integer") );
		/// <summary>
		/// A trailing ampersand is spelled Amp, so "get-return-type-&amp;" gives GetReturnTypeAmp.
		/// GetReturnType, a few lines below, reads "get-return-type" without it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetReturnTypeAmp = ( (SymbolAtom)SymbolTable.getSymbol("get-return-type-&") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyDate = ( (SymbolAtom)SymbolTable.getSymbol(":date") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyString = ( (SymbolAtom)SymbolTable.getSymbol(":string") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyLong = ( (SymbolAtom)SymbolTable.getSymbol(":long") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetReturnType = ( (SymbolAtom)SymbolTable.getSymbol("get-return-type") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualP = ( (SymbolAtom)SymbolTable.getSymbol("equal?") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyId = ( (SymbolAtom)SymbolTable.getSymbol(":id") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueFromProp = ( (SymbolAtom)SymbolTable.getSymbol("value-from-prop") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParamTypeCast = ( (SymbolAtom)SymbolTable.getSymbol("get-param-type-cast") );
		/// <summary>
		/// Type, and Object two lines below, hide System.Type and System.Object in expressions the
		/// same way String does. Inside Keywords, a call such as Type.GetType binds to this
		/// SymbolAtom field, while declarations, typeof and the keyword object still mean the
		/// System types.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = ( (SymbolAtom)SymbolTable.getSymbol("type") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Self = ( (SymbolAtom)SymbolTable.getSymbol("self") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Object = ( (SymbolAtom)SymbolTable.getSymbol("object") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Change = ( (SymbolAtom)SymbolTable.getSymbol("change") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectName = ( (SymbolAtom)SymbolTable.getSymbol("object-name") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = ( (SymbolAtom)SymbolTable.getSymbol("get-str") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = ( (SymbolAtom)SymbolTable.getSymbol("name") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props = ( (SymbolAtom)SymbolTable.getSymbol("props") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbBeginProp = ( (SymbolAtom)SymbolTable.getSymbol("vb-begin-prop") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbProperty = ( (SymbolAtom)SymbolTable.getSymbol("vb-property") );
		/// <summary>
		/// Segment reads "segment". The other segment names here, such as "segment-flatten",
		/// "cons-segment" and "map-segment", are whole separate strings, not built from this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = ( (SymbolAtom)SymbolTable.getSymbol("segment") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = ( (SymbolAtom)SymbolTable.getSymbol("callxoperator") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = ( (SymbolAtom)SymbolTable.getSymbol("original-structure") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = ( (SymbolAtom)SymbolTable.getSymbol("functor") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = ( (SymbolAtom)SymbolTable.getSymbol("rest") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = ( (SymbolAtom)SymbolTable.getSymbol("map-segment") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = ( (SymbolAtom)SymbolTable.getSymbol("new-rest") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = ( (SymbolAtom)SymbolTable.getSymbol("x") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = ( (SymbolAtom)SymbolTable.getSymbol("eval") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = ( (SymbolAtom)SymbolTable.getSymbol("result") );
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = ( (SymbolAtom)SymbolTable.getSymbol("eval-depth-first") );
		/// <summary>
		/// As the last initializer in this part, this is the last getSymbol call made here during
		/// type initialization. An exception at this point would still make the whole type fail to
		/// initialize.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialDeffIdentation = ( (SymbolAtom)SymbolTable.getSymbol("*deff-identation*") );

	}
}
