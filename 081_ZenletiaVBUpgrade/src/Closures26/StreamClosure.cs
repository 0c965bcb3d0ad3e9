/*
 * Implements a pattern-matching closure whose behaviour is fixed by closureid: 3 recognises a
 * CallExplicit form, 2 a StaticCall form with two operands, 0 a string holding a dot, and 1
 * accepts any single argument and yields FALSE. apply runs the matching Match* chain, which
 * returns either a stream of binding frames or KStream.theEmptyStream on failure. It then adjoins
 * a frame to the closure's environment and calls the matching Evaluate* method, which looks up
 * procedures by well-known symbols and applies them. When exp is CallXOperatorSymbol, every frame
 * is evaluated lazily through flatmap; otherwise only the first frame is used. Deferred work
 * re-enters the closure through call with a numeric label.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Closures26;

namespace Zenletia.VBUpgrade.Closures26 {
    /// <summary>
    /// A closure whose pattern is chosen by closureid rather than by subclass, so getcopy can
    /// rebuild any variant from the id alone.
    /// </summary>
    [Serializable]
    public class StreamClosure : ClosureAtom {
        /// <summary>
        /// Re-entry point for deferred work: labels 1 to 3 evaluate one frame taken from the head
        /// of arg, with the Globals in state[0], and label 0 resumes the library-name search after
        /// a dot. The label numbers differ from closureid: closure 0 uses label 1, while label 0 is
        /// reserved for the promise built in MatchLibraryNameSegment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temporalReturn4 = null;
            switch(label)
            {
                case 3 : 
                    
                    // The adjoined environment goes through the static field
                    // InternalFunction.addjoinresult, so it is shared by every closure and must be
                    // read right after it is written.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    temporalReturn4 = EvaluateCallExplicit(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    return temporalReturn4;

                case 2 : 
                    
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    temporalReturn4 = EvaluateStaticCall(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    return temporalReturn4;

                case 1 : 
                    
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    temporalReturn4 = EvaluateLibraryName(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    return temporalReturn4;

                case 0 : 
                    
                    // State comes from MatchLibraryNameSegment in this order: matched dot
                    // position, string start, frame before the LibraryName binding, environment,
                    // globals. Taking cdr skips the dot just matched, so the search continues with
                    // the next character.
                    temporalReturn4 = MatchLibraryNameSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    return temporalReturn4;

            }
            return temporalReturn4;
        }
        
        /// <summary>
        /// Selects both the Match* chain in apply and the evaluator used; only the values 0 to 3
        /// have a case.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; each apply and call receives its own Globals.
        /// </summary>
        public StreamClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Returns the evaluation result when the arguments match. On a failed match it returns the
        /// empty stream in CallX mode, exp itself when exp is a symbol, and otherwise throws
        /// OutOfTheLanguageException.
        /// </summary>
        override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temporalReturn3 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            switch(closureid) {
                case 3 : 
                    
                    cframe = MatchCallExplicitArgs(args, env, globals);
                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // Outside CallX mode only the first frame of the match is evaluated; for a
                        // library name that is the split at the first dot.
                        if (exp != WellKnownSymbols.CallXOperatorSymbol) {
                            temporalReturn3 = EvaluateCallExplicit(env.adjoin((Frame) cframe.getHead()), globals);
                        }
                        else {
                            // flatmap evaluates each frame later through call with label 3, so
                            // alternatives are produced only on demand.
                            temporalReturn3 = cframe.flatmap(new GenericInternalFunction(this, (int) 3, new object[]{globals}));
                        }
                    }
                    break;

                case 2 : 
                    
                    cframe = MatchStaticCallArgs(args, env, globals);
                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != WellKnownSymbols.CallXOperatorSymbol) {
                            temporalReturn3 = EvaluateStaticCall(env.adjoin((Frame) cframe.getHead()), globals);
                        }
                        else {
                            temporalReturn3 = cframe.flatmap(new GenericInternalFunction(this, (int) 2, new object[]{globals}));
                        }
                    }
                    break;

                case 1 : 
                    
                    cframe = MatchOtherExpressionArgs(args, env, globals);
                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // This variant has no CallX branch, so any single argument yields FALSE
                        // through its first frame.
                        temporalReturn3 = EvaluateOtherExpression(env.adjoin((Frame) cframe.getHead()), globals);
                    }
                    break;

                case 0 : 
                    
                    cframe = MatchLibraryNameArgs(args, env, globals);
                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != WellKnownSymbols.CallXOperatorSymbol) {
                            temporalReturn3 = EvaluateLibraryName(env.adjoin((Frame) cframe.getHead()), globals);
                        }
                        else {
                            // Label 1, not 0, because call reserves label 0 for resuming the
                            // segment search.
                            temporalReturn3 = cframe.flatmap(new GenericInternalFunction(this, (int) 1, new object[]{globals}));
                        }
                    }
                    break;

            }
            // Also reached when the match succeeds but produces an empty stream only through a
            // failed sub-match, since every failing Match* method returns this same shared
            // instance.
            if (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == WellKnownSymbols.CallXOperatorSymbol) {
                    temporalReturn3 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom) {
                    // A symbol exp is returned unchanged as the fallback result when nothing
                    // matched.
                    temporalReturn3 = exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return temporalReturn3;
        }
        
        /// <summary>
        /// Copies only the variant id onto a new environment; the Globals is passed as null because
        /// the constructor ignores it.
        /// </summary>
        override public ClosureAtom getcopy(Environment env) {
            return new StreamClosure(closureid, env, null);
        }
        
        /// <summary>
        /// Requires exactly one argument; zero or two or more arguments fail with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallExplicitArgs(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temporalReturn5 = null;
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                temporalReturn5 = MatchCallExplicit(exp.car, cframe, env, globals);
            }
            else {
                temporalReturn5 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return temporalReturn5;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallExplicit(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temporalReturn6 = null;
            // wfeFunctorCheckExpression gives null when exp is not headed by CallExplicitSymbol;
            // otherwise its result is cast to Compound and its cdr holds the operands.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.CallExplicitSymbol)) != null) {
                temporalReturn6 = MatchCallExplicitBody(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                temporalReturn6 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return temporalReturn6;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallExplicitBody(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temporalReturn7 = null;
            // The form must have exactly one operand, which is bound to CallExpressionSymbol; the
            // frame itself is returned as the result stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.CallExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                temporalReturn7 = cframe;
            }
            else {
                temporalReturn7 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return temporalReturn7;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallExplicit(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Passes the bound call expression as a one-element argument list (crossCons onto nil)
            // to the procedure bound to IsToActiveXSymbol.
            return env.lookupVariable(WellKnownSymbols.IsToActiveXSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(WellKnownSymbols.CallExpressionSymbol)).crossCons(Compound.nil), null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStaticCallArgs(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temporalReturn8 = null;
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                temporalReturn8 = MatchStaticCall(exp.car, cframe, env, globals);
            }
            else {
                temporalReturn8 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return temporalReturn8;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStaticCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temporalReturn9 = null;
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.StaticCallSymbol)) != null) {
                temporalReturn9 = MatchStaticCallBody(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                temporalReturn9 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return temporalReturn9;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStaticCallBody(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temporalReturn10 = null;
            // Exactly two operands are required, for example (item id); they are bound in order to
            // ItemSymbol and IdSymbol.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.ItemSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                temporalReturn10 = cframe;
            }
            else {
                temporalReturn10 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return temporalReturn10;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStaticCall(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Applies the DotAmpSymbol procedure to the list (item id), then passes its single
            // result as a one-element list to the IsToActiveXSymbol procedure.
            return env.lookupVariable(WellKnownSymbols.IsToActiveXSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(WellKnownSymbols.DotAmpSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(WellKnownSymbols.ItemSymbol)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(WellKnownSymbols.IdSymbol))
                            .crossCons(Compound.nil)), null, globals)
                        .crossCons(Compound.nil), null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherExpressionArgs(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temporalReturn11 = null;
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                // Accepts any single argument without inspecting it, binding it to
                // OtherExpressionSymbol.
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.OtherExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                temporalReturn11 = cframe;
            }
            else {
                temporalReturn11 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return temporalReturn11;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOtherExpression(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Ignores the environment and always answers FALSE.
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLibraryNameArgs(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temporalReturn12 = null;
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                temporalReturn12 = MatchLibraryNameString(exp.car, cframe, env, globals);
            }
            else {
                temporalReturn12 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return temporalReturn12;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLibraryNameString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temporalReturn13 = null;
            // Only a string atom can match; its characters become a list so that dots can be
            // searched for position by position.
            if (exp is StringAtom) {
                temporalReturn13 = MatchLibraryNameChars(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            else {
                temporalReturn13 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return temporalReturn13;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLibraryNameChars(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchLibraryNameSegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLibraryNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temporalReturn14 = null;
            // Kept before the LibraryName binding so a resumed search starts from a frame without
            // that binding and can add its own.
            Frame defcframe = cframe;
            // The segment runs from the string start to exp, and setEnd extends it in place while
            // it is already bound in cframe. Each call creates a new segment, so a frame that was
            // already returned is not changed by a later search.
            SegmentAtom librarySegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.LibraryNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) librarySegment));
            while (exp != Compound.nil) {
                // At the first dot found, the current frame is returned and the remaining splits
                // are deferred. For "a.b.c" the first frame binds LibraryName "a" and Rest "b.c";
                // the promise then resumes after that dot and yields "a.b" with "c".
                if ((temporalReturn14 = MatchDotAndRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return temporalReturn14.interleave(new GenericPromise(this, (int) 0, new object[]{exp, iseg, defcframe, env, globals}));
                }
                else {
                    exp = exp.cdr;
                    // Moves the segment end past the non-dot character just skipped.
                    librarySegment.setEnd(exp);
                }
            }
            // Here exp is nil, so this returns the empty stream: a string with no dot, or an empty
            // string, matches nothing.
            return MatchDotAndRest(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotAndRest(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A match needs a dot at the current position; the dot itself is left out of both
            // LibraryName and Rest.
            if (exp != Compound.nil && exp.car.equalp(VbUpgradeNameAtoms.DotChar)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRest(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Rest covers everything after the dot up to the end of the string; it is empty when
            // the dot is the last character. The iseg parameter is not used.
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLibraryName(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Converts the LibraryName segment with the StringSymbol procedure, using crossAppend
            // where the other evaluators use crossCons. The resulting string is passed as the
            // single argument to the IsLibraryMappedSymbol procedure.
            return env.lookupVariable(WellKnownSymbols.IsLibraryMappedSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(WellKnownSymbols.StringSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(WellKnownSymbols.LibraryNameSymbol)).crossAppend(Compound.nil)
                            , null, globals))
                        .crossCons(Compound.nil), null, globals);
        }
    }
}
