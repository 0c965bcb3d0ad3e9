/*
 * Defines a type constructor that accepts any argument list. When its body runs, it installs four
 * AssignClosure2 accessors and three ProbeClosure methods, then gives the instance variables their
 * defaults. Define builds the constructor, whose own constructor registers it under
 * VbPrimitiveType, and then binds it under the given functor. The closure ids passed in execbody
 * select the cases in each closure's apply, so the two must be changed together.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
    /// <summary>
    /// Type constructor taking any arguments as options; holds an original type,
    /// the ActiveX library flag and the create-object flag.
    /// </summary>
    [System.Serializable]
    public class AssignType : TypeConstructor
    {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, (Flowable)new AssignType(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // Methods are defined only while the environment reports itself uninitialised. The
            // four variables below are defined on every call, with OriginalType starting as nil
            // and both flags as FALSE.
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.SetOriginalType, (Flowable)new AssignClosure2(0, env, globals));
                env.defineMethod(SymbolCatalog.SetInActivexLib, (Flowable)new AssignClosure2(1, env, globals));
                env.defineMethod(SymbolCatalog.GetInActivexLib, (Flowable)new AssignClosure2(2, env, globals));
                env.defineMethod(SymbolCatalog.SetIsCreateObjectType, (Flowable)new AssignClosure2(3, env, globals));
                env.defineMethod(SymbolCatalog.GetStr, (Flowable)new ProbeClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.Lprint, (Flowable)new ProbeClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.ToResult, (Flowable)new ProbeClosure(2, env, globals));
            }
            env.defineVariable(SymbolCatalog.OriginalType, (Flowable)Compound.nil);
            env.defineVariable(SymbolCatalog.IsInActivexLib, (Flowable)Globals.FALSE);
            env.defineVariable(SymbolCatalog.IsCreateObjectType, (Flowable)Globals.FALSE);
            env.defineVariable(SymbolCatalog.CoerceFunction, (Flowable)UpgradeAtoms.CVarFunctionName);
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Never fails: the whole argument list, empty or not, is bound to Options as one
            // segment.
            return MatchOptions(exp, exp, frame, env, globals);
        }

        public Flowable MatchOptions(Compound exp, Compound segment, Frame cframe, Environment env, Globals globals)
        {
            // The segment and environment parameters are not used here. The binding always wraps
            // exp with a nil tail.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Options, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
            return cframe;
        }

        public AssignType(Environment e, Globals g) : base(SymbolCatalog.AmpVariant)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.VbPrimitiveType;
            // Construction binds the instance under VbPrimitiveType in e as a side effect, before
            // Define binds the functor.
            e.defineVariable(SymbolCatalog.VbPrimitiveType, (Flowable)this);
        }
    }
}
