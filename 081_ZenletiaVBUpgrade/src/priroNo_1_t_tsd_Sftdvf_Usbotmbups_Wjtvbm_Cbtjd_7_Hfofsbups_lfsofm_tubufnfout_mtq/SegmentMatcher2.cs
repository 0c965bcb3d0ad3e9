/*
 * Recognises a Switch form with exactly two arguments: any expression, then a segment of cases in
 * which every case passes the type check for the atom this object registers. The match is accepted
 * only when at least one case is an Else form. smatch starts from an empty frame, and
 * MatchSpecialForm, MatchPairItems, MatchAtomValue and MatchSegmentTail bind ExpressionAtom and
 * CasesAtom. Each resulting frame then goes through label 4 of call, which runs Evaluate with that
 * frame adjoined to the environment. Evaluate searches the bound cases for Else through
 * TestHeadMatch and MatchSegmentSequence, and reduces the outcome to Globals.TRUE or FALSE.
 * Continuations are GenericInternalFunction or GenericPromise objects carrying an integer label
 * and a state array, so each array's layout must match the case in call that unpacks it.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    
    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;

    /// <summary>
    /// The constructor defines this object in its environment under
    /// RBlockEndingWithFunctionReturnAtom and sets type to the same atom. IsTypeMatch asks
    /// AMHelper.isType about that atom, so the check on each case names the type this matcher
    /// itself defines.
    /// </summary>
    [Serializable]
    public class SegmentMatcher2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
        /// <summary>
        /// The guard run once per candidate frame from label 4 of call. env must already hold a
        /// CasesAtom binding, because TestHeadMatch reads it directly rather than taking it as a
        /// parameter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return TestHeadMatch(env, globals);
        }
        
        /// <summary>
        /// Entry point from smatch; only forms headed by SwitchKeyword can produce frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSpecialForm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Answers TRUE when the segment bound to CasesAtom contains at least one Else element.
        /// Only whether the stream is empty is tested, so the S1Atom, ElseContentsAtom and S2Atom
        /// bindings from the search are thrown away. For cases (A (Else x) B) the search yields a
        /// frame and the answer is TRUE; for (A B) it yields nothing and the answer is FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestHeadMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cases = env.lookupVariable(VbStatementSymbols.CasesAtom).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
            // A fresh empty frame keeps the scratch bindings of the Else search out of the
            // caller's frames.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((result = MatchSegmentAtom(cases, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// Any value other than a SegmentAtom yields the empty stream, which makes TestHeadMatch
        /// answer FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchCompound( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp).segmentValue(), cframe, env, globals) ;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Passes the list twice so that its start stays fixed as iseg, the anchor for the S1Atom
        /// prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentSequence( exp, exp, cframe, env, globals) ;
        }
        
        /// <summary>
        /// Tries each position of the list in turn as the place of an Else element and stops at the
        /// first that matches. exp is the current candidate, and iseg is the start of the list the
        /// S1Atom prefix is measured from.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Kept without this call's S1Atom binding, so the label 2 continuation adds its own
            // S1Atom instead of stacking on this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame saved_frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom stail = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.S1Atom,stail));
            // Trace for (A (Else x) B): A fails, so exp becomes ((Else x) B) and S1Atom covers
            // (A). Then (Else x) matches, binding ElseContentsAtom to (x) and S2Atom to (B).
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((result = MatchFirstElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Later positions are searched only on demand: label 2 restarts from exp.cdr
                    // with the same iseg and saved_frame, and interleave mixes those matches with
                    // the current ones.
                    return result.interleave(new GenericPromise(this, 2, new object[] {exp, iseg, saved_frame, env, globals}));
                }
                exp = exp.cdr;
                stail.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream; a list with no Else element
            // produces no frames.
            return MatchFirstElement( exp, cframe, env, globals) ;
        }
        
        /// <summary>
        /// The element is tested by MatchFunctor. Each frame that test produces continues in label
        /// 1 with the elements after it, which BindSegmentHead binds to S2Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Passes the remaining list as both bounds; BindSegmentValue uses only the first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentValue( exp, exp, cframe, env, globals) ;
        }
        
        /// <summary>
        /// Binds S2Atom to a segment from exp to the end of the list, meaning everything after the
        /// Else element. The extended frame is returned as the single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(
                        new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.S2Atom,
                        				new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// The element must be a form whose functor WfeHelper matches against ElseKeyword. On
        /// success its arguments, the cdr, become the Else contents, so (Else x y) leads to
        /// ElseContentsAtom bound to (x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.ElseKeyword)) != null) {
                return MatchTailSegment( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) ;
            }
            return KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindTailSegmentValue( exp, exp, cframe, env, globals) ;
        }
        
        /// <summary>
        /// Binds ElseContentsAtom to a segment running from exp to the end of the list; the
        /// extended frame is the single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentValue( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(
                        new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.ElseContentsAtom,
                        				new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Requires the SwitchKeyword functor, then hands the argument list, the cdr, to
        /// MatchPairItems.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSpecialForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.SwitchKeyword)) != null) {
                return MatchPairItems( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) ;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two arguments. For (e seg), e is bound to ExpressionAtom and seg goes
        /// on to MatchAtomValue. For (e) alone, or for three or more arguments, the result is the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return KStream.theEmptyStream;
            } else {
                // The first argument is bound as it is, with no check on its shape.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.ExpressionAtom,  exp.car));
                exp = exp.cdr;
            }
            // After the first argument is taken off, exactly one element must remain: exp must not
            // be nil and its cdr must be nil.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return KStream.theEmptyStream;
            }
            return MatchAtomValue( exp.car, cframe, env, globals) ;
        }
        
        /// <summary>
        /// The second argument must be a SegmentAtom; its list value is the cases list checked by
        /// MatchSegmentTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchSegmentValue( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp).segmentValue(), cframe, env, globals) ;
            }
            return KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentTail( exp, exp, cframe, env, globals) ;
        }
        
        /// <summary>
        /// Checks every case against the registered type, in order, and succeeds only if the whole
        /// list passes. The frame it returns carries CasesAtom bound to the checked segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable transform = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
            // The frame passed to IsTypeMatch, which has no CasesAtom binding. When the check
            // yields one result, that result replaces it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame saved_frame = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom stail = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.CasesAtom,stail));
            
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Trace for cases (c1 c2): c1 passes, so exp becomes (c2) and stail ends before
                // c2. Then c2 passes, exp becomes nil and stail ends at nil. The loop exits and
                // MatchEnd returns cframe.
                if ((transform = IsTypeMatch(exp.car, saved_frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (transform.isSingletonStream()) {
                        saved_frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) transform.getHead();
                    } else {
                        // When the check yields more than one result, each result frame resumes
                        // through label 0, which calls MatchSegmentTail again on the remaining
                        // cases with the same iseg and rebinds CasesAtom on that frame.
                        return transform.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, iseg, env, globals}));
                    }
                } else {
                    // A case that fails the check rejects the whole form, because MatchEnd
                    // receives a non-nil list and returns the empty stream.
                    return MatchEnd( exp, cframe, env, globals) ;
                }
                stail.setEnd(exp);
            }
            return MatchEnd( exp, cframe, env, globals) ;
        }
        
        /// <summary>
        /// On success it returns the frame it was given as its single result, so the type check
        /// adds no bindings of its own.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsTypeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom,exp, env, globals)) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
        }
        
        /// <summary>
        /// Succeeds only when the list is fully consumed. An empty cases list passes here, but
        /// Evaluate then finds no Else and rejects it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Runs the continuations on their labels. Label 0 resumes the case check, label 1 binds
        /// S2Atom after an Else, label 2 searches later positions, label 3 filters one value of a
        /// multi-valued guard result, and label 4 runs the Evaluate guard. Any other label returns
        /// null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
            
            switch (label) {
                case 4: {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
                    // Adjoining the candidate frame to the environment makes its CasesAtom binding
                    // visible to TestHeadMatch.
                    if ((tmp = Evaluate(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1])) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else if (tmp.isSingletonStream()) {
                        // A single non-FALSE guard value accepts the frame arg unchanged.
                        if (tmp != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            return arg;
                        }
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        // result is still null on this path, so this call is made on tmp rather than
                        // on that null reference.
                        return tmp.flatmap(new GenericInternalFunction(this, 3, new object[] {arg}));
                    }
                    break;
                }
                // state[0] holds the candidate frame; each guard value other than FALSE yields it
                // again, and FALSE drops it.
                case 3: {
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                }
                // The state holds the Else position already matched, iseg, the frame without
                // S1Atom, env and globals; the search resumes one element later.
                case 2: {
                    result = MatchSegmentSequence(( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                }
                // arg is the frame carrying the ElseContentsAtom binding, and state[0] is the list
                // after the Else element.
                case 1: {
                    result = BindSegmentHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                }
                // arg is the frame from the type check, and state[0] is the list of cases not yet
                // checked.
                case 0: {
                    result = MatchSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Construction defines this object in e under RBlockEndingWithFunctionReturnAtom, the same
        /// atom IsTypeMatch checks cases against.
        /// </summary>
        public SegmentMatcher2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
            this.env = e;
            this.globals = g;
            this.type = VbStatementSymbols.RBlockEndingWithFunctionReturnAtom;
            env.defineVariable(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom,  this) ;
        }
        
        
        /// <summary>
        /// Starts from the empty PairFrame.nil. The frames returned carry only ExpressionAtom and
        /// CasesAtom, because the Else bindings live in Evaluate's own scratch frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = ( MatchPattern(exp, frame, env, globals)).flatmap(new GenericInternalFunction(this, 4, new object[] {env, globals}));
            return result;
        }
        
    }
}
