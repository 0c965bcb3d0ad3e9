/*
 * Looks up each symbol name through SymbolTable.getSymbol once and keeps the returned SymbolAtom
 * in a public static field, so code can use the shared atom without passing the name string again.
 * All lookups run in the type initializer, in the order the fields are written, no later than the
 * first access to a static field. If any lookup throws, the runtime wraps the failure in a
 * TypeInitializationException, and every later use of the class fails the same way. Instances
 * carry no data.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq
{
	[Serializable()]
	public partial class Symbols
	{
		/// <summary>
		/// The constructor does nothing, and an instance has no content because every field is
		/// static. The Serializable mark therefore gives a serialized instance no data, since
		/// serializers write only instance fields.
		/// </summary>
		public Symbols()
		{
		}
		/// <summary>
		/// Field names follow the symbol text. A leading &amp; becomes the prefix Tag, a leading
		/// colon becomes Keyword, a trailing question mark is dropped, and a name wrapped in
		/// asterisks gets the suffix Variable. Minus, ArrowRes and GetTypeSymbol break this
		/// pattern, because their text cannot simply be turned into a C# identifier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPredefinedStatement=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-predefined-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbStatement=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-statement");
		/// <summary>
		/// Short fields such as this one, S0, S1, S2, Y, L, S, I, G and X copy the symbol text as
		/// it stands. The string argument, not the field name, decides which symbol is loaded, so
		/// renaming a field changes nothing that getSymbol sees.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sc=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordDef=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		/// <summary>
		/// None of these fields is readonly. An assignment anywhere in the program replaces the
		/// atom for every reader, and code that compares against a field sees the value stored
		/// last.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Variable=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagSubDecl=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagArgList=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NeedClassGeneration=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("need-class-generation?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom L=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("l");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeLength=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code-length");
		/// <summary>
		/// Several base names are looked up twice, once with &amp; and once with a colon:
		/// on-exp-gosub, exit-property, exception-instance, exception, throw, finally, catch, id,
		/// try and seq. Each form is a separate string passed to getSymbol and gets its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagOnExpGosub=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&on-exp-gosub");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordOnExpGosub=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":on-exp-gosub");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmGosubWarning=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-gosub-warning");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		/// <summary>
		/// The text id appears in three lookups: ":id" here, "id" in Id and "&amp;id" in TagId.
		/// Code that means one of them must use that exact field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordId=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelToId=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label-to-id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
		/// <summary>
		/// Unlike TagOnExpGosub, this tag has no Keyword partner among these fields. Code needing
		/// the colon form would have to call getSymbol itself or add a field here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagOnExpGoto=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&on-exp-goto");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		/// <summary>
		/// The symbol text is the single minus character, which cannot be an identifier, so the
		/// field is named Minus instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Minus=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRef=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom I=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
		/// <summary>
		/// The question mark is dropped from the field name but is still part of the string that
		/// getSymbol receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Equal=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIterate=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-iterate");
		/// <summary>
		/// TagCaseIs and TagCase come from separate strings and get separate fields, even though
		/// one name begins with the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagCaseIs=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&case-is");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagCase=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&case");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagSwitch=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&switch");
		/// <summary>
		/// The three tags for currency, single and double are independent lookups. Adding another
		/// tag of this kind means adding a new field with its own getSymbol call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagCurrency=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&currency");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagSingle=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagDouble=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
		/// <summary>
		/// The asterisks in "*symbol-table*" give this field the Variable suffix. It holds a
		/// SymbolAtom, not the SymbolTable class that every initializer here calls.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableVariable=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		/// <summary>
		/// The Symbol suffix sets this field apart from the inherited object.GetType method, which
		/// a field named GetType would hide inside this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewExp=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Labels=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("labels");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagExitProperty=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordExitProperty=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagParen=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Number=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagParamList=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagId=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagDot=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagCall=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagError=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&error");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagExceptionInstance=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exception-instance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordConstructor=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordNew=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordExceptionInstance=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exception-instance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagException=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exception");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordException=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exception");
		/// <summary>
		/// Inside Symbols, the simple name Type refers to this field rather than System.Type. Code
		/// in this class must write System.Type to mean the framework type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagThrow=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&throw");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordThrow=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":throw");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagFinally=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&finally");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordFinally=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":finally");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagCatch=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&catch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordCatch=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catch");
		/// <summary>
		/// The question mark in "excep?" is dropped from the field name. Excep, VbException and
		/// Exception hold three different lookups, so they are not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Excep=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("excep?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbException=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-exception");
		/// <summary>
		/// Inside Symbols, the simple name Exception refers to this SymbolAtom field and not
		/// System.Exception, even with using System in effect. Code in this class that needs the
		/// framework type must qualify it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exception=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDisposableObjects=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-disposable-objects");
		/// <summary>
		/// KeywordCatches and Catches come from ":catches" and "catches". They are separate from
		/// KeywordCatch and TagCatch, whose text has no trailing s.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordCatches=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catches");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordTry=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":try");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Catches=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("catches");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordNop=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagLabel=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&label");
		/// <summary>
		/// ArrowRes comes from "-&gt;res" and ToRes from "to-res". These are two different strings,
		/// so the fields must not be swapped.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordSeq=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagIf=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&if");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Condition=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagTry=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&try");
		/// <summary>
		/// TagSeqLabel, TagSeq and KeywordSeq come from three different strings. A change to one of
		/// them leaves the other two as they are.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagSeqLabel=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq-label");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagSeq=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCommentStatement=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-comment-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockFinalizer=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block-finalizer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagReturn=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&return");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagGoto=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&goto");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom G=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("g");
		/// <summary>
		/// TagResume and TagResumeNext are separate lookups. Adding the -next part to the first
		/// string would load a different symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagResume=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&resume");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Label=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagResumeNext=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&resume-next");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagExitFunction=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-function");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagExitSub=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-sub");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// The text here is all lowercase with no hyphens, so the capital letters in the field name
		/// are not part of the symbol. Passing a hyphenated spelling would request a different
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		/// <summary>
		/// EvalDepthFirst and Eval come from separate strings. Neither one is derived from the
		/// other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The field name copies the symbol text letter for letter. The getSymbol argument, not the
		/// field name, decides the symbol, so any change to the spelling must be made in the
		/// string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationVariable=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
