/*
 * Declares a pattern constructor under SymbolCatalog.FormAfterInput that matches only lists of
 * exactly two elements. It binds the first element to InputMark and the second to Code. When
 * execbody runs on an environment that is not yet initialised, it installs a TailCrossClosure as
 * the ResTo method.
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
    public class PairConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Defines functor as a new instance. The constructor separately binds REventDeclaration in
        /// env.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new PairConstructor(env, globals));
        }
        
        /// <summary>
        /// Guarded by IsInitialized, so ResTo is defined only on an environment that is not yet
        /// initialised.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((env.IsInitialized()) == (false))
            {
                env.defineMethod(SymbolCatalog.ResTo, new TailCrossClosure(0, env, globals));
            }
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The length check comes first, so a wrong length builds no frame. Example: (x y)
            // gives InputMark = x and Code = y. Both (x) and (x y z) return the empty stream. No
            // rest segment is bound here, so extra elements are never absorbed.
            if ((exp.Length()) == (2))
            {
                result = (result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.InputMark, exp.car)));
                exp = (Compound)(exp.cdr);
                result = (result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Code, exp.car)));
                exp = (Compound)(exp.cdr);
                return result;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Stores e and g, sets the type to REventDeclaration and binds that symbol in e to this
        /// instance.
        /// </summary>
        public PairConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(SymbolCatalog.FormAfterInput)
        {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.REventDeclaration;
            e.defineVariable(SymbolCatalog.REventDeclaration, this);
        }
    }
}
