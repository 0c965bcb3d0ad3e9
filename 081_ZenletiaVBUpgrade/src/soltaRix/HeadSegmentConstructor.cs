/*
 * Declares a pattern constructor under SymbolCatalog.FormAfterField that matches any non-empty
 * list. It binds the first element to InputMark and the rest, as one segment, to CondCode. When
 * execbody runs on an environment that is not yet initialised, it installs a SegmentAppendClosure
 * as the ResTo method. That closure's Body reads InputMark and CondCode, the two names this match
 * binds, plus Object, which the closure binds itself.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.soltaRix
{
    [System.Serializable]
    public class HeadSegmentConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Binds functor to a new instance in env and returns what defineVariable returns. The
        /// constructor also binds REventDeclaration, so one Register call makes two definitions.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new HeadSegmentConstructor(env, globals));
        }
        
        /// <summary>
        /// The IsInitialized check means ResTo is defined only while env reports it is not
        /// initialised. Later runs on an initialised env leave the method as it is.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((env.IsInitialized()) == (false))
            {
                env.defineMethod(SymbolCatalog.ResTo, new SegmentAppendClosure(0, env, globals));
            }
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Example: (a b c) gives InputMark = a and CondCode = a segment over (b c). (a) gives
            // CondCode a segment over the empty list. The empty list builds no frame and returns
            // the empty stream as the no-match result.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                result = (result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.InputMark, exp.car)));
                exp = (Compound)(exp.cdr);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, result, env, 
globals);
        }
        
        /// <summary>
        /// Wraps the whole remaining list in one SegmentAtom bound to CondCode, so every element
        /// after the first lands in that single binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CondCode, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// Every instance sets its type to REventDeclaration and binds that name in e to itself, as
        /// well as storing e and g.
        /// </summary>
        public HeadSegmentConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(SymbolCatalog.FormAfterField)
        {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.REventDeclaration;
            e.defineVariable(SymbolCatalog.REventDeclaration, this);
        }
    }
}
