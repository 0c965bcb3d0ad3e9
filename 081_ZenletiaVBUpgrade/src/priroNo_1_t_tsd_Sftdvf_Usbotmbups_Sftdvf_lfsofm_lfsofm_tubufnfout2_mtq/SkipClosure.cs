/*
 * Holds two argument-less bodies in one closure class, and closureid decides which one apply
 * executes. Id 1 applies the function bound to RuntimeExitResult to the list stored in Parametros.
 * Id 0 applies the function bound to ObjectType to the empty list. A body runs only when args is
 * empty, in the captured environment plus one adjoined frame. Otherwise a fallback returns the
 * empty stream for CallXOperator, returns any other symbol unchanged, and throws
 * OutOfTheLanguageException for everything else.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    
    
    [Serializable()]
    public class SkipClosure : ClosureAtom {
        
        /// <summary>
        /// Chooses the case in apply. Only 0 and 1 have cases; other values make apply return null.
        /// </summary>
        public int closureid = 0;
        
        public Flowable SkipTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Reads Parametros, turns it into the argument Compound with
            // crossAppend(Compound.nil), and calls the RuntimeExitResult function with a null exp.
            return ((Flowable)(env.lookupVariable(KablokSymbols.RuntimeExitResult).apply(((Compound)(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil))), null, globals)));
        }
        
        public Flowable SkipHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // The ObjectType function is called on Compound.nil; this body does not read any
            // parameters.
            return ((Flowable)(env.lookupVariable(KablokSymbols.ObjectType).apply(((Compound)(Compound.nil)), null, globals)));
        }
        
        /// <summary>
        /// The constructor keeps cid, passes env to the base class, and ignores globals.
        /// </summary>
        public SkipClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable tmpvar4 = null;
            bool tmpvar5;
            switch (this.closureid) {
                case  1:
                    // An empty list is the only accepted argument shape. tmpvar4 is set on both
                    // paths so the following check can detect a mismatch.
                    tmpvar5 = (args == Compound.nil);
                    if (tmpvar5) {
                        tmpvar4 = PairFrame.nil;
                        // The body sees the captured environment extended with the frame at the
                        // head of PairFrame.nil.
                        result = SkipTail(env.adjoin(((Frame)(tmpvar4.getHead()))), globals);
                    }
                    else {
                        tmpvar4 = KStream.theEmptyStream;
                    }
                    break;
                case  0:
                    tmpvar5 = (args == Compound.nil);
                    if (tmpvar5) {
                        tmpvar4 = PairFrame.nil;
                        result = SkipHead(env.adjoin(((Frame)(tmpvar4.getHead()))), globals);
                    }
                    else {
                        tmpvar4 = KStream.theEmptyStream;
                    }
                    break;
            }
            // Runs only after a non-empty argument list. It returns the empty stream for
            // CallXOperator, exp itself for any other SymbolAtom, and throws
            // OutOfTheLanguageException for anything else.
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
            // Keeps closureid and swaps in the given environment; the null globals does not matter
            // because the constructor does not keep that argument.
            return new SkipClosure(this.closureid, env, null);
        }
    }
}
