/*
 * Bundles two zero-argument procedures into one closure type, and closureid picks which body runs.
 * Id 0 applies the value bound to BooleanKey to an empty list. Id 1 applies the value bound to
 * FormIsCurrentFieldResult to a list built from the value of Field. apply accepts only
 * Compound.nil as its argument list. For any other list it falls back on exp: the empty stream
 * under CallxOperator, the symbol itself for a SymbolAtom, and OutOfTheLanguageException for
 * anything else.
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
    public class EmptyArgsClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Both names are looked up in env when the body runs, so the current binding of Field is
        /// what gets passed. The list is built with crossCons onto Compound.nil and applied with a
        /// null exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CurrentFieldBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.FormIsCurrentFieldResult).apply((env.lookupVariable(SymbolCatalog.Field).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        , null, globals);
        }
        
        /// <summary>
        /// Applies BooleanKey's current value to Compound.nil and passes null as exp, so no
        /// argument values reach the callee.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BooleanKeyBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.BooleanKey).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }

        /// <summary>
        /// Chooses the branch in apply: 0 runs BooleanKeyBody and 1 runs CurrentFieldBody. Any
        /// other value matches no case, and apply then returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored, because apply receives globals on each call; this is
        /// why getcopy can pass null.
        /// </summary>
        public EmptyArgsClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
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
                case 1:
                {
                    // Only the empty argument list matches. Anything else, even a single argument,
                    // sets reslet to the empty stream, and the call goes to the fallback below.
                    if ((args) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        reslet = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // Here env is the environment captured through the base ClosureAtom
                        // constructor, not the caller's. It is extended with the head of
                        // PairFrame.nil before the body looks up its names.
                        local_result = CurrentFieldBody(env.adjoin(reslet.getHead()), globals);
                    }
                    else
                    {
                        reslet = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    
                    // Fallback for a non-matching call. Under CallxOperator the result is the
                    // empty stream, a symbol exp is returned unchanged, and any other exp raises
                    // OutOfTheLanguageException.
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
                case 0:
                {
                    // Same steps as case 1, but with BooleanKeyBody as the body.
                    if ((args) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        reslet = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        local_result = BooleanKeyBody(env.adjoin(reslet.getHead()), globals);
                    }
                    else
                    {
                        reslet = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    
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
        /// The copy keeps closureid, so it runs the same body, but it is bound to the environment
        /// passed in.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new EmptyArgsClosure(closureid, env, null);
        }
    }
}
