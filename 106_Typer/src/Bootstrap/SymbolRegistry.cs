/*
 * Holds a set of public static SymbolAtom fields, each filled by calling SymbolTable.getSymbol
 * with one fixed string when the class's static fields are initialized. Other code reads these
 * fields instead of repeating the lookup, so every reader gets whatever atom the lookup returned
 * at that time. The class has no static constructor, so the runtime may run all the initializers,
 * in the order written, at any point up to the first access to one of these fields. No field is
 * readonly, so an assignment from anywhere replaces the atom for every later reader.
 */
using System;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Typer.Bootstrap
{
	
	
	/// <summary>
	/// The attribute applies only to instances, and the class declares no instance fields. Static
	/// fields are not part of serialized state, so serializing an instance writes none of these
	/// atoms.
	/// </summary>
	[Serializable()]
	public class SymbolRegistry
	{
		
		/// <summary>
		/// If this getSymbol call or any one below throws, static initialization of the whole class
		/// fails. The runtime then raises a TypeInitializationException on this access and on every
		/// later access to any field here.
		/// </summary>
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		
		/// <summary>
		/// The lookup text ends in a question mark, unlike NumberSymbol's "number" further down.
		/// These are separate lookups, so a check must use the field whose text matches the form it
		/// looks for. WaitPresentSymbol, StatePresentSymbol, XPresentSymbol and IdxPresentSymbol
		/// follow the same pattern.
		/// </summary>
		public static SymbolAtom NumberPresentSymbol = SymbolTable.getSymbol("number?");
		
		public static SymbolAtom StringPresentSymbol = SymbolTable.getSymbol("string?");
		
		public static SymbolAtom BooleanPresentSymbol = SymbolTable.getSymbol("boolean?");
		
		public static SymbolAtom TrLangSymbol = SymbolTable.getSymbol("trlang");
		
		public static SymbolAtom TLiteralSymbol = SymbolTable.getSymbol("tliteral");
		
		public static SymbolAtom TLangSymbol = SymbolTable.getSymbol("tlang");
		
		public static SymbolAtom WaitSymbol = SymbolTable.getSymbol("wait");
		
		public static SymbolAtom WaitPresentSymbol = SymbolTable.getSymbol("wait?");
		
		public static SymbolAtom SelfSymbol = SymbolTable.getSymbol("self");
		
		public static SymbolAtom MyselfSymbol = SymbolTable.getSymbol("myself");
		
		public static SymbolAtom FailSymbol = SymbolTable.getSymbol("fail");
		
		public static SymbolAtom TitleSymbol = SymbolTable.getSymbol("title");
		
		public static SymbolAtom MeSymbol = SymbolTable.getSymbol("me");
		
		public static SymbolAtom MyTypeSymbol = SymbolTable.getSymbol("mytype");
		
		public static SymbolAtom CloneSymbol = SymbolTable.getSymbol("clone");
		
		public static SymbolAtom ToStringSymbol = SymbolTable.getSymbol("tostring");
		
		public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
		
		/// <summary>
		/// The asterisks are part of the string passed to getSymbol, so this is a separate lookup
		/// from ToStringSymbol's "tostring". ToTypeMarkerSymbol below relates to ToTypeSymbol in
		/// the same way.
		/// </summary>
		public static SymbolAtom ToStringMarkerSymbol = SymbolTable.getSymbol("*tostring*");
		
		public static SymbolAtom ToTypeSymbol = SymbolTable.getSymbol("totype");
		
		public static SymbolAtom TitleTypeSymbol = SymbolTable.getSymbol("titletype");
		
		public static SymbolAtom ToTypeMarkerSymbol = SymbolTable.getSymbol("*totype*");
		
		public static SymbolAtom ScoSymbol = SymbolTable.getSymbol("sco");
		
		public static SymbolAtom JointSymbol = SymbolTable.getSymbol("joint");
		
		/// <summary>
		/// Several texts start with a colon: this one, ":long", ":boolean", ":null", ":array",
		/// ":!", ":empty", ":dimlist", ":integer" and ":variant". The colon stays in the lookup
		/// string, while the field names leave it out.
		/// </summary>
		public static SymbolAtom StringTypeSymbol = SymbolTable.getSymbol(":string");
		
		public static SymbolAtom LongTypeSymbol = SymbolTable.getSymbol(":long");
		
		public static SymbolAtom SSymbol = SymbolTable.getSymbol("s");
		
		public static SymbolAtom WaitTypeSymbol = SymbolTable.getSymbol("waittype");
		
		public static SymbolAtom BooleanTypeSymbol = SymbolTable.getSymbol(":boolean");
		
		public static SymbolAtom NullTypeSymbol = SymbolTable.getSymbol(":null");
		
		public static SymbolAtom ScopeSymbol = SymbolTable.getSymbol("scope");
		
		/// <summary>
		/// Many texts start with an ampersand, for example "&amp;app-activate", "&amp;beep" and
		/// "&amp;chdir". The ampersand is part of the string given to getSymbol, so a search for
		/// the bare word will not find these fields.
		/// </summary>
		public static SymbolAtom AppActivateSymbol = SymbolTable.getSymbol("&app-activate");
		
		public static SymbolAtom BeepSymbol = SymbolTable.getSymbol("&beep");
		
		public static SymbolAtom PathSymbol = SymbolTable.getSymbol("path");
		
		public static SymbolAtom PathTypeSymbol = SymbolTable.getSymbol("pathtype");
		
		public static SymbolAtom ChDirSymbol = SymbolTable.getSymbol("&chdir");
		
		public static SymbolAtom DriveSymbol = SymbolTable.getSymbol("drive");
		
		public static SymbolAtom DriveTypeSymbol = SymbolTable.getSymbol("drivetype");
		
		public static SymbolAtom ChDriveSymbol = SymbolTable.getSymbol("&chdrive");
		
		public static SymbolAtom CloseSymbol = SymbolTable.getSymbol("&close");
		
		public static SymbolAtom HandleSymbol = SymbolTable.getSymbol("handle");
		
		public static SymbolAtom ArgSymbol = SymbolTable.getSymbol("arg");
		
		public static SymbolAtom ArgTypeSymbol = SymbolTable.getSymbol("argtype");
		
		public static SymbolAtom ArraySymbol = SymbolTable.getSymbol(":array");
		
		/// <summary>
		/// The field name does not spell out its text ":!", so trace its uses by the field name or
		/// search for the string itself.
		/// </summary>
		public static SymbolAtom BangSymbol = SymbolTable.getSymbol(":!");
		
		public static SymbolAtom EmptySymbol = SymbolTable.getSymbol(":empty");
		
		public static SymbolAtom DimListSymbol = SymbolTable.getSymbol(":dimlist");
		
		public static SymbolAtom EraseSymbol = SymbolTable.getSymbol("&erase");
		
		public static SymbolAtom NumberSymbol = SymbolTable.getSymbol("number");
		
		public static SymbolAtom NumberTypeSymbol = SymbolTable.getSymbol("numbertype");
		
		public static SymbolAtom IntegerTypeSymbol = SymbolTable.getSymbol(":integer");
		
		public static SymbolAtom ErrorSymbol = SymbolTable.getSymbol("&error");
		
		public static SymbolAtom RecNumberSymbol = SymbolTable.getSymbol("recnumber");
		
		public static SymbolAtom VarNameSymbol = SymbolTable.getSymbol("varname");
		
		public static SymbolAtom HandleTypeSymbol = SymbolTable.getSymbol("handletype");
		
		public static SymbolAtom RecNumTypeSymbol = SymbolTable.getSymbol("recnumtype");
		
		/// <summary>
		/// Differs from IntegerTypeSymbol only in its first character, an ampersand here and a
		/// colon there. LongSymbol and LongTypeSymbol are split the same way, so the two forms are
		/// easy to swap by mistake.
		/// </summary>
		public static SymbolAtom IntegerSymbol = SymbolTable.getSymbol("&integer");
		
		public static SymbolAtom LongSymbol = SymbolTable.getSymbol("&long");
		
		public static SymbolAtom GetSymbol = SymbolTable.getSymbol("&get");
		
		public static SymbolAtom OutputListSymbol = SymbolTable.getSymbol("outputlist");
		
		/// <summary>
		/// Hyphens are kept in the lookup text, as in "map-segment" here and "iter-segment" next.
		/// Spelling a reference with an underscore or without the hyphen gives a different string.
		/// </summary>
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		
		public static SymbolAtom IterSegmentSymbol = SymbolTable.getSymbol("iter-segment");
		
		public static SymbolAtom InputSymbol = SymbolTable.getSymbol("&input");
		
		public static SymbolAtom BufferSymbol = SymbolTable.getSymbol("buffer");
		
		public static SymbolAtom BufferTypeSymbol = SymbolTable.getSymbol("buffertype");
		
		public static SymbolAtom LineInputSymbol = SymbolTable.getSymbol("&line-inp");
		
		public static SymbolAtom StateSymbol = SymbolTable.getSymbol("state");
		
		public static SymbolAtom StatePresentSymbol = SymbolTable.getSymbol("state?");
		
		public static SymbolAtom StateTypeSymbol = SymbolTable.getSymbol("statetype");
		
		public static SymbolAtom LockSymbol = SymbolTable.getSymbol("&lock");
		
		public static SymbolAtom UnlockSymbol = SymbolTable.getSymbol("&unlock");
		
		public static SymbolAtom StringVarSymbol = SymbolTable.getSymbol("stringvar");
		
		public static SymbolAtom StartSymbol = SymbolTable.getSymbol("start");
		
		public static SymbolAtom StrSymbol = SymbolTable.getSymbol("str");
		
		public static SymbolAtom StrVarTypeSymbol = SymbolTable.getSymbol("strvartype");
		
		public static SymbolAtom StartTypeSymbol = SymbolTable.getSymbol("starttype");
		
		public static SymbolAtom StrTypeSymbol = SymbolTable.getSymbol("strtype");
		
		public static SymbolAtom StringSymbol = SymbolTable.getSymbol("&string");
		
		/// <summary>
		/// The trailing equals sign is part of the text "&amp;mid=". MidBAssignSymbol below uses
		/// the same form with "&amp;midb=".
		/// </summary>
		public static SymbolAtom MidAssignSymbol = SymbolTable.getSymbol("&mid=");
		
		public static SymbolAtom LenSymbol = SymbolTable.getSymbol("len");
		
		public static SymbolAtom LenTypeSymbol = SymbolTable.getSymbol("lentype");
		
		public static SymbolAtom MidBAssignSymbol = SymbolTable.getSymbol("&midb=");
		
		public static SymbolAtom OldPathSymbol = SymbolTable.getSymbol("oldpath");
		
		public static SymbolAtom NewPathSymbol = SymbolTable.getSymbol("newpath");
		
		public static SymbolAtom OldPathTypeSymbol = SymbolTable.getSymbol("oldpathtype");
		
		public static SymbolAtom NewPathTypeSymbol = SymbolTable.getSymbol("newpathtype");
		
		/// <summary>
		/// The field is named NameDirectiveSymbol, but its text is "&amp;name". NameSymbol further
		/// down holds the plain "name", so pick the field by the text that is needed.
		/// </summary>
		public static SymbolAtom NameDirectiveSymbol = SymbolTable.getSymbol("&name");
		
		public static SymbolAtom XPresentSymbol = SymbolTable.getSymbol("x?");
		
		public static SymbolAtom XTypeSymbol = SymbolTable.getSymbol("xtype");
		
		public static SymbolAtom PrintItemSymbol = SymbolTable.getSymbol("&print-item");
		
		/// <summary>
		/// Its text "print-items" has no leading ampersand, while PrintItemSymbol's
		/// "&amp;print-item" and PrintSymbol's "&amp;print" do.
		/// </summary>
		public static SymbolAtom PrintItemsSymbol = SymbolTable.getSymbol("print-items");
		
		public static SymbolAtom PrintSymbol = SymbolTable.getSymbol("&print");
		
		public static SymbolAtom RecPresentSymbol = SymbolTable.getSymbol("rec?");
		
		public static SymbolAtom OutputBufferSymbol = SymbolTable.getSymbol("output-buffer");
		
		public static SymbolAtom PutSymbol = SymbolTable.getSymbol("&put");
		
		public static SymbolAtom PositionSymbol = SymbolTable.getSymbol("position");
		
		public static SymbolAtom PosTypeSymbol = SymbolTable.getSymbol("postype");
		
		public static SymbolAtom SeekSymbol = SymbolTable.getSymbol("&seek");
		
		public static SymbolAtom WriteSymbol = SymbolTable.getSymbol("&write");
		
		public static SymbolAtom SubscriptsSymbol = SymbolTable.getSymbol("&subscripts");
		
		/// <summary>
		/// "&amp;pretranslated" and "&amp;pretranslated-exp" (PretranslatedExpSymbol below) share a
		/// prefix but are separate whole strings and separate lookups.
		/// </summary>
		public static SymbolAtom PretranslatedSymbol = SymbolTable.getSymbol("&pretranslated");
		
		public static SymbolAtom ExpsSymbol = SymbolTable.getSymbol("exps");
		
		public static SymbolAtom PretranslatedExpSymbol = SymbolTable.getSymbol("&pretranslated-exp");
		
		public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
		
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
		
		public static SymbolAtom RescueExpressionSymbol = SymbolTable.getSymbol("&rescue-expression");
		
		public static SymbolAtom ListSymbol = SymbolTable.getSymbol("list");
		
		public static SymbolAtom ItemSymbol = SymbolTable.getSymbol("item");
		
		public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
		
		public static SymbolAtom IdxSymbol = SymbolTable.getSymbol("idx");
		
		public static SymbolAtom IdxPresentSymbol = SymbolTable.getSymbol("idx?");
		
		public static SymbolAtom IdxTypeSymbol = SymbolTable.getSymbol("idxtype");
		
		public static SymbolAtom ItemTypeSymbol = SymbolTable.getSymbol("itemtype");
		
		public static SymbolAtom ValueTypeSymbol = SymbolTable.getSymbol("valuetype");
		
		/// <summary>
		/// Long texts like "&amp;vb-simplifiedinsitem" are passed as whole strings. Changing the
		/// spelling here changes which atom every user of the field receives, with no compile-time
		/// error.
		/// </summary>
		public static SymbolAtom VbSimplifiedInsItemSymbol = SymbolTable.getSymbol("&vb-simplifiedinsitem");
		
		public static SymbolAtom VbSimplifiedAddItemSymbol = SymbolTable.getSymbol("&vb-simplifiedadditem");
		
		public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
		
		public static SymbolAtom ParamsTypeSymbol = SymbolTable.getSymbol("paramstype");
		
		public static SymbolAtom AssertSymbol = SymbolTable.getSymbol("&assert");
		
		public static SymbolAtom ComponentSymbol = SymbolTable.getSymbol("component");
		
		public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
		
		public static SymbolAtom YTypeSymbol = SymbolTable.getSymbol("ytype");
		
		public static SymbolAtom SingleSymbol = SymbolTable.getSymbol("&single");
		
		public static SymbolAtom MoveSymbol = SymbolTable.getSymbol("&move");
		
		public static SymbolAtom DateValueSymbol = SymbolTable.getSymbol("date-value");
		
		public static SymbolAtom SetDateSymbol = SymbolTable.getSymbol("&set-date");
		
		public static SymbolAtom SetTimeSymbol = SymbolTable.getSymbol("&set-time");
		
		public static SymbolAtom DebugPrintSymbol = SymbolTable.getSymbol("&debug-print");
		
		public static SymbolAtom DebugAssertSymbol = SymbolTable.getSymbol("&debug-assert");
		
		public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
		
		/// <summary>
		/// The conditional group "&amp;cc-const", "&amp;cc-if", "&amp;cc-elsif", "&amp;cc-else" and
		/// "&amp;cc-end-if" shares the "&amp;cc-" prefix. CondSymbol sits between them with the
		/// plain text "cond".
		/// </summary>
		public static SymbolAtom CcConstSymbol = SymbolTable.getSymbol("&cc-const");
		
		public static SymbolAtom CondSymbol = SymbolTable.getSymbol("cond");
		
		public static SymbolAtom CcIfSymbol = SymbolTable.getSymbol("&cc-if");
		
		public static SymbolAtom CcElsifSymbol = SymbolTable.getSymbol("&cc-elsif");
		
		public static SymbolAtom CcElseSymbol = SymbolTable.getSymbol("&cc-else");
		
		public static SymbolAtom CcEndIfSymbol = SymbolTable.getSymbol("&cc-end-if");
		
		public static SymbolAtom MdiFormAutoShowChildrenSymbol = SymbolTable.getSymbol("&mdiform-autoshowchildren");
		
		public static SymbolAtom DefaultFontNameSymbol = SymbolTable.getSymbol("&default-font-name");
		
		public static SymbolAtom ObjectSymbol = SymbolTable.getSymbol("object");
		
		public static SymbolAtom SetFontSymbol = SymbolTable.getSymbol("&set-font");
		
		/// <summary>
		/// Three related texts appear in this class: ":null" in NullTypeSymbol, "&amp;null" here
		/// and "&amp;nullstring" in NullStringSymbol below. Each one is its own getSymbol lookup.
		/// </summary>
		public static SymbolAtom NullSymbol = SymbolTable.getSymbol("&null");
		
		public static SymbolAtom VariantSymbol = SymbolTable.getSymbol(":variant");
		
		public static SymbolAtom NullStringSymbol = SymbolTable.getSymbol("&nullstring");
		
		/// <summary>
		/// This is the last initializer to run, because static field initializers execute in the
		/// order they are written. Each new field adds one more getSymbol call to that sequence,
		/// and a failure in any of them stops the class from initializing.
		/// </summary>
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
	}
}
