/*
 * Implements two list-rewrite rules as a closure, and closureid picks which one runs. Id 1 finds
 * an AmpFunType call anywhere in an argument list and keeps only its first argument in that place.
 * Id 0 matches a Plus form made of a numeric type, an operand, an argument-less AmpDate call and
 * one more operand, then reorders those parts. Each Match method returns either the empty stream
 * or a stream of binding frames, and flatmap and interleave chain the next step through numbered
 * continuations that come back into call. apply adjoins a matched frame onto the closure
 * environment and passes the rebuilt list to whatever ConvertAddDate is bound to; a Callxoperator
 * exp asks for every match instead of only the first.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Rules
{
    [Serializable]
    public class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the rule: 1 runs the segment rule (MatchSegmentRule then BuildSegmentResult) and
        /// 0 runs the Plus rule (MatchPlusRule then BuildPlusResult); getcopy passes it on, so a
        /// copy keeps the same rule.
        /// </summary>
        public int closureid = 0;
        public AmbClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Runs the selected rule on args against the closure's own env field. If exp is anything
        /// other than Callxoperator, only the first matching frame is used and a single rebuilt
        /// result is returned. If exp is Callxoperator, the whole match stream is flatmapped, so
        /// every frame yields a result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expectedExpressionCollector = null;
            switch (this.closureid)
            {
                case 1:
                    expectedExpressionCollector = this.MatchSegmentRule(args, env, globals);
                    if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != expectedExpressionCollector))
                    {
                        if ((exp != CommonSymbols.Callxoperator))
                        {
                            // Only the head frame is taken here, so later alternatives in the
                            // match stream are never forced.
                            result = this.BuildSegmentResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(expectedExpressionCollector.getHead()))), globals);
                        }
                        else
                        {
                            // Label 4 routes each frame back through call, which adjoins it to env
                            // and runs BuildSegmentResult.
                            result = expectedExpressionCollector.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, globals));
                        }
                    }
                    break;
                case 0:
                    expectedExpressionCollector = this.MatchPlusRule(args, env, globals);
                    if (((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != expectedExpressionCollector)))
                    {
                        if ((exp != CommonSymbols.Callxoperator))
                        {
                            result = this.BuildPlusResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(expectedExpressionCollector.getHead()))), globals);
                        }
                        else
                        {
                            // Label 1 is the Plus-rule counterpart of label 4 and ends in
                            // BuildPlusResult.
                            result = expectedExpressionCollector.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, globals));
                        }
                    }
                    break;
            }
            // Reached when the selected rule found nothing, for example a Plus rule given a list
            // whose head is not Plus. With Callxoperator the caller gets the empty stream, a
            // symbol exp comes back unchanged, and any other exp is rejected with
            // OutOfTheLanguageException.
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == expectedExpressionCollector))
            {
                if ((exp == CommonSymbols.Callxoperator))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // Rebinds the same rule to a new environment; globals is passed as null because the
            // constructor does not read it.
            return new AmbClosure(this.closureid, env, null);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from an empty frame, and S1 starts at the head of the list, so exp
            // serves as both the scan position and the segment start.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.MatchSegmentFrom(exp, exp, frame, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Kept without the S1 binding, so the deferred retry (label 3) can bind a fresh S1 for
            // the next split point.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_shadow_to_export = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expectedExpressionCollector2 = null;
            // The segment runs from iseg up to the current position. It is created once and setEnd
            // moves its end forward as the scan advances, so the S1 binding already in cframe
            // always reflects the current split.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.S1, segment));
            // Tries each position in turn. For (x y (F t r) z) the elements x and y fail, setEnd
            // widens S1 to (x y), and the call in the third position succeeds.
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (expectedExpressionCollector2 = this.MatchAmpFunElement(exp, cframe, env, globals))))
                {
                    // The first success is returned at once. The label 3 promise lazily resumes
                    // the scan one element further on, and interleave mixes those later
                    // alternatives into the stream.
                    return expectedExpressionCollector2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, exp, iseg, cframe_shadow_to_export, env, globals));
                }
                else
                {
                    exp = exp.cdr;
                    segment.setEnd(exp);
                }
            }
            // Past the end of the list this call always yields the empty stream, so a scan with no
            // match gives an empty result.
            return this.MatchAmpFunElement(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpFunElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matches the element at the current position as an AmpFunType call; label 2 then
            // binds S2 to everything after that element.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchAmpFunCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // S2 covers the tail after the matched call up to nil, and the extended frame is
            // returned directly as the result stream.
            return this.BindS2Segment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpFunCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The helper gives null when exp is not a call with the AmpFunType functor. Otherwise
            // its result is treated as a compound whose cdr is the argument list.
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpFunType))))
            {
                return this.MatchAmpFunArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpFunArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // At least one argument is required. The first is bound to Type and the remainder,
            // which may be empty, to Rest.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Type, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Rebuilds the list as S1, then Type, then S2, which drops the call's functor and
            // Rest, and applies the ConvertAddDate binding to it. For (x (F t r) z), S1=(x),
            // Type=t, Rest=(r) and S2=(z), so the result is (x t z).
            return env.lookupVariable(CommonSymbols.ConvertAddDate).apply((env.lookupVariable(CommonSymbols.S1).crossAppend(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The head must be Plus, either directly or as the expression inside a typed
            // expression.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) &&
                ((((bool)(exp.car.equalp(CommonSymbols.Plus))) ||
                ((exp.car.typedExpressionp() && exp.car.getExpression().equalp(CommonSymbols.Plus)))))))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The next element must be a value that AMHelper accepts as VbNumericType; it is bound
            // to AType, and the element after it is bound to A.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbNumericType, exp.car, env, globals)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.AType, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.A, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The fourth element must be an AmpDate call with no arguments, and label 0 then
            // requires exactly one element after it, bound as B. So (Plus T a (AmpDate) b)
            // matches, while (Plus T a (AmpDate) b c) or a missing b gives the empty stream.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchAmpDateCall(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one element must remain; either an empty list or extra elements fail the
            // match.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.B, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDateCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpDate))))
            {
                return this.MatchAmpDateArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An AmpDate call matches only when it has no arguments, and the frame passes through
            // unchanged.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPlusResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Builds (Plus d B AType A), where d is the result of calling the AmpDate binding with
            // no arguments. The date call moves ahead of B and the typed operand moves to the end,
            // so (Plus T a (AmpDate) b) becomes (Plus d b T a) before ConvertAddDate is applied.
            return env.lookupVariable(CommonSymbols.ConvertAddDate).apply(CommonSymbols.Plus.crossCons(env.lookupVariable(CommonSymbols.AmpDate).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                , null, globals);
        }
        /// <summary>
        /// Continuation entry point for the numbered GenericInternalFunction and GenericPromise
        /// objects created above. state holds the values passed after the label at creation, in the
        /// same order, and arg is the stream element being processed.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 4:
                    // Labels 4 and 1 adjoin the frame to the closure env and store the result in
                    // the shared static InternalFunction.addjoinresult before building, so that
                    // field holds the environment of the most recent result.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.BuildSegmentResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 3:
                    // Label 3 resumes the segment scan one element past the previous success,
                    // keeping the original iseg and the frame saved without S1.
                    result = this.MatchSegmentFrom((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0])).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 2:
                    // Labels 2 and 0 receive the frame itself as arg and finish the match by
                    // binding S2 or B respectively.
                    result = this.BindTrailingSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.BuildPlusResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    result = this.BindSingleB((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;

            }
            return result;
        }
    }
}
