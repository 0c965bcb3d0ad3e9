/*
 * Type constructor for the DefList functor whose type is RModuleDeclaration. It matches a compound
 * of exactly two elements and binds the first to Modifiers and the second to Decls. Constructing
 * it registers the instance under RModuleDeclaration, the type that TypedSegmentConstructor checks
 * each declaration against. TypedSegmentConstructor also registers itself under that same symbol.
 * execbody installs a DefListArrowClosure as ResTo.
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
    public class PairTypeConstructor2: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
	/// <summary>
	/// Binds functor to a new instance. Because the constructor also binds RModuleDeclaration, one
	/// call creates two bindings.
	/// </summary>
	public static  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstallPair
(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   return env.defineVariable(functor, new  global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.PairTypeConstructor2(env,globals))
;
	}
 public 	override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// ResTo is defined only while env is not yet initialized; on an initialized env this does
	// nothing.
	if ((!env.IsInitialized()))
	{
	   env.defineMethod(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ResTo, new   global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.DefListArrowClosure(0,env,globals))
;}
}
	public 	override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	   Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	   // Example: (m d) returns a frame with Modifiers = m and Decls = d. Both (m) and (m d e)
	   // return the empty stream, which stands for no match.
	   if ((exp.Length() == 2)) {
	      cf = cf.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Modifiers, exp.car));
	      exp = exp.cdr;
	      cf = cf.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Decls, exp.car));
	      exp = exp.cdr;
	      return cf;
	   } else {
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	   }

	}
 /// <summary>
 /// Passes DefList to the base, then sets the inherited env, globals and type fields. Registration
 /// happens here, so every instance is bound under RModuleDeclaration, not only ones made by
 /// InstallPair.
 /// </summary>
 public 	PairTypeConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
			base(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.DefList)
	{
	env  = e; globals  = g; type  = global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RModuleDeclaration;
	e.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RModuleDeclaration,this);
}
}
}
