/*
 * Defines a type constructor whose execbody fills an environment with the four SequenceClosure
 * methods and two variables. DefineSequence builds an instance and binds it to the functor. The
 * constructor has already bound the same instance to VbPrimitiveType. match lets through only an
 * empty argument list.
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
public class SequenceConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSequence(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return env.defineVariable(functor,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.SequenceConstructor(env,globals));} 
public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Only for an environment not yet initialized, it installs SetOriginalType as id 0, GetStr as 1,
// Lprint as 2 and ToResult as 3, each over env.
if(!env.IsInitialized()){env.defineMethod(SymbolCatalog.SetOriginalType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.SequenceClosure(0,env,globals));env.defineMethod(SymbolCatalog.GetStr,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.SequenceClosure(1,env,globals));env.defineMethod(SymbolCatalog.Lprint,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.SequenceClosure(2,env,globals));env.defineMethod(SymbolCatalog.ToResult,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.SequenceClosure(3,env,globals)); } 
// Always runs after the method check, setting OriginalType to nil until SetOriginalType assigns
// it. CoerceFunction is bound to the EmptyStringAtom atom rather than a function-name atom.
env.defineVariable(SymbolCatalog.OriginalType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
env.defineVariable(SymbolCatalog.CoerceFunction,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.UpgradeAtoms.EmptyStringAtom);
}
/// <summary>
/// Returns an empty frame for a call with no arguments. Any argument list gives theEmptyStream, the
/// no-match result.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame; }else {return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

}
/// <summary>
/// The base gets AmpAmbiguousScalar, and e and g are stored in the inherited env and globals. type
/// becomes VbPrimitiveType, and VbPrimitiveType is defined in e as this instance on every
/// construction.
/// </summary>
public SequenceConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base (SymbolCatalog.AmpAmbiguousScalar){env = e;globals = g;type=SymbolCatalog.VbPrimitiveType;e.defineVariable(SymbolCatalog.VbPrimitiveType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);}
}
}
