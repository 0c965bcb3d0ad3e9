/*
 * Holds part of a closure class whose apply method picks one of four bodies by closureid, binds
 * the argument list into a frame, and runs that body in the closure's environment extended by the
 * frame. A continuation dispatcher, call, routes a numeric label and a captured state array to the
 * matching step method. Argument binders return either a frame or KStream.theEmptyStream, and
 * apply treats the empty stream as a failed match. SegmentPatternConstructor registers itself in
 * its environment when constructed and installs two RuleQueryAtom closures under ToResSymbol the
 * first time its body runs. Its match method splits a list into a frame holding an object type, a
 * name and a trailing segment.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq {

public partial class RuleQueryAtom : ClosureAtom {
/// <summary>
/// Binds exactly five arguments by position, so (p o a d x) gives Properties=p, Objects=o,
/// Attributes=a, Declarations=d and Op=x, while a list of four or six elements gives the empty
/// stream.
/// </summary>
public Flowable BindFiveArguments( Compound exp,  Frame cframe,  Environment env,  Globals globals){
  // Any count other than five, including an empty list, fails without throwing.
  if (((int)exp.Length()) == 5)
	{
		// Each addBinding result is assigned back to cframe, so the bindings build up on top of
		// the frame passed in.
		cframe = cframe.addBinding(new Binding(SymbolRegistry.PropertiesSymbol,
					((Flowable)exp.car)));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolRegistry.ObjectsSymbol,
					((Flowable)exp.car)));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolRegistry.AttributesSymbol,
					((Flowable)exp.car)));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolRegistry.DeclarationsSymbol,
					((Flowable)exp.car)));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolRegistry.OpSymbol,
					((Flowable)exp.car)));
		exp = exp.cdr;
		return cframe;
	}
	else
	{
		// The empty stream tells apply that the argument list did not fit.
		return KStream.theEmptyStream;
	}
}
/// <summary>
/// Calls the value bound to ToResSymbol in env with one cached argument list and forwards its
/// result.
/// </summary>
public Flowable ApplyToEmptyArguments( Environment env,  Globals globals){
  Flowable vec = env.lookupVariable(SymbolRegistry.ToResSymbol);
	// The pair whose car and cdr are both Compound.nil is built on first use and then reused from
	// the shared cache by later calls.
	Compound l = CachedCompounds.z1206551;
	if (((object)l) == null)
	{
		l = new Compound(
		    Compound.nil,
		    Compound.nil);
		CachedCompounds.z1206551 = l;
	}
	return vec.apply(l, null, globals);
}
/// <summary>
/// Resumes a suspended step: label picks the step, state holds the values captured at suspension at
/// fixed positions for each label, and arg is the value the step was waiting for.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg){
  switch (label)
	{
		// Takes the first frame of the stream returned by EvaluateTopLevelQuery and solves in the
		// captured environment extended by that frame.
		case 37: 
			return SolveQuery(((Environment)
					state[0]).adjoin(
				((Frame)
				(EvaluateTopLevelQuery((Compound)
						arg,  (Environment)
						state[0],  (Globals)
						state[1])).getHead())), (Globals)
					state[1]);

		case 36: 
			return EvaluateIf( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 35: 
			return EvaluateConstantConditional( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		// Cases that pass state[0].cdr go on with the rest of a list after its first element was
		// handled, leaving the other list and the frame unchanged.
		case 34: 
			return MatchElements( ((Compound)
					state[0]).cdr,  (Compound)
					state[1],  (Frame)
					state[2],
				 (Environment)
					state[3],  (Globals)
					state[4]);

		// Here arg is the frame produced by the previous step, not a value to evaluate.
		case 33: 
			return MatchEach( (Compound)
					state[0],  (Compound)
					state[1],
				 (Frame)
					arg,  (Environment)
					state[2],
				 (Globals)
					state[3]);

		// Acts as a filter: any arg that is not the Globals.FALSE object yields the captured
		// state[0], while FALSE yields the empty stream.
		case 32: 
			if (!(arg == (Sexp)
					Globals.FALSE))
			{
				return (Flowable)
						state[0];
			}
			else
			{
				return KStream.theEmptyStream;
			}

		case 31: 
			return ReduceAndChain( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 30: 
			return ReduceOrChain( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 29: 
			return ReduceImplies( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 28: 
			return ReduceNotPair( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 27: 
			return ReduceChainedMatch( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 26: 
			return ReduceEmptyClause( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 25: 
			return ReduceMemberTest( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 24: 
			return ReduceSubstitution( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 23: 
			return ReduceToFalse( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 22: 
			return ReduceNegatedTest( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 21: 
			return OrShortCircuit( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 20: 
			return ReduceNegatedMember( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 19: 
			return ReduceNegatedSuffix( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 18: 
			return ReduceAnd( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 17: 
			return ReduceAndTail( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 16: 
			return AndShortCircuit( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 15: 
			return AddResultBinding( (Sexp)
					state[0],
				 (Frame)
					arg,  (Environment)
					state[1],
				 (Globals)
					state[2]);

		case 14: 
			return ReduceCondition( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 13: 
			return ReduceConstantCondition( arg,  (Environment)
					state[0],
				 (Globals)
					state[1]);

		case 12: 
			return ResolveSingleArgument( (Compound)
					state[0],  (Frame)
					arg,
				 (Environment)
					state[1],  (Globals)
					state[2]);

		case 11: 
			return InterleaveMatches( ((Compound)
					state[0]).cdr,  (Compound)
					state[1],
				 (Frame)
					state[2],  (Environment)
					state[3],
				 (Globals)
					state[4]);

		case 10: 
			return BindSegmentFrame( (Compound)
					state[0],  (Frame)
					arg,
				 (Environment)
					state[1],  (Globals)
					state[2]);

		case 9: 
			return InterleaveSegmentMatches( ((Compound)
					state[0]).cdr,  (Compound)
					state[1],  (Frame)
					state[2],
				 (Environment)
					state[3],  (Globals)
					state[4]);

		case 8: 
			return BindRestFrame( (Compound)
					state[0],  (Frame)
					arg,
				 (Environment)
					state[1],  (Globals)
					state[2]);

		case 7: 
			return InterleaveQueryMatches( ((Compound)
					state[0]).cdr,  (Compound)
					state[1],  (Frame)
					state[2],
				 (Environment)
					state[3],  (Globals)
					state[4]);

		case 6: 
			return BindQueryFrame( (Compound)
					state[0],  (Frame)
					arg,
				 (Environment)
					state[1],  (Globals)
					state[2]);

		case 5: 
			return InterleaveConjunction( ((Compound)
					state[0]).cdr,  (Compound)
					state[1],  (Frame)
					state[2],
				 (Environment)
					state[3],  (Globals)
					state[4]);

		case 4: 
			return EvaluateDisjunction( (Compound)
					state[0],  (Frame)
					arg,
				 (Environment)
					state[1],  (Globals)
					state[2]);

		case 3: 
			return InterleaveSegmentArgs( ((Compound)
					state[0]).cdr,  (Compound)
					state[1],  (Frame)
					state[2],
				 (Environment)
					state[3],  (Globals)
					state[4]);

		case 2: 
			return BindSegmentArgs( (Compound)
					state[0],  (Frame)
					arg,
				 (Environment)
					state[1],  (Globals)
					state[2]);

		case 1: 
			return InterleaveUniqueArgs( ((Compound)
					state[0]).cdr,  (Compound)
					state[1],  (Frame)
					state[2],
				 (Environment)
					state[3],  (Globals)
					state[4]);

		case 0: 
			return BindUniqueArgs( (Compound)
					state[0],  (Frame)
					arg,
				 (Environment)
					state[1],  (Globals)
					state[2]);

	}
	// Labels outside 0 to 37 return null instead of throwing.
	return null;
	}
	/// <summary>
	/// Selects which body apply runs; it is set by the constructor and carried over by getcopy.
	/// </summary>
	public int closureid = 0;
	
	
	/// <summary>
	/// globals is accepted but not stored; only env reaches the base class.
	/// </summary>
	public RuleQueryAtom(int cid, Environment env, Globals globals) : base(env) 
	{
		closureid = cid;
	}
public override Flowable apply(Compound args,  Flowable exp,  Globals globals){

  // If closureid is not 0 to 3, no case runs, cframe stays null and null is returned without the
  // failure handling below.
  Flowable res = null;
	Flowable cframe = null;
	switch (closureid)
	{
		case 3: 
			// Each case binds args first; only when binding succeeds is the head frame adjoined to
			// env and the body run.
			cframe = CreateSingleBindingFrame(args, env, globals);
			if (cframe != KStream.theEmptyStream)
			{
				res =
						EvaluateTopLevel(env.adjoin((Frame)cframe.getHead()), globals);
			}
			break;

		case 2: 
			cframe = SingleElement(args, env, globals);
			if (cframe != KStream.theEmptyStream)
			{
				res = RunSingle(env.adjoin((Frame)cframe.getHead()), globals);
			}
			break;

		case 1: 
			cframe = BindSingleArgument(args, env, globals);
			if (cframe != KStream.theEmptyStream)
			{
				res = ExecuteBody(env.adjoin((Frame)cframe.getHead()), globals);
			}
			break;

		case 0: 
			// Body 0 takes no arguments: a nil list gives the empty frame, and any other list
			// counts as a failed match.
			if (args == Compound.nil)
			{
				cframe = PairFrame.nil;
				res = ApplyToEmptyArguments(env.adjoin((Frame)cframe.getHead()), globals);
			}
			else
			{
				cframe = KStream.theEmptyStream;
			}
			break;

	}
	
	// On a failed match the caller's exp decides the result: CallXOperatorSymbol, checked first,
	// yields the empty stream, any other symbol is returned unchanged, and anything else raises
	// OutOfTheLanguageException.
	if (cframe == KStream.theEmptyStream){
	  if (exp == SymbolRegistry.CallXOperatorSymbol)
	  res = KStream.theEmptyStream;
	  else if (exp is SymbolAtom)
	    res = exp;
	    else
		 throw new OutOfTheLanguageException(exp);
	}
	return res;
}
	/// <summary>
	/// A copy keeps the same body selection but closes over the given environment.
	/// </summary>
	public override ClosureAtom getcopy(Environment env){
		return new RuleQueryAtom(closureid, env, null);
	}
}

[System.Serializable]
public class SegmentPatternConstructor : TypeConstructor {
/// <summary>
/// Binds functor in env to a new constructor, which also registers itself under RubyObjectSymbol as
/// it is built.
/// </summary>
public static Flowable DefineConstructor( SymbolAtom functor,  Environment env,  Globals globals){
  return env.defineVariable(functor,
			new SegmentPatternConstructor(env, globals));
}
/// <summary>
/// The two ToResSymbol closures, ids 0 and 1, are added only while env is not initialized, so later
/// runs skip them, whereas ExtentionSymbol is defined again on every run.
/// </summary>
public override void execbody(Environment env,  Globals globals){
  if (!env.IsInitialized()){
		env.defineMethod(SymbolRegistry.ToResSymbol,
				new RuleQueryAtom(0, env, globals));
		env.defineMethod(SymbolRegistry.ToResSymbol,
				new RuleQueryAtom(1, env, globals));
	}
	env.defineVariable(SymbolRegistry.ExtentionSymbol, CachedCompounds.z1206547);
}
/// <summary>
/// Needs at least two elements: (t n e1 e2) gives ObjectType=t, Name=n and Elements as a segment
/// over (e1 e2), (t n) gives a segment over nil, and (t) or nil gives the empty stream.
/// </summary>
public override Flowable match(Compound exp,  Environment env,  Globals globals){
  Frame cframe = PairFrame.nil;
	if (exp != Compound.nil)
	{
		cframe = cframe.addBinding(new Binding(SymbolRegistry.ObjectTypeSymbol,
					((Flowable)exp.car)));
		exp = exp.cdr;
	}
	else
	{
		return KStream.theEmptyStream;
	}
	if (exp != Compound.nil)
	{
		cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol,
					((Flowable)exp.car)));
		exp = exp.cdr;
	}
	else
	{
		return KStream.theEmptyStream;
	}
	// exp now points past the first two elements and may be nil.
	return AddSegmentBinding(exp, exp, cframe, env, globals);
}
/// <summary>
/// Wraps the remaining list as a SegmentAtom ending at Compound.nil and binds it to ElementsSymbol,
/// so the trailing elements stay together as one value.
/// </summary>
public Flowable AddSegmentBinding( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals){
  cframe = cframe.addBinding(new Binding(SymbolRegistry.ElementsSymbol,
				new SegmentAtom(exp, Compound.nil)));
return cframe;
}
	public SegmentPatternConstructor(Environment e, Globals g) : base(SymbolRegistry.UserControlObjectSymbol) 
	{
	env = e;
	globals = g;
	// type differs from the symbol given to the base constructor and matches the name under which
	// the instance is registered.
	type = SymbolRegistry.RubyObjectSymbol;
	// Creating an instance changes e, because it binds RubyObjectSymbol to this object.
	e.defineVariable(SymbolRegistry.RubyObjectSymbol, this);
	}
}
}
