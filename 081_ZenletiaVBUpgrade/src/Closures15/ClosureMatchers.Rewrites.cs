using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures15
{
    public partial class ClosureMatchers:global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Runs in a fixed order. Mapping is first defined as Funcall applied to the result of Id
        /// on (FileExistsName), followed by DirRef. It is then replaced by Not applied to itself
        /// only when EvaluateCondition says Condition is an Equal form. Otherwise the conditional
        /// evaluates to TRUE and Mapping keeps its value. Only after that is NewStep1 defined from
        /// RewriteStep1 and Mapping read by the final seq form. Each define and set is forced with
        /// forceAllSolutions, so it has run before the next line evaluates.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRewrite(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The definitions below are made on this new environment, which wraps the one passed
            // in.
            env = new global::Zenletia.Kablok.Runtime.evaluator.environments.Environment(env);
            // Holds the one-element argument list given to the Id function when Mapping is
            // computed.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound savedCompound;
            // The list is built once and stored in FileRuleLiterals.SavedCompoundTwo, so later
            // calls reuse the same Compound instance instead of allocating it again.
            if ((object) FileRuleLiterals.SavedCompoundTwo != null)
            {
                savedCompound = FileRuleLiterals.SavedCompoundTwo;
            }
            else
            {
                // Compound(head, nil) is a proper one-element list, (FileExistsName).
                savedCompound = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FileRuleLiterals.FileExistsName, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                FileRuleLiterals.SavedCompoundTwo = savedCompound;
            }
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RuleSymbols.Mapping, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.FuncallKeyword)).apply(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.IdKeyword)).apply(savedCompound, null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.DirRef)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) this.EvaluateCondition(env, globals)).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(RuleSymbols.Mapping, (((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.NotKeyword)).apply(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.Mapping)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))))).forceAllSolutions();
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RuleSymbols.NewStep1, this.RewriteStep1(env, globals))).forceAllSolutions();
            // The result is Seq applied to NewStep1's elements spliced in, then one If form, then
            // Step4's elements spliced in; crossAppend splices a whole list, while crossCons adds
            // a single element. The If form receives Mod's elements, then Caret applied to (Sch1
            // Mapping), then Seq applied to Step2's elements, DiscriminativeStatement and Step3's
            // elements, then RestIf's elements. For example, NewStep1 = (a b) and Step4 = (d) give
            // Seq the arguments (a b IF d).
            return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.SeqKeyword)).apply(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.NewStep1)).crossAppend(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.IfKeyword)).apply(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.Mod)).crossAppend(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.CaretSymbol)).apply(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.Sch1)).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.Mapping)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.SeqKeyword)).apply(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.Step2)).crossAppend(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.DiscriminativeStatement)).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.Step3)).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.RestIf)).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.Step4)).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteStep1(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes the first value of the Step1 stream as the expression to match.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(RuleSymbols.Step1).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            // Matching starts from the empty PairFrame, so the only bindings visible afterwards
            // are the ones the matchers add.
            value = this.MatchStep1Segment(expr, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
            if (value != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the first solution frame is adjoined and any further solutions are not
                // examined, so when several split points match, the first one the stream yields
                // decides Stats1 and Stats2.
                env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) value.getHead()));
                return this.RewriteStatsSegment(env, globals);
            }
            else
            {
                // This fallback runs when Step1 is not a segment or holds no matching statement;
                // BindX accepts any expression and binds it to X.
                value = this.BindX(expr, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
                if (value != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) value.getHead()));
                    // Returns Step1 unchanged, read back through the X binding that was just
                    // adjoined.
                    return env.lookupVariable(RuleSymbols.XSymbol);
                }
                else
                {
                    // Raised with the MatchCaseLabel literal when neither branch yields a frame.
                    throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) FileRuleLiterals.MatchCaseLabel));
                }
            }
            
        }
        /// <summary>
        /// Catch-all pattern: it adds a binding of X to the whole expression onto the given frame
        /// and returns that frame as a single solution, without inspecting expr.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindX(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.XSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)expr)));
            return cframe;
        }
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteStatsSegment(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound savedCompound;
            if ((object) FileRuleLiterals.SavedCompoundOne != null)
            {
                savedCompound = FileRuleLiterals.SavedCompoundOne;
            }
            else
            {
                // Two-element list (DirBehaviorCode DirBehaviorMessage), built on first use and
                // cached in SavedCompoundOne; it is the same pair that MatchDirBehaviorArgs
                // requires and serves as RemoveLog's argument list.
                savedCompound = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FileRuleLiterals.DirBehaviorCode, new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FileRuleLiterals.DirBehaviorMessage, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                FileRuleLiterals.SavedCompoundOne = savedCompound;
            }
            ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.RemoveLog)).apply(savedCompound, null, globals).forceAllSolutions();
            // Applies Segment to Stats1's elements followed by Stats2's elements, both read from
            // the frame that RewriteStep1 adjoined. For Stats1 = (s1 s2) and Stats2 = (s3),
            // Segment receives (s1 s2 s3).
            return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.SegmentKeyword)).apply(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.Stats1)).crossAppend(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.Stats2)).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Only a SegmentAtom can match; any other expression fails with the empty stream, which
        /// sends RewriteStep1 to the BindX fallback.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStep1Segment(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
            {
                // segmentValue yields the segment's elements as a Compound, which
                // SplitStatsSegment then splits.
                return this.SplitStatsSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Passes exp as both the list start (iseg) and the current split position, so Stats1
        /// begins empty.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitStatsSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.SplitStats1(exp, exp, cframe, env, globals);
        }
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitStats1(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the frame without the Stats1 binding; it is stored in the promise state below
            // instead of the bound frame.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeArg = cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The atom is shared with the binding below and mutated by setEnd, so the bound Stats1
            // covers iseg up to the current exp without being rebound.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom atom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Stats1, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)atom)));
            while ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                result = this.MatchTodoStatement(exp, cframe, env, globals);
                // At the first split point that yields any solution, those solutions are returned
                // interleaved with a deferred GenericPromise under callId 15. The promise carries
                // the current position, the list start and the unbound frame, so later split
                // points are not tried eagerly here.
                if (result != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable promise = result;
                    ClosureMatchers thisArg = this;
                    int callId = 15;
                    object[] extraData = new object[] {exp, iseg, cframeArg, env, globals};
                    return promise.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(thisArg, callId, extraData));
                }
                // Advances by one element and extends Stats1 to include the element just skipped.
                exp = exp.cdr;
                atom.setEnd(exp);
            }
            return this.MatchTodoStatement(exp, cframe, env, globals);
        }
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTodoStatement(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable promise = this.MatchUpgradeTodo(exp.car, cframe, env, globals);
                ClosureMatchers thisArg = this;
                int callId = 14;
                object[] extraData = new object[] {exp.cdr, env, globals};
                return promise.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisArg, callId, extraData));
            }
            else
            {
                // An empty remainder has no statement to match.
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Passes exp as both start and current position, so Stats2 begins empty.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitStats2Segment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.SplitStats2(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedy scan: Stats2 absorbs elements one by one as long as none of them matches Sch3,
        /// and the match succeeds only when the whole list has been absorbed. For example, (a b)
        /// gives Stats2 = (a b). With (a x b), where x matches Sch3, the scan fails because
        /// MatchEmptyRest then sees (x b), which is not nil.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitStats2(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            // cframeArg is the frame threaded through the MatchNonSch3 checks, kept apart from
            // cframe, which carries the Stats2 binding.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeArg = cframe;
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom atom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Stats2, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)atom)));
            while ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                value = this.MatchNonSch3(exp.car, cframeArg, env, globals);
                if (value != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single solution is threaded on within the loop. A stream of several
                    // solutions is handed to the continuation under callId 13 together with the
                    // already-advanced exp, so each solution continues from the next element.
                    if (value.isSingletonStream())
                    {
                        cframeArg = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) value.getHead();
                    }
                    else
                    {
                        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable promise = value;
                        ClosureMatchers thisArg = this;
                        int callId = 13;
                        object[] extraData = new object[] {exp, iseg, env, globals};
                        return promise.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisArg, callId, extraData));
                    }
                }
                else
                {
                    // The element matched Sch3. MatchEmptyRest succeeds only when nothing remains,
                    // and exp still contains that element here, so this branch yields the empty
                    // stream.
                    return this.MatchEmptyRest(exp, cframe, env, globals);
                }
                // Moves the end of Stats2 to the new position, so it includes the element just
                // accepted.
                atom.setEnd(exp);
            }
            // Reached with exp at nil, so MatchEmptyRest returns the frame whose Stats2 spans the
            // whole list.
            return this.MatchEmptyRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Negation as failure: it runs the Sch matcher with an ArgumentListMatcher against Sch3.
        /// If that match yields any solution, it returns the empty stream; otherwise it returns the
        /// incoming frame unchanged. Any bindings from the Sch3 attempt are discarded.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNonSch3(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((new global::Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ClosureMatchers.ArgumentListMatcher(env), (global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch3, new global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ClosureMatchers.ArgumentListMatcher(env), (global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp, env)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds with cframe only when no elements remain, which anchors a segment match to the
        /// end of the list.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;            
            }
            
        }
        /// <summary>
        /// Accepts only an expression for which wfeFunctorCheckExpression with UpgradeTodo returns
        /// non-null, and passes that compound's arguments (its cdr) to MatchDirBehaviorArgs.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpgradeTodo(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.UpgradeTodo))!= null))
            {
                return this.MatchDirBehaviorArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Requires exactly two arguments, equal under equalp to DirBehaviorCode and
        /// DirBehaviorMessage in that order, and adds no bindings. For example, (code message)
        /// returns cframe, (code message extra) fails on length 3, and (message code) fails on the
        /// first comparison.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirBehaviorArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                if ((!exp.car.equalp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FileRuleLiterals.DirBehaviorCode)))
                {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((!exp.car.equalp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) FileRuleLiterals.DirBehaviorMessage)))
                {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Reports whether the first value of Condition is an Equal form with two arguments by
        /// returning Globals.TRUE or Globals.FALSE. BuildRewrite compares the head of this result
        /// with FALSE to decide whether to negate Mapping.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(RuleSymbols.Condition).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            value = this.MatchEqualForm(expr, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
            if ((value == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                value = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;            
            }
            
        }
        /// <summary>
        /// Checks for the EqualKeyword functor and hands the form's arguments to MatchTwoArgs.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualForm(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {       
            if (((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.EqualKeyword))!= null))
            {
                return this.MatchTwoArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Checks only the argument count; the arguments are neither compared nor bound. (a b)
        /// succeeds, while (a) and (a b c) fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Matches a list of exactly one element that must be a seq form, starting from the empty
        /// PairFrame. Each solution goes with env and globals to the continuation under callId 11,
        /// and empty or longer lists fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSequence(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable promise = this.MatchSequenceStatement(exp.car, cframe, env, globals);
                ClosureMatchers thisArg = this;
                int callId = 11;
                object[] extraData = new object[] {env, globals};
                return promise.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisArg, callId, extraData));
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Inverts the result of IsReferenceModified applied to (DirRef Step2). It returns FALSE
        /// when the head of that result is anything other than FALSE, and TRUE only when the head
        /// is FALSE.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsDirRefUnmodified(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.IsReferenceModified)).apply(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.DirRef)).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(RuleSymbols.Step2)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            
        }
        /// <summary>
        /// Delegates to MatchSeqForm, so a sequence statement has to be a seq form.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceStatement(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchSeqForm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts only a form with the SeqKeyword functor and splits its argument list, starting
        /// with Step1.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqForm(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqKeyword))!= null))
            {
                return this.SplitStep1Segment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Begins with Step1 empty by passing exp as both the list start and the current position.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitStep1Segment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.SplitStep1(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Uses the same left-to-right split as SplitStats1. It binds Step1 to the prefix and tries
        /// MatchStep1Statement at each position. The first position that yields any solution is
        /// returned interleaved with a deferred GenericPromise under callId 9.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitStep1(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeArg = cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // setEnd mutates this shared atom, which keeps the Step1 binding in step with exp as
            // the loop advances.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom atom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Step1, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)atom)));
            while ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                result = this.MatchStep1Statement(exp, cframe, env, globals);
                if (result != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable promise = result;
                    ClosureMatchers thisArg = this;
                    int callId = 9;
                    object[] extraData = new object[] {exp, iseg, cframeArg, env, globals};
                    return promise.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(thisArg, callId, extraData));
                }
                exp = exp.cdr;
                atom.setEnd(exp);
            }
            // exp is nil here, so MatchStep1Statement yields the empty stream.
            return this.MatchStep1Statement(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the first element with MatchExpression and passes each resulting frame, with the
        /// remaining elements, to the continuation under callId 8; an empty list fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStep1Statement(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable promise = this.MatchExpression(exp.car, cframe, env, globals);
                ClosureMatchers thisArg = this;
                int callId = 8;
                object[] extraData = new object[] {exp.cdr, env, globals};
                return promise.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisArg, callId, extraData));
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Passes exp as both the list start and the current position to InterleaveSegments.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.InterleaveSegments(exp, exp, cframe, env, globals);
        }
    }
}
