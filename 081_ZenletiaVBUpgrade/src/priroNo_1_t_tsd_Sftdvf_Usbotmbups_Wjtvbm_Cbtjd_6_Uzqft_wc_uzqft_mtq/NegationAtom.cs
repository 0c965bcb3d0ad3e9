/*
 * Runs one of four closures, picked by closureid, that record state in the captured environment.
 * One clears IsMapping and sets IsForcedToComInterop. Each of the other three takes exactly one
 * argument and binds it in a new frame. That argument is then copied into DoNotApplyAlias or
 * OriginalType, or used as CompleteName to register a reference with ReportManager at most once,
 * guarded by RefAdded. Rejected arguments reach the same fallback as in apply of the sibling
 * closure.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq{
[Serializable]
public class NegationAtom : ClosureAtom{
	public NegationAtom(int cid, Environment env, Globals globals):base(env){
		closureid = cid;
	}
	public int closureid = 0;
	public override Flowable apply(Compound args, Flowable exp, Globals globals){
	Flowable retvalue = null;
	Flowable ttt = null;
	switch(closureid){
	case 3:
	// Case 3 accepts only no arguments; cases 2 to 0 rely on their Bind method, which returns the
	// empty stream on a wrong argument count.
	if(args == Compound.nil){
	ttt = PairFrame.nil;
	retvalue = ResetAndMark(env.adjoin(ttt.getHead()), globals);
	}
	else
		ttt = KStream.theEmptyStream;
	break;
	case 2:
	ttt = BindFirstArgument(args,env,globals);
	if(ttt != KStream.theEmptyStream ){
	retvalue = StoreFirstArgument(env.adjoin(ttt.getHead()), globals);
	}
	break;
	case 1:
	ttt = BindSecondArgument(args,env,globals);
	if(ttt != KStream.theEmptyStream ){
	retvalue = StoreSecondArgument(env.adjoin(ttt.getHead()), globals);
	}
	break;
	case 0:
	ttt = BindThirdArgument(args,env,globals);
	if(ttt != KStream.theEmptyStream ){
	retvalue = TestNegation(env.adjoin(ttt.getHead()), globals);
	}
	break;
	}
	// A closureid outside 0 to 3 leaves ttt null, skips this fallback and returns null.
	if(ttt == KStream.theEmptyStream){
	if(exp == SymbolCatalog.Callxoperator)
		retvalue = KStream.theEmptyStream;
	else{
	if(exp is SymbolAtom)
		retvalue = exp;
	else
		throw new OutOfTheLanguageException(exp);
	}}
	return retvalue;
	}
	public override ClosureAtom getcopy(Environment env){
		return new NegationAtom(closureid,env,null);
	}
	public Flowable ResetAndMark(Environment env,Globals globals){
	// The IsMapping result is forced with forceAllSolutions before the second assignment, whose
	// result is the one returned.
	env.setVariable(SymbolCatalog.IsMapping,Globals.FALSE).forceAllSolutions();
	return env.setVariable(SymbolCatalog.IsForcedToComInterop,Globals.TRUE);
	}
	public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals){
	Frame frame = PairFrame.nil;
	// Accepts exactly one argument: for (x) it binds Value to x, while nil or (x y) give the empty
	// stream.
	if (! (exp == Compound.nil || exp.cdr != Compound.nil)) {
	frame = frame.addBinding(new Binding(SymbolCatalog.Value,exp.car));
	return frame;}
	return KStream.theEmptyStream;
	}
	public Flowable StoreFirstArgument(Environment env,Globals globals){
	return env.setVariable(SymbolCatalog.DoNotApplyAlias,env.lookupVariable(SymbolCatalog.Value));
	}
	public Flowable BindSecondArgument(Compound exp,Environment env,Globals globals){
	Frame frame = PairFrame.nil;
	if (! (exp == Compound.nil || exp.cdr != Compound.nil)) {
	frame = frame.addBinding(new Binding(SymbolCatalog.NewType,exp.car));
	return frame;}
	return KStream.theEmptyStream;
	}
	public Flowable StoreSecondArgument(Environment env,Globals globals){
	return env.setVariable(SymbolCatalog.OriginalType,env.lookupVariable(SymbolCatalog.NewType));
	}
	public Flowable BindThirdArgument(Compound exp,Environment env,Globals globals){
	Frame frame = PairFrame.nil;
	if (! (exp == Compound.nil || exp.cdr != Compound.nil)) {
	frame = frame.addBinding(new Binding(SymbolCatalog.CompleteName,exp.car));
	return frame;}
	return KStream.theEmptyStream;
	}
	public Flowable TestNegation(Environment env,Globals globals){
	Sexp condition;
	// condition is TRUE only when IsNull on ReportManager returns FALSE and RefAdded is FALSE.
	// E.g. a non-null ReportManager with RefAdded FALSE leads to ForceAndMark; every other case
	// returns TRUE with no side effect.
	condition = env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.ReportManager).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
	if(condition  != Globals.FALSE) condition = (env.lookupVariable(SymbolCatalog.RefAdded).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE);
	return condition == Globals.FALSE ? Globals.TRUE : ForceAndMark(env,globals);
	}
	public Flowable ForceAndMark(Environment env,Globals globals){
	MUtils.the_sexecuting(SymbolCatalog.AddReference,env.lookupVariable(SymbolCatalog.ReportManager)).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil),null,globals).forceAllSolutions();
	// Setting RefAdded after AddReference makes later TestNegation calls return TRUE instead of
	// adding the reference again.
	return env.setVariable(SymbolCatalog.RefAdded,Globals.TRUE);
	}
}}
