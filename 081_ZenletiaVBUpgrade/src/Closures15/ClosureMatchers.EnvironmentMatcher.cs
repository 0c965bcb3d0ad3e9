/*
 * Recognises one fixed shape of call expression in a rule-matching runtime and returns the
 * resulting bindings as a stream of frames. EnvironmentMatcher.match walks down a chain of small
 * methods. Each one checks a single functor or literal and passes the remaining arguments on,
 * either directly or through flatmap continuations that call() dispatches by integer label, using
 * state captured in object arrays. A successful check returns the current frame as its result, and
 * a failed one returns the empty stream. Where two alternatives apply, the first branch's stream
 * is interleaved with a promise for the second, and ArgumentListMatcher and AlternativeMatcher2
 * follow the same pattern.
 */
namespace Zenletia.VBUpgrade.Closures15
{
	using System;
    using matcher = Zenletia.Kablok.Runtime.matcher;
    using utils = Zenletia.Kablok.Runtime.utils;
    using evaluator = Zenletia.Kablok.Runtime.evaluator;
    using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
    using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	public partial class ClosureMatchers : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
        /// <summary>
        /// Accepts Call(Dot(Id(SystemLabel), Dot(Id(IoLabel), Dot(Id(FileLabel),
        /// Id(DeleteLabel)))), target), where every Call, Dot and Id has exactly the argument count
        /// shown. For example, a target of Paren(t) yields two frames: one binds DirRef to t and
        /// the other binds it to Paren(t). A plain target t yields only the frame that binds DirRef
        /// to t.
        /// </summary>
        [System.Serializable()]
        public class EnvironmentMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc 
        {
            /// <summary>
            /// Set by the constructor. The matching methods below take their own env parameter,
            /// which hides this field inside their bodies.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public EnvironmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                this.env = e;
            }

            /// <summary>
            /// Reached from match. A null result from wfeFunctorCheckExpression means exp is not a
            /// CallKeyword form, so the match fails with the empty stream. Otherwise the result is
            /// cast to a compound and only its argument list (cdr) is passed on, so the CallKeyword
            /// head is not matched again.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
            MatchAnyList(sexpressions.Sexp exp, evaluator.environments.Frame cframe,evaluator.environments.Environment env, evaluator.Globals globals )
            {
                        { sexpressions.Sexp expx1; if (!((expx1 = matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.CallKeyword)) == null)) { return this.MatchElements(((compounds.Compound)expx1).cdr,cframe,env,globals); } }
                            return evaluator.streams.KStream.theEmptyStream;

            }
            
            /// <summary>
            /// Matches the first call argument against the dotted chain through MatchHeadForm. For
            /// every frame that produces, flatmap runs label 4 (MatchSingleElement) on the rest of
            /// the list with that frame. The captured order {rest, env, globals} must stay in step
            /// with the casts in call case 4. An empty argument list fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchElements(compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                if (!(exp == compounds.Compound.nil))
                {
                    return MatchHeadForm(exp.car,cframe,env,globals)
                                .flatmap((evaluator.streams.InternalFunction)(new utils.GenericInternalFunction(this, 4, new System.Object[] { exp.cdr, env , globals})));
                }
                else 
                {
                    return evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Accepts only a one-element list: nil means there is no target, and a non-nil cdr
            /// means there are three or more call arguments. For example, Call(chain, x) arrives
            /// here as (x) and goes on, while Call(chain, x, y) arrives as (x y) and yields the
            /// empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
            MatchSingleElement(compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals )
            {
                if (!(exp == compounds.Compound.nil || exp.cdr !=compounds.Compound.nil))
                {
                    return InterleaveElements(exp.car,cframe,env,globals);
                }
                else
                    return evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Produces up to two frames for the target. MatchFirstForm binds DirRef to the inner
            /// element when the target is a one-argument ParenKeyword form, and the promise
            /// labelled 3 runs BindCurrentFrame to bind DirRef to the whole target. interleave
            /// merges the two streams, so a parenthesised target gets both bindings and any other
            /// target gets only the second.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            InterleaveElements(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                    // The promise captures this incoming frame, so the second branch starts from
                    // the bindings held before MatchFirstForm ran.
                    evaluator.environments.Frame p1 = cframe;
                    evaluator.streams.Flowable nf = null;
                    nf=MatchFirstForm(exp, cframe, env, globals);
                    return (nf).interleave((evaluator.streams.Forzable)(new utils.GenericPromise(this,3, new System.Object[] { exp, p1, env, globals})));
            }

            #region Semantic Functions

            /// <summary>
            /// Dispatches the continuations created in this class by their label. Flatmap
            /// continuations (labels 4, 2, 1 and 0) store {list, env, globals} and receive each
            /// produced frame as arg. The promise (label 3) stores {exp, frame, env, globals} and
            /// ignores arg. Reordering a state array without changing the matching case here breaks
            /// the casts, and labels not listed return null.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, sexpressions.Sexp arg)
            {
                switch (label)
                {
                    case 4: return MatchSingleElement((compounds.Compound)(state[0]), (evaluator.environments.Frame)(arg), (evaluator.environments.Environment)(state[1]), (evaluator.Globals)(state[2]));
                    case 3: return BindCurrentFrame((sexpressions.Sexp)(state[0]), (evaluator.environments.Frame)(state[1]), (evaluator.environments.Environment)(state[2]), (evaluator.Globals)(state[3]));
                    case 2: return MatchSingleForm((compounds.Compound)(state[0]), (evaluator.environments.Frame)(arg), (evaluator.environments.Environment)(state[1]), (evaluator.Globals)(state[2]));
                    case 1: return MatchSingleHead((compounds.Compound)(state[0]), (evaluator.environments.Frame)(arg), (evaluator.environments.Environment)(state[1]), (evaluator.Globals)(state[2]));
                    case 0: return MatchUnaryForm((compounds.Compound)(state[0]), (evaluator.environments.Frame)(arg), (evaluator.environments.Environment)(state[1]), (evaluator.Globals)(state[2]));
                }
                return null;
            }
            /// <summary>
            /// Override through which SchMatcherFunc callers start matching. It hands the same
            /// arguments to MatchAnyList.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                return MatchAnyList(exp, cframe, env, globals);
            }

            #endregion

            /// <summary>
            /// Second branch of InterleaveElements, reached through call label 3. It binds DirRef
            /// to the whole target expression. The frame returned by addBinding is reassigned and
            /// returned, and it stands as the single successful result.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            BindCurrentFrame(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                    //(set! R.cframe (bind-local env R.exp))
                    cframe = cframe.addBinding(new evaluator.environments.Binding(RuleSymbols.DirRef,exp));
                    return cframe;
            }

            /// <summary>
            /// Only a ParenKeyword form qualifies, and its arguments go to BindFirstElement. Any
            /// other target gives no frames from this branch.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchFirstForm(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                        { sexpressions.Sexp expx1; if (!((expx1 = matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.ParenKeyword)) == null)) { return this.BindFirstElement(((compounds.Compound)expx1).cdr,cframe,env,globals); } }
                            return evaluator.streams.KStream.theEmptyStream;

            }
            
            /// <summary>
            /// Requires exactly one element inside the parentheses, then binds DirRef to that
            /// element rather than to the parenthesised form. For example, Paren(x) binds DirRef to
            /// x, while Paren() or Paren(x, y) yields the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            BindFirstElement(compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                if (!(exp == compounds.Compound.nil || exp.cdr !=compounds.Compound.nil))
                {
                    cframe = cframe.addBinding(new evaluator.environments.Binding(RuleSymbols.DirRef,exp.car));
                    return cframe;
                }
                else
                    return evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Outermost link of the chain expected as the first call argument. It must be a
            /// DotKeyword form, and MatchHeadElements checks its operands.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchHeadForm(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                        { sexpressions.Sexp expx1; if (!((expx1 = matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotKeyword)) == null)) { return this.MatchHeadElements(((compounds.Compound)expx1).cdr,cframe,env,globals); } }
                            return evaluator.streams.KStream.theEmptyStream;

            }
            
            /// <summary>
            /// The left operand must be Id(SystemLabel), checked through MatchKeywordForm. For each
            /// frame that results, label 2 runs MatchSingleForm on the remaining operands. A Dot
            /// with no operands fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchHeadElements(compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                if (!(exp == compounds.Compound.nil))
                {
                    return MatchKeywordForm(exp.car,cframe,env,globals)
                                .flatmap((evaluator.streams.InternalFunction)(new utils.GenericInternalFunction(this, 2, new System.Object[] { exp.cdr, env , globals})));
                }
                else 
                {
                    return evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Exactly one operand may remain after the left one. That right operand must itself be
            /// the next Dot level, checked by MatchLeadingForm, so Dot(a) and Dot(a, b, c) both
            /// fail here.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
            MatchSingleForm(compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals )
            {
                if (!(exp == compounds.Compound.nil || exp.cdr !=compounds.Compound.nil))
                {
                    return MatchLeadingForm(exp.car,cframe,env,globals);
                }
                else
                    return evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Second Dot level of the chain. Its operands are checked by MatchLeadingElements.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchLeadingForm(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                        { sexpressions.Sexp expx1; if (!((expx1 = matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotKeyword)) == null)) { return this.MatchLeadingElements(((compounds.Compound)expx1).cdr,cframe,env,globals); } }
                            return evaluator.streams.KStream.theEmptyStream;

            }
            
            /// <summary>
            /// At this level the left operand must be Id(IoLabel), checked through MatchSymbolForm.
            /// Label 1 then hands the remaining operands to MatchSingleHead.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchLeadingElements(compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                if (!(exp == compounds.Compound.nil))
                {
                    return MatchSymbolForm(exp.car,cframe,env,globals)
                                .flatmap((evaluator.streams.InternalFunction)(new utils.GenericInternalFunction(this, 1, new System.Object[] { exp.cdr, env , globals})));
                }
                else 
                {
                    return evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The second level's single right operand must be the innermost Dot form, checked by
            /// MatchTailForm. Any other operand count yields the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
            MatchSingleHead(compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals )
            {
                if (!(exp == compounds.Compound.nil || exp.cdr !=compounds.Compound.nil))
                {
                    return MatchTailForm(exp.car,cframe,env,globals);
                }
                else
                    return evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Third and innermost Dot level. Its operands go to MatchTailElements.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchTailForm(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                        { sexpressions.Sexp expx1; if (!((expx1 = matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotKeyword)) == null)) { return this.MatchTailElements(((compounds.Compound)expx1).cdr,cframe,env,globals); } }
                            return evaluator.streams.KStream.theEmptyStream;

            }
            
            /// <summary>
            /// At this level the left operand must be Id(FileLabel), checked through MatchTagForm.
            /// Label 0 then passes the rest to MatchUnaryForm.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchTailElements(compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                if (!(exp == compounds.Compound.nil))
                {
                    return MatchTagForm(exp.car,cframe,env,globals)
                                .flatmap((evaluator.streams.InternalFunction)(new utils.GenericInternalFunction(this, 0, new System.Object[] { exp.cdr, env , globals})));
                }
                else 
                {
                    return evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The innermost Dot must have exactly one right operand, and that operand is checked
            /// as Id(DeleteLabel) by MatchUnaryBody.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
            MatchUnaryForm(compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals )
            {
                if (!(exp == compounds.Compound.nil || exp.cdr !=compounds.Compound.nil))
                {
                    return MatchUnaryBody(exp.car,cframe,env,globals);
                }
                else
                    return evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Only an IdKeyword form qualifies here. Its argument list goes to MatchEmptyTail.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchUnaryBody(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                        { sexpressions.Sexp expx1; if (!((expx1 = matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdKeyword)) == null)) { return this.MatchEmptyTail(((compounds.Compound)expx1).cdr,cframe,env,globals); } }
                            return evaluator.streams.KStream.theEmptyStream;

            }
            
            /// <summary>
            /// The negated test accepts only a one-element list whose element is equalp to
            /// DeleteLabel. A nil list, an extra element or a different value fails. No binding is
            /// added, and the frame passes through unchanged as the single result.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchEmptyTail(compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                if (!(exp == compounds.Compound.nil || exp.cdr != compounds.Compound.nil || !exp.car.equalp(FileRuleLiterals.DeleteLabel)))
                {
                    return cframe;
                }
                else
                    return evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Left operand check for the innermost Dot level. It requires an IdKeyword form and
            /// lets MatchTagTail check the label.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchTagForm(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                        { sexpressions.Sexp expx1; if (!((expx1 = matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdKeyword)) == null)) { return this.MatchTagTail(((compounds.Compound)expx1).cdr,cframe,env,globals); } }
                            return evaluator.streams.KStream.theEmptyStream;

            }
            
            /// <summary>
            /// Same one-element test as MatchEmptyTail, but the element must equal FileLabel.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchTagTail(compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                if (!(exp == compounds.Compound.nil || exp.cdr != compounds.Compound.nil || !exp.car.equalp(FileRuleLiterals.FileLabel)))
                {
                    return cframe;
                }
                else
                    return evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Left operand check for the second Dot level. It requires an IdKeyword form and lets
            /// MatchSymbolTail check the label.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchSymbolForm(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                        { sexpressions.Sexp expx1; if (!((expx1 = matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdKeyword)) == null)) { return this.MatchSymbolTail(((compounds.Compound)expx1).cdr,cframe,env,globals); } }
                            return evaluator.streams.KStream.theEmptyStream;

            }
            
            /// <summary>
            /// Same one-element test, but the element must equal IoLabel.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchSymbolTail(compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                if (!(exp == compounds.Compound.nil || exp.cdr != compounds.Compound.nil || !exp.car.equalp(FileRuleLiterals.IoLabel)))
                {
                    return cframe;
                }
                else
                    return evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Left operand check for the outermost Dot level. It requires an IdKeyword form and
            /// lets MatchKeywordTail check the label.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchKeywordForm(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                        { sexpressions.Sexp expx1; if (!((expx1 = matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdKeyword)) == null)) { return this.MatchKeywordTail(((compounds.Compound)expx1).cdr,cframe,env,globals); } }
                            return evaluator.streams.KStream.theEmptyStream;

            }
            
            /// <summary>
            /// Same one-element test, but the element must equal SystemLabel. Like the other label
            /// checks, it adds no binding.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchKeywordTail(compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                if (!(exp == compounds.Compound.nil || exp.cdr != compounds.Compound.nil || !exp.car.equalp(FileRuleLiterals.SystemLabel)))
                {
                    return cframe;
                }
                else
                    return evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        public partial class ArgumentListMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc 
        {
            /// <summary>
            /// Succeeds when exp is equalp to DirLabel (CheckSecondTag) or to VbDirName
            /// (CheckFirstTag, reached through promise label 0), and interleave joins the two
            /// branches. Neither branch adds a binding, so each success returns the incoming frame
            /// unchanged, and an exp equal to neither yields no frames.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchBoth(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                    evaluator.environments.Frame p1 = cframe;
                    evaluator.streams.Flowable nf = null;
                    nf=CheckSecondTag(exp, cframe, env, globals);
                    return (nf).interleave((evaluator.streams.Forzable)(new utils.GenericPromise(this,0, new System.Object[] { exp, p1, env, globals})));
            }

            /// <summary>
            /// Reached through call label 0 from the promise built in MatchBoth. It uses the frame
            /// saved there rather than any frame produced by the first branch.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            CheckFirstTag(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                        if (!exp.equalp(FileRuleLiterals.VbDirName))
                        {
                            return evaluator.streams.KStream.theEmptyStream;
                        }
                        return cframe;
            }
            
            #region Semantic Functions

            /// <summary>
            /// Only label 0 is handled here. Its state is {exp, frame, env, globals}, as built in
            /// MatchBoth, and arg is unused. Every other label returns null.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, sexpressions.Sexp arg)
            {
                switch (label)
                {
                    case 0: return CheckFirstTag((sexpressions.Sexp)(state[0]), (evaluator.environments.Frame)(state[1]), (evaluator.environments.Environment)(state[2]), (evaluator.Globals)(state[3]));
                }
                return null;
            }
            /// <summary>
            /// Hands the same arguments to MatchFunctorList to start matching.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                return MatchFunctorList(exp, cframe, env, globals);
            }

            #endregion

            /// <summary>
            /// First branch of MatchBoth. It passes the frame through only when exp equals
            /// DirLabel.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            CheckSecondTag(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                        if (!exp.equalp(FileRuleLiterals.DirLabel))
                        {
                            return evaluator.streams.KStream.theEmptyStream;
                        }
                        return cframe;
            }
        }
        [System.Serializable()]
        public partial class AlternativeMatcher2 : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc 
        {
            /// <summary>
            /// Set by the constructor. The methods shown take their own env parameter, which hides
            /// this field inside them.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public AlternativeMatcher2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                this.env = e;
            }

            /// <summary>
            /// Runs MatchCheckedCompound first and interleaves its frames with a promise tagged 11.
            /// The promise holds {exp, frame, env, globals}, so the second alternative starts from
            /// the incoming frame rather than from anything the first branch bound.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchAlternatives(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                    evaluator.environments.Frame p1 = cframe;
                    evaluator.streams.Flowable nf = null;
                    nf=MatchCheckedCompound(exp, cframe, env, globals);
                    return (nf).interleave((evaluator.streams.Forzable)(new utils.GenericPromise(this,11, new System.Object[] { exp, p1, env, globals})));
            }

            /// <summary>
            /// Passes its arguments unchanged to Match and returns that stream as it is.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            MatchAlternativeHead(sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
            {
                        return Match(exp, cframe, env, globals);
            }
        }
    }
}
