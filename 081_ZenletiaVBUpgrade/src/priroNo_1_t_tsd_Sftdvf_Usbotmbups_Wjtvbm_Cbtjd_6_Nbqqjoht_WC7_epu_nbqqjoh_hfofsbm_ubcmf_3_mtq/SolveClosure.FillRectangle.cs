/*
 * Turns a matched drawing statement into a call that builds a filled-rectangle object, and matches
 * the nested s-expressions that such a statement is made of. The match methods take an expression
 * and a frame. Each returns either a frame with new bindings or KStream.theEmptyStream on failure.
 * Statement, line and points are checked by functor, and the methods pass the rest of each list on
 * through flatmap continuations. After the points come three optional slots: color, mode and
 * extra. Each slot forks into a present and an absent alternative with interleave, and a trailing
 * segment takes whatever is left. BuildFillRectangleCall reads ColorPresentVariable and
 * ColorVariable, the same names BindColorPresent and BindColor bind. It also caches its constant
 * argument lists in static fields of VbPropertyNames.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.utils;

    public partial class SolveClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Records the member name, then builds a brush type and a color and passes both to the
        /// new-object function. It stores that call in ResultVariable and returns what setVariable
        /// returns. env must already hold ColorPresentVariable, and it must hold ColorVariable too
        /// whenever that flag is not Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFillRectangleCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The member name is set before any lookup below. The stream that setVariable returns
            // has forceAllSolutions called on it and is then dropped.
            env.setVariable(SymbolRegistry.MethodNameVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbPropertyNames.FillRectangleMemberName)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newObjectFunction = env.lookupVariable(SymbolRegistry.NewObjectFunctionVariable);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable brushTypeFunction = env.lookupVariable(SymbolRegistry.BrushTypeFunctionVariable);
            // The one-element argument list is built on the first call and stored in the static
            // ReservedCompound56. Later calls find it non-null and reuse the same Compound instead
            // of allocating a new one.
            Compound brushTypeArguments = VbPropertyNames.ReservedCompound56;
            if (((object)(brushTypeArguments) == null))
            {
                brushTypeArguments = new Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.SolidBrushTypeName), Compound.nil);
                VbPropertyNames.ReservedCompound56 = brushTypeArguments;
            }

            // brushType is the brush type function applied to the list holding SolidBrushTypeName.
            // It becomes the first argument of the new-object call.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable brushType = brushTypeFunction.apply(brushTypeArguments, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable colorConversionFunction = env.lookupVariable(SymbolRegistry.ColorConversionFunctionVariable);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable color;
            // The head is compared to Globals.FALSE by reference. Any other head, Globals.TRUE
            // included, takes the cast path, so only the exact FALSE object selects the named
            // default color.
            if ((env.lookupVariable(SymbolRegistry.ColorPresentVariable).getHead() != Globals.FALSE))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable castFunction = env.lookupVariable(SymbolRegistry.CastFunctionVariable);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeReferenceFunction = env.lookupVariable(SymbolRegistry.TypeReferenceFunctionVariable);
                // Uses the same lazy caching as ReservedCompound56, here for the list holding
                // OleColorTypeName.
                Compound colorTypeArguments = VbPropertyNames.ReservedCompound54;
                if (((object)(colorTypeArguments) == null))
                {
                    colorTypeArguments = new Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.OleColorTypeName), Compound.nil);
                    VbPropertyNames.ReservedCompound54 = colorTypeArguments;
                }

                // Builds the two-element list (type reference, matched color) and applies the cast
                // function to it. The type reference comes from the cached one-element list, and
                // the color is the value bound to ColorVariable. ColorVariable is only read on
                // this branch, because the absent alternative of MatchOptionalColor never binds
                // it.
                color = castFunction.apply(typeReferenceFunction.apply(colorTypeArguments, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ColorVariable).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                // With no matched color, a color is produced from BlackColorName. Its argument
                // list is cached in ReservedCompound55 in the same way.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable colorFromNameFunction = env.lookupVariable(SymbolRegistry.ColorFromNameFunctionVariable);
                Compound colorNameArguments = VbPropertyNames.ReservedCompound55;
                if (((object)(colorNameArguments) == null))
                {
                    colorNameArguments = new Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.BlackColorName), Compound.nil);
                    VbPropertyNames.ReservedCompound55 = colorNameArguments;
                }

                color = colorFromNameFunction.apply(colorNameArguments, null, globals);
            }

            // Both branches pass their color through colorConversionFunction. The new-object
            // function then receives the list (brushType, converted color), built by chained
            // crossCons calls that end in Compound.nil.
            return env.setVariable(SymbolRegistry.ResultVariable, newObjectFunction.apply(brushType.crossCons(colorConversionFunction.apply(color.crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp is a DrawModeFunctor expression. On a
        /// match, only the elements after the functor are checked against BfDrawMode.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBfDrawMode(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DrawModeFunctor)) != null))
            {
                return MatchBfDrawModeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBfDrawModeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The whole disjunction is negated by == false, so the match succeeds only for a
            // one-element list whose element equalp BfDrawMode. For example, (BfDrawMode)
            // succeeds, () fails at the nil test, and (BfDrawMode x) fails because its cdr is not
            // nil. Short-circuiting keeps exp.cdr from being read on nil.
            if (((((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (((object)(exp.cdr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.BfDrawMode))))
                        == false))
            {
                // A successful match adds no binding, so the incoming frame is returned unchanged.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Has the same shape as MatchBfDrawMode and the same functor check. Only the expected
        /// argument differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBDrawMode(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DrawModeFunctor)) != null))
            {
                return MatchBDrawModeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBDrawModeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Succeeds only for a one-element list whose element equalp BDrawMode. Any other
            // length or value yields the empty stream.
            if (((((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (((object)(exp.cdr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.BDrawMode))))
                        == false))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// A symbolic argument throws, so callers must pass an already evaluated constant. When arg
        /// is the Globals.FALSE object, the make-unit function is applied to (FiveValue, value of
        /// ValueVariable). Every result of that call is then passed through internal function 10
        /// with env and globals. Any other constant is returned as it stands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionWithUnit(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            if ((arg == Globals.FALSE))
            {
                // flatmap lets the make-unit function yield several results. Each one is handed to
                // the continuation, and their outputs are combined into the stream that is
                // returned.
                return env.lookupVariable(SymbolRegistry.MakeUnitFunctionVariable).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.FiveValue).crossCons(env.lookupVariable(SymbolRegistry.ValueVariable).crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {env, globals}));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Throws on a symbolic argument exactly as ReduceConditionWithUnit does. Otherwise it
        /// returns arg itself, since the FALSE branch returns the very object arg was compared
        /// with. The symbolic check is its only effect.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            if ((arg == Globals.FALSE))
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Matches a StatementFunctor expression and hands its argument list to
        /// MatchStatementArguments. Any other expression fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.StatementFunctor)) != null))
            {
                return MatchStatementArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A statement needs at least one argument. An empty list fails here rather than
            // yielding a frame.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The first element goes to MatchFirstArgument. For each frame that match yields,
                // internal function 9 continues with the remaining elements, env and globals, so
                // later elements see the bindings made by the first.
                return MatchFirstArgument(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty remainder fails here. A list handled here therefore needs at least one more
            // element for MatchLine.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The head must match as a line. Each resulting frame is passed on with the tail
                // to internal function 8, carrying the same env and globals.
                return MatchLine(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Never fails. Whatever list is left, nil included, is captured whole under
        /// RestSegmentVariable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The SegmentAtom runs from exp to the end of the list, so the binding holds every
            // remaining element. On nil it holds an empty segment. The frame from addBinding is
            // both assigned and returned.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RestSegmentVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLine(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matches a LineFunctor expression and passes its arguments on. Any other expression
            // yields the empty stream.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.LineFunctor)) != null))
            {
                return MatchLineArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A line needs at least its points element. The head is matched by MatchPoints, and
            // each frame from it goes to internal function 7 with the tail.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchPoints(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Whatever follows the points is matched by the optional color, mode and extra chain.
            return MatchOptionalColor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Each optional slot either takes the head element or leaves it for the next slot, and
        /// interleave joins the two branches. Example for the remainder (c m): color takes c, then
        /// mode takes m, giving 1 frame; or mode skips, and extra takes m or skips, giving 2
        /// frames. If color skips, mode takes c and extra takes m or skips, giving 2 frames; or
        /// mode skips and extra takes c or skips, giving 2 more. That is 7 frames in all, and the
        /// trailing segment holds what each leaves over.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalColor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe2;
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp))
            {
                // With nothing left, only the absent case is possible. The flag and the
                // still-empty rest are packed into a new Compound so that BindColorPresent can
                // read both.
                return BindColorPresent(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.FALSE, exp), cframe, env, globals);
            }
            else
            {
                // BindColor does not test the element, so any head can be taken as the color.
                // cframe2 is compared to the empty stream to decide whether the present branch
                // exists.
                cframe2 = BindColor(exp.car, cframe, env, globals);
                if ((cframe2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // The present branch binds TRUE and passes on exp.cdr, consuming the color.
                    // The absent branch keeps the original cframe and passes on all of exp, so the
                    // same head can still be tried as mode or extra. The present branch is the
                    // receiver of interleave.
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindColorPresent(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.TRUE, exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe2)), env, globals))).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(BindColorPresent(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.FALSE, exp), cframe, env, globals))));
                }
                else
                {
                    // Reached when BindColor yields the empty stream. Only the absent alternative
                    // is then tried, and the input is left unconsumed.
                    return BindColorPresent(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.FALSE, exp), cframe, env, globals);
                }
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds ColorVariable to the element as it is, with no check on its shape or value.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ColorVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }

        /// <summary>
        /// exp packs the present flag in its car and the unmatched remainder in its cdr. Callers in
        /// this file always pass a freshly built Compound, so the nil branch is not reached from
        /// them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColorPresent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp))
            {
                // Every branch binds ColorPresentVariable, so BuildFillRectangleCall can always
                // read the flag, even when ColorVariable is unbound.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ColorPresentVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return MatchOptionalMode(exp, cframe, env, globals);
        }

        /// <summary>
        /// Handles the mode slot with the same take-or-skip fork as MatchOptionalColor. It runs on
        /// whatever the color slot left.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalMode(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe2;
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp))
            {
                return BindModePresent(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.FALSE, exp), cframe, env, globals);
            }
            else
            {
                cframe2 = BindMode(exp.car, cframe, env, globals);
                if ((cframe2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // Present binds TRUE and drops the head. Absent binds FALSE and keeps exp
                    // whole for the extra slot. The two are joined with interleave.
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindModePresent(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.TRUE, exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe2)), env, globals))).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(BindModePresent(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.FALSE, exp), cframe, env, globals))));
                }
                else
                {
                    return BindModePresent(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.FALSE, exp), cframe, env, globals);
                }
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMode(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds ModeVariable to the element without checking it.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ModeVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }

        /// <summary>
        /// Reads the mode flag from the packed Compound and passes the remainder to the extra slot.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindModePresent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ModePresentVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return MatchOptionalExtra(exp, cframe, env, globals);
        }

        /// <summary>
        /// The last optional slot works the same way. Whatever it leaves over goes to the trailing
        /// segment instead of another optional.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalExtra(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe2;
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp))
            {
                return BindExtraPresent(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.FALSE, exp), cframe, env, globals);
            }
            else
            {
                cframe2 = BindExtra(exp.car, cframe, env, globals);
                if ((cframe2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // When present, the head is bound as the extra and consumed. When absent, exp
                    // is passed on unchanged and ends up in the trailing segment.
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindExtraPresent(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.TRUE, exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe2)), env, globals))).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(BindExtraPresent(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.FALSE, exp), cframe, env, globals))));
                }
                else
                {
                    return BindExtraPresent(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.FALSE, exp), cframe, env, globals);
                }
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExtra(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds ExtraVariable to the element without checking it.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ExtraVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }

        /// <summary>
        /// Binds ExtraPresentVariable from the packed flag. The leftover list is then handed to
        /// BindTrailingSegment both as the segment start and as iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExtraPresent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ExtraPresentVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return BindTrailingSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Never fails. The leftover list, possibly empty, is bound whole as a SegmentAtom
            // under TrailingSegmentVariable, and that frame ends the line match.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TrailingSegmentVariable, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPoints(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matches a PointsFunctor expression and hands its arguments to MatchPointsArguments.
            // Any other expression fails with the empty stream.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PointsFunctor)) != null))
            {
                return MatchPointsArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
