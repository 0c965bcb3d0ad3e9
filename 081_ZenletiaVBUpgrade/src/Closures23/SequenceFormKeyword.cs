/*
 * Sets up a TypeConstructor on OptionExplicitMarker whose match binds OnOff to a segment spanning
 * the whole matched expression. When its environment is not yet initialized, execbody adds three
 * SequenceFormAtom closures under GetStr, Lprint and ToResSymbol, with ids 0, 1 and 2. Define
 * binds a new instance under the given functor. The constructor binds the same object under
 * VbOption as well.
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
    public class SequenceFormKeyword : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new Zenletia.VBUpgrade.Closures23.SequenceFormKeyword(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Closures are only defined where the environment does not report itself initialized,
            // and each captures env.
            if (!env.IsInitialized())
            {
                env.defineMethod(KeywordSymbols.GetStr,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Closures23.SequenceFormAtom(0, env, globals));
                env.defineMethod(KeywordSymbols.Lprint,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Closures23.SequenceFormAtom(1, env, globals));
                env.defineMethod(KeywordSymbols.ToResSymbol,  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Closures23.SequenceFormAtom(2, env, globals));
            }
        }

        /// <summary>
        /// Never fails to match: BindSegment always returns a frame holding one binding, whatever
        /// exp is, including nil.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.BindSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			// The segment runs from exp to Compound.nil, covering the full expression. OnOff is
			// the name SequenceFormAtom.EvaluateSequence reads.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.OnOff, new SegmentAtom(exp, Compound.nil)));                
        }

        public SequenceFormKeyword(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
            : base(KeywordSymbols.OptionExplicitMarker)
        {
            // After storing e and g, type becomes VbOption and the instance is bound under that
            // symbol in e, as ConditionalFormKeyword and EmptyFormKeyword also do.
            this.env = e;
            this.globals = g;
            this.type = KeywordSymbols.VbOption;
            e.defineVariable(KeywordSymbols.VbOption, this);
        }
    }
}
