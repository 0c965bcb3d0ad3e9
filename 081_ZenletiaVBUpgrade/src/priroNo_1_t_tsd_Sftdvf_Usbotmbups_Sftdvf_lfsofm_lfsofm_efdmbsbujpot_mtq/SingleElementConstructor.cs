/*
 * Type constructor for the ModuleName functor whose type is RModuleName. It matches a compound of
 * exactly one element, which must be of type RLiteral, and binds that element to Name. execbody
 * installs FirstElementClosure, which reads Name, as ResTo. Constructing the instance registers it
 * under RModuleName in the given environment.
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
    public class SingleElementConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
	/// <summary>
	/// Binds functor to a new instance. The constructor also binds RModuleName to the same object.
	/// </summary>
	public static  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstallSingle
(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   return env.defineVariable(functor, new  global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.SingleElementConstructor(env,globals))
;
	}
 public 	override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// ResTo is installed only while env is uninitialized.
	if ((!env.IsInitialized()))
	{
	   env.defineMethod(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ResTo, new   global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.FirstElementClosure(0,env,globals))
;}
}
	public 	override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	   // Rejects the empty list and any list longer than one element. Example: (x) continues to
	   // the type check, while () and (x y) return the empty stream.
	   if ((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	   }
	   // A single element that is not an RLiteral also returns the empty stream.
	   if ((global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RLiteral, exp.car, env, globals))) {
	   cf = cf.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Name, exp.car));
	   }else
	   {
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	   }
	   // The returned frame holds only the Name binding.
	   return cf;
	}
 /// <summary>
 /// Passes ModuleName to the base, sets type to RModuleName, and registers this instance under that
 /// symbol.
 /// </summary>
 public 	SingleElementConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
			base(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ModuleName)
	{
	env  = e; globals  = g; type  = global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RModuleName;
	e.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RModuleName,this);
}
}
}
