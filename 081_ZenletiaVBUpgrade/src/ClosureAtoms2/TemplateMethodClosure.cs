/*
 * Four zero- or one-argument methods, selected by closureid, which TemplateRegistrar installs as
 * GetStr (0), SetType (1), GetType (2) and ToRes (3). Ids 0, 2 and 3 accept only an empty argument
 * list: ToRes returns the Exp value that TemplateRegistrar.match bound, GetType returns Type, and
 * GetStr returns SerializedPropertyTable.EmptyName. SetType takes exactly one argument, binds it
 * as NewType and assigns it to Type, so later GetType calls see it. A failed match returns the
 * empty stream under CallXOperatorSymbol, the symbol itself for a SymbolAtom exp, or throws
 * OutOfTheLanguageException.
 */
#pragma warning disable 1591
namespace Zenletia.VBUpgrade.ClosureAtoms2 {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    
    
    [System.Serializable()]
    public class TemplateMethodClosure : ClosureAtom {
        
        public Flowable EvalToRes(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.ExpSymbol);
        }
        
        public Flowable EvalGetType(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.TypeSymbol);
        }
        
        /// <summary>
        /// Exactly one argument is required: (t) binds NewType = t, while () or (t u) yield the
        /// empty stream.
        /// </summary>
        public Flowable MatchSetTypeArg(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((((exp==Compound.nil) 
                        || (!(exp.cdr==Compound.nil)))==false)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.NewTypeSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvalSetType(Environment env, Globals globals) {
            // setVariable assigns to the Type variable that TemplateRegistrar.execbody defines,
            // rather than creating a new binding.
            return env.setVariable(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.NewTypeSymbol));
        }
        
        public Flowable EvalGetStr(Environment env, Globals globals) {
            return SerializedPropertyTable.EmptyName;
        }
        public int closureid = 0;
        
        public TemplateMethodClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable arg2 = null;
            if ((closureid==3)) {
                // Same empty-argument test as the other zero-argument branches; PairFrame.nil then
                // serves as the frame adjoined to env.
                if ((!(args==Compound.nil))==false) {
                    arg2 = PairFrame.nil;
                    result = EvalToRes(env.adjoin(((Frame)(arg2.getHead()))), globals);
                }
                else {
                    arg2 = KStream.theEmptyStream;
                }
            }
            else {
                if ((closureid==2)) {
                    if ((!(args==Compound.nil))==false) {
                        arg2 = PairFrame.nil;
                        result = EvalGetType(env.adjoin(((Frame)(arg2.getHead()))), globals);
                    }
                    else {
                        arg2 = KStream.theEmptyStream;
                    }
                }
                else {
                    // Only this branch uses a matcher, so only here can a non-empty argument list
                    // succeed.
                    if ((closureid==1)) {
                        arg2 = MatchSetTypeArg(args, env, globals);
                        if ((arg2!=KStream.theEmptyStream)) {
                            result = EvalSetType(env.adjoin(((Frame)(arg2.getHead()))), globals);
                        }
                    }
                    else {
                        if ((closureid==0)) {
                            if ((!(args==Compound.nil))==false) {
                                arg2 = PairFrame.nil;
                                result = EvalGetStr(env.adjoin(((Frame)(arg2.getHead()))), globals);
                            }
                            else {
                                arg2 = KStream.theEmptyStream;
                            }
                        }
                    }
                }
            }
            // A closureid outside 0 to 3 skips every branch, and apply returns null.
            if ((arg2==KStream.theEmptyStream)) {
                if ((exp==SymbolCatalog.CallXOperatorSymbol)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// Closures copies
        public override ClosureAtom getcopy(Environment env) {
            // The copy keeps closureid and binds to the given env.
            return new TemplateMethodClosure(this.closureid, env, null);
        }
    }
}
#pragma warning restore 1591
