/*
 * Recognizes a few shapes of s-expression and turns the recognized one into a rule-building call,
 * using functions looked up by name in the environment. Each matcher takes a frame and returns
 * either that frame extended with bindings or KStream.theEmptyStream. Callers test for failure by
 * reference equality with that empty stream. Run reads the Form variable and tries four matchers
 * in a fixed order. It adjoins the first successful frame onto the environment and hands control
 * to the paired definer, or throws OutOfTheLanguageException when none fits. The clause path pads
 * the rest arguments into ClauseArguments, splits them into four named arguments and passes seven
 * values to the function bound to BuildRule, with constant lists built once and cached in static
 * fields of Keywords.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
    public partial class ConditionalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matches a list of marker forms element by element: the head is matched with MatchMarker,
        /// and the tail, env and globals go to a delayed call back into this object selected by
        /// code 7. An empty list yields the empty stream, so a sequence with no elements produces
        /// no frames at all rather than returning the incoming frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchMarker(exp.car, cframe, env, globals);
                ConditionalClosure d = this;
                int e = 7;
                // Packed in the order tail, env, globals; cframe is not included, because the
                // frames reach the delayed call through flatmap.
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                // flatmap applies the delayed call to each frame from the head match and flattens
                // the results into one stream; if the head match fails, the whole sequence fails.
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape as MatchMarkerSequence, but it matches the head with MatchAlternateMarker and
        /// uses code 6 for the delayed call. The two sequences continue through different dispatch
        /// codes even though the per-element matchers shown here accept the same forms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerSequenceAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchAlternateMarker(exp.car, cframe, env, globals);
                ConditionalClosure d = this;
                int e = 6;
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the whole of exp as the rest segment by delegating to BindRestSegment with exp
        /// passed for both list parameters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Returns cframe extended by one RestArguments binding whose value is a SegmentAtom
            // over exp ending at nil; for exp = (a b) the segment covers a and b, and for nil it
            // is empty, which still succeeds.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestArguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Succeeds only for a compound whose functor is MarkerFunctor. wfeFunctorCheckExpression
        /// returns null otherwise, and a non-null result is cast to Compound so its cdr, the
        /// argument list, can be checked.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.MarkerFunctor)) != null) {
                return MatchAlternateMarkerArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only an empty argument list and returns cframe unchanged, so the marker must
        /// appear with no arguments; one or more arguments fail with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateMarkerArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same logic as MatchAlternateMarker: it checks for the MarkerFunctor functor and then
        /// requires no arguments via MatchMarkerArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.MarkerFunctor)) != null) {
                return MatchMarkerArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Nil means a bare marker and succeeds without adding bindings; any argument at all makes
        /// the match fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds a fresh frame from a two-element parameter list, binding Name to the first
        /// element and Form to the second; env and globals are not read. For (foo (bar x)) the
        /// frame holds Name = foo and Form = (bar x). Lists of length 0, 1, or 3 and more give the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the empty PairFrame, so no bindings from the caller's frames are carried
            // into the result.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Form, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return a;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point; it relies on Form already being bound in env, because DispatchOnForm looks
        /// it up first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return DispatchOnForm(env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOnForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the first value of the Form variable is matched, since getHead takes the head
            // of the looked-up stream.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(SymbolCatalog.Form).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            // Each of the four matchers below is given this same empty frame as its starting
            // point, so a successful result holds only that matcher's own bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Tried first: a form accepted by EvaluateQuotedForm goes to DefineRuleVariable and is
            // never offered to the later patterns.
            bool d = (object)(b = EvaluateQuotedForm(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!d) {
                // getHead takes the first frame of the match result; only that frame's bindings
                // are adjoined, so the definer can read them by name from env.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                return DefineRuleVariable(env, globals);
            } else {
                // Reached only when the quoted-form match failed; the order of these tests decides
                // which definer runs when a form could match more than one pattern.
                d = (object)(b = EvaluateConjunction(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                    return DefineRule(env, globals);
                } else {
                    // Third choice. On success DefineBodyArguments runs, and it reads
                    // RestArguments from env, so that name must be visible once this frame is
                    // adjoined.
                    d = (object)(b = MatchFunctorBody(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!d) {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                        return DefineBodyArguments(env, globals);
                    } else {
                        // Last pattern: a ClauseFunctor form with at least one argument, which
                        // binds ClauseHead and RestArguments for DefineClauseArguments.
                        d = (object)(b = MatchClauseFunctor(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!d) {
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                            return DefineClauseArguments(env, globals);
                        } else {
                            // No pattern matched, so the form is rejected with
                            // OutOfTheLanguageException carrying Keywords.OutOfLanguage.
                            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Keywords.OutOfLanguage);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Defines ClauseArguments as the result of the function bound to PadArguments, called with
        /// three values: RestArguments, MakeList applied to four SuccessFrame keywords, and
        /// MakeList called with no arguments. The definition is forced with forceAllSolutions
        /// before moving on, because DestructureClauseArguments reads ClauseArguments right away.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineClauseArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment a = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom b = SymbolCatalog.ClauseArguments;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = env.lookupVariable(SymbolCatalog.PadArguments);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = env.lookupVariable(SymbolCatalog.RestArguments);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable e = env.lookupVariable(SymbolCatalog.MakeList);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f;
            // The four-element default list is built once and cached in Keywords.FourDefaults;
            // later calls reuse that same Compound instead of rebuilding it.
            if ((object)Keywords.FourDefaults != null) f = Keywords.FourDefaults; else {
                f = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
                Keywords.FourDefaults = f;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)a.defineVariable(b, c.apply(d.crossCons(e.apply(f, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.MakeList).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Control moves on only after ClauseArguments has been defined and forced above.
            return DestructureClauseArguments(env, globals);
        }
        /// <summary>
        /// Splits the first value of ClauseArguments into FirstArgument through FourthArgument. On
        /// success it adjoins that frame so BuildClauseRule can look the four names up; any other
        /// shape is rejected with OutOfTheLanguageException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DestructureClauseArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(SymbolCatalog.ClauseArguments).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            // Matching starts from an empty PairFrame, and the result is either the frame with
            // four bindings or the empty stream.
            if (!((object)(b = MatchClauseArguments(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                return BuildClauseRule(env, globals);
            } else {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Keywords.OutOfLanguage);
            }
        }
        /// <summary>
        /// Assembles the arguments for the function bound to BuildRule and returns its result. They
        /// are a rule name, a wrapped clause head, the first and second arguments evaluated in the
        /// default context, the normalized third argument, a keyword pair evaluated with the fourth
        /// argument, and TrailingOption.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildClauseRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // ThirdArgument is replaced in place by NormalizeArgument applied to it, and forced.
            // This must come before the lookup stored in j below, which would otherwise pass the
            // raw value.
            env.setVariable(SymbolCatalog.ThirdArgument, env.lookupVariable(SymbolCatalog.NormalizeArgument).apply(env.lookupVariable(SymbolCatalog.ThirdArgument).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolCatalog.BuildRule);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = env.lookupVariable(SymbolCatalog.Concatenate);
            // The rule name is Concatenate applied to SymbolName of Name and MakeSymbol of the
            // one-element list holding Suffix, so Name must be visible in env here.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = env.lookupVariable(SymbolCatalog.SymbolName).apply(env.lookupVariable(SymbolCatalog.Name).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = env.lookupVariable(SymbolCatalog.MakeSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound e;
            // Cached in Keywords.SuffixList on first use, like the other constant lists in this
            // class.
            if ((object)Keywords.SuffixList != null) e = Keywords.SuffixList; else {
                e = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.Suffix, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Keywords.SuffixList = e;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = b.apply(c.crossCons(d.apply(e, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // The clause head is evaluated in CurrentContext and combined with CombineOption
            // through CombineWith. The result is wrapped by WrapResult as a single argument.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable g = env.lookupVariable(SymbolCatalog.WrapResult).apply(env.lookupVariable(SymbolCatalog.CombineWith).apply(env.lookupVariable(SymbolCatalog.EvaluateIn).apply(env.lookupVariable(SymbolCatalog.CurrentContext).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ClauseHead).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.CombineOption).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // FirstArgument and SecondArgument are each evaluated in the result of their own
            // DefaultContext call, not in the CurrentContext used for the clause head.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = env.lookupVariable(SymbolCatalog.EvaluateIn).apply(env.lookupVariable(SymbolCatalog.DefaultContext).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.FirstArgument).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable i = env.lookupVariable(SymbolCatalog.EvaluateIn).apply(env.lookupVariable(SymbolCatalog.DefaultContext).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SecondArgument).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Read after the setVariable at the top of the method, so j holds the normalized
            // value.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable j = env.lookupVariable(SymbolCatalog.ThirdArgument);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable k = env.lookupVariable(SymbolCatalog.EvaluateIn);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable l = env.lookupVariable(SymbolCatalog.MakePair);
            // m and p both hold LookupKeyword. Each is applied to a one-element key list, FirstKey
            // and SecondKey respectively, and the two results are joined with MakePair.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable m = env.lookupVariable(SymbolCatalog.LookupKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound n;
            // Built once and cached in Keywords.FirstKeyList, as SecondKeyList is below.
            if ((object)Keywords.FirstKeyList != null) n = Keywords.FirstKeyList; else {
                n = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.FirstKey, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Keywords.FirstKeyList = n;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = m.apply(n, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable p = env.lookupVariable(SymbolCatalog.LookupKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound q;
            if ((object)Keywords.SecondKeyList != null) q = Keywords.SecondKeyList; else {
                q = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SecondKey, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Keywords.SecondKeyList = q;
            }
            // Arguments are chained with crossCons in the fixed order f, g, h, i, j, the keyword
            // pair evaluated with FourthArgument, then TrailingOption, ending in nil. Reordering
            // them changes which value BuildRule sees at each position.
            return a.apply(f.crossCons(g.crossCons(h.crossCons(i.crossCons(j.crossCons(k.apply(l.apply(o.crossCons(p.apply(q, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.FourthArgument).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.TrailingOption).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Accepts only a SegmentAtom whose segment value holds exactly four elements, which
        /// BindFourArguments binds into cframe. A plain list, any other atom, or a segment of a
        /// different length fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a;
            bool b = !((object)expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom);
            if (!b) {
                // segmentValue yields the segment as a Compound so that its length can be checked.
                a = BindFourArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)expr).segmentValue(), cframe, env, globals);
                b = !((object)a == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!b) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // On success the returned Flowable is the extended frame, so the cast back to
                // Frame holds.
                cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)a;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Binds the four elements by position, walking exp with cdr after each one. For (p q r s)
        /// the result has FirstArgument = p, SecondArgument = q, ThirdArgument = r and
        /// FourthArgument = s. Three or five elements give the empty stream, so no partial bindings
        /// are returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 4) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FirstArgument, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SecondArgument, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ThirdArgument, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FourthArgument, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Recognizes a form whose functor is ClauseFunctor and passes its argument list to
        /// BindClauseHead; any other form fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ClauseFunctor)) != null) {
                return BindClauseHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires at least one argument: the first becomes ClauseHead, and the remainder,
        /// possibly empty, goes to BindClauseRest. For arguments (h a b) this binds ClauseHead = h
        /// and a rest segment over (a b); with no arguments the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ClauseHead, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindClauseRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same binding as BindRestSegment: RestArguments becomes a SegmentAtom over exp ending at
        /// nil, added to cframe. DefineClauseArguments later reads it through env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestArguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Mirror of DefineClauseArguments for the body pattern. ClauseArguments is defined from
        /// PadArguments applied to RestArguments, MakeList of three SuccessFrame keywords, and an
        /// empty MakeList call, then forced before control moves to Evaluate2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBodyArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment a = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom b = SymbolCatalog.ClauseArguments;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = env.lookupVariable(SymbolCatalog.PadArguments);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = env.lookupVariable(SymbolCatalog.RestArguments);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable e = env.lookupVariable(SymbolCatalog.MakeList);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f;
            // Three defaults here instead of four, cached separately in Keywords.ThreeDefaults, so
            // the two paths never share a default list.
            if ((object)Keywords.ThreeDefaults != null) f = Keywords.ThreeDefaults; else {
                f = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SuccessFrame, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                Keywords.ThreeDefaults = f;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)a.defineVariable(b, c.apply(d.crossCons(e.apply(f, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.MakeList).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Evaluate2 runs only after the forced definition, so ClauseArguments is already set
            // when it starts.
            return Evaluate2(env, globals);
        }
    }
}
