/*
 * Implements a closure atom whose behaviour is picked by closureid. Id 0 takes one argument and
 * stores it into IsConstantExpressionP. Id 1 takes one argument and derives a type for variable Y
 * from a record table. Id 2 takes no arguments and builds a DotDoubleArrowKeyword call on
 * CutNamespace, X and Y, optionally wrapped in OutParam or RefParam. Each clause binds its
 * arguments into a fresh frame and adjoins it to the closure environment before evaluating. The id
 * 1 path runs a chain of pattern matchers that return frames, or KStream.theEmptyStream on
 * failure, and its segment patterns search a list lazily through interleave and flatmap. Deferred
 * steps come back through call, keyed by integer labels that GenericPromise and
 * GenericInternalFunction carry along with the state array they need.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq {
    /// <summary>
    /// Instances keep the environment given to the base constructor and the closureid; getcopy
    /// re-creates the same clause over another environment.
    /// </summary>
    [Serializable]
    public class ConjunctionClosure : ClosureAtom {
        /// <summary>
        /// The globals argument is not stored; only cid and env are kept, which is why getcopy can
        /// pass null for it.
        /// </summary>
        public ConjunctionClosure(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Returns a closure with the same clause number bound to env; apply evaluates against the
        /// instance env, so the copy works in the new environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ConjunctionClosure(closureid, env, null);
        }

        /// <summary>
        /// Each case leaves xf as the argument frame, or as KStream.theEmptyStream when the
        /// argument count does not fit: id 2 needs zero arguments, ids 1 and 0 exactly one. On a
        /// mismatch the result depends on exp: CallXOperator yields the empty stream, any other
        /// SymbolAtom is returned as is, and anything else raises OutOfTheLanguageException. A
        /// closureid outside 0 to 2 leaves xf and returnval null, so null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable returnval = null;
            Flowable xf = null;
            switch (this.closureid) {
            case 2:
                if (args == Compound.nil) {
                     // Zero arguments match trivially, so the empty frame is adjoined and the
                     // conjunction is built.
                     xf = PairFrame.nil;
                    returnval = RunConjunction(env.adjoin((Frame)xf.getHead()), globals);
                }
                else {
                    xf = KStream.theEmptyStream;
                }
                break;
            case 1:
                xf = BindFirstArgument(args, env, globals);
                if (xf != KStream.theEmptyStream) {
                    // GlobalP is visible in the adjoined environment for the type lookup that
                    // follows.
                    returnval = ProceedAfterDefine(env.adjoin((Frame)xf.getHead()), globals);
                }
                break;
            case 0:
                xf = BindFirstFrame(args, env, globals);
                if (xf != KStream.theEmptyStream) {
                    // The Value bound by BindFirstFrame is read back through the adjoined
                    // environment.
                    returnval = SetMatchedVariable(env.adjoin((Frame)xf.getHead()), globals);
                }
                break;
            }
            if (xf == KStream.theEmptyStream) {
                if (exp == ExpressionSymbols.CallXOperator) {
                    returnval = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom) {
                    returnval = exp;
                }
                else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return returnval;
        }

        /// <summary>
        /// Clause selector read by apply; 0, 1 and 2 are the handled values, and getcopy carries it
        /// over.
        /// </summary>
        public int closureid = 0;

        #region Clausules

        /// <summary>
        /// The nested conditionals act as short-circuit ands. If IsOutParamP and GenerateCsharp
        /// both have heads other than Globals.FALSE, the DotDoubleArrowKeyword call on
        /// (CutNamespace X Y) is passed to OutParam. Otherwise, if IsRefParamP and GenerateCsharp
        /// both do, it is passed to RefParam. Otherwise the bare call is returned, guarded by a
        /// last test that Globals.TRUE's head is not FALSE. For example, IsOutParamP false,
        /// IsRefParamP true and GenerateCsharp true gives RefParam applied to the call result.
        /// </summary>
        public Flowable RunConjunction(Environment env, Globals globals) {
            return ((env.lookupVariable(ExpressionSymbols.IsOutParamP).getHead() == Globals.FALSE)? Globals.FALSE:env.lookupVariable(ExpressionSymbols.GenerateCsharp)).getHead() == Globals.FALSE?(((env.lookupVariable(ExpressionSymbols.IsRefParamP)).getHead()== Globals.FALSE)? Globals.FALSE:env.lookupVariable(ExpressionSymbols.GenerateCsharp)).getHead() == Globals.FALSE?((Sexp)Globals.TRUE).getHead() == Globals.FALSE?
                        Globals.FALSE:
                        env.lookupVariable(ExpressionSymbols.DotDoubleArrowKeyword).apply( env.lookupVariable(ExpressionSymbols.CutNamespace).crossCons( env.lookupVariable(ExpressionSymbols.XSymbol).crossCons( env.lookupVariable(ExpressionSymbols.YSymbol).crossCons(( Flowable)Compound.nil))),  null, globals) :
                    env.lookupVariable(ExpressionSymbols.RefParam).apply( env.lookupVariable(ExpressionSymbols.DotDoubleArrowKeyword).apply( env.lookupVariable(ExpressionSymbols.CutNamespace).crossCons( env.lookupVariable(ExpressionSymbols.XSymbol).crossCons( env.lookupVariable(ExpressionSymbols.YSymbol).crossCons(( Flowable)Compound.nil))),  null, globals).crossCons(( Flowable)Compound.nil),  null, globals):
                    env.lookupVariable(ExpressionSymbols.OutParam).apply( env.lookupVariable(ExpressionSymbols.DotDoubleArrowKeyword).apply( env.lookupVariable(ExpressionSymbols.CutNamespace).crossCons( env.lookupVariable(ExpressionSymbols.XSymbol).crossCons( env.lookupVariable(ExpressionSymbols.YSymbol).crossCons(( Flowable)Compound.nil))),  null, globals).crossCons(( Flowable)Compound.nil),  null, globals);
        }

        /// <summary>
        /// Accepts exactly one argument: exp must be non-empty and its cdr nil. A one-element list
        /// (a) yields a frame binding GlobalP to a; nil or (a b) yield the empty stream, which
        /// apply treats as an arity mismatch.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = (( Frame)PairFrame.nil);
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(ExpressionSymbols.GlobalP, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry of clause 1 once GlobalP is bound; the work is done by DefineAndForce.
        /// </summary>
        public Flowable ProceedAfterDefine(Environment env, Globals globals) {
            return DefineAndForce(env, globals);
        }

        /// <summary>
        /// Records is defined as GetHash applied to the type from LookupHeadValue and to
        /// ProjectRecords. forceAllSolutions is run on the value defineVariable returns before
        /// EvaluateBranches, which looks Records up.
        /// </summary>
        public Flowable DefineAndForce(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(ExpressionSymbols.Records, env.lookupVariable(ExpressionSymbols.GetHash).apply(LookupHeadValue(env, globals).crossCons(env.lookupVariable(ExpressionSymbols.ProjectRecords).crossCons(( Flowable)Compound.nil)),  null, globals))).forceAllSolutions();
            return EvaluateBranches(env, globals);
        }

        public Flowable EvaluateBranches(Environment env, Globals globals) {
            // Y's head selects the branch. An IdKeyword form with one argument, bound to Name,
            // goes to EvaluateFallback. A ValInArrayKeyword form whose first argument is such an
            // IdKeyword form goes to EvaluateSecondBranch. Anything else calls Throw.
            Sexp arg = env.lookupVariable(ExpressionSymbols.YSymbol).getHead();
            Frame cframe = ( Frame)PairFrame.nil;
            Flowable cframes = null;
            // Only the first frame of a successful match is used; further solutions are ignored.
            if ((cframes = MatchSymbolFunctor(arg, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)cframes.getHead());
                return EvaluateFallback(env, globals);
            }
            if ((cframes = MatchEqualityFunctor(arg, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)cframes.getHead());
                return EvaluateSecondBranch(env, globals);
            }
            // The failure path adjoins an empty frame before calling Throw with quoted RescueError
            // and AtomConstants.EmptyString.
            cframes = ( Frame)PairFrame.nil;
            env = env.adjoin((Frame)cframes.getHead());
            return env.lookupVariable(ExpressionSymbols.Throw).apply(((( Sexp)new QuotedAtom(ExpressionSymbols.RescueError)) .crossCons(((Sexp)AtomConstants .EmptyString) .crossCons(( Flowable)Compound.nil))),  null, globals);
        }

        public Flowable EvaluateSecondBranch(Environment env, Globals globals) {
            // Epair is applied to Name and Records. The head of its result must itself be an Epair
            // form whose second argument is a segment holding a DefKeyword entry for the same
            // name. The Type bound there goes to ReduceType together with Globals.TRUE.
            Sexp descendants_list = env.lookupVariable(ExpressionSymbols.Epair).apply(env.lookupVariable(ExpressionSymbols.Name).crossCons(env.lookupVariable(ExpressionSymbols.Records).crossCons(( Flowable)Compound.nil)),  null, globals).getHead();
            Flowable cframes = null;
            Frame cframe = ( Frame)PairFrame.nil;
            // Only the first frame from the segment search is used.
            if ((cframes = MatchFunctorHead(descendants_list, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)cframes.getHead());
                return env.lookupVariable(ExpressionSymbols.ReduceType).apply(env.lookupVariable(ExpressionSymbols.TypeSymbol).crossCons(((Sexp)Globals.TRUE).crossCons(( Flowable)Compound.nil)), null, globals);
            }
            cframes = ( Frame)PairFrame.nil;
            env = env.adjoin((Frame)cframes.getHead());
            return env.lookupVariable(ExpressionSymbols.Throw).apply(((( Sexp)new QuotedAtom(ExpressionSymbols.RescueError)) .crossCons(((Sexp)AtomConstants .EmptyString) .crossCons(( Flowable)Compound.nil))), null, globals);
        }

        /// <summary>
        /// When the Epair functor check returns non-null, the result is cast to Compound and its
        /// arguments, the cdr, go to BindPairArguments.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp _exp, Frame cframe, Environment env, Globals globals) {
            if ((_exp = WfeHelper.wfeFunctorCheckExpression(_exp, ExpressionSymbols.Epair)) != null) {
                return BindPairArguments(((Compound)_exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments: the first is bound to VarName, and the second must be
        /// the only remaining element. For (n s), VarName is n and s goes on to
        /// ExpandSegmentArgument; for (n) or (n s t) the empty stream is returned.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(ExpressionSymbols.VarName, exp.car));
                exp = exp.cdr;

            }
            else { return KStream.theEmptyStream; }
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return ExpandSegmentArgument(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The second Epair argument must be a SegmentAtom, whose list is then searched; any other
        /// atom fails the match.
        /// </summary>
        public Flowable ExpandSegmentArgument(Sexp _exp, Frame cframe, Environment env, Globals globals) {
            if ((_exp) is SegmentAtom) {
                return ExpandSegment(((SegmentAtom)_exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the search at the front of the segment, with the whole list as both the current
        /// position and the start.
        /// </summary>
        public Flowable ExpandSegment(Compound iseg, Frame cframe, Environment env, Globals globals) {
            return InterleaveSegments(iseg, iseg, cframe, env, globals);
        }

        /// <summary>
        /// Searches the list for an element matching (DefKeyword VarName ?Type). S0 is bound to a
        /// SegmentAtom running from iseg up to the current position. setEnd moves its end as the
        /// loop advances, so the binding already in cframe tracks the prefix skipped so far. For (a
        /// b c) where only b matches: a is tested with S0 empty, then S0 becomes (a) and b matches,
        /// so the result carries S0 = (a), Type from b, and S1 = (c).
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // The frame from before S0 was added is kept, so a resumed search can add a fresh S0
            // of its own.
            Frame backtrackList = cframe;
            Flowable cframes = null;
            SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ExpressionSymbols.S0, segmentAtom));
            while (exp != Compound.nil) {
                if((cframes = FlatMapRemaining(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // Returns the found frames now and defers the rest of the search. Label 4 in
                    // call resumes at exp.cdr with the saved frame, and interleave merges those
                    // later matches in.
                    return cframes.interleave(new GenericPromise(this, 4, new Object[]{exp, iseg, backtrackList, env, globals}));
                }
                exp = exp.cdr;
                segmentAtom.setEnd(exp);
            }
            // exp is nil here, so this call yields the empty stream and a list with no match
            // fails.
            return FlatMapRemaining(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at exp.car and, through label 3 in call, binds S1 in each resulting
        /// frame to the elements after it.
        /// </summary>
        public Flowable FlatMapRemaining(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchSegmentFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Called through label 3 with the frame from a DefKeyword match; it binds the tail to S1.
        /// </summary>
        public Flowable WrapSegmentExpression(Compound exp, Frame cframe, Environment env, Globals globals) {
            return WrapSegmentBinding(exp, exp, cframe, env, globals);
        }

        public Flowable WrapSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
             // S1 spans from exp to the end of the list, so it holds every element after the
             // matched one.
             return cframe = cframe.addBinding(new Binding(ExpressionSymbols.S1, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Checks for the DefKeyword functor and passes its arguments to BindTwoArguments.
        /// </summary>
        public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.DefKeyword)) != null) {
                return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only for exactly two arguments whose first is equalp to the VarName already in
        /// cframe, then binds TypeSymbol to the second. For (n t) with VarName n, Type becomes t;
        /// (m t) or (n) yield the empty stream. VarName must already be bound, as BindPairArguments
        /// does before the search.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool _cond118 = !(exp.Length() == 2);
            if (!_cond118) {
                _cond118 = !(cframe.getBinding(ExpressionSymbols.VarName).firstValue().equalp(exp.car));
                if (!_cond118) {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(ExpressionSymbols.TypeSymbol, exp.car));

                }
                else {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks for ValInArrayKeyword. Its first argument must match the IdKeyword pattern, and
        /// any further arguments are kept as a segment bound to Index.
        /// </summary>
        public Flowable MatchEqualityFunctor(Sexp _exp, Frame cframe, Environment env, Globals globals) {
            if ((_exp = WfeHelper.wfeFunctorCheckExpression(_exp, ExpressionSymbols.ValInArrayKeyword)) != null) {
                return FlatMapArguments(((Compound)_exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// At least one argument is required. The first is matched by MatchPairFunctor, and each
        /// resulting frame passes through label 2 in call, which binds Index to the remaining
        /// arguments.
        /// </summary>
        public Flowable FlatMapArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchPairFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Called through label 2 with a frame from MatchPairFunctor.
        /// </summary>
        public Flowable WrapSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            return WrapSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Flowable WrapSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
             // Index holds every argument after the first, which may be the empty list.
             return cframe = cframe.addBinding(new Binding(ExpressionSymbols.Index, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Checks for IdKeyword with a single argument, which becomes Name.
        /// </summary>
        public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdKeyword)) != null) {
                return BindSingleValue(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same exactly-one arity rule as BindFirstArgument; the argument is bound to Name for the
        /// later Epair lookup.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(ExpressionSymbols.Name, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Counterpart of EvaluateSecondBranch for a bare IdKeyword Y. The same Epair search on
        /// Name and Records is run, but ReduceType gets only the Type, without Globals.TRUE. A
        /// failed match calls Throw.
        /// </summary>
        public Flowable EvaluateFallback(Environment env, Globals globals) {
            Sexp descendants_list = env.lookupVariable(ExpressionSymbols.Epair).apply(env.lookupVariable(ExpressionSymbols.Name).crossCons(env.lookupVariable(ExpressionSymbols.Records).crossCons(( Flowable)Compound.nil)),  null, globals).getHead();
            Flowable cframes = null;
            Frame cframe = ( Frame)PairFrame.nil;
            // Only the first frame of the search is used.
            if ((cframes = MatchFirstFunctor(descendants_list, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)cframes.getHead());
                return env.lookupVariable(ExpressionSymbols.ReduceType).apply(env.lookupVariable(ExpressionSymbols.TypeSymbol).crossCons(( Flowable)Compound.nil), null, globals);
            }
            cframes = ( Frame)PairFrame.nil;
            env = env.adjoin((Frame)cframes.getHead());
            return env.lookupVariable(ExpressionSymbols.Throw).apply(((( Sexp)new QuotedAtom(ExpressionSymbols.RescueError)) .crossCons(((Sexp)AtomConstants .EmptyString) .crossCons(( Flowable)Compound.nil))), null, globals);
        }

        /// <summary>
        /// Epair check for the fallback path; it differs from MatchFunctorHead only in the
        /// continuation labels used further down.
        /// </summary>
        public Flowable MatchFirstFunctor(Sexp _exp, Frame cframe, Environment env, Globals globals) {
            if ((_exp = WfeHelper.wfeFunctorCheckExpression(_exp, ExpressionSymbols.Epair)) != null) {
                return BindArgumentPair(((Compound)_exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same arity rule as BindPairArguments: VarName is bound to the first argument, and the
        /// second must be the last.
        /// </summary>
        public Flowable BindArgumentPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(ExpressionSymbols.VarName, exp.car));
                exp = exp.cdr;

            }
            else { return KStream.theEmptyStream; }
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return ExpandFirstSegment(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Non-segment atoms fail; a SegmentAtom's list is searched from its start.
        /// </summary>
        public Flowable ExpandFirstSegment(Sexp _exp, Frame cframe, Environment env, Globals globals) {
            if ((_exp) is SegmentAtom) {
                return ExpandSegmentList(((SegmentAtom)_exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandSegmentList(Compound iseg, Frame cframe, Environment env, Globals globals) {
            return InterleaveSegmentList(iseg, iseg, cframe, env, globals);
        }

        /// <summary>
        /// Same prefix search as InterleaveSegments, but it uses label 1 to resume at the next
        /// position and label 0 to bind S1 after a match. S0 again tracks the skipped prefix
        /// through setEnd.
        /// </summary>
        public Flowable InterleaveSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame backtrackList = cframe;
            Flowable cframes = null;
            SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ExpressionSymbols.S0, segmentAtom));
            while (exp != Compound.nil) {
                if((cframes = FlatMapFirst(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // The remaining positions are searched lazily through the promise and
                    // interleaved with the current matches.
                    return cframes.interleave(new GenericPromise(this, 1, new Object[]{exp, iseg, backtrackList, env, globals}));
                }
                exp = exp.cdr;
                segmentAtom.setEnd(exp);
            }
            // exp is nil here, so the result is the empty stream.
            return FlatMapFirst(exp, cframe, env, globals);
        }

        /// <summary>
        /// Each frame from matching exp.car is extended through label 0, with S1 set to the
        /// elements after it.
        /// </summary>
        public Flowable FlatMapFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchHeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }

        public Flowable WrapSegmentAll(Compound exp, Frame cframe, Environment env, Globals globals) {
            return WrapSegmentFrameAll(exp, exp, cframe, env, globals);
        }

        public Flowable WrapSegmentFrameAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
             // Binds S1 to the tail after the matched element; reached from label 0.
             return cframe = cframe.addBinding(new Binding(ExpressionSymbols.S1, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// DefKeyword check whose arguments go to BindEqualityArguments.
        /// </summary>
        public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.DefKeyword)) != null) {
                return BindEqualityArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same test as BindTwoArguments: two arguments, the first equalp to VarName, the second
        /// bound to TypeSymbol.
        /// </summary>
        public Flowable BindEqualityArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool _cond118 = !(exp.Length() == 2);
            if (!_cond118) {
                _cond118 = !(cframe.getBinding(ExpressionSymbols.VarName).firstValue().equalp(exp.car));
                if (!_cond118) {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(ExpressionSymbols.TypeSymbol, exp.car));

                }
                else {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Applied to Y's head: IdKeyword with one argument, which is bound to Name.
        /// </summary>
        public Flowable MatchSymbolFunctor(Sexp _exp, Frame cframe, Environment env, Globals globals) {
            if ((_exp = WfeHelper.wfeFunctorCheckExpression(_exp, ExpressionSymbols.IdKeyword)) != null) {
                return BindSingleSymbol(((Compound)_exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindSingleSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(ExpressionSymbols.Name, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies GetTypeSymbol to X and GlobalP and expects the head of the result to be a
        /// ConstructorKeyword form with one argument. That argument is returned through TypeSymbol
        /// as the looked-up Flowable rather than its head, and DefineAndForce passes it to GetHash
        /// as is. Any other shape calls Throw.
        /// </summary>
        public Flowable LookupHeadValue(Environment env, Globals globals) {
            Sexp body = env.lookupVariable(ExpressionSymbols.GetTypeSymbol).apply(env.lookupVariable(ExpressionSymbols.XSymbol).crossCons(env.lookupVariable(ExpressionSymbols.GlobalP).crossCons(( Flowable)Compound.nil)),  null, globals).getHead();
            Flowable cframes = null;
            Frame cframe = ( Frame)PairFrame.nil;
            if ((cframes = MatchNamedFunctor(body, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)cframes.getHead());
                return env.lookupVariable(ExpressionSymbols.TypeSymbol);
            }
            cframes = ( Frame)PairFrame.nil;
            env = env.adjoin((Frame)cframes.getHead());
            return env.lookupVariable(ExpressionSymbols.Throw).apply(((( Sexp)new QuotedAtom(ExpressionSymbols.RescueError)) .crossCons(((Sexp)AtomConstants .EmptyString) .crossCons(( Flowable)Compound.nil))), null, globals);
        }

        /// <summary>
        /// ConstructorKeyword check; its argument list must have exactly one element.
        /// </summary>
        public Flowable MatchNamedFunctor(Sexp _exp, Frame cframe, Environment env, Globals globals) {
            if ((_exp = WfeHelper.wfeFunctorCheckExpression(_exp, ExpressionSymbols.ConstructorKeyword)) != null) {
                return BindNamedValue(((Compound)_exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindNamedValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(ExpressionSymbols.TypeSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Clause 0's arity check: exactly one argument, bound to Value.
        /// </summary>
        public Flowable BindFirstFrame(Compound exp, Environment env, Globals globals) {
            Frame xf = ( Frame)PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                xf = xf.addBinding(new Binding(ExpressionSymbols.Value, exp.car));
                return xf;
            }
            return KStream.theEmptyStream;
        }

        public Flowable SetMatchedVariable(Environment env, Globals globals) {
            // Stores the looked-up Value binding, not its head, into IsConstantExpressionP and
            // returns the result of setVariable.
            return env.setVariable(ExpressionSymbols.IsConstantExpressionP, env.lookupVariable(ExpressionSymbols.Value));
        }

        /// <summary>
        /// Continuation dispatcher for the labels created in this class. Labels 4 and 1 come from
        /// promises and resume a segment search at the position after state[0], with state[1] as
        /// the segment start and state[2] as the frame saved before S0. Labels 3, 2 and 0 come from
        /// flatmap: arg is a frame from the inner match, and state[0] is the tail to bind. Any
        /// other label returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable retval = null;
            switch (label) {
            case 4:
                retval= InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 3:
                retval= WrapSegmentExpression((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 2:
                retval= WrapSegmentPair((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1:
                retval= InterleaveSegmentList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 0:
                retval= WrapSegmentAll((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            }
            return retval;
        }

        #endregion

    }
}
