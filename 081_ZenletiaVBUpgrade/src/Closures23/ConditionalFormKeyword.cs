/*
 * Defines a TypeConstructor built on OptionStrictMarker whose match binds OnOff to a segment
 * covering the whole matched expression. Its execbody installs three ConditionalFormAtom closures
 * under GetStr, Lprint and ToResSymbol, with ids 0, 1 and 2. Define creates an instance and binds
 * it under the given functor, and the constructor also binds it under VbOption in the same
 * environment. One Define call therefore leaves two bindings to the same object.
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
    public class ConditionalFormKeyword : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new Zenletia.VBUpgrade.Closures23.ConditionalFormKeyword(env, globals));
        }

        /// <summary>
        /// The IsInitialized guard adds closures only to an environment that does not already
        /// report itself initialized; each closure captures this env.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(KeywordSymbols.GetStr,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Closures23.ConditionalFormAtom(0, env, globals));
                env.defineMethod(KeywordSymbols.Lprint,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Closures23.ConditionalFormAtom(1, env, globals));
                env.defineMethod(KeywordSymbols.ToResSymbol,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Closures23.ConditionalFormAtom(2, env, globals));
            }
        }

        /// <summary>
        /// Always succeeds, because the frame comes from BindSegment and is never theEmptyStream,
        /// even when exp is nil.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.BindSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			// The SegmentAtom runs from exp to Compound.nil, so it spans the whole expression.
			// OnOff is the symbol that ConditionalFormAtom.EvaluateCondition looks up.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.OnOff, new SegmentAtom(exp, Compound.nil)));                
        }

        public ConditionalFormKeyword(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
            : base(KeywordSymbols.OptionStrictMarker)
        {
            // type is set to VbOption, the same symbol this instance is bound to in e.
            // EmptyFormKeyword and SequenceFormKeyword bind that symbol in their constructors too.
            this.env = e;
            this.globals = g;
            this.type = KeywordSymbols.VbOption;
            e.defineVariable(KeywordSymbols.VbOption, this);
        }
    }
}
