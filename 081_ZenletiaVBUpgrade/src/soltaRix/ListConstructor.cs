/*
 * Declares a pattern constructor under SymbolCatalog.FormFocusEvent. It has the same shape as the
 * FormAfterField one: a non-empty list binds its head to InputMark and its tail, as one segment,
 * to CondCode. On an environment that is not yet initialised, execbody installs a SegmentClosure
 * as ResTo. That closure applies FormFocusEventResult to InputMark, CondCode and Object.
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
    public class ListConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Defines functor as a fresh instance. Construction also binds REventDeclaration in the
        /// same env.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new ListConstructor(env, globals));
        }
        
        /// <summary>
        /// ResTo is set only while env is not yet initialised, so running execbody again does not
        /// replace the installed SegmentClosure.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((env.IsInitialized()) == (false))
            {
                env.defineMethod(SymbolCatalog.ResTo, new SegmentClosure(0, env, globals));
            }
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Example: (f x y) gives InputMark = f and CondCode = a segment over (x y). (f) leaves
            // CondCode a segment over the empty list. An empty input returns the empty stream
            // instead of a frame.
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
        /// Binds CondCode to a SegmentAtom over everything left after the head, in one binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CondCode, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// Stores e and g, marks the type as REventDeclaration and binds that symbol in e to this
        /// instance.
        /// </summary>
        public ListConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(SymbolCatalog.FormFocusEvent)
        {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.REventDeclaration;
            e.defineVariable(SymbolCatalog.REventDeclaration, this);
        }
    }
}
