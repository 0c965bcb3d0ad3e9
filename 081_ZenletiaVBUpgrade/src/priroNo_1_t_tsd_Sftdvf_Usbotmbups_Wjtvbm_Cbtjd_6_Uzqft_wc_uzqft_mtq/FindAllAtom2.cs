/*
 * Runs one of four no-argument closures, picked by closureid, in the captured environment extended
 * by an empty frame. Two of them build a dotted name by appending an Item part, a separator and an
 * Id part. One sets ProcessedAsp to TRUE. The last checks that the head of Id is an AmpId form
 * with exactly one argument and, if it is, calls SetIsInDot on Id with TRUE.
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
public class FindAllAtom2 : ClosureAtom{
	public FindAllAtom2(int cid, Environment env, Globals globals):base(env){
		closureid = cid;
	}
	/// <summary>
	/// Selects the behaviour apply runs; a value outside 0 to 3 matches no case, leaves ttt and
	/// retvalue null, and apply returns null.
	/// </summary>
	public int closureid = 0;
	public override Flowable apply(Compound args, Flowable exp, Globals globals){
	Flowable retvalue = null;
	Flowable ttt = null;
	switch(closureid){
	case 3:
	// Each case accepts only an empty argument list; any argument marks ttt as the empty stream,
	// so the fallback below handles the call.
	if(args == Compound.nil){
	ttt = PairFrame.nil;
	retvalue = EvaluateOnce(env.adjoin(ttt.getHead()), globals);
	}
	else
		ttt = KStream.theEmptyStream;
	break;
	case 2:
	if(args == Compound.nil){
	ttt = PairFrame.nil;
	retvalue = EvaluateAll(env.adjoin(ttt.getHead()), globals);
	}
	else
		ttt = KStream.theEmptyStream;
	break;
	case 1:
	if(args == Compound.nil){
	ttt = PairFrame.nil;
	retvalue = MarkSucceeded(env.adjoin(ttt.getHead()), globals);
	}
	else
		ttt = KStream.theEmptyStream;
	break;
	case 0:
	if(args == Compound.nil){
	ttt = PairFrame.nil;
	retvalue = Collect(env.adjoin(ttt.getHead()), globals);
	}
	else
		ttt = KStream.theEmptyStream;
	break;
	}
	// Fallback for rejected arguments: a call through Callxoperator yields the empty stream, a
	// symbol expression is returned unchanged, and anything else throws.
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
		// globals is passed as null because the constructor never reads it.
		return new FindAllAtom2(closureid,env,null);
	}
	public Flowable EvaluateOnce(Environment env,Globals globals){
	// Appends, in order: GetDotCompleteName applied to Item, DotSeparatorText, and the IdName of
	// Id.
	return env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.GetDotCompleteName).apply(env.lookupVariable(SymbolCatalog.Item).crossCons(Compound.nil),null,globals).crossCons(((Sexp)UpgradeAtoms.DotSeparatorText).crossCons(MUtils.the_sexecuting(SymbolCatalog.IdName,env.lookupVariable(SymbolCatalog.Id)).crossCons(Compound.nil))),null,globals);
	}
	public Flowable EvaluateAll(Environment env,Globals globals){
	// Same shape as EvaluateOnce, but both the Item part and the Id part are produced by
	// FormatExpression's GetExpr.
	return env.lookupVariable(SymbolCatalog.StringAppend).apply(MUtils.the_sexecuting(SymbolCatalog.GetExpr,env.lookupVariable(SymbolCatalog.FormatExpression)).apply(env.lookupVariable(SymbolCatalog.Item).crossCons(Compound.nil),null,globals).crossCons(((Sexp)UpgradeAtoms.DotSeparatorText).crossCons(MUtils.the_sexecuting(SymbolCatalog.GetExpr,env.lookupVariable(SymbolCatalog.FormatExpression)).apply(env.lookupVariable(SymbolCatalog.Id).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals);
	}
	public Flowable MarkSucceeded(Environment env,Globals globals){
	return env.setVariable(SymbolCatalog.ProcessedAsp,Globals.TRUE);
	}
	public Flowable Collect(Environment env,Globals globals){
		return CollectSolutions(env,globals);
	}
	public Flowable CollectSolutions(Environment env,Globals globals){
	Sexp exp= env.lookupVariable(SymbolCatalog.Id).getHead();Flowable retval = null;
	Frame outframe = PairFrame.nil;
	// On a match, the returned empty frame is adjoined and SetIsInDot is applied to Id; otherwise
	// Compound.nil is returned.
	if((retval = CollectFromExpression(exp,outframe,env,globals))!=KStream.theEmptyStream){
	env = env.adjoin(retval.getHead());
	// The argument list (TRUE) is built once and cached in UpgradeAtoms.ReservedCompound9 for
	// later calls.
	return MUtils.the_sexecuting(SymbolCatalog.SetIsInDot,env.lookupVariable(SymbolCatalog.Id)).apply(UpgradeAtoms.ReservedCompound9 == null?
	UpgradeAtoms.ReservedCompound9=new Compound(Globals.TRUE,Compound.nil):
	UpgradeAtoms.ReservedCompound9
	,null,globals);}
	retval = PairFrame.nil;
	return Compound.nil;
	}
	public Flowable CollectFromExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
	if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null){
	return CollectFrame(((Compound)exp).cdr,cframe,env,globals);
	}
	// beginning of fail-branch
	return KStream.theEmptyStream;
	}
	public Flowable CollectFrame(Compound exp,Frame cframe,Environment env,Globals globals){
	// Passes only when exp holds exactly one element, e.g. (a) passes, while nil and (a b) fail.
	if(! (exp == Compound.nil || exp.cdr != Compound.nil))
	return cframe;
	// beginning of fail-branch
	return KStream.theEmptyStream;
	}
}}
