/*
 * Implements three callable behaviours, chosen by closureid. Id 0 evaluates one argument in an
 * optimized view of the environment. Id 1 splits one compound argument into a functor and its
 * remaining elements, and maps those elements through an id 2 copy. It then evaluates the functor
 * and applies the result to the mapped list. Id 2 passes one argument to the value bound to
 * EvalDepthFirst. Matching builds frames of bindings, and apply adjoins them to the closure's
 * environment before a body runs; call resumes deferred steps by label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{

[System.Serializable]
public class ListSearchClosure: ClosureAtom
{
	/// <summary>
	/// Accepts exactly one argument: the test rejects an empty list and any list with a second
	/// element, so (x) matches while () and (x y) give the empty stream.
	/// </summary>
	public Flowable MatchSegmentArg(Compound exp,Environment env,Globals globals) {
		Frame pe=PairFrame.nil;
		if(!(exp==Compound.nil||exp.cdr!=Compound.nil)){
			return MatchStructure(exp.car,pe,env,globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchStructure(Sexp exp,Frame cframe,Environment env,Globals globals) {
		Flowable cenum=null;
		cenum=CheckStructure(exp,cframe,env,globals);
		// Label 0 sends each checked frame to BindStructure through call, and state[0] holds the
		// argument as given, not the value returned by the check.
		return cenum.flatmap(new GenericInternalFunction(this,0,exp,env,globals));
	}
	public Flowable BindStructure(Sexp exp,Frame cframe,Environment env,Globals globals) {
		cframe=cframe.addBinding(new Binding(ParserSymbols.OriginalStructure,exp));
		return cframe;
	}
	public Flowable CheckStructure(Sexp exp,Frame cframe,Environment env,Globals globals) {
		// A null check result rejects the argument; any other result is cast to Compound, so it
		// must be a list.
		if((exp=WfeHelper.wfeCheckExpression(exp))!=null){
			return BindFunctor((Compound)exp,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable BindFunctor(Compound exp,Frame cframe,Environment env,Globals globals) {
		if(exp==Compound.nil){
			return KStream.theEmptyStream;
		}
		// For an argument (f a b), Functor is bound to f and Rest to a segment over (a b).
		cframe=cframe.addBinding(new Binding(ParserSymbols.Functor,exp.car));
		exp=exp.cdr;
		return BindRest(exp,exp,cframe,env,globals);
	}
	public Flowable BindRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		return cframe=cframe.addBinding(new Binding(ParserSymbols.Rest,new SegmentAtom(exp,Compound.nil)));
	}
	public Flowable MapSegmentBody(Environment env,Globals globals) {
		// MapSegment gets a fresh id 2 closure, so each element of Rest goes to EvalDepthFirst;
		// forceAllSolutions is called on the definition before NewRest is read below.
		env.defineVariable(ParserSymbols.NewRest,env.lookupVariable(ParserSymbols.MapSegment).apply(new ListSearchClosure(2,env,globals).crossCons(env.lookupVariable(ParserSymbols.Rest).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
		// Eval receives the functor and the optimized environment, its result is applied to the
		// mapped list, and the outcome is read back through Result.
		env.defineVariable(ParserSymbols.Result,env.lookupVariable(ParserSymbols.Eval).apply(env.lookupVariable(ParserSymbols.Functor).crossCons(env.optimize().crossCons(Compound.nil)),null,globals).apply(env.lookupVariable(ParserSymbols.NewRest).crossAppend(Compound.nil),null,globals)).forceAllSolutions();
		return env.lookupVariable(ParserSymbols.Result);
	}
	public Flowable MatchDepthFirstArg(Compound exp,Environment env,Globals globals) {
		Frame pe=PairFrame.nil;
		if(!(exp==Compound.nil||exp.cdr!=Compound.nil)){
			pe=pe.addBinding(new Binding(ParserSymbols.XSymbol,exp.car));
			return pe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable DepthFirstBody(Environment env,Globals globals) {
		return env.lookupVariable(ParserSymbols.EvalDepthFirst).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(Compound.nil),null,globals);
	}
	public Flowable MatchEvalArg(Compound exp,Environment env,Globals globals) {
		Frame pe=PairFrame.nil;
		if(!(exp==Compound.nil||exp.cdr!=Compound.nil)){
			pe=pe.addBinding(new Binding(ParserSymbols.XSymbol,exp.car));
			return pe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable EvalBody(Environment env,Globals globals) {
		env.defineVariable(ParserSymbols.Result,env.lookupVariable(ParserSymbols.Eval).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(env.optimize().crossCons(Compound.nil)),null,globals)).forceAllSolutions();
		return env.lookupVariable(ParserSymbols.Result);
	}
	/// <summary>
	/// Label 1 adjoins each matched frame, keeping the adjoined environment in a static field of
	/// InternalFunction, then runs the segment body; label 0 adds the OriginalStructure binding;
	/// any other label returns null.
	/// </summary>
	public override Flowable call (int label, object[] state, Sexp arg){
	Flowable pe=null;
	switch (label){
	case (1):
		InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
		pe=MapSegmentBody(InternalFunction.addjoinresult,(Globals)state[0]);
		break;
	case (0):
		pe=BindStructure((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		break;
	}
		return pe;
	}
	public int closureid=0;
	public ListSearchClosure(int cid, Environment env,Globals globals) : base(env) {closureid=cid;}
	public override Flowable apply (Compound args, Flowable exp, Globals globals){
	Flowable pe=null;
	Flowable acterr=null;
	switch (closureid){
	case (2):
		acterr=MatchDepthFirstArg(args,env,globals);
		if(acterr!=KStream.theEmptyStream){
			pe=DepthFirstBody(env.adjoin((Frame)acterr.getHead()),globals);
		}
		break;
	case (1):
		acterr=MatchSegmentArg(args,env,globals);
		if(acterr!=KStream.theEmptyStream){
			// Outside a CallXOperator call only the first matching frame is used; under
			// CallXOperator every frame is continued lazily through call label 1.
			if(exp!=ParserSymbols.CallXOperator){
				pe=MapSegmentBody(env.adjoin((Frame)acterr.getHead()),globals);
			}
			else {
				return acterr.flatmap(new GenericInternalFunction(this,1,globals));
			}
		}
		break;
	case (0):
		acterr=MatchEvalArg(args,env,globals);
		if(acterr!=KStream.theEmptyStream){
			pe=EvalBody(env.adjoin((Frame)acterr.getHead()),globals);
		}
		break;
	}
		// When no argument form matched, a symbol in exp is returned as is, any other exp throws
		// OutOfTheLanguageException, and under CallXOperator the result is the empty stream; an
		// unknown closureid leaves both values null and returns null.
		if(acterr==KStream.theEmptyStream){
			if(exp!=ParserSymbols.CallXOperator){
				if(exp is SymbolAtom){
					pe=exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			else {
				pe=KStream.theEmptyStream;
			}
		}
		return pe;
	}
	public override ClosureAtom getcopy (Environment env){
		return new ListSearchClosure(closureid,env,null);
	}
} 
}
