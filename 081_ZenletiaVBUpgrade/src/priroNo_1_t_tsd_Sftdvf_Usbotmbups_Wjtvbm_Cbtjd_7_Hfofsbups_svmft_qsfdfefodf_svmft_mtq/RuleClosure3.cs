/*
 * Rewrites a list argument by finding an element that, after WfeHelper.wfeCheckExpression, is a
 * compound whose first item is AndOperator or AndAlsoOperator (bare or inside a typed expression),
 * then rebuilding the list around it through operators looked up in the environment. apply uses
 * closureid to pick one of four method families: Terms for 3, Clauses for 2, Queries for 1 and
 * Facts for 0. The families match step for step and differ only in the outer operator their Solve
 * method applies and in their continuation labels. Each family yields a stream of frames binding
 * S1 (items before the match), S2 (items after it), Func2 (the matched head) and S3 (the matched
 * compound's remaining items). Steps are chained with flatmap and interleave through
 * GenericInternalFunction and GenericPromise objects that carry a label and a state array, and
 * call routes each label back to its method.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    /// <summary>
    /// Closure whose behaviour is fixed by closureid. It keeps no per-call state besides that id
    /// and the environment held by ClosureAtom, so getcopy can rebuild an equivalent closure for
    /// another environment.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure3 : ClosureAtom {
		/// <summary>
		/// Selects the rewrite family in apply: 3 wraps the result with NotOperator, 2 with
		/// EscapedSubtractOperator, 1 with ModuloOperator and 0 with DivideOperator. Any other
		/// value matches no case in apply's switch.
		/// </summary>
		public int closureid = 0;
        /// <summary>
        /// Keeps cid as closureid and hands env to the base class, which makes it available as
        /// this.env to apply and to the label 23, 17, 11 and 5 continuations.
        /// </summary>
        public RuleClosure3(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
        /// <summary>
        /// Continuation dispatcher for the deferred steps. Every GenericInternalFunction or
        /// GenericPromise built in this class stores this object, a label and a state array, and
        /// the runtime calls back here with them. The casts in each case must match the array built
        /// at the creation site. Promise labels (22, 18, 16, 12, 10, 6, 4, 0) read only state.
        /// Flatmap labels receive the current stream element in arg.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnedFlowable = null;
            switch(label) {
            // Created in apply for closureid 3 when exp is CallXOperator. For each frame produced
            // by ExpandTerms, it adjoins the frame under the closure environment and solves. The
            // adjoined environment passes through the static InternalFunction.addjoinresult before
            // it is used.
            case 23: {
                {
                    InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    returnedFlowable = SolveTermGoals(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                }
            }
            // Deferred alternative from ExpandSegments, state {exp, iseg, ncframe, env, globals}.
            // It resumes the split search one element later (state[0].cdr) from the frame that
            // does not yet hold S1, so a fresh SegmentAtom is created for that position.
            case 22: {
                {
                    returnedFlowable = ExpandSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                }
            }
            // Flatmap step from ExpandTermList, state {rest of list, env, globals}. arg is a frame
            // that already holds S1, Func2 and S3, and this step adds S2 for the items after the
            // matched element.
            case 21: {
                {
                    returnedFlowable = ExpandRestTerms(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
            }
            // Flatmap step from ExpandTermItemList, state {rest of matched compound, env,
            // globals}. It binds S3 to the items following the head.
            case 20: {
                {
                    returnedFlowable = ExpandRestFrame(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
            }
            // Flatmap step from ExpandTermWithSegment, state {head item, env, globals}. It binds
            // Func2 to the head once the operator test has produced a frame.
            case 19: {
                {
                    returnedFlowable = BindTermValue(((Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
            }
            // Deferred second branch of ExpandTermPair, state {head item, frame, env, globals}. It
            // accepts AndAlsoOperator where ReturnIfTrueTerm accepts AndOperator.
            case 18: {
                {
                    returnedFlowable = ReturnIfNilTerm(((Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                }
            }
            // Labels 17 down to 12 mirror 23 down to 18 step for step for the Clause family
            // (closureid 2). Their state arrays have the same layouts.
            case 17: {
                {
                    InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    returnedFlowable = SolveClauseGoals(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                }
            }
            case 16: {
                {
                    returnedFlowable = ExpandClauseSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                }
            }
            case 15: {
                {
                    returnedFlowable = ExpandRestClauses(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
            }
            case 14: {
                {
                    returnedFlowable = ExpandClauseRest(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
            }
            case 13: {
                {
                    returnedFlowable = BindClauseValue(((Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
            }
            case 12: {
                {
                    returnedFlowable = ReturnIfNilClause(((Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                }
            }
            // Labels 11 down to 6 mirror 23 down to 18 for the Query family (closureid 1). Their
            // state arrays have the same layouts.
            case 11: {
                {
                    InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    returnedFlowable = SolveQueryGoals(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                }
            }
            case 10: {
                {
                    returnedFlowable = ExpandQuerySegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                }
            }
            case 9: {
                {
                    returnedFlowable = ExpandRestQueries(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
            }
            case 8: {
                {
                    returnedFlowable = ExpandQueryRest(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
            }
            case 7: {
                {
                    returnedFlowable = BindQueryValue(((Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
            }
            case 6: {
                {
                    returnedFlowable = ReturnIfNilQuery(((Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                }
            }
            // Labels 5 down to 0 mirror 23 down to 18 for the Fact family (closureid 0). Their
            // state arrays have the same layouts.
            case 5: {
                {
                    InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    returnedFlowable = SolveFactGoals(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                }
            }
            case 4: {
                {
                    returnedFlowable = ExpandFactSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                }
            }
            case 3: {
                {
                    returnedFlowable = ExpandRestFacts(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
            }
            case 2: {
                {
                    returnedFlowable = ExpandFactRest(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
            }
            case 1: {
                {
                    returnedFlowable = BindFactValue(((Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
            }
            case 0: {
                {
                    returnedFlowable = ReturnIfNilFact(((Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                }
            }
            }
            // A label outside 0 to 23 matches no case and leaves null here.
            return returnedFlowable;
        }

        /// <summary>
        /// Matches args against the family chosen by closureid, then evaluates the rebuilt
        /// expression. exp controls the result. CallXOperator solves every match and yields the
        /// combined stream, or the empty stream if nothing matched. Any other exp solves only the
        /// first match. With no match, a SymbolAtom exp is returned as is and anything else throws
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnedValue = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinExpression = null;
			bool rtb;
            // Each case fills joinExpression, and that value drives the empty-stream fallback
            // after the switch.
            switch(closureid) {
            case 3:
                joinExpression = ExpandTerms(args, env, globals);
                // Identity comparison with the shared empty-stream object. An expansion that
                // yields nothing returns that exact object, so this test separates "no match" from
                // "some match".
                rtb = joinExpression != KStream.theEmptyStream;
                if(rtb) {
                    // For any exp other than CallXOperator, only the head of the frame stream is
                    // used and later matches are never solved.
                    rtb = exp != Symbols.CallXOperator;
                    if(rtb) {
                        // Adjoining the first frame makes S1, S2, S3 and Func2 visible to
                        // SolveTermGoals through lookupVariable.
                        returnedValue = SolveTermGoals(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(joinExpression.getHead())))), globals);
                    }
                    else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable delOne=joinExpression;
                        // The globals travel in the state array because call receives only the
                        // label, state and element. Label 23 repeats the adjoin-and-solve step for
                        // each frame.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fs=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[]{ globals });
                        returnedValue = delOne.flatmap(fs);
                    }
                }
                break;
            case 2:
                // Same scheme as case 3, using ExpandClauses, SolveClauseGoals and continuation
                // label 17.
                joinExpression = ExpandClauses(args, env, globals);
                rtb = joinExpression != KStream.theEmptyStream;
                if(rtb) {
                    rtb = exp != Symbols.CallXOperator;
                    if(rtb) {
                        returnedValue = SolveClauseGoals(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(joinExpression.getHead())))), globals);
                    }
                    else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable delOne=joinExpression;
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fs=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[]{ globals });
                        returnedValue = delOne.flatmap(fs);
                    }
                }
                break;
            case 1:
                // Same scheme as case 3, using ExpandQueries, SolveQueryGoals and continuation
                // label 11.
                joinExpression = ExpandQueries(args, env, globals);
                rtb = joinExpression != KStream.theEmptyStream;
                if(rtb) {
                    rtb = exp != Symbols.CallXOperator;
                    if(rtb) {
                        returnedValue = SolveQueryGoals(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(joinExpression.getHead())))), globals);
                    }
                    else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable delOne=joinExpression;
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fs=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{ globals });
                        returnedValue = delOne.flatmap(fs);
                    }
                }
                break;
            case 0:
                // Same scheme as case 3, using ExpandFacts, SolveFactGoals and continuation label
                // 5.
                joinExpression = ExpandFacts(args, env, globals);
                rtb = joinExpression != KStream.theEmptyStream;
                if(rtb) {
                    rtb = exp != Symbols.CallXOperator;
                    if(rtb) {
                        returnedValue = SolveFactGoals(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(joinExpression.getHead())))), globals);
                    }
                    else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable delOne=joinExpression;
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fs=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{ globals });
                        returnedValue = delOne.flatmap(fs);
                    }
                }
                break;
            }
            // Runs only when the chosen expansion produced nothing. In that case returnedValue was
            // not set inside the switch.
            rtb = joinExpression == KStream.theEmptyStream;
            if(rtb) {
                rtb = exp == Symbols.CallXOperator;
                if(rtb) {
                    // With CallXOperator, no match means an empty result rather than an error.
                    returnedValue = KStream.theEmptyStream;
                }
                else {
                    rtb = exp is SymbolAtom;
                    if(rtb) {
                        // A symbol exp is handed back unchanged as the result when no element
                        // matched.
                        returnedValue = exp;
                    }
                    else {
                        // Any non-symbol exp other than CallXOperator cannot be handled when
                        // nothing matched.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return returnedValue;
        }

        /// <summary>
        /// Rebuilds the closure for another environment with the same closureid, so the copy
        /// rewrites with the same operator family.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RuleClosure3(closureid, env, null);
        }


        /// <summary>
        /// Entry point for the Terms family. The search starts from the empty PairFrame.nil with
        /// the whole list as both the current position and the segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTerms(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return (ExpandSegments(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Tries each split position of the list in turn. S1 is bound to a SegmentAtom running from
        /// iseg up to the current position, and ExpandTermList then tests the element at that
        /// position. Positions whose test yields the empty stream are skipped by advancing exp and
        /// moving the segment end. The first position that yields frames is returned, interleaved
        /// with a label 22 promise that resumes the search at the next position. Example: for (p
        /// (And x y) q), if p yields nothing, exp advances and S1 covers (p). The element (And x y)
        /// then gives S1=(p), Func2=And, S3=(x y), S2=(q).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Snapshot of the frame before S1 is added. The label 22 continuation starts from it
            // so that it can bind its own S1.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cvalue=null;
            // This SegmentAtom object sits in the S1 binding, so setEnd below widens S1 in cframe
            // without adding another binding.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segexp=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,((Flowable)(segexp))));
            // The list is scanned one element at a time. An empty list skips the loop.
            while(exp != Compound.nil) {
                bool rtb = ((cvalue = ExpandTermList(exp, cframe, env, globals)) == KStream.theEmptyStream);
                if(!rtb) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=cvalue;
                    Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
                    int ww = 22;
                    // State layout must match case 22 in call: {exp, iseg, ncframe, env, globals}.
                    // Storing exp rather than exp.cdr works because call takes the cdr itself.
                    object[] aw=new object[]{ exp, iseg, ncframe, env, globals };
                    Zenletia.Kablok.Runtime.utils.GenericPromise ws=new Zenletia.Kablok.Runtime.utils.GenericPromise(gn, ww, aw);
                    // Frames already returned share segexp, so the search does not mutate it
                    // further. Later positions come from the promise, which builds a new segment.
                    return (eq.interleave(ws));
                }
                // Reaching here means the element at exp gave no frame. The split moves one
                // element right and S1 grows by that element.
                exp = exp.cdr;
                segexp.setEnd(exp);
            }
            // exp is Compound.nil here, and ExpandTermList returns the empty stream for nil, so a
            // list with no matching element yields no frames.
            return (ExpandTermList(exp, cframe, env, globals));
        }

        /// <summary>
        /// Tests the element at the split position (exp.car). For every frame it yields, the label
        /// 21 step binds S2 to the items after that element. A nil list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTermList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStreams=ExpandTermItem(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=firstStreams;
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
                int ww = 21;
                // State layout must match case 21: {rest after the element, env, globals}. The
                // frame arrives as the flatmap argument.
                object[] aw=new object[]{ exp.cdr, env, globals };
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction ins=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(gn, ww, aw);
                return (eq.flatmap(ins));
            }
            return (KStream.theEmptyStream);
        }

        /// <summary>
        /// Runs for each frame the element test produced. It passes exp as both the segment start
        /// and iseg to BindRestSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRestTerms(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return (BindRestSegment(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Binds S2 to a SegmentAtom from exp to the end of the list, for example (q) when the list
        /// was (p (And x y) q) and the match was (And x y). The extended frame is returned as a
        /// one-frame Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }

        /// <summary>
        /// The element counts only if WfeHelper.wfeCheckExpression returns non-null. The result is
        /// cast to Compound and searched for the operator head, and null yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTermItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return (ExpandTermItemList(((Compound)exp), cframe, env, globals));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Tests only the first item of the compound as the operator. Each resulting frame then
        /// gets S3 bound to the remaining items through label 20. An empty compound yields no
        /// frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTermItemList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStreams=ExpandTermWithSegment(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=firstStreams;
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
                int ww = 20;
                // State layout must match case 20: {items after the head, env, globals}.
                object[] aw=new object[]{ exp.cdr, env, globals };
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction ins=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(gn, ww, aw);
                return (eq.flatmap(ins));
            }
            return (KStream.theEmptyStream);
        }

        /// <summary>
        /// Per-frame continuation for the matched compound. It passes exp as both bounds to
        /// BindRestTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRestFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return (BindRestTail(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Binds S3 to the items of the matched compound after its head, for example (x y) for (And
        /// x y), as a SegmentAtom ending at Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestTail(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }

        /// <summary>
        /// Runs the operator test on the head. Each frame that passes has Func2 bound to that head
        /// through label 19, so the original head, typed wrapper included, is kept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTermWithSegment(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinExp=null;
            joinExp = ExpandTermPair(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=joinExp;
			Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
			int ww = 19;
			// State layout must match case 19: {head item, env, globals}.
			object[] aw=new object[]{ exp, env, globals };
			Zenletia.Kablok.Runtime.utils.GenericInternalFunction ins=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(gn, ww, aw);
            return (eq.flatmap(ins));
        }

        /// <summary>
        /// Records the matched head in the frame. SolveTermGoals later looks up Func2 and applies
        /// it to the S3 items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermValue(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,((Flowable)(exp))));
            return (cframe);
        }

        /// <summary>
        /// Two alternatives for the head. ReturnIfTrueTerm accepts AndOperator now, and a label 18
        /// promise runs ReturnIfNilTerm for AndAlsoOperator on the same frame. Their frame streams
        /// are combined by interleave, so a head of either kind produces the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTermPair(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinExp=null;
            joinExp = ReturnIfTrueTerm(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=joinExp;
			Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
			int ww = 18;
			// State layout must match case 18: {head item, frame, env, globals}.
			object[] aw=new object[]{ exp, ncframe, env, globals };
			Zenletia.Kablok.Runtime.utils.GenericPromise ws=new Zenletia.Kablok.Runtime.utils.GenericPromise(gn, ww, aw);
            return (eq.interleave(ws));
        }

        /// <summary>
        /// Passes the frame through unchanged only if the head is AndAlsoOperator or a typed
        /// expression whose expression is AndAlsoOperator. Otherwise it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfNilTerm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(!exp.equalp(Symbols.AndAlsoOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndAlsoOperator))) {
                return (KStream.theEmptyStream);
            }
            return (cframe);
        }

        /// <summary>
        /// Same test as ReturnIfNilTerm but for AndOperator. Returning cframe yields a single
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfTrueTerm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(!exp.equalp(Symbols.AndOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndOperator))) {
                return (KStream.theEmptyStream);
            }
            return (cframe);
        }

        /// <summary>
        /// Builds the replacement list from the adjoined bindings. Func2 is applied to S3, the
        /// result becomes a one-item list, and ParenOperator is applied to that. The ParenOperator
        /// result is consed onto S2, S1 is appended in front, and NotOperator is applied to the
        /// whole list. Example: S1=(p), Func2=And, S3=(x y), S2=(q) gives NotOperator applied to
        /// (p, ParenOperator result, q). The bindings must be in env before this call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveTermGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return (env.lookupVariable(Symbols.NotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(((Flowable)(Compound.nil))))), null, globals));
        }

        /// <summary>
        /// Clause family (closureid 2) entry, identical to ExpandTerms. It starts from
        /// PairFrame.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauses(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return (ExpandClauseSegments(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Same split search as ExpandSegments. Its deferred next position uses label 16, whose
        /// state layout is {exp, iseg, ncframe, env, globals}.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cvalue=null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segexp=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,((Flowable)(segexp))));
            while(exp != Compound.nil) {
                // Skips positions whose element test is empty and returns at the first one that
                // yields frames.
                bool rtb = ((cvalue = ExpandClauseList(exp, cframe, env, globals)) == KStream.theEmptyStream);
                if(!rtb) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=cvalue;
                    Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
                    int ww = 16;
                    object[] aw=new object[]{ exp, iseg, ncframe, env, globals };
                    Zenletia.Kablok.Runtime.utils.GenericPromise ws=new Zenletia.Kablok.Runtime.utils.GenericPromise(gn, ww, aw);
                    return (eq.interleave(ws));
                }
                // Extends the shared S1 segment by one element, as in ExpandSegments.
                exp = exp.cdr;
                segexp.setEnd(exp);
            }
            // Always the empty stream, because exp is nil after the loop.
            return (ExpandClauseList(exp, cframe, env, globals));
        }

        /// <summary>
        /// Tests the element at the split position. Label 15 then binds S2 to the remaining items
        /// for each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStreams=ExpandClauseItem(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=firstStreams;
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
                int ww = 15;
                object[] aw=new object[]{ exp.cdr, env, globals };
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction ins=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(gn, ww, aw);
                return (eq.flatmap(ins));
            }
            return (KStream.theEmptyStream);
        }

        /// <summary>
        /// Per-frame continuation that binds S2 for the Clause family.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRestClauses(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return (BindClauseRest(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Binds S2 to the items after the matched element as a SegmentAtom ending at Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }

        /// <summary>
        /// The element counts only when wfeCheckExpression returns non-null. The result is then
        /// treated as a Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return (ExpandClauseItemList(((Compound)exp), cframe, env, globals));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Tests the compound's first item as the operator. Label 14 then binds S3 to the items
        /// after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseItemList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStreams=ExpandClauseWithSegment(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=firstStreams;
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
                int ww = 14;
                object[] aw=new object[]{ exp.cdr, env, globals };
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction ins=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(gn, ww, aw);
                return (eq.flatmap(ins));
            }
            return (KStream.theEmptyStream);
        }

        /// <summary>
        /// Per-frame continuation that binds S3 for the Clause family.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return (BindClauseTail(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Binds S3 to the matched compound's items after its head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseTail(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }

        /// <summary>
        /// Runs the operator test on the head, then binds Func2 to it through label 13.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseWithSegment(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinExp=null;
            joinExp = ExpandClausePair(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=joinExp;
			Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
			int ww = 13;
			object[] aw=new object[]{ exp, env, globals };
			Zenletia.Kablok.Runtime.utils.GenericInternalFunction ins=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(gn, ww, aw);
            return (eq.flatmap(ins));
        }

        /// <summary>
        /// Stores the matched head as Func2 for SolveClauseGoals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseValue(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,((Flowable)(exp))));
            return (cframe);
        }

        /// <summary>
        /// Interleaves the AndOperator test with a label 12 promise running the AndAlsoOperator
        /// test on the same frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClausePair(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinExp=null;
            joinExp = ReturnIfTrueClause(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=joinExp;
			Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
			int ww = 12;
			object[] aw=new object[]{ exp, ncframe, env, globals };
			Zenletia.Kablok.Runtime.utils.GenericPromise ws=new Zenletia.Kablok.Runtime.utils.GenericPromise(gn, ww, aw);
            return (eq.interleave(ws));
        }

        /// <summary>
        /// Yields the frame only for AndAlsoOperator, bare or typed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfNilClause(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(!exp.equalp(Symbols.AndAlsoOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndAlsoOperator))) {
                return (KStream.theEmptyStream);
            }
            return (cframe);
        }

        /// <summary>
        /// Yields the frame only for AndOperator, bare or typed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfTrueClause(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(!exp.equalp(Symbols.AndOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndOperator))) {
                return (KStream.theEmptyStream);
            }
            return (cframe);
        }

        /// <summary>
        /// Same rebuild as SolveTermGoals, but the outer operator applied to the list is
        /// EscapedSubtractOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveClauseGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return (env.lookupVariable(Symbols.EscapedSubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(((Flowable)(Compound.nil))))), null, globals));
        }

        /// <summary>
        /// Query family (closureid 1) entry. It starts the split search from PairFrame.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQueries(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return (ExpandQuerySegments(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Same split search as ExpandSegments, with the deferred next position under label 10.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQuerySegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cvalue=null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segexp=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,((Flowable)(segexp))));
            while(exp != Compound.nil) {
                // The first position whose element test is non-empty ends the loop.
                bool rtb = ((cvalue = ExpandQueryList(exp, cframe, env, globals)) == KStream.theEmptyStream);
                if(!rtb) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=cvalue;
                    Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
                    int ww = 10;
                    object[] aw=new object[]{ exp, iseg, ncframe, env, globals };
                    Zenletia.Kablok.Runtime.utils.GenericPromise ws=new Zenletia.Kablok.Runtime.utils.GenericPromise(gn, ww, aw);
                    return (eq.interleave(ws));
                }
                // Moves the split one element right, which widens the shared S1 segment.
                exp = exp.cdr;
                segexp.setEnd(exp);
            }
            // Always the empty stream, because exp is nil here.
            return (ExpandQueryList(exp, cframe, env, globals));
        }

        /// <summary>
        /// Tests the element at the split position, then binds S2 through label 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQueryList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStreams=ExpandQueryItem(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=firstStreams;
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
                int ww = 9;
                object[] aw=new object[]{ exp.cdr, env, globals };
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction ins=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(gn, ww, aw);
                return (eq.flatmap(ins));
            }
            return (KStream.theEmptyStream);
        }

        /// <summary>
        /// Per-frame continuation that binds S2 for the Query family.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRestQueries(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return (BindQueryRest(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Binds S2 to the items after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }

        /// <summary>
        /// Only elements accepted by wfeCheckExpression are searched further.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQueryItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return (ExpandQueryItemList(((Compound)exp), cframe, env, globals));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Tests the first item as the operator, then binds S3 through label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQueryItemList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStreams=ExpandQueryWithSegment(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=firstStreams;
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
                int ww = 8;
                object[] aw=new object[]{ exp.cdr, env, globals };
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction ins=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(gn, ww, aw);
                return (eq.flatmap(ins));
            }
            return (KStream.theEmptyStream);
        }

        /// <summary>
        /// Per-frame continuation that binds S3 for the Query family.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQueryRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return (BindQueryTail(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Binds S3 to the matched compound's items after its head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryTail(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }

        /// <summary>
        /// Runs the operator test on the head, then binds Func2 through label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQueryWithSegment(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinExp=null;
            joinExp = ExpandQueryPair(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=joinExp;
			Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
			int ww = 7;
			object[] aw=new object[]{ exp, env, globals };
			Zenletia.Kablok.Runtime.utils.GenericInternalFunction ins=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(gn, ww, aw);
            return (eq.flatmap(ins));
        }

        /// <summary>
        /// Stores the matched head as Func2 for SolveQueryGoals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryValue(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,((Flowable)(exp))));
            return (cframe);
        }

        /// <summary>
        /// Interleaves the AndOperator test with a label 6 promise running the AndAlsoOperator
        /// test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQueryPair(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinExp=null;
            joinExp = ReturnIfTrueQuery(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=joinExp;
			Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
			int ww = 6;
			object[] aw=new object[]{ exp, ncframe, env, globals };
			Zenletia.Kablok.Runtime.utils.GenericPromise ws=new Zenletia.Kablok.Runtime.utils.GenericPromise(gn, ww, aw);
            return (eq.interleave(ws));
        }

        /// <summary>
        /// Yields the frame only for AndAlsoOperator, bare or typed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfNilQuery(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(!exp.equalp(Symbols.AndAlsoOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndAlsoOperator))) {
                return (KStream.theEmptyStream);
            }
            return (cframe);
        }

        /// <summary>
        /// Yields the frame only for AndOperator, bare or typed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfTrueQuery(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(!exp.equalp(Symbols.AndOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndOperator))) {
                return (KStream.theEmptyStream);
            }
            return (cframe);
        }

        /// <summary>
        /// Same rebuild as SolveTermGoals, but with ModuloOperator as the outer operator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveQueryGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return (env.lookupVariable(Symbols.ModuloOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(((Flowable)(Compound.nil))))), null, globals));
        }

        /// <summary>
        /// Fact family (closureid 0) entry. It starts the split search from PairFrame.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFacts(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return (ExpandFactSegments(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Same split search as ExpandSegments, with the deferred next position under label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFactSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cvalue=null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segexp=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,((Flowable)(segexp))));
            while(exp != Compound.nil) {
                // Returns at the first position whose element test yields frames.
                bool rtb = ((cvalue = ExpandFactList(exp, cframe, env, globals)) == KStream.theEmptyStream);
                if(!rtb) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=cvalue;
                    Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
                    int ww = 4;
                    object[] aw=new object[]{ exp, iseg, ncframe, env, globals };
                    Zenletia.Kablok.Runtime.utils.GenericPromise ws=new Zenletia.Kablok.Runtime.utils.GenericPromise(gn, ww, aw);
                    return (eq.interleave(ws));
                }
                // Advances the split and extends the shared S1 segment.
                exp = exp.cdr;
                segexp.setEnd(exp);
            }
            // Always the empty stream, because exp is nil once the loop ends.
            return (ExpandFactList(exp, cframe, env, globals));
        }

        /// <summary>
        /// Tests the element at the split position, then binds S2 through label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFactList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStreams=ExpandFactItem(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=firstStreams;
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
                int ww = 3;
                object[] aw=new object[]{ exp.cdr, env, globals };
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction ins=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(gn, ww, aw);
                return (eq.flatmap(ins));
            }
            return (KStream.theEmptyStream);
        }

        /// <summary>
        /// Per-frame continuation that binds S2 for the Fact family.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRestFacts(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return (BindFactRest(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Binds S2 to the items after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFactRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }

        /// <summary>
        /// Only elements for which wfeCheckExpression returns non-null are searched further.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFactItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return (ExpandFactItemList(((Compound)exp), cframe, env, globals));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Tests the first item as the operator, then binds S3 through label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFactItemList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStreams=ExpandFactWithSegment(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=firstStreams;
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
                int ww = 2;
                object[] aw=new object[]{ exp.cdr, env, globals };
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction ins=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(gn, ww, aw);
                return (eq.flatmap(ins));
            }
            return (KStream.theEmptyStream);
        }

        /// <summary>
        /// Per-frame continuation that binds S3 for the Fact family.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFactRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return (BindFactTail(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Binds S3 to the matched compound's items after its head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFactTail(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }

        /// <summary>
        /// Runs the operator test on the head, then binds Func2 through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFactWithSegment(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinExp=null;
            joinExp = ExpandFactPair(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=joinExp;
			Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
			int ww = 1;
			object[] aw=new object[]{ exp, env, globals };
			Zenletia.Kablok.Runtime.utils.GenericInternalFunction ins=new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(gn, ww, aw);
            return (eq.flatmap(ins));
        }

        /// <summary>
        /// Stores the matched head as Func2 for SolveFactGoals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFactValue(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,((Flowable)(exp))));
            return (cframe);
        }

        /// <summary>
        /// Interleaves the AndOperator test with a label 0 promise running the AndAlsoOperator test
        /// on the same frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFactPair(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinExp=null;
            joinExp = ReturnIfTrueFact(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eq=joinExp;
			Zenletia.Kablok.Runtime.utils.DelayedCallInterface gn=this;
			int ww = 0;
			object[] aw=new object[]{ exp, ncframe, env, globals };
			Zenletia.Kablok.Runtime.utils.GenericPromise ws=new Zenletia.Kablok.Runtime.utils.GenericPromise(gn, ww, aw);
            return (eq.interleave(ws));
        }

        /// <summary>
        /// Yields the frame only for AndAlsoOperator, bare or typed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfNilFact(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(!exp.equalp(Symbols.AndAlsoOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndAlsoOperator))) {
                return (KStream.theEmptyStream);
            }
            return (cframe);
        }

        /// <summary>
        /// Yields the frame only for AndOperator, bare or typed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfTrueFact(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if(!exp.equalp(Symbols.AndOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndOperator))) {
                return (KStream.theEmptyStream);
            }
            return (cframe);
        }

        /// <summary>
        /// Same rebuild as SolveTermGoals, with DivideOperator as the outer operator. S1, S2, S3
        /// and Func2 must already be bound in env by adjoining a Fact-family frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFactGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return (env.lookupVariable(Symbols.DivideOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(((Flowable)(Compound.nil))))), null, globals));
        }
    }
}
