/*
 * Declares a TypeConstructor on OptionPrivModMarker that matches only an empty expression. On
 * execution in an uninitialized environment it installs three ConstantFormAtom closures under
 * GetStr, Lprint and ToResSymbol, with ids 0, 1 and 2. Define binds a new instance under the given
 * functor, and the constructor also binds it under VbOption in the same environment.
 */
namespace Zenletia.VBUpgrade.Closures23
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;

    [Serializable]
    public class EmptyFormKeyword : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new Zenletia.VBUpgrade.Closures23.EmptyFormKeyword(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Closures are added only where the environment does not yet report itself
            // initialized.
            if (!env.IsInitialized())
            {
                env.defineMethod(KeywordSymbols.GetStr,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Closures23.ConstantFormAtom(0, env, globals));
                env.defineMethod(KeywordSymbols.Lprint,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Closures23.ConstantFormAtom(1, env, globals));
                env.defineMethod(KeywordSymbols.ToResSymbol,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Closures23.ConstantFormAtom(2, env, globals));
            }
        }

        /// <summary>
        /// Binds nothing, unlike the other keyword constructors, which fits ConstantFormAtom never
        /// reading OnOff. An exp that is the Compound.nil object yields the empty PairFrame.nil as
        /// a successful match. Any other exp, even a one-element list, yields theEmptyStream to
        /// signal no match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    			return cframe;
	        else	
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public EmptyFormKeyword(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
            : base(KeywordSymbols.OptionPrivModMarker)
        {
            // Keeps e and g in inherited members, then sets type to VbOption before binding this
            // instance under that symbol in e.
            this.env = e;
            this.globals = g;
            this.type = KeywordSymbols.VbOption;
            e.defineVariable(KeywordSymbols.VbOption, this);
        }
    }
}
