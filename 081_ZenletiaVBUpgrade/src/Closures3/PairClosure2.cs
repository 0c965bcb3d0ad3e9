/*
 * Serves four interface-info queries from one closure type selected by closureid. Id 0 forwards to
 * CinterfaceInfoGetNumMethods, id 1 to CinterfaceInfoGetMethod with its one argument bound to
 * LetterN, id 2 to CinterfaceInfoKgetClassName and id 3 to CinterfaceInfoGetClassName. Each
 * forward looks up its target in the closure's environment extended by a new frame and applies it
 * to a list headed by the PThis value. Arity mismatches fall through to the same exp-driven
 * fallback that ListClosure and ValueClosure use.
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
    public class PairClosure2 : ClosureAtom
    {
        /// <summary>
        /// Chooses the branch in apply; values outside 0 to 3 match no case, and apply then returns
        /// null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// This is the id 3 path. Note the pairing: First goes with id 3, Second with id 2, and
        /// Lone with id 0.
        /// </summary>
        public Flowable ApplyFirstNullary(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetClassName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
        }
        public Flowable ApplySecondNullary(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CinterfaceInfoKgetClassName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Used only for id 1. It returns a frame binding LetterN to the single argument, or the
        /// empty stream when the list is empty or longer; for example, (5) binds LetterN to 5 while
        /// (5 6) fails.
        /// </summary>
        public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals)
        { 
            Frame f = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            f = f.addBinding(new Binding(SymbolCatalog.LetterN, exp.car)); 
            return f;
        }
        /// <summary>
        /// It reads LetterN back, so it must run in the environment returned by adjoin rather than
        /// the bare closure environment. The target receives the list (this n).
        /// </summary>
        public Flowable ApplyFirstBinary(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetMethod).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.LetterN).crossCons(Compound.nil)), null, globals);
        }
        public Flowable ApplyLoneNullary(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetNumMethods).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// globals is accepted but not kept; only env reaches the base class.
        /// </summary>
        public PairClosure2(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Three of the four ids are nullary and succeed only when args is exactly Compound.nil; id
        /// 1 needs a one-element list.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result = null;
            Flowable frame = null;
            switch (closureid)
                {
                    case 3:
                        // A non-empty list for a nullary id sets frame to the empty stream and
                        // leaves result null, so the fallback after the switch supplies the
                        // result.
                        if(args == Compound.nil) {
                            frame = PairFrame.nil;
                            result = ApplyFirstNullary(env.adjoin((Frame)frame.getHead()), globals);
                        } else {
                            frame = KStream.theEmptyStream;
                        }
                        break;
                    case 2:
                        if(args == Compound.nil) {
                            frame = PairFrame.nil;
                            result = ApplySecondNullary(env.adjoin((Frame)frame.getHead()), globals);
                        } else {
                            frame = KStream.theEmptyStream;
                        }
                        break;
                    case 1:
                        frame = BindFirstOperand(args, env, globals);
                        if (frame != KStream.theEmptyStream)
                        {
                            result = ApplyFirstBinary(env.adjoin((Frame)frame.getHead()), globals);
                        }
                        break;
                    case 0:
                        if(args == Compound.nil) {
                            frame = PairFrame.nil;
                            result = ApplyLoneNullary(env.adjoin((Frame)frame.getHead()), globals);
                        } else {
                            frame = KStream.theEmptyStream;
                        }
                        break;
                    default:
                        break;
                }
            // Fallback for an arity mismatch. CallXOperator as exp yields the empty stream, any
            // other symbol is returned as is, and any other value, including null, throws
            // OutOfTheLanguageException.
            if (frame == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator) result = KStream.theEmptyStream;
                else if (exp is SymbolAtom) result = exp;
                else throw new OutOfTheLanguageException(exp);
            }
            return result;
        }    
            
        /// <summary>
        /// The copy keeps the id but uses the new environment, so PThis and the target methods are
        /// resolved there.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PairClosure2(this.closureid, env, null);
        }
    }
}
