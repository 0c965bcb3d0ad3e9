/*
 * Serves three nullary method-info queries from one closure type. Closureid 2 forwards to
 * CmethodInfoGetId, 1 to CmethodInfoGetInterfaceInfo and 0 to CmethodInfoIsStringTyped. Each
 * forward looks up its target in the closure's environment extended by an empty frame and calls it
 * with the one-element list (this), where this is the PThis value. No id takes arguments, so any
 * non-empty argument list counts as a mismatch and goes to the exp-driven fallback.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions; 

namespace Zenletia.VBUpgrade.Closures3
{
    [Serializable()]
    public class ValueClosure : ClosureAtom
    {
        /// <summary>
        /// The constructor sets this and getcopy copies it. Only 0, 1 and 2 have cases, so any
        /// other value makes apply return null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// This helper adds no bindings, so PThis must already resolve through the closure's
        /// environment chain.
        /// </summary>
        public Flowable ApplyNullaryAlpha(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CmethodInfoGetId).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
        }
        public Flowable ApplyNullaryBeta(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CmethodInfoGetInterfaceInfo).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
        }
        public Flowable ApplyNullaryGamma(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CmethodInfoIsStringTyped).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
        }
        
        public ValueClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Example: id 1 with an empty list adjoins the head of PairFrame.nil and returns
        /// CmethodInfoGetInterfaceInfo applied to (this). With (x), it skips the call, and the
        /// fallback decides the result.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result = null;
            Flowable frame = null;
            switch (closureid)
                {
                    case 2:
                        if(args == Compound.nil) {
                            frame = PairFrame.nil;
                            result = ApplyNullaryAlpha(env.adjoin((Frame)frame.getHead()), globals);
                        } else {
                            frame = KStream.theEmptyStream;
                        }
                        break;
                    case 1:
                        if(args == Compound.nil) {
                            frame = PairFrame.nil;
                            result = ApplyNullaryBeta(env.adjoin((Frame)frame.getHead()), globals);
                        } else {
                            frame = KStream.theEmptyStream;
                        }
                        break;
                    case 0:
                        if(args == Compound.nil) {
                            frame = PairFrame.nil;
                            result = ApplyNullaryGamma(env.adjoin((Frame)frame.getHead()), globals);
                        } else {
                            frame = KStream.theEmptyStream;
                        }
                        break;
                    default:
                        break;
                }
            // On a mismatch, CallXOperator gives the empty stream, another symbol is echoed back,
            // and any other exp, including null, throws OutOfTheLanguageException.
            if (frame == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator) result = KStream.theEmptyStream;
                else if (exp is SymbolAtom) result = exp;
                else throw new OutOfTheLanguageException(exp);
            }
            return result;
        }    
            
        /// <summary>
        /// Same id on a new environment; globals is dropped because the constructor never stores
        /// it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ValueClosure(this.closureid, env, null);
        }
    }
}
