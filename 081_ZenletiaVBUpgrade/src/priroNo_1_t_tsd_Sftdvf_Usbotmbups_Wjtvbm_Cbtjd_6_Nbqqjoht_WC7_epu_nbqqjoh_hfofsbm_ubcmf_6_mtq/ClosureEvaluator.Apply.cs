/*
 * Applies a closure to its arguments: the closure's id picks a matching binder and body evaluator,
 * and the head of the binder's result, cast to a frame, is adjoined to the captured environment
 * before the body runs in it. When binding returns the empty stream, the expression decides the
 * result instead. Copies keep the id but take a new environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq {
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment ;
	
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	
	using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
	
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;public partial class ClosureEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	Flowable rte = null;
	Flowable body = null;
	// Ids 0 to 3 each pair one binder with one evaluator; any other id leaves body and rte null,
	// so null is returned.
	int switchTmp_9=closureid;
	if(switchTmp_9==3) {
	body = BindSingleArgument4(args, env, globals);
	// Reference comparison through object casts, so only the shared empty-stream instance skips
	// evaluation, whatever == overloads exist.
	if((object)body != (object)KStream.theEmptyStream) {
	rte = EvaluateBody3(env.adjoin((Frame)body.getHead()), globals);
	}
	} else if(switchTmp_9==2) {
	body = BindSingleArgument3(args, env, globals);
	if((object)body != (object)KStream.theEmptyStream) {
	rte = EvaluateBody2(env.adjoin((Frame)body.getHead()), globals);
	}
	} else if(switchTmp_9==1) {
	body = BindSingleArgument2(args, env, globals);
	if((object)body != (object)KStream.theEmptyStream) {
	rte = EvaluateDefault(env.adjoin((Frame)body.getHead()), globals);
	}
	} else if(switchTmp_9==0) {
	body = BindSingleArgument(args, env, globals);
	if((object)body != (object)KStream.theEmptyStream) {
	rte = EvaluateWithEnvironment(env.adjoin((Frame)body.getHead()), globals);
	}
	};
	// The call-operator symbol yields the empty stream, any other symbol is returned unchanged,
	// and anything else throws.
	if((object)body == (object)KStream.theEmptyStream) {
	if((object)exp == (object)SymbolCatalog.CallXOperator) {
	rte = KStream.theEmptyStream;
	} else if(exp is SymbolAtom) {
	rte = exp;
	} else {
	throw new OutOfTheLanguageException(exp);
	}
	}
	return rte;
	}
	
	public override ClosureAtom getcopy(Environment env) {
	return new ClosureEvaluator(closureid, env, null);
	}
	}
}
