/*
 * Implements four list-rewriting rules as one closure type, with closureid choosing the rule that
 * apply runs on an argument list. Each rule first matches the arguments into a Frame of variable
 * bindings, then evaluates its body in the closure's environment extended with that frame. When
 * apply receives CallxOperator, every matching frame flows to the body through flatmap and promise
 * continuations, which re-enter the class through call by integer label; otherwise only the first
 * frame is used. Rule 0 defines rules 1 and 2 under GetArgs and so uses them as helpers.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq {
[Serializable]
public class LogicClosure : ClosureAtom {public LogicClosure(int cid, Environment env, Globals globals):base(env) {closureid = cid;}public int closureid = 0;

/// <summary>
/// Starts the search with an empty frame, giving the whole list both as the list to scan and as the
/// start of the prefix segment.
/// </summary>
public Flowable Solve(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;

return SolveSegment(exp,exp,cframe, env,  globals);
}

/// <summary>
/// Scans the list for an element accepted by MatchFunctor, binding S1 to the elements before it and
/// Rest to those after it. For example, if (a b M c) has only M accepted, the first solution has S1
/// = (a b) and Rest = (c).
/// </summary>
public Flowable SolveSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Frame lcframe = cframe;
Flowable res = null;
// One SegmentAtom is bound once, and setEnd moves its end forward each step, so S1 always spans
// the elements skipped so far.
SegmentAtom t145239 = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding( new Binding( SymbolCatalog. S1, t145239) );
while (exp != Compound.nil) {

{
res = SolveFirst(exp, cframe, env,  globals);
if (res != KStream.theEmptyStream)
{
// Later matches are still searched lazily. The promise resumes at exp.cdr with lcframe, the frame
// from before S1 was added, so each solution gets its own S1 starting at iseg.
return res.interleave( new GenericPromise( this, 3, exp, iseg, lcframe, env,  globals));
}
}
exp = exp.cdr;
t145239.setEnd(exp);
}
// Only reached with exp nil, so SolveFirst yields the empty stream.
return SolveFirst(exp, cframe, env,  globals);
}


public Flowable SolveFirst(Compound exp, Frame cframe, Environment env, Globals globals)
{

	if (exp != Compound.nil)
{

// On a match, label 2 binds the tail after the matched element as Rest.
return MatchFunctor(exp.car, cframe, env,  globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env,  globals));
}
else
{

return  KStream.theEmptyStream;
}
}


public Flowable BindAll(Compound exp, Frame cframe, Environment env, Globals globals)
{
return BindRest(exp,exp,cframe, env,  globals);
}

public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{

	// The frame itself is returned as the single solution, with Rest covering exp to the list's
	// end.
	return cframe = cframe.addBinding( new Binding( SymbolCatalog. Rest, new SegmentAtom(exp,Compound.nil) ) );
}


public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{


	// The element must be accepted by the helper for OptionPrivMod, and CheckEnd then requires
	// nothing after the functor.
	if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog. OptionPrivMod ) ) != null )
{

return CheckEnd(((Compound)exp).cdr, cframe, env,  globals);
}
else
{

return  KStream.theEmptyStream;
}
}


public Flowable CheckEnd(Compound exp, Frame cframe, Environment env, Globals globals)
{

	if ( exp == Compound.nil )
{

return cframe;
}
else
{

return  KStream.theEmptyStream;
}
}


public Flowable InvokeAppend(Environment env, Globals globals)
{

// Splices S1 and Rest into one list for VbModule, which drops the matched element: (a b M c)
// becomes (a b c).
return env.lookupVariable(SymbolCatalog. VbModule).apply( env.lookupVariable(SymbolCatalog. S1).crossAppend(env.lookupVariable(SymbolCatalog. Rest).crossAppend(  Compound.nil)),  null,  globals);
}


/// <summary>
/// Needs at least two elements, otherwise it returns the empty stream. For (p q r s), Arg1 = p,
/// Arg2 = q and Args = (r s).
/// </summary>
public Flowable BindPair(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;

	// Deconstructing a quoted expression.
	if ( exp != Compound.nil  )
{
cframe = cframe.addBinding( new Binding( SymbolCatalog. Arg1, exp.car) );
exp = exp.cdr;
}
else
{
return  KStream.theEmptyStream;
}
	// Deconstructing a quoted expression.
	if ( exp != Compound.nil  )
{
cframe = cframe.addBinding( new Binding( SymbolCatalog. Arg2, exp.car) );
exp = exp.cdr;
}
else
{
return  KStream.theEmptyStream;
}

return BindTail(exp,exp,cframe, env,  globals);
}

public Flowable BindTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{

	return cframe = cframe.addBinding( new Binding( SymbolCatalog. Args, new SegmentAtom(exp,Compound.nil) ) );
}


public Flowable DefineRules(Environment env, Globals globals)
{

// Rules 1 (empty list) and 2 (non-empty list) are both defined under GetArgs in the adjoined
// environment before GetArgs is applied below.
env.defineVariable( SymbolCatalog. GetArgs, new LogicClosure( 1, env,  globals)).forceAllSolutions();
env.defineVariable( SymbolCatalog. GetArgs, new LogicClosure( 2, env,  globals)).forceAllSolutions();
// GetArgs runs on the rebuilt list (Arg1 Arg2 . Args), and its result is passed to SeqRef.
return env.lookupVariable(SymbolCatalog. SeqRef).apply( env.lookupVariable(SymbolCatalog. GetArgs).apply( env.lookupVariable(SymbolCatalog. Arg1).crossCons(env.lookupVariable(SymbolCatalog. Arg2).crossCons(env.lookupVariable(SymbolCatalog. Args).crossAppend(  Compound.nil))),  null,  globals).crossAppend(  Compound.nil),  null,  globals);
}


/// <summary>
/// Needs at least one element. X takes the head and Rest the remainder, which may be empty.
/// </summary>
public Flowable BindFirstArg(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;

	// Deconstructing a quoted expression.
	if ( exp != Compound.nil  )
{
cframe = cframe.addBinding( new Binding( SymbolCatalog. X, exp.car) );
exp = exp.cdr;
}
else
{
return  KStream.theEmptyStream;
}

return BindRemainder(exp,exp,cframe, env,  globals);
}

public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{

	return cframe = cframe.addBinding( new Binding( SymbolCatalog. Rest, new SegmentAtom(exp,Compound.nil) ) );
}


public Flowable ExpandList(Environment env, Globals globals)
{

// Recursive case of GetArgs: Erase of X is placed before the result of GetArgs on Rest, and the
// whole list is passed to Segment.
return env.lookupVariable(SymbolCatalog. Segment).apply(env.lookupVariable(SymbolCatalog. Erase).apply( env.lookupVariable(SymbolCatalog. X).crossCons(  Compound.nil),  null,  globals).crossCons(env.lookupVariable(SymbolCatalog. GetArgs).apply( env.lookupVariable(SymbolCatalog. Rest).crossAppend(  Compound.nil),  null,  globals).crossAppend(  Compound.nil)),  null,  globals);
}


public Flowable ApplyEmpty(Environment env, Globals globals)
{

// Base case of GetArgs: Segment receives an empty list.
return env.lookupVariable(SymbolCatalog. Segment).apply(   Compound.nil,  null,  globals);
}


/// <summary>
/// Continuation entry point. Labels 0, 1 and 4 adjoin the head frame of arg to this closure's env
/// and keep it in the shared static InternalFunction.addjoinresult before running a body.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable res = null;

			switch(label) {
			case 4:
				InternalFunction.addjoinresult = env.adjoin( ((Frame)arg.getHead()) );
 res = InvokeAppend(InternalFunction.addjoinresult,   (Globals)state[0]);
				break;
			case 3:
 res = SolveSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3],  (Globals)state[4]);
				break;
			case 2:
 res = BindAll((Compound)state[0],  (Frame)arg, (Environment)state[1],  (Globals)state[2]);
				break;
			case 1:
				InternalFunction.addjoinresult = env.adjoin( ((Frame)arg.getHead()) );
 res = DefineRules(InternalFunction.addjoinresult,   (Globals)state[0]);
				break;
			case 0:
				InternalFunction.addjoinresult = env.adjoin( ((Frame)arg.getHead()) );
 res = ExpandList(InternalFunction.addjoinresult,   (Globals)state[0]);
				break;
			}
			return res;
}


public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable res = null;
Flowable solution = null;

			switch(closureid) {
			case 2:
// Rules 0, 2 and 3 share the same shape: match first, then either run the body on the first frame
// or stream all frames when exp is CallxOperator.
solution = BindFirstArg(args, env, globals);
if ( solution != KStream.theEmptyStream)
{
if( exp!=SymbolCatalog. CallxOperator ) 
{
res = ExpandList(env.adjoin( ((Frame)solution.getHead()) ),  globals);
}
else
{
return solution.flatmap(new GenericInternalFunction(this, 0,   globals));
}
}
				break;
			case 1:
if( args == Compound.nil ) 
{
// Rule 1 matches only an empty list and binds nothing.
solution = PairFrame.nil;
res = ApplyEmpty(env.adjoin( (Frame)solution.getHead() ),  globals);
}
else
{
solution = KStream.theEmptyStream;
}
				break;
			case 3:
solution = Solve(args, env, globals);
if ( solution != KStream.theEmptyStream)
{
if( exp!=SymbolCatalog. CallxOperator ) 
{
res = InvokeAppend(env.adjoin( ((Frame)solution.getHead()) ),  globals);
}
else
{
return solution.flatmap(new GenericInternalFunction(this, 4,   globals));
}
}
				break;
			case 0:
solution = BindPair(args, env, globals);
if ( solution != KStream.theEmptyStream)
{
if( exp!=SymbolCatalog. CallxOperator ) 
{
res = DefineRules(env.adjoin( ((Frame)solution.getHead()) ),  globals);
}
else
{
return solution.flatmap(new GenericInternalFunction(this, 1,   globals));
}
}
				break;
			}

			// With no match, CallxOperator gets an empty stream and a symbol operator is returned
			// as is. Any other operator raises OutOfTheLanguageException.
			if(solution==KStream.theEmptyStream) 
			{
				if(exp==SymbolCatalog. CallxOperator ) 
				{
					res = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom) 
				{
					res = exp;
				} else {
					throw new OutOfTheLanguageException( exp );
				}
			}
			return res;
}


public override ClosureAtom getcopy(Environment env)
{

// Keeps the rule id but rebinds the copy to the given environment.
return new LogicClosure(closureid, env, null);
}
}

}
