/*
 * Rewrites a style value into a qualified name built from the VbConstantMappings constants.
 * EvaluateQuery reads the style bound in the environment and tries two matcher chains in order.
 * The first chain accepts ZeroValue and yields the name ending in Normal. The second chain accepts
 * OneValue and yields the name ending in Button. Any other style goes to ExecuteRule, which uses
 * the bound const and enum predicates to either read an integer and pass it to GetCheckStyle or to
 * wrap the style in a ButtonConstants type coercion; EvaluateDispatch separately routes a bound
 * control expression to one of three handlers.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
    using GlobalsFrameCompilation = Zenletia.Kablok.Runtime.evaluator.environments.Frame;

    public partial class AmbFormAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Returns the first branch that matches: the Normal-ending name, then the Button-ending
        /// name, then the ExecuteRule fallback. Each branch first adjoins the matching frame to
        /// env, so the rule body runs in a scope that holds any bindings the matcher produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the bound style stream is matched, so a style with several
            // solutions is decided by its first one alone.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp style = env.lookupVariable(RuleSymbols.StyleSymbol).getHead();

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            // Matching starts from the empty frame; a matcher that succeeds without binding
            // anything returns this same frame as a one-element stream.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The alternatives chain is tried first, so a style accepted by both chains always
            // takes the Normal branch.
            if ((matched = InterleaveAlternatives(style, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The head of the match stream is the frame produced by the first successful
                // match; any later matches are ignored.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                // Builds a right-nested dotted name: Dot over [Id(SystemNamespace), Dot over
                // [Id(WindowsForms), Dot over [Id(Appearance), Id(Normal)]]]. Each Id argument
                // compound is created once and cached in a static VbConstantMappings field through
                // the ?? assignment, so later calls reuse the same object.
                return env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
                    env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(
                        (VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.SystemNamespace, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                        null, globals).crossCons(
                    env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
                        env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(
                            (VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.WindowsForms, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                            null, globals).crossCons(
                        env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
                            env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(
                                (VbConstantMappings.CompoundRule209 ?? (VbConstantMappings.CompoundRule209 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.Appearance, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                                null, globals).crossCons(
                            env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(
                                (VbConstantMappings.CompoundRule208 ?? (VbConstantMappings.CompoundRule208 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.Normal, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                                null, globals).crossCons(
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                        null, globals).crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                    null, globals).crossCons(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
            null, globals);
            }

            // Reached only when the alternatives chain gave the empty stream; the emptiness test
            // compares by reference against the shared empty stream instance.
            if ((matched = InterleaveRules(style, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                // Same nested Dot and Id construction as the first branch, except that the
                // innermost identifier is Button rather than Normal; the other three cached
                // compounds are shared with that branch.
                return env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
                    env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(
                        (VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.SystemNamespace, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                        null, globals).crossCons(
                    env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
                        env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(
                            (VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.WindowsForms, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                            null, globals).crossCons(
                        env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
                            env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(
                                (VbConstantMappings.CompoundRule209 ?? (VbConstantMappings.CompoundRule209 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.Appearance, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                                null, globals).crossCons(
                            env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(
                                (VbConstantMappings.CompoundRule207 ?? (VbConstantMappings.CompoundRule207 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.Button, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                                null, globals).crossCons(
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                        null, globals).crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                    null, globals).crossCons(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
            null, globals);
            }

            // With no matcher succeeding, the empty frame stands in as the match so the fallback
            // path adjoins a scope level just as the two matched branches do.
            matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
            // ExecuteRule defines variables through env.defineVariable, and the frame adjoined
            // above gives those definitions a scope level of their own.
            return ExecuteRule(env, globals);
        }

        /// <summary>
        /// Defines two predicate results for the style, then picks a path: when the const test
        /// stream (after flatmap through internal function 25) yields a non-FALSE head,
        /// EvaluateBranch reads the value; otherwise the style is wrapped in a ForceType over
        /// Type(ButtonConstants).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol).apply(
                env.lookupVariable(RuleSymbols.StyleSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
            null, globals))).forceAllSolutions();

            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(
                env.lookupVariable(RuleSymbols.StyleSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
            null, globals))).forceAllSolutions();

            // Both predicates must already be defined at this point, because the flatmapped
            // function and EvaluateBranch look them up by symbol in this environment.
            return (env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap(
                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] { env, globals })).getHead() !=
            Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ?

                EvaluateBranch(env, globals) :
            env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(
                env.lookupVariable(RuleSymbols.TypeSymbol).apply(
                    (VbConstantMappings.CompoundRule206 ?? (VbConstantMappings.CompoundRule206 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.ButtonConstants, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                null, globals).crossCons(
            env.lookupVariable(RuleSymbols.StyleSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
            null, globals);
        }

        /// <summary>
        /// Combines the const and enum tests: a non-FALSE argument passes through unchanged, and
        /// only FALSE falls back to the stored enum predicate stream, mapped through internal
        /// function 24. This gives a short-circuit "const, otherwise enum" result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, 
                                                  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                                                  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A symbolic value cannot be decided at this stage, so it aborts with an exception
            // instead of being treated as true or false.
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(
                    "Condition not reducible to constant");
            }

            // This double negation is simply a test for reference equality with FALSE.
            if (!(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                return ((env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[] { env, globals }))));
            }
            // Any non-FALSE constant counts as true and is returned as it is, not converted to a
            // canonical TRUE.
            return arg;
        }

        /// <summary>
        /// Same checks as ResolveCondition, but without a fallback: a FALSE argument yields FALSE,
        /// any other constant yields itself, and a symbolic argument throws.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,
                                                  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                                                  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(
                    "Condition not reducible to constant");
            }

            // Returns the shared FALSE instance, so callers that compare by reference against
            // Globals.FALSE see the failure.
            if (!(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            return arg;
        }

        /// <summary>
        /// Reads the style's value and checks that it is an integer. If the const predicate head is
        /// FALSE, the value comes from the enum member; otherwise it comes from the constant. An
        /// integer value goes to GetCheckStyle, and any other value falls back to the same
        /// ButtonConstants coercion that ExecuteRule uses.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ConstValueSymbol, (env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? 
                env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(
                    env.lookupVariable(RuleSymbols.StyleSymbol).crossCons(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                null, globals) :
                env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(
                    env.lookupVariable(RuleSymbols.StyleSymbol).crossCons(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                null, globals))).forceAllSolutions();

            // The integer test is on ConstValue as defined above, which is why that definition
            // must be forced before this lookup.
            return ((env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(
                        env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                    null, globals).getHead() !=
                Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ?
                env.lookupVariable(RuleSymbols.GetCheckStyleSymbol).apply(
                    env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                null, globals) :
                env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(
                    env.lookupVariable(RuleSymbols.TypeSymbol).apply(
                        (VbConstantMappings.CompoundRule206 ?? (VbConstantMappings.CompoundRule206 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.ButtonConstants, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                    null, globals).crossCons(
                env.lookupVariable(RuleSymbols.StyleSymbol).crossCons(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
            null, globals));
        }

        /// <summary>
        /// Starts a lazy search over the rule alternatives for exp. The keyword match is computed
        /// now, and the remaining match is deferred in a promise so it is only built if the
        /// interleaved stream needs it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveRules(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var origFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;

            // MatchKeyword returns either cframe or the empty stream, so res holds at most one
            // frame here.
            res = MatchKeyword(exp, cframe, env, globals);
            // The promise holds the original frame rather than any frame changed by the first
            // match, so both sides start from the same bindings.
            return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 23, new object[] { exp, origFrame, env, globals }));
        }

        /// <summary>
        /// Thin entry point that forwards to MatchFunctorRule with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { return MatchFunctorRule(exp, cframe, env, globals); }

        /// <summary>
        /// Matches when exp is equalp to OneValue; it adds no bindings and returns the incoming
        /// frame as the success result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The comparison is structural (equalp), not by reference, so an equal but separate
            // value also matches.
            if (!exp.equalp(VbConstantMappings.OneValue)) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            return cframe;
        }

        /// <summary>
        /// Matches an expression whose functor is IdSymbol, then checks its argument list. A
        /// different functor, or a non-functor expression, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The helper returns null when exp is not a well-formed term headed by IdSymbol;
            // otherwise exp is reassigned to the checked compound.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                // The cdr drops the functor and leaves only the argument list.
                return MatchSingleArgument((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only for an argument list of exactly one element that is equalp to
        /// VbButtonGraphical, returning the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Reading the nested conditionals: success needs a non-nil list whose cdr is nil and
            // whose car equals VbButtonGraphical. For example, (VbButtonGraphical) matches, while
            // () and (VbButtonGraphical X) both give the empty stream.
            if ((!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : ((exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ? true : !(exp.car).equalp(VbConstantMappings.VbButtonGraphical))))
            {
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Mirror of InterleaveRules for the Normal branch: the ZeroValue keyword match comes
        /// first, and the remaining alternative is deferred in a promise built with the same
        /// expression and original frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var origFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;

            res = MatchAlternativeKeyword(exp, cframe, env, globals);
            // Because the second stream is deferred, it is never built when EvaluateQuery only
            // needs the first frame and the keyword already matched.
            return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, new object[] { exp, origFrame, env, globals }));
        }

        /// <summary>
        /// Thin entry point that forwards to MatchAlternativeFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { return MatchAlternativeFunctor(exp, cframe, env, globals); }

        /// <summary>
        /// Matches only when exp is equalp to ZeroValue, and passes the frame through with no new
        /// bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(VbConstantMappings.ZeroValue)) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            return cframe;
        }

        /// <summary>
        /// Same functor check as MatchFunctorRule, with IdSymbol as the functor, but the argument
        /// list goes to the VbButtonStandard check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                return MatchAlternativeArgument((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only for exactly one argument that is equalp to VbButtonStandard. A nil list or
        /// a list with more than one element fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same shape as the test in MatchSingleArgument: a non-nil list, a nil cdr, and a car
            // equal to VbButtonStandard. For example, (VbButtonStandard) returns cframe.
            if ((!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : ((exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ? true : !(exp.car).equalp(VbConstantMappings.VbButtonStandard))))
            {
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Turns a two-element argument list into a fresh frame that binds ControlSymbol to the
        /// first element and ParamSymbol to the second. Any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            GlobalsFrameCompilation origFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The length check comes before the car and cdr reads below, so they run on a list
            // that is known to hold two cells.
            if ((exp.Length() == 2))
            {
                // The as cast yields null for an element that is not a Flowable, so such an
                // element is bound as null instead of raising an exception.
                origFrame = (origFrame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ControlSymbol, (exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)));
                exp = exp.cdr;
                origFrame = (origFrame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ParamSymbol, (exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)));
                exp = exp.cdr;
                return origFrame;
            }

            // The empty stream here means "no bindings", which a caller can tell apart from a
            // frame.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Forwards straight to EvaluateDispatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSimple(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { return EvaluateDispatch(env, globals); }

        /// <summary>
        /// Dispatches on the bound control expression, trying three matchers in a fixed order. The
        /// first matcher that gives a non-empty stream has its head frame adjoined to env before
        /// its handler runs. Because the order is fixed, an expression accepted by more than one
        /// matcher always goes to the earliest handler.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // As in EvaluateQuery, only the first solution of the control variable is inspected.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(RuleSymbols.ControlSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // EvaluateFunctorTail is checked first, so EvaluateFunctor wins over the later
            // handlers for any input it accepts.
            if ((matched = EvaluateFunctorTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                return EvaluateFunctor(env, globals);
            }
            else if ((matched = ProcessFinalAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Reached only when EvaluateFunctorTail gave the empty stream; the
                // ProcessFinalAlternative frame is adjoined and EvaluateAmb runs in that scope.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                return EvaluateAmb(env, globals);
            }
            else if ((matched = MatchElseBody((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Reached only when the two earlier matchers failed; the MatchElseBody frame
                // scopes the call to EvaluateClauses.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                return EvaluateClauses(env, globals);
            }
            else
            {
                // When no matcher accepts the expression, dispatch does not return a result; it
                // throws OutOfTheLanguageException with VbConstantMappings.MatchCaseBang.
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(VbConstantMappings.MatchCaseBang);
            }
        }
    }
    
}
