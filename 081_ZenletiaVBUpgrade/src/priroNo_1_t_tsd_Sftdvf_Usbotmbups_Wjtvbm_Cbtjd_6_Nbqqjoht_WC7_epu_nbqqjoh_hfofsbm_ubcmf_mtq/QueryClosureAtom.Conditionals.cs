namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;

    public partial class QueryClosureAtom : ClosureAtom
    {
        /// <summary>
        /// Resx must be defined before anything below looks it up. forceAllSolutions runs the
        /// define eagerly so the binding exists by the time the check and the tree-building steps
        /// read it.
        /// </summary>
        public Flowable EvaluateConditional(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.Resx,
                env.lookupVariable(SymbolCatalog.ArrowRes).apply(
                    env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable)Compound.nil),
                    (Flowable)null, globals))).forceAllSolutions();

            // Only the head of the check's result is used. It is compared by reference with
            // Globals.FALSE, so only that exact object selects the alternative branch.
            Sexp isOleFont = env.lookupVariable(SymbolCatalog.IsOleFontToStdoleFont).apply(
                env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable)Compound.nil),
                (Flowable)null, globals).getHead();
            if (isOleFont == Globals.FALSE)
            {
                return EvaluateAlternative(env, globals);
            }

            Flowable assignOperator = env.lookupVariable(SymbolCatalog.AssignOperator);
            Flowable dotMarker = env.lookupVariable(SymbolCatalog.DotMarker);
            Flowable target = env.lookupVariable(SymbolCatalog.Resx);
            Flowable idMarker = env.lookupVariable(SymbolCatalog.IdMarker);

            // The one-element argument list (Bold) is built once and cached in a static field on
            // VbRuntimeNames. Later calls reuse the same Compound instead of allocating a new one.
            Compound boldArgs = VbRuntimeNames.PendingCompound66;
            if (boldArgs == null)
            {
                boldArgs = new Compound((Sexp)VbRuntimeNames.Bold, (Compound)Compound.nil);
                VbRuntimeNames.PendingCompound66 = boldArgs;
            }

            // Builds the member access (dot Resx (id Bold)), which becomes the left-hand side of
            // the assignment.
            Flowable boldMember = dotMarker.apply(
                target.crossCons(idMarker.apply(boldArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals);
            // The right-hand side is the Bold variable wrapped by ForceType with a Boolean type.
            // For example, Bold bound to a value v yields (ForceType (BooleanType) v).
            Flowable boldValue = env.lookupVariable(SymbolCatalog.ForceType).apply(
                env.lookupVariable(SymbolCatalog.BooleanType).apply((Compound)Compound.nil, (Flowable)null, globals)
                    .crossCons(env.lookupVariable(SymbolCatalog.Bold).crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals);

            // The result is the assignment tree (assign member value) and not an evaluated value.
            // The caller receives this Flowable as the rewrite.
            return assignOperator.apply(
                boldMember.crossCons(boldValue.crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// The rewrite for the case where the check returned FALSE. Two side-effecting calls are
        /// forced first, and then the replacement tree is built.
        /// </summary>
        public Flowable EvaluateAlternative(Environment env, Globals globals)
        {
            // Runs the UseRule method of the SelectiveRulesManager object, passing (BlockLower
            // FontInstanceFromAssignment Resx). forceAllSolutions makes the rule registration
            // happen now, before the tree is returned.
            MUtils.the_sexecuting(SymbolCatalog.UseRule, env.lookupVariable(SymbolCatalog.SelectiveRulesManager))
                .apply(((Sexp)VbRuntimeNames.BlockLower).crossCons(
                        ((Sexp)VbRuntimeNames.FontInstanceFromAssignment).crossCons(
                            env.lookupVariable(SymbolCatalog.Resx).crossCons((Flowable)Compound.nil))),
                    (Flowable)null, globals)
                .forceAllSolutions();

            // Asks Helpers for a class reference to FontHelper and forces it. The result is
            // discarded, so only the call's effect matters here.
            Flowable getClassRef = MUtils.the_sexecuting(SymbolCatalog.GetClassRef, env.lookupVariable(SymbolCatalog.Helpers));
            Compound helperArgs = VbRuntimeNames.PendingCompound65;
            if (helperArgs == null)
            {
                helperArgs = new Compound((Sexp)VbRuntimeNames.FontHelper, (Compound)Compound.nil);
                VbRuntimeNames.PendingCompound65 = helperArgs;
            }
            getClassRef.apply(helperArgs, (Flowable)null, globals).forceAllSolutions();

            Flowable assignOperator = env.lookupVariable(SymbolCatalog.AssignOperator);
            Flowable target = env.lookupVariable(SymbolCatalog.Resx);
            Flowable funcallMarker = env.lookupVariable(SymbolCatalog.FuncallMarker);
            Flowable dotMarker = env.lookupVariable(SymbolCatalog.DotMarker);
            // owner and target both read Resx, so the tree has the form Resx = Resx.Change(...).
            Flowable owner = env.lookupVariable(SymbolCatalog.Resx);
            Flowable idMarker = env.lookupVariable(SymbolCatalog.IdMarker);

            // This uses the same lazy static caching as the Bold list, here for the single-element
            // (Change) argument list.
            Compound changeArgs = VbRuntimeNames.PendingCompound64;
            if (changeArgs == null)
            {
                changeArgs = new Compound((Sexp)VbRuntimeNames.Change, (Compound)Compound.nil);
                VbRuntimeNames.PendingCompound64 = changeArgs;
            }

            Flowable changeMember = dotMarker.apply(
                owner.crossCons(idMarker.apply(changeArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals);
            // Unlike the direct branch, this branch uses ForceTypeDynamic around the Boolean-typed
            // Bold value.
            Flowable boldValue = env.lookupVariable(SymbolCatalog.ForceTypeDynamic).apply(
                env.lookupVariable(SymbolCatalog.BooleanType).apply((Compound)Compound.nil, (Flowable)null, globals)
                    .crossCons(env.lookupVariable(SymbolCatalog.Bold).crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals);
            // Wraps the coerced value as a named parameter under the lowercase bold name. This
            // gives (NamedParameter bold value).
            Flowable boldParameter = env.lookupVariable(SymbolCatalog.NamedParameter).apply(
                ((Sexp)VbRuntimeNames.BoldLower).crossCons(boldValue.crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals);
            Flowable changeCall = funcallMarker.apply(
                changeMember.crossCons(boldParameter.crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals);

            // Final shape: (assign Resx (funcall (dot Resx (id Change)) (NamedParameter bold
            // value))).
            return assignOperator.apply(
                target.crossCons(changeCall.crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp is a compound headed by the
        /// AmpersandEqualsMarker functor. A null result ends the match with no solutions.
        /// </summary>
        public Flowable MatchSequenceForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpersandEqualsMarker);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return EvaluateSequenceBody(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The first argument must match the DotType form. For each frame that match yields,
        /// continuation 12 runs on the remaining arguments with the same env and globals.
        /// </summary>
        public Flowable EvaluateSequenceBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable matches = MatchFirstPatternForm(exp.car, cframe, env, globals);
            return matches.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 12, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Succeeds only when exactly one element remains, and binds it to Bold. For example,
        /// remaining (v) gives the frame plus Bold→v, while () or (v w) give no solution.
        /// </summary>
        public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return cframe.addBinding(new Binding(SymbolCatalog.Bold, (Flowable)exp.car));
        }

        /// <summary>
        /// Requires a DotType-headed compound and then matches its arguments as a pair.
        /// </summary>
        public Flowable MatchFirstPatternForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotType);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchPairPattern2(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchPairPattern2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            // The first argument of the dot form is bound to SymbolX before the second is checked.
            // That binding is part of the frame passed on if the rest matches.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)exp.car));
            exp = exp.cdr;
            // Exactly one element must follow the bound object, so (dot obj) and (dot obj a b)
            // both fail.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return MatchTrailingPattern(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// The member part must be an IdType-headed compound.
        /// </summary>
        public Flowable MatchTrailingPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.IdType);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchEmptyPattern(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The id form needs exactly one argument that is equalp to the Bold symbol. So (id Bold)
        /// keeps the frame, and (id Italic) or (id) yield nothing.
        /// </summary>
        public Flowable MatchEmptyPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)VbRuntimeNames.Bold))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Defines StyleType first, because the argument list below looks it up. An unknown font
        /// kind throws here, before any call is made.
        /// </summary>
        public Flowable ExecuteClauseSequence(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.StyleType, ResolveClauseKind(env, globals))).forceAllSolutions();

            // The column target is ArrowRes applied to the value bound to SymbolZ.
            Flowable columnTarget = env.lookupVariable(SymbolCatalog.ArrowRes).apply(
                env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable)Compound.nil),
                (Flowable)null, globals);

            // The property-change call gets five arguments in order: X, ColumnIndex, the column
            // target, the lowercase bold name, and the chosen style.
            return env.lookupVariable(SymbolCatalog.FontTruedbgridPropChange).apply(
                env.lookupVariable(SymbolCatalog.SymbolX).crossCons(
                    env.lookupVariable(SymbolCatalog.ColumnIndex).crossCons(
                        columnTarget.crossCons(
                            ((Sexp)VbRuntimeNames.BoldLower).crossCons(
                                env.lookupVariable(SymbolCatalog.StyleType).crossCons((Flowable)Compound.nil))))),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Reads the head of FontString and tests it against three keywords in a fixed order. Each
        /// matcher is given the empty PairFrame, and its result is compared by reference with the
        /// empty stream.
        /// </summary>
        public Flowable ResolveClauseKind(Environment env, Globals globals)
        {
            Sexp fontKind = env.lookupVariable(SymbolCatalog.FontString).getHead();

            // Font maps to Style, HeadFont maps to HeadingStyle, and FooterFont maps to
            // FooterStyle.
            if (MatchLambdaKeyword(fontKind, PairFrame.nil, env, globals) != KStream.theEmptyStream)
            {
                return VbRuntimeNames.Style;
            }
            if (MatchDefineKeyword(fontKind, PairFrame.nil, env, globals) != KStream.theEmptyStream)
            {
                return VbRuntimeNames.HeadingStyle;
            }
            if (MatchElseKeyword(fontKind, PairFrame.nil, env, globals) != KStream.theEmptyStream)
            {
                return VbRuntimeNames.FooterStyle;
            }
            // Any other head throws OutOfTheLanguageException carrying MatchCaseFlag, so no
            // default style is ever returned.
            throw new OutOfTheLanguageException((Flowable)VbRuntimeNames.MatchCaseFlag);
        }

        /// <summary>
        /// The three keyword matchers are equalp checks that return the incoming frame on a match
        /// and the empty stream otherwise.
        /// </summary>
        public Flowable MatchElseKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr.equalp((Sexp)VbRuntimeNames.FooterFont))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchDefineKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr.equalp((Sexp)VbRuntimeNames.HeadFont))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchLambdaKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr.equalp((Sexp)VbRuntimeNames.Font))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the same AmpersandEqualsMarker functor as MatchSequenceForm, but walks the
        /// arguments through a different chain.
        /// </summary>
        public Flowable MatchBodySequenceForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpersandEqualsMarker);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return EvaluateBodyChain(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The first argument goes through EvaluateAssignedValue. Continuation 11 handles the
        /// remaining arguments for each resulting frame.
        /// </summary>
        public Flowable EvaluateBodyChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable matches = EvaluateAssignedValue(exp.car, cframe, env, globals);
            return matches.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 11, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Succeeds only when exactly one element remains, and binds it to SymbolZ rather than
        /// Bold.
        /// </summary>
        public Flowable BindBodyVariable(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (Flowable)exp.car));
        }

        /// <summary>
        /// Continuation 10 is given exp itself, not its tail. Each frame from MatchOptionalHead is
        /// therefore checked again against the same expression.
        /// </summary>
        public Flowable EvaluateAssignedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matches = MatchOptionalHead(exp, cframe, env, globals);
            return matches.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 10, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Works as a negation: the frame passes unchanged only when MatchNestedFormOne finds no
        /// solution. Any bindings that inner match would add are dropped.
        /// </summary>
        public Flowable RequireNoFailure(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (MatchNestedFormOne(exp, cframe, env, globals) == KStream.theEmptyStream)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a DotType-headed compound before walking its arguments.
        /// </summary>
        public Flowable MatchNestedFormOne(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotType);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return EvaluateNestedChain(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The first argument goes through MatchAssertionForm. Continuation 9 receives the rest for
        /// each resulting frame.
        /// </summary>
        public Flowable EvaluateNestedChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable matches = MatchAssertionForm(exp.car, cframe, env, globals);
            return matches.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 9, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Accepts exactly one element, which must satisfy MatchNestedFormTwo. Zero or several
        /// elements yield nothing.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return MatchNestedFormTwo(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// The single element must be an IdType-headed compound.
        /// </summary>
        public Flowable MatchNestedFormTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.IdType);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only for a one-argument list equalp to the Bold symbol. This check has the same
        /// rule as MatchEmptyPattern.
        /// </summary>
        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)VbRuntimeNames.Bold))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a DotType-headed compound, then passes its arguments to MatchAlternativeHead.
        /// </summary>
        public Flowable MatchAssertionForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotType);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchAlternativeHead(((Compound)exp).cdr, cframe, env, globals);
        }
    }
}
