/*
 * Closure used as the ResTo method of SegmentConstructor. Called with no arguments, it applies the
 * ModuleIncludeArrow value from its captured environment to a list built from the Imports value,
 * which SegmentConstructor's matcher binds to a SegmentAtom. Called with arguments, CallXOperator
 * yields the empty stream, any other symbol is returned unchanged, and anything else throws
 * OutOfTheLanguageException.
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
    public class ConsClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
	/// <summary>
	/// Only 0 has a case in apply, so any other id makes apply return null.
	/// </summary>
	public int closureid  = 0;
	/// <summary>
	/// Imports is added with crossCons onto nil, not with crossAppend as AppendClosure does with
	/// Declarations. ModuleIncludeArrow and Imports must both be bound in env.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsTail
(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   return env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ModuleIncludeArrow)
	   .apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Imports)
	   .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
 public 	ConsClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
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
// With no arguments, the tail runs in the closure's environment extended by the empty frame.
v_continue = ApplyConsTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fail.getHead()), globals);
} else {
fail = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// This fallback runs only when args was not nil.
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
 /// Passing null for globals is harmless, because the constructor keeps only cid and env.
 /// </summary>
 public 	override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) { return new ConsClosure(closureid, env, null);}
}
}
