/*
 * Closure used as the ResTo method of TypedSegmentConstructor. Called with no arguments, it looks
 * up RecordArrow in the environment it captured. It applies that value to a list built from the
 * Name value, followed by the Declarations value crossAppended onto nil.
 * TypedSegmentConstructor.match binds both of those names, so they must be reachable through the
 * closure's environment. Called with arguments, it returns the empty stream for CallXOperator,
 * returns any other symbol unchanged, and throws OutOfTheLanguageException for anything else.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    
    [System.Serializable()]
    public class AppendClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
	/// <summary>
	/// Selects the branch taken in apply. Only 0 has a case, so any other id makes apply return
	/// null.
	/// </summary>
	public int closureid  = 0;
	/// <summary>
	/// RecordArrow, Name and Declarations are all read through env, so they must be bound there.
	/// The result is whatever RecordArrow's apply returns; it is called with a null expression.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAppendTail
(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   return env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RecordArrow)
	   .apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Name)
	   .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Declarations)
	   .crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
 public 	AppendClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
			base(env)
	{
	closureid  = cid;
}
 public 	override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable v_continue = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = null;
int cid = closureid;
switch (cid){
case 0:
if (args == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
fail = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// With no arguments, env is extended by the empty frame before the call is built. This env is the
// one the closure was constructed or copied with.
v_continue = ApplyAppendTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fail.getHead()), globals);
} else {
fail = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// fail is still the empty stream here only when args was not nil.
if (fail == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if (exp == global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.CallXOperator) {
v_continue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
v_continue = exp;
}else
{
throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
break;
}
return v_continue;
}
 /// <summary>
 /// Passing null for globals is harmless, because the constructor stores only cid and env.
 /// </summary>
 public 	override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) { return new AppendClosure(closureid, env, null);}
}
}
