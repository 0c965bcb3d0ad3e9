/*
 * Defines a type constructor, built on AmpString, that installs the four BindingClosure methods
 * and an OriginalType variable in the environment where its body runs. DefineBinding creates an
 * instance and binds it to the given functor. match accepts exactly one argument and binds it to
 * Size, the name the closures later look up.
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
    public class BindingConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {

        /// <summary>
        /// The constructor has already defined VbPrimitiveType to the new instance before functor
        /// is bound to it here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBinding(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new BindingConstructor(env, globals));
        }
        public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The IsInitialized guard registers the closures only once per environment. Each id
            // must stay paired with its method name, because the id alone decides what
            // BindingClosure.apply runs.
            if (!(env.IsInitialized()))
            {
                env.defineMethod(SymbolCatalog.SetOriginalType, new BindingClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetStr, new BindingClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.Lprint, new BindingClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.ToResult, new BindingClosure(3, env, globals));
            }
            // This line sits outside the guard, so every run of the body resets OriginalType to
            // nil.
            env.defineVariable(SymbolCatalog.OriginalType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame frame = PairFrame.nil;
            // For exp (t) the frame binds Size to t. An empty list, or a list of two or more,
            // returns the empty stream.
            if ((exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.Size, exp.car));
                return frame;
            }
        }

        public BindingConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.AmpString)
        {
            env = e;
            globals = g;
            // Records VbPrimitiveType as this instance's type and defines that symbol in e to the
            // instance itself.
            type = SymbolCatalog.VbPrimitiveType;
            e.defineVariable(SymbolCatalog.VbPrimitiveType, this);
        }
    }
}
