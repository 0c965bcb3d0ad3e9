/*
 * A closure that takes no arguments and applies the value of EventKeyResult to a list built from
 * ObjName, Type and Param, the three names PairSegmentConstructor's match binds.
 * PairSegmentConstructor installs it as ResTo with closureid 0, the only id apply handles. A
 * non-empty argument list does not match and falls back on exp: the empty stream under
 * CallxOperator, the symbol itself for a SymbolAtom, and otherwise OutOfTheLanguageException.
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
    public class PairClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Builds the list from the inside out. Param is combined with Compound.nil through
        /// crossAppend, then Type and ObjName are placed in front of it through crossCons. All
        /// three values are looked up in env at call time.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.EventKeyResult).apply((env.lookupVariable(SymbolCatalog.ObjName).crossCons((env.lookupVariable(SymbolCatalog.Type).crossCons((env.lookupVariable(SymbolCatalog.Param).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
                        , null, globals);
        }

        /// <summary>
        /// Only 0 is handled; any other id makes apply return null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not kept, which is why getcopy can pass null.
        /// </summary>
        public PairClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable reslet = null;
            switch (closureid)
            {
                case 0:
                {
                    // Zero arguments match. The body then runs in the captured environment,
                    // extended with the head of PairFrame.nil.
                    if ((args) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        reslet = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        local_result = Body(env.adjoin(reslet.getHead()), globals);
                    }
                    else
                    {
                        reslet = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    
                    // Reached whenever arguments were supplied. CallxOperator yields the empty
                    // stream, a symbol exp is handed back unchanged, and anything else is rejected
                    // with OutOfTheLanguageException.
                    if ((reslet) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp) == (SymbolCatalog.CallxOperator))
                        {
                            local_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            if ((exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                            {
                                local_result = exp;
                            }
                            else
                            {
                                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                            }
                        }
                    }
                    
                }
                break;
            }
            return local_result;
        }

        /// <summary>
        /// The copy keeps closureid and takes the given environment in place of the current one.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PairClosure2(closureid, env, null);
        }
    }
}
