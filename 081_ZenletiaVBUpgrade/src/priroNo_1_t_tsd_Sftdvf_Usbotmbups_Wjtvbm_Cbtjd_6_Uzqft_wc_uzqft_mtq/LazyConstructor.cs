/*
 * Defines a type constructor whose execbody installs the four LazyClosure methods and two
 * variables into an environment. DefineLazy creates an instance and binds it to the functor. By
 * then the constructor has already bound the same instance to VbPrimitiveType. match allows only
 * an empty argument list.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
[Serializable()]
public class LazyConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineLazy(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return env.defineVariable(functor,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.LazyConstructor(env,globals));} 
public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Runs only when env is not yet initialized. It maps SetOriginalType to id 0, GetStr to 1, Lprint
// to 2 and ToResult to 3, each built over env.
if(!env.IsInitialized()){env.defineMethod(SymbolCatalog.SetOriginalType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.LazyClosure(0,env,globals));env.defineMethod(SymbolCatalog.GetStr,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.LazyClosure(1,env,globals));env.defineMethod(SymbolCatalog.Lprint,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.LazyClosure(2,env,globals));env.defineMethod(SymbolCatalog.ToResult,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.LazyClosure(3,env,globals)); } 
// Runs every time. It resets OriginalType to nil, which SetOriginalType later overwrites, and
// binds CoerceFunction to CBoolFunctionName.
env.defineVariable(SymbolCatalog.OriginalType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
env.defineVariable(SymbolCatalog.CoerceFunction,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.UpgradeAtoms.CBoolFunctionName);
}
/// <summary>
/// A call with no arguments gets an empty frame. Any arguments give theEmptyStream, meaning no
/// match.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame; }else {return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

}
/// <summary>
/// The base receives AmpBooleanQ, and e and g go to the inherited env and globals. type is
/// VbPrimitiveType, and VbPrimitiveType is defined in e as this instance each time one is built.
/// </summary>
public LazyConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base (SymbolCatalog.AmpBooleanQ){env = e;globals = g;type=SymbolCatalog.VbPrimitiveType;e.defineVariable(SymbolCatalog.VbPrimitiveType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);}
}
}
