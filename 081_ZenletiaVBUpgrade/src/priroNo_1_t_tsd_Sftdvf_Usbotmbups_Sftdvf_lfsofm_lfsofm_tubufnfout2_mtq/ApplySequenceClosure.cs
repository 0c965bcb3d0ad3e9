/*
 * Packs two argument-less bodies into a single closure class, and closureid chooses between them
 * in apply. Id 1 passes the list from Parametros to the function bound to RandomNextIntResult. Id
 * 0 calls the function bound to StringKeyword with no arguments. Either body runs in the captured
 * environment extended by one frame, and only when args is empty. Otherwise a fallback maps
 * CallXOperator to the empty stream, returns other symbols as they are, and throws for the rest.
 * FunctionGroup46 registers ids 0 and 1 under ExpressionType and ResTo.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.exceptions;
    
    
    [Serializable()]
    public class ApplySequenceClosure : ClosureAtom {
        
        /// <summary>
        /// Decides which case of apply runs. Values other than 0 and 1 match no case, so apply
        /// returns null without reaching the fallback's assignments.
        /// </summary>
        public int closureid = 0;
        
        public Flowable ApplySequenceTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Converts the Parametros value into a Compound through crossAppend(Compound.nil) and
            // applies the RandomNextIntResult function to it with a null exp.
            return ((Flowable)(env.lookupVariable(KablokSymbols.RandomNextIntResult).apply(((Compound)(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil))), null, globals)));
        }
        
        public Flowable ApplySequenceHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Applies the StringKeyword function to Compound.nil; no parameter lookup is made.
            return ((Flowable)(env.lookupVariable(KablokSymbols.StringKeyword).apply(((Compound)(Compound.nil)), null, globals)));
        }
        
        /// <summary>
        /// Stores cid alone; env is handed to the base class, whose environment apply later
        /// extends, and globals is dropped.
        /// </summary>
        public ApplySequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable tmpvar4 = null;
            bool tmpvar5;
            switch (this.closureid) {
                case  1:
                    // An empty argument list is the only accepted shape. tmpvar4 stays
                    // PairFrame.nil on success or becomes the empty stream on failure, and the
                    // fallback reads it afterwards.
                    tmpvar5 = (args == Compound.nil);
                    if (tmpvar5) {
                        tmpvar4 = PairFrame.nil;
                        // The body's environment is the captured one, adjoined with the frame at
                        // the head of PairFrame.nil.
                        result = ApplySequenceTail(env.adjoin(((Frame)(tmpvar4.getHead()))), globals);
                    }
                    else {
                        tmpvar4 = KStream.theEmptyStream;
                    }
                    break;
                case  0:
                    tmpvar5 = (args == Compound.nil);
                    if (tmpvar5) {
                        tmpvar4 = PairFrame.nil;
                        result = ApplySequenceHead(env.adjoin(((Frame)(tmpvar4.getHead()))), globals);
                    }
                    else {
                        tmpvar4 = KStream.theEmptyStream;
                    }
                    break;
            }
            // Handles the non-empty-args case. Returns the empty stream if exp is CallXOperator,
            // returns exp itself if it is any other SymbolAtom, and throws
            // OutOfTheLanguageException otherwise.
            tmpvar5 = (tmpvar4 == KStream.theEmptyStream);
            if (tmpvar5) {
                tmpvar5 = (exp == KablokSymbols.CallXOperator);
                if (tmpvar5) {
                    result = KStream.theEmptyStream;
                }
                else {
                    tmpvar5 = (exp is SymbolAtom);
                    if (tmpvar5) {
                        result = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // Produces a closure with the same id over a new environment; passing null for globals
            // is harmless here since the constructor ignores that argument.
            return new ApplySequenceClosure(this.closureid, env, null);
        }
    }
}
