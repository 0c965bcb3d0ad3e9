/*
 * Defines a type constructor, built on AmpObject, whose body installs four GuardClosure methods
 * and an OriginalType variable in its environment. DefineGuard creates an instance and binds it to
 * the given functor. match accepts only an empty argument list and adds no bindings, since the
 * GuardClosure bodies need no constructor argument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    [System.Serializable()]
    public class GuardConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {

        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineGuard(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The constructor has already defined VbPrimitiveType in env to the new instance
            // before this binding is made.
            return env.defineVariable(functor, new GuardConstructor(env, globals));
        }
        public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The guard keeps the closures from being registered twice in one environment. Each id
            // must stay paired with its method name, because GuardClosure.apply switches on it.
            if (!(env.IsInitialized()))
            {
                env.defineMethod(SymbolCatalog.SetOriginalType, new GuardClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetStr, new GuardClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.Lprint, new GuardClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.ToResult, new GuardClosure(3, env, globals));
            }
            // Runs on every execution, so OriginalType is reset to nil even when the closures
            // already exist.
            env.defineVariable(SymbolCatalog.OriginalType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            PairFrame frame = PairFrame.nil;
            // An empty list yields an empty frame; any argument yields the empty stream and fails
            // the match.
            if ((exp == Compound.nil))
            {
                return (frame);
            }
            else
            {
                return (KStream.theEmptyStream);
            }
        }

        public GuardConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.AmpObject)
        {
            env = e;
            globals = g;
            // The instance sets VbPrimitiveType as its type and defines that symbol in e to
            // itself.
            type = SymbolCatalog.VbPrimitiveType;
            e.defineVariable(SymbolCatalog.VbPrimitiveType, this);
        }
    }
}
