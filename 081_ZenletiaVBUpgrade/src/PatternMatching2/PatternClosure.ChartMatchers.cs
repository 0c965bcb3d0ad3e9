/*
 * Matches parsed statement trees that refer to a chart against one fixed shape, and yields a lazy
 * stream of binding frames. A returned frame means success; the shared empty stream means failure.
 * Each method either checks a functor symbol and passes its argument list on, or checks the list
 * length and literal names. Multi-part steps use flatmap with a numbered continuation, so every
 * frame from one step feeds the match of the remaining list. Chart, S0, S1 and S2 bindings are
 * added as matching proceeds, and later checks compare against values bound earlier. The segment
 * matchers try splits of a list shortest first and lazily defer the other splits.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.PatternMatching2
{
    public partial class PatternClosure : ClosureAtom
    {
        /// <summary>
        /// Expects a list of exactly two items. The first is bound to the Chart symbol whatever it
        /// is, and the second must be an Id form naming the series. For example, (c (Id
        /// SeriesName)) yields one frame with Chart bound to c, while (c) or (c x y) yields the
        /// empty stream.
        /// </summary>
        public Flowable MatchChartAndSeries(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // Any first element is accepted here. The binding only reaches the caller if the
                // second element also matches, because every failure path returns the empty stream
                // instead of this frame.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ChartSymbol, ((Flowable)exp.car)));
                exp = ((Compound)(exp.cdr));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The negated condition passes only when exactly one element remains: the list is not
            // nil and its cdr is nil.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return MatchSeriesId2(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds when exp is a form headed by the Id symbol. The checker's non-null result is
        /// cast to Compound, and only its argument list is matched further.
        /// </summary>
        public Flowable MatchSeriesId2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null)
            {
                return MatchSeriesIdArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchSeriesIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires a single argument equal, by equalp, to the series name. On success the
            // incoming frame is returned unchanged as the only result.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(TeeChartMappingNames.SeriesName)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only a SegmentAtom, such as the ones bound for S0, S1 or S2 below, can match here, and
        /// the sublist it spans is then matched element by element. Any other expression fails.
        /// </summary>
        public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSegmentElements(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // The head is matched by MatchSegmentHead. For each frame that match yields, the
                // continuation receives the frame together with the rest of the list, env and
                // globals. An empty segment fails rather than matching trivially.
                return MatchSegmentHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchSingleSeq(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Allows exactly one element, and that element must be a Seq form.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return MatchSeq(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.SeqSymbol)) != null)
            {
                return MatchSeqArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchSeqArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The same list serves as both the segment start and the scan position, so S0 begins
            // as an empty span.
            return MatchSegmentS0(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each prefix of the list as S0, shortest first, until the element right after the
        /// prefix matches as an assignment. segAtom spans from iseg up to, but not including, exp.
        /// For (a b c) where only b is an assignment, the first pass binds S0 to an empty span and
        /// fails on a. Then exp becomes (b c), S0 covers (a), and the tail match on b succeeds.
        /// </summary>
        public Flowable MatchSegmentS0(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the incoming frame reference, taken before the S0 binding is added, so the
            // deferred promise can start from it when later splits are explored.
            Frame auxCFrame = cframe;
            Flowable expr_out = null;
            SegmentAtom segAtom = new SegmentAtom(iseg, exp);
            // The same segAtom object is bound here and then changed by setEnd below. The bound
            // value therefore follows the current split without a new binding on each pass.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.SymbolS0, segAtom));
            while (exp != Compound.nil)
            {
                // A non-match is recognised only by identity with the shared empty stream. Any
                // other stream object is treated as a match and ends the scan.
                if ((expr_out = MatchS0Tail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The first successful split is returned at once. The promise carries the
                    // current position and the original segment start, so the results it produces
                    // are interleaved lazily with these.
                    return expr_out.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] { exp, iseg, auxCFrame, env, globals }));
                }
                else
                {
                    exp = ((Compound)(exp.cdr));
                    segAtom.setEnd(exp);
                }
            }
            // Reached only after the whole list is scanned without a match. With exp now nil this
            // yields the empty stream, which also covers an empty argument list.
            return MatchS0Tail(exp, cframe, env, globals);
        }

        public Flowable MatchS0Tail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // The first element must match as an S0 assignment, and each resulting frame
                // continues with the remaining elements through the continuation.
                return MatchS0Assignment(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchSeqRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentS1(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Mirrors MatchSegmentS0 but binds S1, and the element after the segment must match
        /// MatchS1Assignment. The same shortest-first scan and shared mutable segAtom apply.
        /// </summary>
        public Flowable MatchSegmentS1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame auxCFrame = cframe;
            Flowable expr_out = null;
            SegmentAtom segAtom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.SymbolS1, segAtom));
            while (exp != Compound.nil)
            {
                if ((expr_out = MatchS1Tail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Returns the first success, with a promise built from the incoming frame so
                    // other S1 splits can follow lazily.
                    return expr_out.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { exp, iseg, auxCFrame, env, globals }));
                }
                else
                {
                    exp = ((Compound)(exp.cdr));
                    segAtom.setEnd(exp);
                }
            }
            // Only reached when no split matched; exp is nil, so the result is the empty stream.
            return MatchS1Tail(exp, cframe, env, globals);
        }

        public Flowable MatchS1Tail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // The element after the S1 span must be an assignment; the elements after it are
                // handed to the continuation for each frame.
                return MatchS1Assignment(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchRestS2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The whole remaining list is bound as S2.
            return BindSegmentS2(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentS2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds S2 to the span from exp to the end of the list, so this step always succeeds
            // with one frame, even for an empty list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.SymbolS2, new SegmentAtom(exp, ((Compound)(Compound.nil)))));
        }

        public Flowable MatchS1Assignment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts only a form headed by the assignment operator symbol and passes on its
            // argument list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AssignOperatorSymbol)) != null)
            {
                return MatchS1AssignmentArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchS1AssignmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument, the assignment target, must be a Dot form. The remaining
            // arguments go to the continuation for each frame that target match yields.
            if (!(exp == Compound.nil))
            {
                return MatchDotTarget(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchVarValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one element equal to the value already bound to the Var symbol in
            // this frame, so a Var binding must be present before this step runs.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(CommonSymbols.VarSymbol).firstValue().equalp(exp.car)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchDotTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The target must be headed by the Dot symbol; its first argument is then checked for
            // a ValInArray form.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol)) != null)
            {
                return MatchDotArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // Matches the receiver part of the dotted target; the member part and anything
                // after it go to the continuation.
                return MatchValInArray(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchSingleCustomAxis(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Allows exactly one element, which must be an Id form naming the custom vertical
            // axis.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return MatchCustomAxisId(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchCustomAxisId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null)
            {
                return MatchCustomAxisIdArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchCustomAxisIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for a single argument equal to the custom vertical axis name, and
            // returns the frame unchanged.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(TeeChartMappingNames.CustomVertAxisName)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchValInArray(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires a ValInArray form, whose first argument must be a chart member access.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.ValInArraySymbol)) != null)
            {
                return MatchValInArrayArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchValInArrayArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // The array expression is matched by MatchChartDot, and the index arguments go to
                // the continuation.
                return MatchChartDot(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchIndexValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one element equal to the value bound to the Index symbol, so an
            // Index binding must already exist in the frame.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(CommonSymbols.IndexSymbol).firstValue().equalp(exp.car)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchChartDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Uses the same Dot check as MatchDotTarget, but at this depth it matches the
            // chart.series access inside the array reference.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol)) != null)
            {
                return MatchChartDotArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchChartDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument must equal the Chart value bound by MatchChartAndSeries. The
            // comparison uses equalp, so an equal but distinct expression also passes.
            if (!(exp == Compound.nil || !cframe.getBinding(CommonSymbols.ChartSymbol).firstValue().equalp(exp.car)))
            {
                exp = ((Compound)(exp.cdr));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the chart exactly one argument must remain, and it must be the series Id form.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return MatchChartSeriesId(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchChartSeriesId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null)
            {
                return MatchChartSeriesIdArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchChartSeriesIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same series-name check as MatchSeriesIdArgs, applied to the member named after the
            // chart.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(TeeChartMappingNames.SeriesName)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchS0Assignment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same assignment-operator check as MatchS1Assignment, but its arguments go to the S0
            // argument matcher.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AssignOperatorSymbol)) != null)
            {
                return MatchS0AssignmentArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
