/*
 * Rewrites an argument list by finding one element that is a compound led by an AndOperator or
 * AndAlsoOperator term, then rebuilding the list around it and handing the result to a fixed outer
 * operator. apply picks one of four variants by closureid. Each variant has the same chain of
 * expand methods, which search the list lazily and build a Frame binding four names: S1 (elements
 * before the match), Func2 (the leading term), S3 (the element's remaining items) and S2 (elements
 * after the match). Deferred steps are GenericPromise or GenericInternalFunction objects that
 * carry a label and a state array and come back through call, which sends each label to its
 * method. The RunClause methods read the bindings from an environment adjoined with a found frame.
 * They differ only in the outer operator: IsOperator, TypeOfIsOperator, ShiftLeftOperator or
 * ShiftRightOperator.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;


using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    
    /// <summary>
    /// Each variant owns a block of six call labels: First 0–5, Second 6–11, Third 12–17, Fourth
    /// 18–23. Within a block the offsets play the same roles: +0 is the AndAlso alternative, +1
    /// binds Func2, +2 binds S3, +3 binds S2, +4 resumes the segment search and +5 runs the rewrite
    /// for one frame. A label must match both where its promise or function is created and its case
    /// in call, or a step runs the wrong method.
    /// </summary>
    [System.Serializable]
    public class QueryClosure16 : ClosureAtom
    {
        /// <summary>
        /// Entry point for closureid 3. The search starts from the empty frame PairFrame.nil and
        /// passes exp as both the current position and the segment start iseg, so S1 begins as an
        /// empty prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
            return ExpandClauseSegmentsFourth(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks the list one suffix at a time, looking for the first position whose element
        /// matches; S1 is the prefix from iseg up to that position. For iseg (a b c) with a match
        /// only at c, S1 ends up covering a and b. Only the first matching position is searched
        /// eagerly. Later positions are left to a GenericPromise, so further splits are produced
        /// only when that promise is invoked.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseSegmentsFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // res holds the frame reference as received, before S1 is bound. The promise keeps it,
            // so a resumed search starts from the same base and creates its own segment rather
            // than reusing tobeaddedseg.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame res = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable extendenv = null;
            
            // One SegmentAtom is bound into cframe, and setEnd then moves its end in place as the
            // loop advances. This works only because the method returns at the first match, so the
            // end never moves after a frame holding it has been handed out.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tobeaddedseg = new SegmentAtom(iseg, exp);
            
            
            cframe = cframe.addBinding(new Binding(Symbols.S1, tobeaddedseg));
            
            
            while (exp != Compound.nil)
            {
                // Failure is detected by reference against KStream.theEmptyStream, so every
                // no-match path below must return that exact object. Any other empty stream would
                // be taken as a match and returned.
                if ((extendenv = ExpandClauseListFourth((exp as Compound), cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The promise stores exp, iseg, res, env and globals as state[0..4]. Label 22
                    // in call reruns this method on the cdr of exp, so the next position is tried
                    // with the same prefix start and base frame.
                    return extendenv.interleave(new GenericPromise(this, 22, exp, iseg, res, env, globals));
                }
                else
                {
                    // No match at this position: step to the next element and stretch S1 to cover
                    // the element just rejected.
                    exp = exp.cdr;
                    tobeaddedseg.setEnd(exp);
                }
                ;
            }
            
            // exp is nil here, and ExpandClauseListFourth returns KStream.theEmptyStream for nil.
            // So a list with no matching element, including an empty list, yields the empty
            // stream.
            return ExpandClauseListFourth(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries to match the element at the head of exp. For each frame that match yields, label
        /// 21 binds S2 to everything after that element. It returns theEmptyStream for nil so the
        /// caller's reference check sees a failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseListFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The flatmap function carries exp.cdr, env and globals as state[0..2]; the frame
                // from the element match arrives in call as arg.
                return ExpandClauseElementFourth(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds S2 to the elements after the matched one. If the matched element was the last, exp
        /// is nil and S2 is the segment from nil to nil, an empty run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseTailFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindClauseSegmentFourth(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S2 becomes a SegmentAtom from exp to Compound.nil, the whole remaining tail. The frame
        /// returned by addBinding is returned directly as the Flowable result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseSegmentFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// An element qualifies only if WfeHelper.wfeCheckExpression returns non-null for it, and
        /// that returned value, not the element as written, is what the item search walks. A null
        /// result means no match at this position and yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseElementFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
                      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkedexp;
            if ((checkedexp = (WfeHelper.wfeCheckExpression(exp))) != null)
            {
                // The checked value is cast to Compound, so a non-null result that is not a
                // Compound throws InvalidCastException instead of failing the match.
                return ExpandClauseElementsFourth(((Compound)checkedexp), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
            ;
        }
        /// <summary>
        /// Matches a compound element whose first item is an accepted term; the items after that
        /// term become S3 through label 20. An empty compound matches nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseElementsFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Label 20 carries exp.cdr, env and globals; the frame from the term match arrives
                // as arg.
                return ExpandClauseTermFourth((exp.car as Sexp), cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds S3 to the element's items after its leading term. For (And x y) that is x y; for
        /// the one-item element (And), S3 is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseRestFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindClauseRestFourth(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The segment runs from exp to Compound.nil, so S3 always extends to the end of the
        /// element's list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseRestFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Collects every frame in which exp is accepted as an And or AndAlso term, then binds
        /// Func2 to exp in each of those frames through label 19.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseTermFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tobeadded = KStream.theEmptyStream;
            tobeadded = ExpandClauseTermDeferredFourth(exp, cframe, env, globals);
            // Label 19 carries exp itself as state[0], so the bound Func2 is the term as it
            // appears in the element.
            return tobeadded.flatmap(new GenericInternalFunction(this, 19, exp, env, globals));
        }
        /// <summary>
        /// Func2 receives exp unchanged. For a typed expression wrapping AndOperator, the wrapper
        /// itself is bound, not the inner symbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseTermFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// Offers two alternatives for the same term. The AndOperator test runs now; the
        /// AndAlsoOperator test is deferred through a promise with label 18 that keeps exp and the
        /// frame res. interleave merges both results into one stream, and a term that passes
        /// neither test yields no frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseTermDeferredFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame res = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable picked = null;
            picked = MatchesMarkerBFourth(exp, cframe, env, globals);
            return picked.interleave(new GenericPromise(this, 18, exp, res, env, globals));
        }
        /// <summary>
        /// Accepts exp if it equals AndAlsoOperator, or if it is a typed expression whose inner
        /// expression equals it; since &amp;&amp; binds tighter than ||, the test reads equal ||
        /// (typed &amp;&amp; inner equal). On success the incoming frame is returned unchanged as
        /// the result; otherwise theEmptyStream is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesMarkerAFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp.equalp(Symbols.AndAlsoOperator)) || (exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.AndAlsoOperator))))
            {
                return KStream.theEmptyStream;
            }
            ;
            return cframe;
        }
        /// <summary>
        /// Same test as MatchesMarkerAFourth but against AndOperator. This is the alternative
        /// evaluated immediately, before the deferred AndAlso check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesMarkerBFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp.equalp(Symbols.AndOperator)) || (exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.AndOperator))))
            {
                return KStream.theEmptyStream;
            }
            ;
            return cframe;
        }
        /// <summary>
        /// Rebuilds the argument list from the bindings visible in env and applies
        /// ShiftRightOperator to it. Working from the innermost call outward: Func2 is applied to
        /// S3, that result is made the sole item of a list passed to ParenOperator, the
        /// ParenOperator result is put ahead of S2, and S1 is added in front. For S1 = a b, Func2 =
        /// And, S3 = x y and S2 = c, the operator receives a, b, then ParenOperator's result for
        /// And applied to x y, then c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunClauseFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.ShiftRightOperator)
                .apply(env.lookupVariable(Symbols.S1)
                       .crossAppend(env.lookupVariable(Symbols.ParenOperator)
                                    .apply(env.lookupVariable(Symbols.Func2)
                                           .apply(env.lookupVariable(Symbols.S3)
                                                  .crossAppend((Flowable)Compound.nil), null, globals)
                                           .crossCons((Flowable)Compound.nil), null, globals)
                                    .crossCons(env.lookupVariable(Symbols.S2)
                                               .crossAppend((Flowable)Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry for closureid 2. It uses the same empty-frame start as the Fourth variant, but its
        /// deferred steps go through labels 12–17.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
            return ExpandClauseSegmentsThird(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Trace for (p (And q) r), assuming p does not match. The loop moves to ((And q) r) and
        /// S1's end moves past p. There the match binds Func2 = And, S3 = q and S2 = r, and the
        /// label 16 promise holds ((And q) r), so invoking it resumes the search at (r).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseSegmentsThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // For the first call from ExpandClauseThird, res is PairFrame.nil, so every resumed
            // search also starts again from an empty frame plus a fresh S1.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame res = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable extendenv = null;
            
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tobeaddedseg = new SegmentAtom(iseg, exp);
            
            
            // S1 is bound before any position is tried, so frames from any match found below carry
            // it. Its extent at that moment is whatever setEnd last set.
            cframe = cframe.addBinding(new Binding(Symbols.S1, tobeaddedseg));
            
            
            while (exp != Compound.nil)
            {
                // A non-empty result here already holds all four bindings: S1 from this method,
                // Func2 and S3 from the element match, and S2 from label 15.
                if ((extendenv = ExpandClauseListThird((exp as Compound), cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Once this branch is taken the method never returns to the loop, so later
                    // positions are reached only through label 16.
                    return extendenv.interleave(new GenericPromise(this, 16, exp, iseg, res, env, globals));
                }
                else
                {
                    exp = exp.cdr;
                    tobeaddedseg.setEnd(exp);
                }
                ;
            }
            
            // When a resumed search arrives with exp already nil, the loop body never runs and
            // this line returns the empty stream at once.
            return ExpandClauseListThird(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Head-element match for the Third variant. Label 15 carries exp.cdr, so S2 starts right
        /// after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseListThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                return ExpandClauseElementThird(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 15 lands here, with the frame from the element match as cframe and the list after
        /// the matched element as exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseTailThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindClauseSegmentThird(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// For exp (r s), S2 is bound to the run r s; for nil it is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseSegmentThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Because the helper's result is what gets searched, the items examined below come from
        /// the value returned by WfeHelper.wfeCheckExpression, not necessarily from the element as
        /// it stood in the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseElementThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
                      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkedexp;
            if ((checkedexp = (WfeHelper.wfeCheckExpression(exp))) != null)
            {
                return ExpandClauseElementsThird(((Compound)checkedexp), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
            ;
        }
        /// <summary>
        /// Only the first item of the element is tested as a term; label 14 then binds the
        /// remaining items as S3. (And q) gives Func2 = And and S3 = q, while (q And) fails because
        /// its first item q is neither an And nor an AndAlso term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseElementsThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                return ExpandClauseTermThird((exp.car as Sexp), cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 14 lands here with the frame from the term match; exp is the element's item list
        /// after its first item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseRestThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindClauseRestThird(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseRestThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Label 13 then binds Func2 in each frame that the deferred AndOperator/AndAlsoOperator
        /// check produced for this term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseTermThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tobeadded = KStream.theEmptyStream;
            tobeadded = ExpandClauseTermDeferredThird(exp, cframe, env, globals);
            return tobeadded.flatmap(new GenericInternalFunction(this, 13, exp, env, globals));
        }
        /// <summary>
        /// The term bound under Func2 is later looked up and has apply called on it by
        /// RunClauseThird, so the bound value must support apply when the rewrite runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseTermThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// Label 12 carries exp and res, so the AndAlso check runs against the same frame the
        /// AndOperator check received.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseTermDeferredThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame res = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable picked = null;
            picked = MatchesMarkerBThird(exp, cframe, env, globals);
            return picked.interleave(new GenericPromise(this, 12, exp, res, env, globals));
        }
        /// <summary>
        /// A typed expression whose getExpression equals AndAlsoOperator passes through the second
        /// half of the test. AndOperator itself fails here and is left to MatchesMarkerBThird.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesMarkerAThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp.equalp(Symbols.AndAlsoOperator)) || (exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.AndAlsoOperator))))
            {
                return KStream.theEmptyStream;
            }
            ;
            return cframe;
        }
        /// <summary>
        /// For AndOperator, or a typed expression wrapping it, the incoming frame is returned
        /// unchanged; anything else gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesMarkerBThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp.equalp(Symbols.AndOperator)) || (exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.AndOperator))))
            {
                return KStream.theEmptyStream;
            }
            ;
            return cframe;
        }
        /// <summary>
        /// Same rebuild as RunClauseFourth, but the outer operator is ShiftLeftOperator. Every name
        /// is read with env.lookupVariable, so env must reach S1, S2, S3 and Func2 from a matched
        /// frame, and also ParenOperator and ShiftLeftOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunClauseThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.ShiftLeftOperator)
                .apply(env.lookupVariable(Symbols.S1)
                       .crossAppend(env.lookupVariable(Symbols.ParenOperator)
                                    .apply(env.lookupVariable(Symbols.Func2)
                                           .apply(env.lookupVariable(Symbols.S3)
                                                  .crossAppend((Flowable)Compound.nil), null, globals)
                                           .crossCons((Flowable)Compound.nil), null, globals)
                                    .crossCons(env.lookupVariable(Symbols.S2)
                                               .crossAppend((Flowable)Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry for closureid 1; the deferred steps of this variant use labels 6–11.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
            return ExpandClauseSegmentsSecond(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// A match at the very first element leaves S1 empty, because the segment is created while
        /// iseg and exp are the same list. For ((AndAlso u) v) the frame has an empty S1, Func2 =
        /// AndAlso, S3 = u and S2 = v.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseSegmentsSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame res = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable extendenv = null;
            
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tobeaddedseg = new SegmentAtom(iseg, exp);
            
            
            cframe = cframe.addBinding(new Binding(Symbols.S1, tobeaddedseg));
            
            
            while (exp != Compound.nil)
            {
                // Each attempt builds on cframe, which already contains S1 with its end at the
                // current position, so every frame returned for this position carries the prefix
                // up to it.
                if ((extendenv = ExpandClauseListSecond((exp as Compound), cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The label 10 promise stores this exp as state[0], and call takes its cdr
                    // before resuming, so the same position is never tried twice.
                    return extendenv.interleave(new GenericPromise(this, 10, exp, iseg, res, env, globals));
                }
                else
                {
                    exp = exp.cdr;
                    tobeaddedseg.setEnd(exp);
                }
                ;
            }
            
            // Only reached with exp at nil, so this returns theEmptyStream and tells apply that
            // this variant found nothing.
            return ExpandClauseListSecond(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Label 9 receives exp.cdr; when the matched element is the last one, that is nil and S2
        /// ends up empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseListSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                return ExpandClauseElementSecond(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 9 lands here; cframe already holds S1, Func2 and S3 from the earlier steps.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseTailSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindClauseSegmentSecond(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S2 spans from exp to Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseSegmentSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// A null from the helper rejects this position without looking at the element's items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseElementSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
                      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkedexp;
            if ((checkedexp = (WfeHelper.wfeCheckExpression(exp))) != null)
            {
                return ExpandClauseElementsSecond(((Compound)checkedexp), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
            ;
        }
        /// <summary>
        /// For the element (AndAlso) with no further items, the term still matches, and label 8
        /// binds S3 to the empty segment from nil to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseElementsSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                return ExpandClauseTermSecond((exp.car as Sexp), cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 8 lands here with the term-matched frame; exp is the element's item list after its
        /// leading term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseRestSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindClauseRestSecond(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S3 spans from exp to Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseRestSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Label 7 binds Func2 in each frame produced by the marker checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseTermSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tobeadded = KStream.theEmptyStream;
            tobeadded = ExpandClauseTermDeferredSecond(exp, cframe, env, globals);
            return tobeadded.flatmap(new GenericInternalFunction(this, 7, exp, env, globals));
        }
        /// <summary>
        /// Binds the term as written under Func2 and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseTermSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// The AndOperator check runs now; label 6 holds exp and res for the AndAlsoOperator check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseTermDeferredSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame res = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable picked = null;
            picked = MatchesMarkerBSecond(exp, cframe, env, globals);
            return picked.interleave(new GenericPromise(this, 6, exp, res, env, globals));
        }
        /// <summary>
        /// Succeeds for AndAlsoOperator or a typed expression wrapping it, returning the frame
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesMarkerASecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp.equalp(Symbols.AndAlsoOperator)) || (exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.AndAlsoOperator))))
            {
                return KStream.theEmptyStream;
            }
            ;
            return cframe;
        }
        /// <summary>
        /// Succeeds for AndOperator or a typed expression wrapping it, returning the frame
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesMarkerBSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp.equalp(Symbols.AndOperator)) || (exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.AndOperator))))
            {
                return KStream.theEmptyStream;
            }
            ;
            return cframe;
        }
        /// <summary>
        /// Outer operator TypeOfIsOperator. Each apply in the rebuild is called with null as its
        /// second argument and with the globals passed in from call or apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunClauseSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.TypeOfIsOperator)
                .apply(env.lookupVariable(Symbols.S1)
                       .crossAppend(env.lookupVariable(Symbols.ParenOperator)
                                    .apply(env.lookupVariable(Symbols.Func2)
                                           .apply(env.lookupVariable(Symbols.S3)
                                                  .crossAppend((Flowable)Compound.nil), null, globals)
                                           .crossCons((Flowable)Compound.nil), null, globals)
                                    .crossCons(env.lookupVariable(Symbols.S2)
                                               .crossAppend((Flowable)Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry for closureid 0, the value closureid has before the constructor sets it; labels
        /// 0–5 belong to this variant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
            return ExpandClauseSegmentsFirst(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// With no match, for (a b) where neither element qualifies, S1 is stretched over the whole
        /// list, the loop ends at nil and theEmptyStream comes back, which sends apply to its
        /// no-match handling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseSegmentsFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame res = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable extendenv = null;
            
            // The segment object is created here and handed to the frame at once, so the setEnd
            // calls in the loop change the S1 that this frame sees.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tobeaddedseg = new SegmentAtom(iseg, exp);
            
            
            cframe = cframe.addBinding(new Binding(Symbols.S1, tobeaddedseg));
            
            
            while (exp != Compound.nil)
            {
                // Every position is tried with the same cframe, so a failed attempt leaves no
                // bindings behind apart from the moved end of S1.
                if ((extendenv = ExpandClauseListFirst((exp as Compound), cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Label 4 resumes this search one element further on, from the saved res frame
                    // and the original iseg.
                    return extendenv.interleave(new GenericPromise(this, 4, exp, iseg, res, env, globals));
                }
                else
                {
                    exp = exp.cdr;
                    tobeaddedseg.setEnd(exp);
                }
                ;
            }
            
            return ExpandClauseListFirst(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseListFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Label 3 carries the elements after the head one; those become S2 for each frame
                // the element match yields.
                return ExpandClauseElementFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseTailFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Label 3 lands here with the element-matched frame as cframe.
            return BindClauseSegmentFirst(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseSegmentFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // S2 spans from exp to Compound.nil.
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseElementFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
                      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkedexp;
            // Non-null from the helper lets the element's items be searched; null rejects this
            // position.
            if ((checkedexp = (WfeHelper.wfeCheckExpression(exp))) != null)
            {
                return ExpandClauseElementsFirst(((Compound)checkedexp), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
            ;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseElementsFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Label 2 binds the items after the first as S3 in each frame where that first
                // item was an accepted term.
                return ExpandClauseTermFirst((exp.car as Sexp), cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseRestFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Label 2 lands here with the term-matched frame.
            return BindClauseRestFirst(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseRestFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // S3 spans from exp to Compound.nil.
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseTermFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tobeadded = KStream.theEmptyStream;
            tobeadded = ExpandClauseTermDeferredFirst(exp, cframe, env, globals);
            // Label 1 binds Func2 to this term in each frame from the deferred check.
            return tobeadded.flatmap(new GenericInternalFunction(this, 1, exp, env, globals));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseTermFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds the term as written under Func2.
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseTermDeferredFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame res = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable picked = null;
            // The AndOperator check runs now; label 0 defers the AndAlsoOperator check with the
            // same exp and frame.
            picked = MatchesMarkerBFirst(exp, cframe, env, globals);
            return picked.interleave(new GenericPromise(this, 0, exp, res, env, globals));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesMarkerAFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Succeeds for AndAlsoOperator or a typed expression wrapping it.
            if (!((exp.equalp(Symbols.AndAlsoOperator)) || (exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.AndAlsoOperator))))
            {
                return KStream.theEmptyStream;
            }
            ;
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesMarkerBFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Succeeds for AndOperator or a typed expression wrapping it.
            if (!((exp.equalp(Symbols.AndOperator)) || (exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.AndOperator))))
            {
                return KStream.theEmptyStream;
            }
            ;
            return cframe;
        }
        /// <summary>
        /// Outer operator IsOperator; the rebuilt list has the same shape as in the other three
        /// variants.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunClauseFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.IsOperator)
                .apply(env.lookupVariable(Symbols.S1)
                       .crossAppend(env.lookupVariable(Symbols.ParenOperator)
                                    .apply(env.lookupVariable(Symbols.Func2)
                                           .apply(env.lookupVariable(Symbols.S3)
                                                  .crossAppend((Flowable)Compound.nil), null, globals)
                                           .crossCons((Flowable)Compound.nil), null, globals)
                                    .crossCons(env.lookupVariable(Symbols.S2)
                                               .crossAppend((Flowable)Compound.nil))), null, globals);
        }
        /// <summary>
        /// Callback target for every deferred step. label picks the method. state holds the values
        /// given after the label when the GenericPromise or GenericInternalFunction was created, in
        /// the same order. arg is the value a flatmap function receives: the frame from the
        /// previous step for the bind labels, and an item whose head is the frame for the run
        /// labels. An unknown label matches no case and returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch(label){

            // Run step in CallXOperator mode for the Fourth variant. The frame at the head of arg
            // is adjoined to the closure's own env, not to an environment from state; state[0]
            // holds only globals.
            case(23):
                 {
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult field and read back on the next line, so that
                    // field is shared by every closure that routes its result the same way.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((arg.getHead() as Frame));
                    
                    result = RunClauseFourth(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
                }
                break;
            // Resumes the segment search one element later; state is exp, iseg, res, env and
            // globals as stored by the promise.
            case(22): result = ExpandClauseSegmentsFourth(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            // arg is the frame from the element match, and state[0] is the list after that
            // element.
            case(21): result = ExpandClauseTailFourth((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                break;
            // arg is the frame from the term match, and state[0] is the element's items after its
            // leading term.
            case(20): result = ExpandClauseRestFourth((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                break;
            // arg is the frame from the marker checks, and state[0] is the term to bind as Func2.
            case(19): result = BindClauseTermFourth((Sexp)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                break;
            // This is a promise, not a function: the frame comes from state[1], saved before the
            // AndOperator check, and arg is not read.
            case(18): result = MatchesMarkerAFourth((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            // Same as label 23, but the rewrite uses ShiftLeftOperator.
            case(17): {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((arg.getHead() as Frame));
                    
                    result = RunClauseThird(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
                }
                break;
            // Resume for the Third variant; state has the same five-slot layout as label 22.
            case(16): result = ExpandClauseSegmentsThird(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case(15): result = ExpandClauseTailThird((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                break;
            case(14): result = ExpandClauseRestThird((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                break;
            case(13): result = BindClauseTermThird((Sexp)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                break;
            case(12): result = MatchesMarkerAThird((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            // Same as label 23, but the rewrite uses TypeOfIsOperator.
            case(11): {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((arg.getHead() as Frame));
                    
                    result = RunClauseSecond(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
                }
                break;
            // Resume for the Second variant; the cdr is taken here, not by the promise's creator.
            case(10): result = ExpandClauseSegmentsSecond(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case(9): result = ExpandClauseTailSecond((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                break;
            case(8): result = ExpandClauseRestSecond((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                break;
            case(7): result = BindClauseTermSecond((Sexp)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                break;
            case(6): result = MatchesMarkerASecond((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            // Same as label 23, but the rewrite uses IsOperator.
            case(5): {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((arg.getHead() as Frame));
                    
                    result = RunClauseFirst(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
                }
                break;
            // Resume for the First variant, from the position after state[0].
            case(4): result = ExpandClauseSegmentsFirst(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case(3): result = ExpandClauseTailFirst((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                break;
            case(2): result = ExpandClauseRestFirst((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                break;
            case(1): result = BindClauseTermFirst((Sexp)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                break;
            // Deferred AndAlsoOperator check for the First variant, against the frame saved in
            // state[1].
            case(0): result = MatchesMarkerAFirst((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects the variant in apply: 0 First, 1 Second, 2 Third, 3 Fourth. Any other value
        /// matches no case.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored. env goes to the base class and is the environment
        /// that apply and call adjoin frames to.
        /// </summary>
        public QueryClosure16(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){closureid = cid;}
        /// <summary>
        /// args is the list to search. exp sets the mode and the fallback: the CallXOperator symbol
        /// asks for a rewrite for every found frame, and any other value makes only the first frame
        /// count. When nothing matches, exp decides the result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable textpr = null;
            switch(closureid){

            
            case(3):
            {
                // textpr is the stream of frames, and only a reference test against theEmptyStream
                // tells that the search found nothing.
                textpr = ExpandClauseFourth(args, env, globals);
                if (textpr != KStream.theEmptyStream)
                {
                    // With CallXOperator every frame is passed to label 23. Otherwise getHead
                    // takes just the first frame, and frames after it are not used.
                    result = (exp == Symbols.CallXOperator)?
                        textpr.flatmap(new GenericInternalFunction(this, 23, globals)):
                            RunClauseFourth(env.adjoin((textpr.getHead() as Frame)), globals);
                }
            }
            break;
            
            
            case(2):
            {
                textpr = ExpandClauseThird(args, env, globals);
                if (textpr != KStream.theEmptyStream)
                {
                    // Third variant: label 17 for CallXOperator, otherwise ShiftLeftOperator on
                    // the first frame.
                    result = (exp == Symbols.CallXOperator)?
                        textpr.flatmap(new GenericInternalFunction(this, 17, globals)):
                            RunClauseThird(env.adjoin((textpr.getHead() as Frame)), globals);
                }
            }
            break;
            
            
            case(1):
            {
                textpr = ExpandClauseSecond(args, env, globals);
                if (textpr != KStream.theEmptyStream)
                {
                    // Second variant: label 11 for CallXOperator, otherwise TypeOfIsOperator on
                    // the first frame.
                    result = (exp == Symbols.CallXOperator)?
                        textpr.flatmap(new GenericInternalFunction(this, 11, globals)):
                            RunClauseSecond(env.adjoin((textpr.getHead() as Frame)), globals);
                }
            }
            break;
            
            
            case(0):
            {
                textpr = ExpandClauseFirst(args, env, globals);
                if (textpr != KStream.theEmptyStream)
                {
                    // First variant: label 5 for CallXOperator, otherwise IsOperator on the first
                    // frame.
                    result = (exp == Symbols.CallXOperator)?
                        textpr.flatmap(new GenericInternalFunction(this, 5, globals)):
                            RunClauseFirst(env.adjoin((textpr.getHead() as Frame)), globals);
                }
            }
            break;
            }
            
            /* nothing found */
            if(textpr == KStream.theEmptyStream)
            {
                // Reached only when the chosen variant found no match. For CallXOperator the
                // result is the empty stream, a SymbolAtom exp is returned as is, and any other
                // exp throws OutOfTheLanguageException. If closureid matched no case, textpr is
                // still null, this block is skipped and apply returns null.
                if((exp == Symbols.CallXOperator))
                result = KStream.theEmptyStream;
                else if((exp is SymbolAtom))
                {
                    result = exp;
                } 
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// The copy keeps closureid but uses the new env. globals is passed as null, which the
        /// constructor does not keep anyway.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure16(closureid, env, null);
        }
    }
}
