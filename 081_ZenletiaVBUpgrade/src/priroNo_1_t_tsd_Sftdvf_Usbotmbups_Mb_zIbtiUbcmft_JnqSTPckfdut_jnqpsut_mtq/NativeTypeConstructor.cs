/*
 * Registers a native type constructor in an environment and fills environments with member-lookup
 * and interface-info methods. DefineTypeConstructor builds the constructor, which binds itself
 * under SymbolNames.TvbsldCinterfaceinfo, then binds it again under the given functor. match
 * accepts a one-argument compound and binds that argument as TheInstance. execbody installs the
 * methods only when env reports it is not yet initialized.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq
{
    [Serializable]
    public class NativeTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// match succeeds only when exp is non-nil and its cdr is nil, so for (x) it returns a
        /// frame binding TheInstance to x, while nil or (x y) gives the empty stream. In execbody
        /// the eight methods all share env and globals, and NativeMemberFinder and
        /// InterfaceInfoClosure each receive indices 0 to 3, one index per method name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineTypeConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return env.defineVariable(functor, new NativeTypeConstructor(env, globals)); } public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (!env.IsInitialized()) { env.defineMethod(SymbolNames.Findmethod, new NativeMemberFinder(0, env, globals)); env.defineMethod(SymbolNames.Findpropertyput, new NativeMemberFinder(1, env, globals)); env.defineMethod(SymbolNames.Findpropertyputref, new NativeMemberFinder(2, env, globals)); env.defineMethod(SymbolNames.Gettypeinfo, new NativeMemberFinder(3, env, globals)); env.defineMethod(SymbolNames.Getparenttype, new InterfaceInfoClosure(0, env, globals)); env.defineMethod(SymbolNames.Getdefaultmethod, new InterfaceInfoClosure(1, env, globals)); env.defineMethod(SymbolNames.Kgetclassname, new InterfaceInfoClosure(2, env, globals)); env.defineMethod(SymbolNames.Getinvokekindmask, new InterfaceInfoClosure(3, env, globals)); } } public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Zenletia.Kablok.Runtime.evaluator.environments.Frame r = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) { r = r.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.TheInstance, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); return r; } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } } public NativeTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolNames.VbsldCinterfaceinfo) { env = e; globals = g; type = SymbolNames.TvbsldCinterfaceinfo; e.defineVariable(SymbolNames.TvbsldCinterfaceinfo, this); }
    }
}
