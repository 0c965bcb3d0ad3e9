/*
 * Sets up the web-class conversion rules in a Kablok evaluator environment and holds the string,
 * integer and character atoms they share. WebClassKeys keeps those atoms as public static fields,
 * so all readers share one set. WebClassInitializer.initialize first runs BuildInitialFlow, which
 * binds an indentation value and two depth-first evaluation closures and then applies whatever
 * SegmentSymbol is bound to. It forces that result, then binds the remaining keyword symbols to
 * numbered closure instances and loads one module, forcing each step before the next. The order of
 * these bindings is part of the contract.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft1_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// Marked serializable, but the atoms below are static and belong to the type, so serializing
	/// an instance carries none of them.
	/// </summary>
	[Serializable()]
	public class WebClassKeys
	{
		public WebClassKeys()
		{
		}
		/// <summary>
		/// These fields are public static and not readonly, so an assignment anywhere replaces the
		/// atom for every later reader. Besides lookup keys, the class holds fixed values such as
		/// file suffixes, a marker, a separator and single characters.
		/// </summary>
		public static StringAtom StateManagementTypeKey = new StringAtom("StateManagementType");
		public static IntegerAtom StateManagementDefault = new IntegerAtom(2L);
		public static StringAtom ReScanReplacementsKey = new StringAtom("ReScanReplacements");
		/// <summary>
		/// Declared without an initializer, like the other Compound fields below, so it holds null
		/// until some code assigns it.
		/// </summary>
		public static Compound ParseReplacementsList;
		public static StringAtom ParseReplacementsKey = new StringAtom("ParseReplacements");
		public static StringAtom WebClassMarker = new StringAtom("WC@");
		public static StringAtom TagPrefixKey = new StringAtom("TagPrefix");
		public static StringAtom TokenKey = new StringAtom("Token");
		/// <summary>
		/// Holds a fully qualified type name as one string atom rather than as separate name parts.
		/// </summary>
		public static StringAtom WebItemTypeName = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.WebItem");
		public static StringAtom TemplateKey = new StringAtom("Template");
		public static StringAtom LetKey = new StringAtom("let");
		public static StringAtom WebClassLibraryKey = new StringAtom("WebClassLibrary");
		public static StringAtom WebClassKey = new StringAtom("WebClass");
		public static StringAtom NameInUrlKey = new StringAtom("NameInURL");
		public static StringAtom RenamedSuffix = new StringAtom("_Renamed");
		public static StringAtom AspxCsSuffix = new StringAtom(".aspx.cs");
		public static StringAtom AspxVbSuffix = new StringAtom(".aspx.vb");
		public static StringAtom MatchCaseFlag = new StringAtom("match-case!");
		public static IntegerAtom FormatVersion = new IntegerAtom(1010L);
		public static StringAtom WebItemCountKey = new StringAtom("WebItemCount");
		public static StringAtom EventCountKey = new StringAtom("EventCount");
		public static StringAtom EventsKey = new StringAtom("Events");
		public static StringAtom DotSeparator = new StringAtom(".");
		public static StringAtom WebItemsKey = new StringAtom("WebItems");
		public static CharacterAtom ItemLetterM = new CharacterAtom('m');
		public static CharacterAtom ItemLetterT = new CharacterAtom('t');
		public static CharacterAtom ItemLetterI = new CharacterAtom('I');
		public static CharacterAtom WebLetterB = new CharacterAtom('b');
		public static CharacterAtom WebLetterE = new CharacterAtom('e');
		public static CharacterAtom WebLetterW = new CharacterAtom('W');
		public static StringAtom NameKey = new StringAtom("Name");
		public static StringAtom EmptyString = new StringAtom("");
		public static Compound ReScanReplacementsList;
		public static Compound TokenList;
		public static Compound LetList;
		public static Compound TemplateList;
	}

	/// <summary>
	/// Derives from FileBase. initialize calls BuildInitialFlow itself, so callers need only call
	/// initialize.
	/// </summary>
	[Serializable()]
	public class WebClassInitializer : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Returns 1 on every path that reaches the end; no result produced by the steps below
		/// changes that value.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Runs before any binding below, so SegmentSymbol is applied while only the bindings
			// made in BuildInitialFlow, plus whatever env already held, are present.
			BuildInitialFlow(env, globals).forceAllSolutions();
			// AmpVbObject, AmpVbObjectWebClass, AddWebItemProp and AddWebItemEvents are each
			// defined several times in a row with different closures. What a repeated definition
			// does depends on the environment's defineVariable, so moving or dropping one of these
			// lines can change which closures end up bound.
			env.defineVariable(WebClassKeywords.AmpVbObject, new SyntaxRuleClosure(3, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.AmpVbObject, new EventFlowable(0, env, globals)).forceAllSolutions();
			// Binds the symbol to itself before the two event closures are defined under the same
			// name.
			env.defineVariable(WebClassKeywords.AmpVbObjectWebClass, WebClassKeywords.AmpVbObjectWebClass).forceAllSolutions();
			env.defineVariable(WebClassKeywords.AmpVbObjectWebClass, new EventFlowable(1, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.AmpVbObjectWebClass, new EventFlowable(2, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.AddWebItemProp, new EventFlowable(3, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.AddWebItemProp, new QueryClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.AddWebItemProp, new QueryClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.AddWebItemProp, new QueryClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.AddWebItemEvents, new QueryClosure(3, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.AddWebItemEvents, new RuleClosure2(0, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.AddWebItemEvents, new RuleClosure2(1, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.ProcessWebItemsProperties, new RuleClosure2(2, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.DivideWebClassTwo, new RuleClosure2(4, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.DivideWebClass, new QueryClosure2(0, env, globals)).forceAllSolutions();
			// Loads the AmpWebClass module at this point in the sequence. The bindings above are
			// already in env when it runs, and the AddInitialize and Process bindings below are
			// not yet present.
			ModuleLoader.Define(WebClassKeywords.AmpWebClass, env, globals).forceAllSolutions();
			env.defineVariable(WebClassKeywords.AddInitialize, new QueryClosure2(2, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.AddInitialize, new QueryClosure2(3, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.ProcessInitializeComponentCode, new RuleClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.ProcessProperties, new RuleClosure(2, env, globals)).forceAllSolutions();
			return 1;
		}

		/// <summary>
		/// Returns the result of applying SegmentSymbol without forcing it; initialize forces it.
		/// SegmentSymbol must already be bound in env, because lookupVariable is called here with
		/// no check.
		/// </summary>
		public Flowable BuildInitialFlow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// These statements force the shared Compound.nil and discard the result. They take no
			// env or globals argument.
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			// Binds DeffIdentation to the atom from WebClassKeys before either EvalDepthFirst
			// closure is created.
			env.defineVariable(WebClassKeywords.DeffIdentation, WebClassKeys.EmptyString).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			// EvalDepthFirst gets two syntax-rule closures in succession, numbered 0 and 1, both
			// created over the same env and globals.
			env.defineVariable(WebClassKeywords.EvalDepthFirst, new SyntaxRuleClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(WebClassKeywords.EvalDepthFirst, new SyntaxRuleClosure(1, env, globals)).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			// Applies the value bound to SegmentSymbol with an empty argument list and a null
			// second argument. The Flowable is returned as is, and initialize calls
			// forceAllSolutions on it.
			return env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(Compound.nil, null, globals);
		}
	}
}
