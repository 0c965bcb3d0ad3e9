/*
 * Gathers a fixed set of parser symbol atoms in one place. Each public static field is filled by
 * one call to Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol with a string literal, and
 * other code reads the field through the class name instead of repeating that lookup. The class
 * has no methods, no constructor and no instance data, so its only state is the set of static
 * fields shared by every user of the type. No static constructor is declared, so the runtime may
 * run the initializers at any point before the first field is read, and it runs them in the order
 * they are written. Field names are CamelCase renderings that do not always match the literal word
 * for word, so the literal alone decides which symbol a field holds.
 */
namespace Zenletia.VBUpgrade.PatternMatching3
{
	using System;
	
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	using Zenletia.Kablok.Runtime;		
	
	
	/// <summary>
	/// Every member is static, and .NET serialization stores only instance fields, so a serialized
	/// instance of this class carries no symbols at all. Code that deserializes it gets the atoms
	/// from this type's own initializers, run in the receiving process.
	/// </summary>
	[Serializable()]
	public class ParserSymbols
	{
		/// <summary>
		/// Each initializer writes the parser class name in full rather than SymbolTable.getSymbol,
		/// because this class declares its own field named SymbolTable further down. Inside the
		/// class body that simple name binds to the SymbolAtom field, so the short form would look
		/// for getSymbol on SymbolAtom instead of on the parser class. Keep the full qualification
		/// on any field added here. This first field asks for r-number, and the field name turns
		/// the hyphen into a CamelCase break.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-number");
/// <summary>
/// An ampersand at the start of a literal is part of the name handed to getSymbol, but the field
/// name leaves it out: ConstDecl asks for &amp;const-decl, and Const, just below, asks for
/// &amp;const. Writing const-decl or const instead would request a different name, so copy the
/// literal exactly when adding or editing one of the many ampersand entries in this class.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&const-decl");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Const = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&const");
/// <summary>
/// The literal tabsperpage is one word with no hyphens, even though the field name has three
/// CamelCase parts. Field names do not map to literals by a fixed rule, so never rebuild a literal
/// from its field name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TabsPerPage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tabsperpage");
/// <summary>
/// SetInnerCollectionKeyType, KeyType, SetInnerCollectionType and SetOriginalType are four separate
/// names. The first and third differ only by the key part, so a slip that swaps them still compiles
/// and hands callers the other atom without any error.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInnerCollectionKeyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inner-collection-key-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInnerCollectionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inner-collection-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetOriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-original-type");
/// <summary>
/// Here the ampersand form &amp;type-collection is used. The field name TypeCollection gives no
/// hint of the ampersand, which appears only in the literal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCollection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-collection");
/// <summary>
/// Three related literals are spread through this list: asp here, processed-asp on the next line,
/// and set-processed-asp further down under SetProcessedAsp. Each is its own getSymbol call, so a
/// comparison against one of these fields does not match the other two.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessedAsp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("processed-asp");
/// <summary>
/// The Keyword suffix belongs only to the field name. The literal is plain throw with no ampersand,
/// unlike CaseKeyword and SwitchKeyword further down, whose literals do begin with one. A field's
/// suffix therefore says nothing about the form of its literal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThrowKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("throw");
/// <summary>
/// UnresolvedType and Variant below both come from ampersand literals, &amp;unresolved-type and
/// &amp;variant, even though neither field name carries a Marker or Keyword suffix.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnresolvedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Variant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOnlyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
/// <summary>
/// Single-letter literals get field names made of Letter followed by the upper-case letter. LetterA
/// holds the atom for a, and LetterB, two lines down, holds the one for b. LetterR1 further down
/// follows the same scheme with the two-character literal r1. In every such entry shown, the
/// literal is the lower-case letter.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterA = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&static-call");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterB = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typename");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typedot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetProcessedAsp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-processed-asp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrichTextBox = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trichtextbox");
/// <summary>
/// Rest1, Rest2, Prev2, Prev1 and Prev are declared out of numeric order, and Rest0 and Rest appear
/// much further down. Where a field sits in this list only decides when its getSymbol call runs
/// relative to the others.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prev2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prev2");
/// <summary>
/// ContainerName and ContainerType use the run-together literals containername and containertype.
/// ParentName and ParentType further down use the hyphenated parent-name and parent-type, so the
/// two pairs are different names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainerName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("containername");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("containertype");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prev1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prev1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objname");
/// <summary>
/// TImageList maps to timagelist, TrichTextBox above maps to trichtextbox, and Font below maps to
/// font. All three literals are fully lower case, although the field names mix cases.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TImageList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("timagelist");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prev = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prev");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Font = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font");
/// <summary>
/// Feature literals start with sw-feature+ and keep the plus sign as part of the name. For three of
/// them the field name drops letters that the literal keeps. This field asks for
/// sw-feature+ssdesignerwidgetstabs, SwFeatureSlistBar asks for sw-feature+sslistbar, and
/// SwFeatureCalendarWidgets asks for sw-feature+sscalendarwidgets. Search by the literal when
/// tracing one of these.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureDesignerWidgetsTabs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+ssdesignerwidgetstabs");
/// <summary>
/// NewSsIndexTabProps (new-ssindextabprops) and SsIndexTabProps (ssindextab-props, a few lines
/// down) place their hyphens differently. Keep each literal exactly as written, since getSymbol
/// receives the string as it stands.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSsIndexTabProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-ssindextabprops");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessSsDesignerWidgetsTabProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-ssdesignerwidgetstab-properties");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TabName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tab-name");
/// <summary>
/// Ctrl1, Ctrl2 and Control hold ctrl1, ctrl2 and control. The numbered pair uses the short ctrl
/// spelling and Control uses the full word, so these are three distinct names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ctrl1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ctrl2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Control = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SsIndexTabProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ssindextab-props");
/// <summary>
/// CtrlRealName asks for ctrlrealname with no hyphens, while CtrlName further down asks for
/// ctrl-name. The field names are close, but the literals differ in both length and punctuation.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtrlRealName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrlrealname");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtrlIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrlindex");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index-control");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propkey");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propinfo");
/// <summary>
/// Some pairs of fields hold look-alike names that differ only by a hyphen. PropNameField asks for
/// propname here, and PropNameText asks for prop-name further down; the Field and Text suffixes
/// exist only in the C# names. PropInfo (propinfo) and PropInfoEntry (prop-info) follow the same
/// pattern, as do TypeName (typename) and TypeNameKey (type-name). Check the literal before
/// choosing between such a pair.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropNameField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propname");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtabProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctab-props");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessCtabProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-ctab-properties");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureSlistBar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+sslistbar");
/// <summary>
/// The ruby entries form one family of separate names: ruby-groups, ruby-list, ruby-obj,
/// ruby-columns, ruby-props, ruby-name, ruby-valueitems and plain ruby. Related to them are
/// new-ruby-name, processed-ruby-columns, and the ampersand form &amp;ruby-object under RubyObject.
/// RubyObj and RubyObject therefore ask for different strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyGroups = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-groups");
/// <summary>
/// RName, RProps and RType run the r straight into the word (rname, rprops, rtype). RNumber at the
/// top of the class uses the hyphenated r-number instead.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rname");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rprops");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rtype");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-list");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtrlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SslistbarProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sslistbar-props");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessSslistbarProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-sslistbar-properties");
/// <summary>
/// An arrow -&gt; inside a literal becomes To in the field name, so this field asks for
/// hashtablevalues-&gt;segment. The same rule gives DesignPropertyValueToExp,
/// DesignPropertyNameToRef, StringToNumber and NumberToString. It also gives ToRes, whose literal
/// -&gt;res has the arrow at the very start.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashtableValuesToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hashtablevalues->segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtrlProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl-props");
/// <summary>
/// Puthash and Gethash hold puthash and gethash, and MakehashEqual holds makehash-equal. Each is
/// its own lookup, and the field name capitalises only the first letter of the run-together word.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Puthash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
/// <summary>
/// A trailing question mark in a literal is handled two ways. Some fields turn it into an Is
/// prefix: IsNull for null?, IsNumber for number?, IsString for string? and IsEqual for equal?.
/// Others simply drop it: InsertVb for insert-vb?, SegmentIncludes for segment-includes? and
/// EmptySegment for empty-segment?. In both cases the question mark stays in the literal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gethash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsertVb = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-vb?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-object-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-object-type");
/// <summary>
/// These are three different names. VbObject asks for vb-object without an ampersand, VbObjects two
/// lines down asks for the plural vb-objects, and VbObjectMarker further down asks for
/// &amp;vb-object. In C#, only the Marker suffix tells the last one apart from the first.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-object");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SsgroupProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ssgroup-props");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakehashEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash-equal");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-objects");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessSslistbarGroupProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-sslistbar-group-properties");
/// <summary>
/// Args, Argprop, Arg and ArgMarker cover args, argprop, arg and &amp;arg, and ArgList asks for
/// &amp;arg-list. The singular, plural and ampersand forms are all separate strings passed to
/// getSymbol.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Argprop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argprop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ori = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ori");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nm");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureCalendarWidgets = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+sscalendarwidgets");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Orientation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orientation");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Months = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("months");
/// <summary>
/// CalendarDimensions asks for calendardimensions, written as one run-together word even though the
/// field name shows two parts.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CalendarDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("calendardimensions");
/// <summary>
/// Column3, Column2 and Column1 hold column3, column2 and column1 with no hyphen before the digit.
/// Column further down holds plain column, and ColumnName holds the hyphenated column-name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Column3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column3");
/// <summary>
/// S0 through S6 are scattered through the class rather than declared in order: S6, S5 and S4 here,
/// then S3, S0, S2 and S1 further down. Each holds the atom for its own lower-case literal, such as
/// s6 for S6. P1 through P5 follow the same lower-case scheme.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s6");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Column2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s5");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Column1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeNameKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ruby = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby");
/// <summary>
/// SwFeatureTrueDbGridLib and SwFeatureTrueDbGridLibDb ask for names that differ only by the
/// trailing db. TrueDbGridLibrary asks for truedbgrid-library with a hyphen. The capital D in
/// TrueDb appears in no literal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureTrueDbGridLib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+truedbgridlib");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureTrueDbGridLibDb = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+truedbgridlibdb");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueDbGridLibrary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("truedbgrid-library");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbProps2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-props2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbProps1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-props1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lib-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
/// <summary>
/// Literals made of a single operator character get field names written in words, since a C#
/// identifier cannot contain &gt;, *, -, / or +. GreaterThan, Star, Dash, Slash and Plus hold those
/// five names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Presentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("presentation");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Translate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Validate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("validate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CycleOnClick = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cycle-on-click");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortedCombo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sorted-combo");
/// <summary>
/// Star asks for the bare * alone. That is a different string from the asterisk-wrapped literals
/// elsewhere, such as *user-types*, where the asterisks are only part of a longer name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Star = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStyle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("liststyle");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Slash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("/");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Floor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("floor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnnotatePicture = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("annotate-picture");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Column = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeTrueDbGridColumnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-truedbgrid-column-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddTrueDbGridValueItemsProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-truedbgrid-valueitems-props");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-obj");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-props");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessedRubyColumns = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("processed-ruby-columns");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TdbName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tdb-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyColumns = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-columns");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessTrueDbGridProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-truedbgrid-properties");
/// <summary>
/// Literals wrapped in asterisks keep both asterisks in the name passed to getSymbol, and the field
/// name drops them. UserTypes asks for *user-types*, and PropertiesTable, SwitchableFeatureManager,
/// SymbolTable, CurrentModuleName and DeffIdentation follow the same pattern. Writing user-types
/// without the asterisks would request another name entirely.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-types*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddtoMultiplehash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addto-multiplehash");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-variable");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*properties-table*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutPropCharac = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put-prop-charac");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRubyName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-ruby-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-props");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterN = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropInfoEntry = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-info");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-props");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyValueItems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-valueitems");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessTrueDbGridColumnProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-truedbgrid-column-properties");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-elements");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DesignPropertyValueToExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("design-property-value->exp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropDigit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-digit");
/// <summary>
/// Index and Indexes hold index and indexes. IndexControl asks for the hyphenated index-control,
/// and CtrlIndex above asks for the run-together ctrlindex.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collection-name");
/// <summary>
/// Inside this class body the simple name Object now refers to this field, because members of the
/// enclosing class are found before types imported with using System. Code added here that needs
/// the base type has to write object or System.Object. Array and Type further down do the same to
/// System.Array and System.Type.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Object = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-type-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-string");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-ref");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DesignPropertyNameToRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("design-property-name->ref");
/// <summary>
/// The split and column entries pair asterisk-wrapped names with plain ones. This field asks for
/// *truedbgrid-split-basic-properties* and the next for
/// *truedbgrid-column-properties-to-displaycolumn*, against split1, split2, typesplit, split-props,
/// typecolumn and column-name below. In the second literal, to is a word between hyphens, not an
/// arrow.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TruedbgridSplitBasicProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*truedbgrid-split-basic-properties*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TruedbgridColumnPropertiesToDisplaycolumn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*truedbgrid-column-properties-to-displaycolumn*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Split2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("split2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Split1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("split1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Typesplit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typesplit");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SplitProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("split-props");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Obj1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColumnName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Typecolumn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typecolumn");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Objs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureMsDataGridLib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+msdatagridlib");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCalendarFontBasedOnHeight = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-calendar-font-based-on-height");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Last = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last");
/// <summary>
/// FlagD, FlagM and FlagY drop the question mark of flagd?, flagm? and flagy?, and their literals
/// run the letter into the word with no hyphen. Day, Month and Year below hold the plain words day,
/// month and year.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagD = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flagd?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagM = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flagm?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flagy?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureMsacal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+msacal");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Day = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("day");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Month = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("month");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Year = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("year");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Date = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassesWithoutAllowdropprop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*classes-without-allowdropprop*");
/// <summary>
/// Colon-prefixed literals form another family: :not here, and :funcall, :dot, :call and :id
/// further down. Several share a root with ampersand literals, so Dot (:dot) and DotMarker
/// (&amp;dot) ask for different names, as do Call (:call) and CallMarker (&amp;call). For id there
/// are three fields: Id asks for id, IdKeyword for :id and IdMarker for &amp;id.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Not = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
/// <summary>
/// AssignOp asks for &amp;=, two characters with no letters, so the field name is the only way to
/// refer to it by a readable identifier.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Borderstyle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("borderstyle");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureMscomctllib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+mscomctllib");
/// <summary>
/// SwitchableFeatureManager asks for the asterisk-wrapped *switchable-feature-manager*, and
/// IsFeatureOn asks for is-feature-on?. That literal already begins with is, so here the Is prefix
/// comes from the literal itself rather than from its question mark, which the field name drops.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-number");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeightValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("height-value");
/// <summary>
/// DefValue2 and DefValue1 hold def-value2 and def-value1. DefaultValue below holds the full
/// default-value, and DefaultFlag, DefaultFlag1 and DefaultFlag2 hold default-flag, default-flag1
/// and default-flag2. The short and full spellings are separate names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefValue2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def-value2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefValue1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def-value1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bkcolor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bkcolor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vbasic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbasic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropertyPresent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-property-present?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterR = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
/// <summary>
/// GetPropertyValue, GetPropertyByName, RemoveProperty, PropertyName and LookForPropertyValue spell
/// property in full, while PropNameText, PropKey and PropString use prop. Each literal follows its
/// own field's spelling, so choose the field by its literal rather than by guessing the
/// abbreviation.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertyValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-property-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertyByName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-property-by-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropNameText = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-property");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Objects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LookForPropertyValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("look-for-property-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tab1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tab1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom St = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixStrNum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-str-num");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceNotSupportedChars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-not-supported-chars");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
/// <summary>
/// TmpCurrentTabcontrols, CurrentTabcontrols, ActualTabcontrol, GetActualTabcontrol and
/// TabcontrolsProcessed all write tabcontrol as one word, and their field names keep the lower-case
/// c. Apart from the question mark on tabcontrols-processed?, these fields match their literals
/// hyphen for hyphen.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpCurrentTabcontrols = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-current-tabcontrols");
/// <summary>
/// SegmentReverse, SegmentFirst and SegmentRest ask for segment-reverse, segment-first and
/// segment-rest. Segment asks for plain segment, and MapSegment, IterSegment and EmptySegment put
/// the word segment last. In each case, where segment falls in the field name matches where it
/// falls in the literal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentReverse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-reverse");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActualTabcontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("actual-tabcontrol");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetActualTabcontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-actual-tabcontrol");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterR1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessVsocxlibtabs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-vsocxlibtabs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentTabcontrols = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-tabcontrols");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TabcontrolsProcessed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tabcontrols-processed?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Propargs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propargs");
/// <summary>
/// Fontprops asks for the run-together fontprops. FontProp, FontProperties and ProcessFontProps
/// below use the hyphenated font-prop, font-properties and process-font-props, so a capital P in
/// these field names goes with a hyphen in the literal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fontprops = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fontprops");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterZ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterV = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Reduce = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce");
/// <summary>
/// Fields for ampersand literals carry a Keyword suffix (CaseKeyword for &amp;case, SwitchKeyword
/// for &amp;switch, VoidKeyword for &amp;void), a Marker suffix (PrivateMarker for &amp;private,
/// NewMarker for &amp;new) or no suffix (DimList for &amp;dim-list, SubDecl for &amp;sub-decl). The
/// suffix is therefore no sign of an ampersand.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&case");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-list");
/// <summary>
/// Rest0 here and RestCases and FirstCase next are three separate names. Rest0 extends the Rest1
/// and Rest2 set at the top of the class. Plain Rest near the end asks for rest without a digit.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest0");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestCases = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-cases");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-case");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TestExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("test-expression");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&switch");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-flag");
/// <summary>
/// The To in this field name comes from the word to between hyphens in
/// *global-shape-to-powerpacks*, not from an arrow. ToRes, by contrast, has an arrow in its literal
/// -&gt;res.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalShapeToPowerpacks = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-shape-to-powerpacks*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p5");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p4");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
/// <summary>
/// Each single letter here sits next to a full word: LetterH and Height hold h and height, LetterW
/// and Width hold w and width, LetterT and Top hold t and top, and LetterL and Left hold l and
/// left. The letter and the word are different literals, so they are different lookups.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterH = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("h");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Height = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("height");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterW = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Width = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("width");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterT = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Top = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("top");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterL = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("l");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Left = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Linename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("linename");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Properties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtrlType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-property");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom After = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("after");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Before = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultFlag2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-flag2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultFlag1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-flag1");
/// <summary>
/// WfcTransparentColor asks for the plain wfc-transparent-color.
/// WfcControlArrayMembersInitialization further down asks for the asterisk-wrapped
/// *wfc-controlarraymembersinitialization*, whose inner words have no hyphens between them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcTransparentColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wfc-transparent-color");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbFontQualificationSpecialCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-font-qualification-special-case");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnsupportedFont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unsupported-font");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultFontName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-font-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessFontProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-font-props");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-properties");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format-props");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Improp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("improp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterF = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
/// <summary>
/// Props3, Props2 and Props1 hold props3, props2 and props1, and Props further down holds props.
/// The numbered set is declared in descending order, which only decides the order in which these
/// getSymbol calls run.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props3");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Otherprop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("otherprop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Values = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->number");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Listcombo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listcombo");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Listelement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listelement");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
/// <summary>
/// GetEvens, GetOdds and GetItemsBySkipping hold get-evens, get-odds and get-items-by-skipping. The
/// LetterS, LetterJ and LetterI fields declared between them are ordinary single-letter entries
/// that follow the Letter naming scheme.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEvens = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-evens");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterS = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOdds = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-odds");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterJ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("j");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterI = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetItemsBySkipping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-items-by-skipping");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Resprop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resprop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListContainsProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list-contains-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExtractedDesignControlPropertyValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-extracted-design-control-property-values");
/// <summary>
/// NewElements, OldElements and OldObjectElements hold new-elements, old-elements and
/// old-object-elements. Elements near the end holds plain elements, and ArrayElements above holds
/// array-elements.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-elements");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-elements");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InternalControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("internal-control");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldObjectElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-object-elements");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BinaryPropertiesInhibitExtraction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*binary-properties-inhibit-extraction*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Contents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("contents");
/// <summary>
/// This marker starts a family of literals that begin with &amp;vb-object. VbObjectControlArray,
/// VbObjectActivex, VbObjectPropertyPage, VbObjectUserControl and VbObjectForm each add a
/// hyphenated suffix to it. UsercontrolObject asks for &amp;usercontrol-object instead, putting
/// usercontrol first as one word.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectControlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object-control-array");
/// <summary>
/// As with IsFeatureOn, the Is comes from the literal's own is- prefix. The trailing question mark
/// is dropped, and the To stands for the word to between hyphens, not for an arrow.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVb6ActivexToInstrinsic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb6activex-to-instrinsic?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Generatecommondialogarrayelemadd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generatecommondialogarrayelemadd");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Indexes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexes");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Funcall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSubstr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-substr");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcControlArrayMembersInitialization = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wfc-controlarraymembersinitialization*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Form = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-complete-name");
/// <summary>
/// Array asks for array, ArrayName above for array-name and ArrayElements for array-elements. Like
/// Object, this field hides System.Array inside the class body, so code written here must use the
/// full name System.Array to reach that type.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Array = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array");
/// <summary>
/// The new modifier marks that this static field hides the GetType method that every class inherits
/// from System.Object. Within this class, and on any ParserSymbols-typed expression, the name
/// GetType now finds this field instead of that method. Casting an instance to object gives access
/// to the inherited method again. The field itself just holds the atom for get-type.
/// </summary>
public static new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddinitializecomponentCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addinitializecomponent-code");
/// <summary>
/// StringKeyword holds string and Number holds number. StringToNumber and NumberToString above and
/// below hold the arrow forms string-&gt;number and number-&gt;string, and StringAppend holds
/// string-append.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Number = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappControlarrayname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapp-controlarrayname");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object-activex");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PageName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("page-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectPropertyPage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object-property-page");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("user-control-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UsercontrolObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&usercontrol-object");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectUserControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object-user-control");
/// <summary>
/// The literal ends in a question mark that the field name drops, without adding an Is prefix. The
/// word net is its own hyphen-separated part: current-migration-to-new-net-platform?.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentMigrationToNewNetPlatform = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-new-net-platform?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated-exp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SngValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sng-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&new");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cancel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cancel");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getproject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CrsprojectinfoGetstartupmodule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getstartupmodule");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
/// <summary>
/// Seq, Integer, ParamList, PretranslatedExp, SngValue and NewMarker all come from ampersand
/// literals: &amp;seq, &amp;integer, &amp;param-list, &amp;pretranslated-exp, &amp;sng-value and
/// &amp;new. Their field names use different suffixes, so only the literal shows the ampersand.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Integer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-list");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&private");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Members = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("members");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elements");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ruby-object");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
/// <summary>
/// This field's name is the same as the parser class name, and that is why every call in this class
/// is fully qualified. Its own literal is the asterisk-wrapped *symbol-table*. Renaming the field
/// would change only how C# code refers to it, not the name passed to getSymbol.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-info");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-info");
/// <summary>
/// Type atoms come in several spellings. TypeMarker holds &amp;type and Type holds plain type;
/// TypeDotMarker above holds &amp;type-dot, and TypeDot near the top holds the run-together
/// typedot. Type also hides System.Type inside this class body, so typeof still works, but the bare
/// name Type here means this field.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
/// <summary>
/// DefaultSubName, CurrentSubName and CurrentModuleName ask for *default-sub-name*,
/// *current-sub-name* and *current-module-name*. Name, declared among them, asks for the bare name,
/// so it is a separate lookup even though it shares the word.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*default-sub-name*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object-form");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
/// <summary>
/// Result holds result, and ResultValue near the top holds result-value. Eval and EvalDepthFirst
/// around it hold eval and eval-depth-first.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
/// <summary>
/// This is the last initializer, so it runs after all the others when the type is set up. If any
/// getSymbol call in the list throws, the runtime wraps the failure in a
/// TypeInitializationException, and the fields after the failing one are never assigned. Every
/// later access to any field of ParserSymbols then throws again for the life of the application
/// domain.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
