/*
 * Implements a closure atom for a rule-based rewriter whose behaviour is chosen by an integer id,
 * plus tables of interned symbols and constant atoms that the rules share. apply first matches the
 * argument list against a fixed shape, building a frame of bindings or the empty stream. It then
 * evaluates the chosen rule body in the closure's environment extended with that frame. Id 1
 * splits a compound into functor and rest, records the original expression, and maps a fresh id-2
 * closure over the rest with map-segment. It then applies the evaluated functor to the mapped
 * elements. Streams built with flatmap call back into call, which reaches the same rule bodies by
 * label.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_EfbeDpef_mtq
{
	/// <summary>
	/// The captured environment lives in the base class and is used as env by every rule body
	/// below.
	/// </summary>
	[Serializable()]
	public class MapSegmentClosure : ClosureAtom
	{
    /// <summary>
    /// Selects the branch in apply: 0 evaluates x, 1 maps over a segment, 2 evaluates x
    /// depth-first, 3 returns the bound code; getcopy carries it over unchanged.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// globals is not stored; each rule receives it again through apply or through the state array
    /// passed to call.
    /// </summary>
    public MapSegmentClosure(int cid, Environment env, Globals globals): base(env)
    {
          closureid = cid;
    }

    /// <summary>
    /// Rules 0, 2 and 3 use only the head of the binding stream, so they give at most one solution;
    /// rule 1 can yield many when exp is callxoperator. An id outside 0 to 3 leaves arg and result
    /// null, so null is returned.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
         Flowable result = null;
	 Flowable arg = null;

	 switch(closureid)
	 {
	 case 2: /* pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_13:2 */

		// Rule 2 needs exactly one argument; for (a) it binds x to a and evaluates a depth-first.
		if((arg = BindSingleX(args, env, globals)) != KStream.theEmptyStream)
			result = EvalDepthFirstStep(env.adjoin((Frame)arg.getHead()), globals);

		break; /* returns only one solution */

	 case 3: /* pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_10 */

		// Rule 3 needs exactly three arguments, bound in order to name, is-property? and code;
		// only code is returned.
		if((arg = BindTripleFrame(args, env, globals)) != KStream.theEmptyStream)
		   	result = LookupCode(env.adjoin((Frame)arg.getHead()), globals);

		break; /* returns only one solution */

	 case 1: /* pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_12:20 */

		// The else belongs to the inner if. When exp is not callxoperator only the first frame is
		// mapped; otherwise flatmap sends every frame through call with label 1, so each frame is
		// evaluated.
		if((arg = ExpandFirstElement(args, env, globals)) != KStream.theEmptyStream)
		    if(exp != Symbols.CallXOperator)
		    	result = EvaluateMapSegment(env.adjoin((Frame)arg.getHead()), globals);
		    else
			result = arg.flatmap(new GenericInternalFunction(this, 1,
					     new object[] { globals }));
		break;

	 case 0: /* pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_13:13 */

		// Rule 0 needs exactly one argument and evaluates it in the optimized current environment.
		if((arg = BindFirstX(args, env, globals)) != KStream.theEmptyStream)
		   	result = EvaluateResult(env.adjoin((Frame)arg.getHead()), globals);
		break; /* returns only one solution */
	 }

	 // The fallback runs only when the shape match failed: callxoperator gets the empty stream,
	 // any other symbol comes back unchanged, and non-symbol input raises
	 // OutOfTheLanguageException.
	 if(arg == KStream.theEmptyStream)

		if(exp == Symbols.CallXOperator)
			result = KStream.theEmptyStream;
		else if(exp is SymbolAtom)
		 	result = exp; // identity
		else
			throw new OutOfTheLanguageException(exp);

    	return result;
    }

    /// <summary>
    /// Callback for GenericInternalFunction: label 1 comes from apply with state {globals}, label 0
    /// from ExpandExpression with state {exp, env, globals}; the casts depend on these exact array
    /// layouts.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
	 Flowable result = null;

	 switch(label)
	 {
	 case 1:
		// The adjoined environment is also stored in the static InternalFunction.addjoinresult,
		// shared by all closures, before the segment is evaluated in it.
		InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
		result = EvaluateMapSegment(InternalFunction.addjoinresult, (Globals)state[0]);
		break;

	 case 0:
		// arg is one frame produced by CheckExpression; the env in state is passed along but
		// AddOriginalStructure does not read it.
		result = AddOriginalStructure((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
	 }

	 return result;
    }

    /// <summary>
    /// Rebinds the same rule id to a new environment; globals is passed as null because the
    /// constructor ignores it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
	 return new MapSegmentClosure(closureid, env, null);
    }

	// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_10
	public Flowable BindTripleFrame(Compound exp, Environment env, Globals globals) {
		// Bindings are pushed onto the empty PairFrame.nil, and on success the frame itself is
		// returned as the result.
		Frame cframe = PairFrame.nil;

		// Length must be exactly 3: (a b c) binds name=a, is-property?=b and code=c, while two or
		// four elements give the empty stream.
		if(exp.Length() == 3)
		{
			// @compile-atom bind(name, @head(#c2))

			cframe = cframe.addBinding(new Binding(Symbols.Name, (Flowable) exp.car/* name */));

			exp = exp.cdr;

			// @compile-atom bind(is-property?, @head(#c1))

			cframe = cframe.addBinding(new Binding(Symbols.IsProperty, (Flowable)exp.car/* is-property? */));

			exp = exp.cdr;

			// @compile-atom bind(code, @head(#c1))

			cframe = cframe.addBinding(new Binding(Symbols.Code, (Flowable)exp.car/* code */));

			exp = exp.cdr;

			return cframe;
		}

		return KStream.theEmptyStream;
	}


	// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_11
	public Flowable LookupCode(Environment env, Globals globals) {
		// Reads code from the environment that apply adjoined with the BindTripleFrame frame; name
		// and is-property? are bound but never read.
		Flowable rule_result = null;

		// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_11:2
		// ^code?

			// @compile-atom eval(code)
			rule_result = env.lookupVariable(Symbols.Code);
		return rule_result;
	}


	// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_12:20
	public Flowable ExpandFirstElement(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;

		// Matches only a one-element list: (e) passes e on, while () or (e f) give the empty
		// stream.
		if((exp != Compound.nil) && (exp.cdr == Compound.nil))
		{
			return ExpandExpression(exp.car, cframe, env, globals);
		}

		return KStream.theEmptyStream;
	}


	// WFE Helper: pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_12:20
	public Flowable ExpandExpression(Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		// CheckExpression yields frames with functor and rest bound; flatmap sends each through
		// call label 0, which adds original-structure bound to exp as it was before
		// wfeCheckExpression rewrote it.
		Flowable rule_result = null;

		// Stategy Call with trivial context: {"sch"=[],"s1"=[],"original-structure"=[],"^"=[],"s2"=[],"segment"=[]}
		rule_result = CheckExpression(exp, cframe, env, globals);
		return rule_result.flatmap(new GenericInternalFunction(this, 0,
			      new object[] {exp, env, globals}));
	}


	// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_12:20
	public Flowable AddOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		// Adds original-structure to the given frame and returns that frame as a single solution.
		Flowable rule_result = null;

		// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_12:20:4
		// p_16_b

			// @compile-atom bind(original-structure, exp-old)

			cframe = cframe.addBinding(new Binding(Symbols.OriginalStructure/* original-structure */, (Flowable)exp/* exp */));
				rule_result = cframe;

		return rule_result;
	}


	// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_12:21
	public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// wfeCheckExpression returns either a form to split or null; null keeps the empty stream,
		// so the expansion has no solutions. A non-null form is cast to Compound, so it must be a
		// list.
		Flowable rule_result = KStream.theEmptyStream;

		// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_12:21:4
		// elim-old-properties-and-fun-calls

		if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			return BindFunctorAndRest((Compound) exp, cframe, env, globals);

		return rule_result;
	}


	// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_12:22
	public Flowable BindFunctorAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_12:22:6
		// p_15_d

			// @compile-atom bind(functor, head(segment))

		if(exp != Compound.nil)
		{
			// For (f a b) this binds functor=f and leaves exp as (a b); an empty list has no
			// functor and gives the empty stream.
			cframe = cframe.addBinding(new Binding(Symbols.Functor/* functor */, (Flowable)exp.car/* segment.car */));
			exp = exp.cdr;
		}
		else
			return KStream.theEmptyStream;

		// exp is passed twice, but BindRestSegment only reads the first; rest becomes a
		// SegmentAtom over (a b) ending at nil.
		return BindRestSegment(exp, exp, cframe, env, globals);
	}


	// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_12:23
	public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_12:23:4
		// p_17

			// @compile-atom bind(rest, [])

		return cframe = cframe.addBinding(new Binding(Symbols.Rest/* rest */, (Flowable)new SegmentAtom(exp, Compound.nil)));
	}


	// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_13:11
	public Flowable EvaluateMapSegment(Environment env, Globals globals) {
		// Order matters: new-rest is defined first by giving map-segment a fresh id-2 closure and
		// rest, so elements are evaluated depth-first. Then functor is evaluated in the optimized
		// environment and applied to the elements of new-rest. forceAllSolutions finishes each
		// step before the next lookup.
		Flowable rule_result = null;

		// Stategy Call with trivial context: {"sch"=[],"s1":"new-rest","s2":"result","original-structure"=[],"^"=[]}
		{	
		 	((Sexp) env.defineVariable(Symbols.NewRest/* new-rest */, env.lookupVariable(Symbols.MapSegment/* map-segment */).apply(new MapSegmentClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.Rest/* rest */).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
		}

		// Stategy Call with trivial context: {"sch"=[],"s1":"new-rest","s2":"result","original-structure"=[],"^"=[]}
		((Sexp) env.defineVariable(Symbols.Result/* result */, env.lookupVariable(Symbols.Eval/* eval */).apply(env.lookupVariable(Symbols.Functor/* functor */).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.NewRest/* new-rest */).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
		// result was defined in the adjoined environment by the step above and is read back from
		// there.
		return rule_result = env.lookupVariable(Symbols.Result/* result */);
	}


	// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_13:2
	public Flowable BindSingleX(Compound exp, Environment env, Globals globals) {
		// Only a one-element list (a) binds x to a; any other length gives the empty stream.
		Frame cframe = PairFrame.nil;

		if((exp != Compound.nil) && (exp.cdr == Compound.nil))
		{
			// @compile-atom bind(x, @head(#c1))

			cframe = cframe.addBinding(new Binding(Symbols.XSymbol/* x */, (Flowable)exp.car/* x */));

			return cframe;
		}

		return KStream.theEmptyStream;
	}


	// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_13:3
	public Flowable EvalDepthFirstStep(Environment env, Globals globals) {
		// Looks up eval-depth-first in the adjoined environment and applies it to the one-element
		// list (x), passing null as exp.
		Flowable rule_result = null;

		// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_13:3:2
		// ^x
		return rule_result = env.lookupVariable(Symbols.EvalDepthFirst/* eval-depth-first */).apply(env.lookupVariable(Symbols.XSymbol/* x */).crossCons(Compound.nil), null, globals);
	}


	// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_13:13
	public Flowable BindFirstX(Compound exp, Environment env, Globals globals) {
		// Same shape test as BindSingleX; apply uses this one for rule 0.
		Frame cframe = PairFrame.nil;

		if((exp != Compound.nil) && (exp.cdr == Compound.nil))
		{
			// @compile-atom bind(x, @head(#c1))

			cframe = cframe.addBinding(new Binding(Symbols.XSymbol/* x */, (Flowable)exp.car/* x */));

			return cframe;
		}

		return KStream.theEmptyStream;
	}


	// pD_B1_telverel-1-t-tsd-Sftdvf_Usbotmbups_EfbeDpef-mtq_13:14
	public Flowable EvaluateResult(Environment env, Globals globals) {
		// eval receives x and the optimized environment as its two arguments; result is defined in
		// env, fully forced, then read back.
		Flowable rule_result = null;

		// Stategy Call with trivial context: {"sch"=[],"s1":"new-rest","s2":"result","original-structure"=[],"^"=[]}
		((Sexp) env.defineVariable(Symbols.Result/* result */, env.lookupVariable(Symbols.Eval/* eval */).apply(env.lookupVariable(Symbols.XSymbol/* x */).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
		return rule_result = env.lookupVariable(Symbols.Result/* result */);
	}
	}
	/// <summary>
	/// Interned symbol atoms shared by the rules; apply compares exp to CallXOperator with !=,
	/// relying on getSymbol returning the atom for each spelling.
	/// </summary>
	[Serializable()]
	public class Symbols
	{
	public static SymbolAtom UpgradeTodo = SymbolTable.getSymbol(":upgrade-todo");


	public static SymbolAtom AttributeList = SymbolTable.getSymbol(":attribute-list");


	public static SymbolAtom NopMarker = SymbolTable.getSymbol(":nop");


	public static SymbolAtom Imps = SymbolTable.getSymbol("imps");


	public static SymbolAtom Header = SymbolTable.getSymbol("header");


	public static SymbolAtom Attributes = SymbolTable.getSymbol("attributes");


	public static SymbolAtom Modifiers = SymbolTable.getSymbol("mods");


	public static SymbolAtom Remark = SymbolTable.getSymbol(":rem");


	public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");


	public static SymbolAtom LogDeadCode = SymbolTable.getSymbol("logm-deadcode");


	public static SymbolAtom LogAndGetEwi = SymbolTable.getSymbol("log-&-get-ewi");


	public static SymbolAtom Sequence = SymbolTable.getSymbol(":seq");


	public static SymbolAtom Classification = SymbolTable.getSymbol("classification");


	public static SymbolAtom RemoveLog = SymbolTable.getSymbol("remove-log");


	public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");


	public static SymbolAtom PropPartType = SymbolTable.getSymbol("prop-part-type");


	public static SymbolAtom VbProperty = SymbolTable.getSymbol(":vb-property");


	public static SymbolAtom MethodName = SymbolTable.getSymbol("method-name");


	public static SymbolAtom Declaration = SymbolTable.getSymbol("decl");


	public static SymbolAtom MarkDeadCodeForMethod = SymbolTable.getSymbol("mark-dead-code-for-method-declaration");


	public static SymbolAtom PropertyMarker = SymbolTable.getSymbol("&property");


	public static SymbolAtom SubDeclMarker = SymbolTable.getSymbol("&sub-decl");


	public static SymbolAtom SlotOne = SymbolTable.getSymbol("s1");


	public static SymbolAtom SlotTwo = SymbolTable.getSymbol("s2");


	public static SymbolAtom AmpNop = SymbolTable.getSymbol("&nop");


	public static SymbolAtom Schema = SymbolTable.getSymbol("sch");


	public static SymbolAtom ExponentSymbol = SymbolTable.getSymbol("^");


	public static SymbolAtom IsProperty = SymbolTable.getSymbol("is-property?");


	public static SymbolAtom Name = SymbolTable.getSymbol("name");


	public static SymbolAtom Code = SymbolTable.getSymbol("code");


	public static SymbolAtom RemoveSubFromAst = SymbolTable.getSymbol("remove-sub-from-ast");


	public static SymbolAtom Segment = SymbolTable.getSymbol("segment");


	public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");


	public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");


	public static SymbolAtom Functor = SymbolTable.getSymbol("functor");


	public static SymbolAtom Rest = SymbolTable.getSymbol("rest");


	public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");


	public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");


	public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");


	public static SymbolAtom Eval = SymbolTable.getSymbol("eval");


	public static SymbolAtom Result = SymbolTable.getSymbol("result");


	public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");


	public static SymbolAtom DeffIndentation = SymbolTable.getSymbol("*deff-identation*");

	}
	/// <summary>
	/// Constant atoms shared by rule code; the fields are static and not readonly, so every user
	/// sees whatever instance is currently assigned.
	/// </summary>
	[Serializable()]
	public class Literals
	{

  public static IntegerAtom ExtendedCode = new IntegerAtom(7001L);



  public static StringAtom LetPrefix = new StringAtom("let ");



  public static IntegerAtom ZeroAtom = new IntegerAtom(0L);



  public static StringAtom SetPrefix = new StringAtom("set ");



  public static IntegerAtom OneAtom = new IntegerAtom(1L);



  public static StringAtom GetPrefix = new StringAtom("get ");



  public static IntegerAtom TwoAtom = new IntegerAtom(2L);



  public static StringAtom EmptyString = new StringAtom("");

	}
}
