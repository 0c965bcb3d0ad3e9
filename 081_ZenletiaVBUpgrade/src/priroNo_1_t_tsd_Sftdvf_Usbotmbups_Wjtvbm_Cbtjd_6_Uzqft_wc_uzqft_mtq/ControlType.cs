/*
 * Defines a type constructor that matches only an empty argument list. When its body runs, it
 * installs the four ControlClosure2 methods and sets OriginalType and CoerceFunction. Define
 * builds it, the constructor registers it under VbPrimitiveType, and Define then binds it under
 * the functor.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
    /// <summary>
    /// Type constructor taking no arguments; holds an original type and
    /// is coerced through the variant conversion function.
    /// </summary>
    [System.Serializable]
    public class ControlType : TypeConstructor
    {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, (Flowable)new ControlType(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // Methods are added only for an uninitialised environment. OriginalType is redefined
            // as nil and CoerceFunction is set on every call.
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.SetOriginalType, (Flowable)new ControlClosure2(0, env, globals));
                env.defineMethod(SymbolCatalog.GetStr, (Flowable)new ControlClosure2(1, env, globals));
                env.defineMethod(SymbolCatalog.Lprint, (Flowable)new ControlClosure2(2, env, globals));
                env.defineMethod(SymbolCatalog.ToResult, (Flowable)new ControlClosure2(3, env, globals));
            }
            env.defineVariable(SymbolCatalog.OriginalType, (Flowable)Compound.nil);
            env.defineVariable(SymbolCatalog.CoerceFunction, (Flowable)UpgradeAtoms.CVarFunctionName);
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // An empty list matches with an empty frame, and any argument, as in (X), gives the
            // empty stream. This differs from AssignType.match, which accepts every list.
            if (ReferenceEquals(exp, Compound.nil))
                return frame;

            return KStream.theEmptyStream;
        }

        public ControlType(Environment e, Globals g) : base(SymbolCatalog.AmpVoidArg)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.VbPrimitiveType;
            // Construction binds the instance under VbPrimitiveType in e before Define binds the
            // functor.
            e.defineVariable(SymbolCatalog.VbPrimitiveType, (Flowable)this);
        }
    }
}
