/*
 * Defines a type constructor, built on AmpObj, whose body installs four ControlClosure methods and
 * an OriginalType variable. DefineControl creates an instance and binds it to the given functor.
 * Unlike BindingConstructor, match accepts only an empty argument list and binds nothing, and the
 * ControlClosure bodies read no Size variable.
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
    public class ControlConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {

        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineControl(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // By this point the constructor has already defined VbPrimitiveType in env to the new
            // instance.
            return env.defineVariable(functor, new ControlConstructor(env, globals));
        }
        public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The closures are registered once per environment. The id passed to each one is what
            // ControlClosure.apply switches on, so an id must not be changed apart from its method
            // name.
            if (!(env.IsInitialized()))
            {
                env.defineMethod(SymbolCatalog.SetOriginalType, new ControlClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetStr, new ControlClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.Lprint, new ControlClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.ToResult, new ControlClosure(3, env, globals));
            }
            // Outside the guard, so OriginalType is set back to nil on every execution of the
            // body.
            env.defineVariable(SymbolCatalog.OriginalType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            PairFrame frame = PairFrame.nil;
            // An empty list returns an empty frame; any argument returns the empty stream, which
            // is the failed-match result.
            if ((exp == Compound.nil))
            {
                return (frame);
            }
            else
            {
                return (KStream.theEmptyStream);
            }
        }

        public ControlConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.AmpObj)
        {
            env = e;
            globals = g;
            // The instance records VbPrimitiveType as its type and defines that symbol in e to
            // itself.
            type = SymbolCatalog.VbPrimitiveType;
            e.defineVariable(SymbolCatalog.VbPrimitiveType, this);
        }
    }
}
