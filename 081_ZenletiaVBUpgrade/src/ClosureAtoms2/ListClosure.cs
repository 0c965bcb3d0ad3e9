/*
 * A closure whose behaviour is fixed by closureid (0 to 3): apply matches the argument list into a
 * Frame of bindings, or the empty stream, then evaluates a body in the closure's env extended with
 * that frame. Id 0 evaluates its one argument with Eval. Id 1 splits its one argument into functor
 * and rest, evaluates each rest element through a copy of this closure at id 2, then applies the
 * evaluated functor to the results. Id 2 passes its one argument to EvalDepthFirst, and id 3
 * returns the whole argument list as a segment. Under CallXOperatorSymbol, ids 1 and 3 defer
 * through flatmap, which calls back into call by label.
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
    public class ListClosure : ClosureAtom {
        
        /// <summary>
        /// Cannot fail: any argument list, even nil, is bound under SSymbol, so for id 3 the
        /// empty-stream fallback in apply is not reached.
        /// </summary>
        public Flowable MatchWholeArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return BindWholeSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindWholeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // The segment runs from exp up to the end marker Compound.nil, so args (a b) give S =
            // segment over (a b); the extended frame itself is returned as the single solution.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.SSymbol,  new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable EvalWholeArgs(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.SSymbol);
        }
        
        /// <summary>
        /// Succeeds only for exactly one argument: (x) goes on to MatchStructure, while () and (x
        /// y) yield the empty stream.
        /// </summary>
        public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((((exp==Compound.nil) 
                        || (!(exp.cdr==Compound.nil)))==false)) {
                return MatchStructure(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The state array order {exp, env, globals} must match the casts in call label 0, which
        /// adds the original argument to every frame that MatchExpression produces.
        /// </summary>
        public Flowable MatchStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable og = null;
            og = MatchExpression(exp, cframe, env, globals);
            return og.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }
        
        public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.OriginalStructureSymbol, exp));
            return cframe;
        }
        
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null from wfeCheckExpression means no match; otherwise the checked value replaces
            // exp and is cast to Compound.
            if ((!((exp = WfeHelper.wfeCheckExpression(exp))==null))) {
                return MatchFunctorAndRest(((Compound)(exp)), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Splits a non-empty list into functor and rest, e.g. (f a b) gives Functor = f and Rest =
        /// segment over (a b); the empty list fails.
        /// </summary>
        public Flowable MatchFunctorAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp==Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.FunctorSymbol, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol,  new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Order matters: NewRest must be defined, by mapping a fresh id-2 closure over Rest and
        /// forcing all solutions, before the second step reads it. Then Eval is applied to Functor
        /// with the optimized env, and the result is applied to NewRest appended onto nil as its
        /// argument list.
        /// </summary>
        public Flowable EvalStructure(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolCatalog.NewRestSymbol, env.lookupVariable(SymbolCatalog.MapSegmentSymbol).apply(new ListClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.RestSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.ResultSymbol, env.lookupVariable(SymbolCatalog.EvalSymbol).apply(env.lookupVariable(SymbolCatalog.FunctorSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.NewRestSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.ResultSymbol);
        }
        
        /// <summary>
        /// Same one-argument test as MatchSingleArg, but the argument is bound under X without
        /// further matching.
        /// </summary>
        public Flowable MatchDepthFirstArg(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((((exp==Compound.nil) 
                        || (!(exp.cdr==Compound.nil)))==false)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvalDepthFirst(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.EvalDepthFirstSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Identical matching to MatchDepthFirstArg; id 0 pairs it with EvalArg instead.
        /// </summary>
        public Flowable MatchEvalArg(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((((exp==Compound.nil) 
                        || (!(exp.cdr==Compound.nil)))==false)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvalArg(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolCatalog.ResultSymbol, env.lookupVariable(SymbolCatalog.EvalSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.ResultSymbol);
        }
        
        /// <summary>
        /// Labels 1 and 2 take a stream element whose head is a Frame and adjoin it to the closure
        /// env via the static InternalFunction.addjoinresult, which every caller shares. Label 0
        /// receives the frame itself as arg. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable datafeed = null;
            if ((label==2)) {
                InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                datafeed = EvalWholeArgs(InternalFunction.addjoinresult, ((Globals)(state[0])));
            }
            else {
                if ((label==1)) {
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    datafeed = EvalStructure(InternalFunction.addjoinresult, ((Globals)(state[0])));
                }
                else {
                    if ((label==0)) {
                        datafeed = BindOriginalStructure(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    }
                }
            }
            return datafeed;
        }
        /// <summary>
        /// Chooses the branch in apply; getcopy carries it over to copies.
        /// </summary>
        public int closureid = 0;
        
        public ListClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable fetched = null;
            if ((closureid==2)) {
                fetched = MatchDepthFirstArg(args, env, globals);
                // Outside stream mode only the first matched frame (getHead) is used.
                if ((fetched!=KStream.theEmptyStream)) {
                    result = EvalDepthFirst(env.adjoin(((Frame)(fetched.getHead()))), globals);
                }
            }
            else {
                if ((closureid==3)) {
                    fetched = MatchWholeArgs(args, env, globals);
                    if (!(fetched == KStream.theEmptyStream))
                    {
                        // With CallXOperatorSymbol as exp, every match solution is flatmapped
                        // through call with label 2, rather than evaluated directly on the first
                        // frame.
                        if ((exp!=SymbolCatalog.CallXOperatorSymbol)) {
                            result = EvalWholeArgs(env.adjoin(((Frame)(fetched.getHead()))), globals);
                        }
                        else {
                            result = fetched.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                }
                else {
                    if ((closureid==1)) {
                        fetched = MatchSingleArg(args, env, globals);
                        if ((fetched!=KStream.theEmptyStream)) {
                            if ((exp!=SymbolCatalog.CallXOperatorSymbol)) {
                                result = EvalStructure(env.adjoin(((Frame)(fetched.getHead()))), globals);
                            }
                            else {
                                result = fetched.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                            }
                        }
                    }
                    else {
                        if ((closureid==0)) {
                            fetched = MatchEvalArg(args, env, globals);
                            if ((fetched!=KStream.theEmptyStream)) {
                                result = EvalArg(env.adjoin(((Frame)(fetched.getHead()))), globals);
                            }
                        }
                    }
                }
            }
            // On a failed match: empty stream in CallX mode, the symbol itself if exp is a
            // SymbolAtom, otherwise OutOfTheLanguageException.
            if ((fetched==KStream.theEmptyStream)) {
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
            // globals is passed as null, which the constructor never stores, so the copy differs
            // only in its env.
            return new ListClosure(this.closureid, env, null);
        }
    }
}
#pragma warning restore 1591
