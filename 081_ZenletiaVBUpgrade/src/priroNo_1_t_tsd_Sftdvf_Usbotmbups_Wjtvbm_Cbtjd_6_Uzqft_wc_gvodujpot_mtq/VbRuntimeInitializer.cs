/*
 * Sets up definitions for an s-expression evaluator. Two holder classes supply shared values: one
 * holds symbol atoms, the other holds IME-mode string and integer atoms. VbRuntimeInitializer
 * binds closures to some of those symbols in an Environment that the caller passes in. Control
 * enters at initialize. It first forces the flow that CreateSegmentFlow returns, then makes the
 * concat definitions, then binds get-imemodevalue. Every holder field is public, static and
 * writable, so all callers in the process share one set of values.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gvodujpot_mtq
{
	using System;
	
	
	/// <summary>
	/// Holds only static fields, one symbol atom per name. Binary serialization covers instance
	/// fields only, so a serialized instance of this class carries none of these symbols despite
	/// the attribute.
	/// </summary>
	[Serializable()]
	public class ExpressionSymbols {
	#pragma warning disable
		/// <summary>
		/// Each field is filled by SymbolTable.getSymbol with its literal string when the type is
		/// initialized, which happens before any field of the class is first read. The fields are
		/// not readonly, so reassigning one changes the symbol that every later user of the class
		/// sees, including the initializer below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbFunctionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-function");
		/// <summary>
		/// Punctuation such as '-&gt;', ':', '&amp;' and surrounding asterisks is part of the
		/// string given to getSymbol, but the field names drop it. Match a field to its symbol by
		/// the string literal, not by the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		/// <summary>
		/// ':id' and '&amp;id' differ only in their prefix character. The same is true of ':concat'
		/// and '&amp;concat' further down. getSymbol receives the full strings, so keep the prefix
		/// exact when adding or renaming a field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		/// <summary>
		/// initialize binds this symbol to a KeywordDispatchClosure built with index 0; it is the
		/// last definition that initialize makes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetImeModeValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-imemodevalue");
		/// <summary>
		/// ZParameterSymbol and YParameterSymbol hold the one-letter symbols 'z' and 'y'; XSymbol
		/// further down holds 'x'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZParameterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YParameterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		/// <summary>
		/// initialize uses this symbol twice, in a fixed order. First
		/// RuleConstructor.DefineConstructor is run and forced for it, then the symbol is bound to
		/// a RuleClosure with index 3. Both steps come after the flow from CreateSegmentFlow has
		/// been forced.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConcatRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&concat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCodeImprovementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*apply-code-improvements*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceToScalarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-to-scalar");
		/// <summary>
		/// ':concat' is a different string from the '&amp;concat' in ConcatRefSymbol, so do not
		/// swap the two fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConcatKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":concat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExprSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1");
		/// <summary>
		/// CreateSegmentFlow looks this symbol up at its very end and returns the result of
		/// applying that binding. The method defines nothing under this name itself, so its result
		/// depends on what env already binds to 'segment' when it runs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		/// <summary>
		/// CreateSegmentFlow defines this symbol twice in a row, first with RuleClosure index 0 and
		/// then with index 1. How the second definition relates to the first is decided by
		/// Environment.defineVariable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// CreateSegmentFlow binds this symbol to the empty StringAtom from ImeModeConstants. The
		/// string is spelled '*deff-identation*', and any lookup must use exactly that spelling to
		/// find the binding.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	#pragma warning restore
	}

	/// <summary>
	/// Static table of IME modes with up to four atoms per mode. Each mode has a StringAtom holding
	/// a System.Windows.Forms.ImeMode member name, a StringAtom holding a VB constant name, an
	/// alias in most groups, and an IntegerAtom value. As in ExpressionSymbols, the data lives only
	/// in static fields, so the Serializable attribute preserves none of it.
	/// </summary>
	[Serializable()]
	public class ImeModeConstants {
	#pragma warning disable
		/// <summary>
		/// Groups run in this order: Hangul, HangulFull, Alpha, AlphaFull, KatakanaHalf, Katakana,
		/// Hiragana, Disable, Off, On, NoControl. Their values step down by one from 10 to 0. The
		/// numbers come from the IntegerAtom literals, so moving fields around does not renumber
		/// anything; a new mode needs its own literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HangulImeModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImeMode.Hangul");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HangulVbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEModeHangul");
		/// <summary>
		/// Hangul and HangulFull have only a WinForms name, a VB name and a value; the other nine
		/// groups also carry an alias field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom HangulValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(10L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HangulFullImeModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImeMode.HangulFull");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HangulFullVbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEModeHangulFull");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom HangulFullValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlphaImeModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImeMode.Alpha");
		/// <summary>
		/// Alpha (value 8) takes the 'Sng' alias and AlphaFull (7) takes 'Dbl'. For Katakana, the
		/// half form KatakanaHalf (6) takes 'Sng' and plain Katakana (5) takes 'Dbl'. Read the
		/// group a field sits in rather than guessing the pairing from the words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlphaSingleAlias = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEAlphaSng");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlphaVbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEModeAlpha");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom AlphaValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlphaFullImeModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImeMode.AlphaFull");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlphaDoubleAlias = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEAlphaDbl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlphaFullVbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEModeAlphaFull");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom AlphaFullValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KatakanaHalfImeModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImeMode.KatakanaHalf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KatakanaSingleAlias = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEKatakanaSng");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KatakanaHalfVbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEModeKatakanaHalf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom KatakanaHalfValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KatakanaImeModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImeMode.Katakana");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KatakanaDoubleAlias = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEKatakanaDbl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KatakanaVbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEModeKatakana");
		/// <summary>
		/// Katakana is 5 and KatakanaHalf above it is 6, so the half form has the higher value
		/// here, the reverse of the Alpha pair's full form being lower.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom KatakanaValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HiraganaImeModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImeMode.Hiragana");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HiraganaAlias = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEHiragana");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HiraganaVbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEModeHiragana");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom HiraganaValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisableImeModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImeMode.Disable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisableAlias = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEDisable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisableVbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEModeDisable");
		/// <summary>
		/// Disable (3), Off (2) and On (1) each follow the same pattern: WinForms name, 'vbIME...'
		/// alias, 'vbIMEMode...' name, then the value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom DisableValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OffImeModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImeMode.Off");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OffAlias = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEOff");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OffVbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEModeOff");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OffValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnImeModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImeMode.On");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnAlias = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEOn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnVbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEModeOn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OnValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		/// <summary>
		/// NoControl, value 0, closes the table. Its alias field is named NoOpAlias and holds
		/// vbIMENoOp, while its VB name field holds vbIMEModeNoControl.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoControlImeModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImeMode.NoControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoOpAlias = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMENoOp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoControlVbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbIMEModeNoControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NoControlValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		/// <summary>
		/// Holds ' &amp; ', VB's string-concatenation operator with one space on each side.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmpersandSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" & ");
		/// <summary>
		/// CreateSegmentFlow binds this empty StringAtom to *deff-identation*. The field is shared
		/// and writable, so replacing it before initialize runs changes what that symbol is first
		/// bound to.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// Eleven Compound slots, one per IME mode in the same order as the groups above. Each
		/// starts as null, so any code reading them must handle null until something assigns a
		/// Compound.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound HangulCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound HangulFullCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AlphaCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AlphaFullCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound KatakanaHalfCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound KatakanaCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound HiraganaCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DisableCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound OffCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound OnCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NoControlCompound = null;
	#pragma warning restore
	}

	/// <summary>
	/// Binds definitions into the Environment passed to initialize and keeps no instance fields of
	/// its own. It takes every symbol from ExpressionSymbols and reads ImeModeConstants only for
	/// the empty string bound in CreateSegmentFlow.
	/// </summary>
	[Serializable()]
	public class VbRuntimeInitializer : Zenletia.Kablok.Runtime.utils.FileBase {
	#pragma warning disable
		/// <summary>Initializes this source file.</summary>
		public   int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// Runs first. CreateSegmentFlow makes its definitions and returns the flow from
				// applying the 'segment' binding. forceAllSolutions then drives that flow before
				// any &concat or get-imemodevalue definition exists, so the segment step cannot
				// see those bindings.
				CreateSegmentFlow(env, globals).forceAllSolutions();
				// DefineConstructor for &concat is forced before the next line binds the symbol to
				// RuleClosure 3. Each defineVariable result below is cast to Sexp so that it can
				// be forced the same way as this call.
				RuleConstructor.DefineConstructor(ExpressionSymbols.ConcatRefSymbol, env, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ExpressionSymbols.ConcatRefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new RuleClosure(3, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ExpressionSymbols.GetImeModeValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new KeywordDispatchClosure(0, env, globals))).forceAllSolutions();
			// Returns the constant 1. The value does not depend on any of the calls above, so a
			// caller learns nothing from it about which definitions were made.
			return 1;
		}
	
		/// <summary>
		/// Makes the definitions the segment step can rely on and returns, without forcing it, the
		/// flow from applying the 'segment' binding; initialize does the forcing. In sequence,
		/// *deff-identation* is bound to the empty string, then eval-depth-first is defined with
		/// RuleClosure 0 and then RuleClosure 1. The Compound.nil values cast to Sexp and forced in
		/// between name no symbol or value of their own. Only the three defineVariable calls and
		/// the final apply reference a symbol, so keep those in this order when editing.
		/// </summary>
		public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateSegmentFlow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ExpressionSymbols.DeffIdentationSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ImeModeConstants.EmptyStringAtom)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ExpressionSymbols.EvalDepthFirstSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new RuleClosure(0, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ExpressionSymbols.EvalDepthFirstSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new RuleClosure(1, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			// Applies the segment binding with three arguments: the empty list Compound.nil, a
			// null Flowable and globals. The lookup happens here, after the definitions above, so
			// the applied closure sees *deff-identation* and eval-depth-first as well as whatever
			// env already held. The returned Flowable is passed back unforced to initialize.
			return env.lookupVariable(ExpressionSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
	#pragma warning restore
	}
}
