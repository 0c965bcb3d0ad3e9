/*
 * Declares a pattern constructor under SymbolCatalog.EventKey that needs at least two elements. It
 * binds the first to ObjName, the second to Type, and everything after them, as one segment, to
 * Param. When execbody runs on an environment that is not yet initialised, it installs a
 * PairClosure2 as ResTo. PairClosure2's body reads exactly these three names.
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
    public class PairSegmentConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Defines functor as a new instance. Construction also binds REventDeclaration in env.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new PairSegmentConstructor(env, globals));
        }
        
        /// <summary>
        /// Installs PairClosure2 with id 0 as ResTo only while env is not initialised.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((env.IsInitialized()) == (false))
            {
                env.defineMethod(SymbolCatalog.ResTo, new PairClosure2(0, env, globals));
            }
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Example: (o t p1 p2) gives ObjName = o, Type = t and Param = a segment over (p1 p2).
            // (o t) leaves Param a segment over the empty list. The empty list returns the empty
            // stream at once.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                result = (result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ObjName, exp.car)));
                exp = (Compound)(exp.cdr);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A second element is required too. For (o), the frame that already holds ObjName is
            // dropped and the empty stream is returned.
            if ((exp) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                result = (result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Type, exp.car)));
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
        /// Binds Param to one SegmentAtom over every element left after ObjName and Type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Param, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// Stores e and g, sets the type to REventDeclaration and binds that symbol in e to this
        /// instance.
        /// </summary>
        public PairSegmentConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(SymbolCatalog.EventKey)
        {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.REventDeclaration;
            e.defineVariable(SymbolCatalog.REventDeclaration, this);
        }
    }
}
