/*
 * Closure whose no-argument call applies the ModuleHeaderArrow value from its captured environment
 * to a two-element list. The list holds the ModuleNameText value followed by the Import value,
 * consed onto nil. Neither name is bound by any matcher in these files, so whatever invokes this
 * closure must supply an environment that binds both. Called with arguments, it returns the empty
 * stream for CallXOperator, returns other symbols unchanged, and throws OutOfTheLanguageException
 * for any other expression.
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
    public class ConsPairClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
	/// <summary>
	/// Only 0 selects a case in apply; other ids leave the result null.
	/// </summary>
	public int closureid  = 0;
	/// <summary>
	/// Each crossCons adds one value in front, so the order is ModuleNameText, then Import. The
	/// arrow is applied with a null expression.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsPair
(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   return env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ModuleHeaderArrow)
	   .apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ModuleNameText)
	   .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Import)
	   .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
 public 	ConsPairClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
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
// With no arguments, the empty frame is adjoined to the captured env first, so the lookups see
// that env's bindings.
v_continue = ApplyConsPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fail.getHead()), globals);
} else {
fail = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// This fallback applies when args was non-empty.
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
 /// The copy keeps closureid but binds the new env. The null globals is ignored by the constructor.
 /// </summary>
 public 	override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) { return new ConsPairClosure(closureid, env, null);}
}
}
