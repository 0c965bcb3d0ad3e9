/*
 * Rewrites a small set of expression shapes into new expression trees, as a closure whose
 * closureid picks one of four rule groups. apply binds the single argument to Expression in a
 * fresh frame, adjoins that frame to the environment held by the base class, and passes control to
 * the matching Evaluate*Body method. That method tries two patterns in turn against the head of
 * that value. A successful pattern returns a frame binding X, Y or Z, which is adjoined before the
 * output tree is built from operators looked up in the environment; if neither pattern matches,
 * the result is Compound.nil. Patterns with several stages go through flatmap or interleave with
 * GenericInternalFunction and GenericPromise objects that call back into call by an integer label,
 * so those labels and the cases in call must stay in step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq {
    [System.Serializable]
    public class PredicateClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Builds the entry frame for closure id 3. It succeeds only when args holds exactly one
        /// element. For example, (e) yields a frame with Expression bound to e, while () or (e f)
        /// yield theEmptyStream. apply compares the result by reference against that sentinel to
        /// decide whether to evaluate or fall back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeOneArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the empty PairFrame, so the returned frame holds nothing but the
            // Expression binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The first test rejects an empty argument list and the second rejects more than one
            // argument. Both must hold before exp.car is read.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // addBinding returns the extended frame, which is why the result is assigned back
                // to frame rather than discarded.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                return frame;
            } else {
                // theEmptyStream is the shared failure value that every caller in this class tests
                // with reference equality, so returning any other empty value here would not be
                // seen as a failure.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point for closure id 3, reached from apply once the Expression frame has been
        /// adjoined. It only forwards to the body method.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlpha(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateAlphaBody(env, globals);
        }
        /// <summary>
        /// Examines the value bound to Expression and picks one of two rewrites. The first is a
        /// DotAmp form with exactly two arguments, matched by MatchGammaPattern. The second is an
        /// AssignAmp form whose target is a DotAmp over an IdAmp of AlphaMemberMatch, matched by
        /// MatchAlphaHead. If neither matches, it returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlphaBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first element of whatever the lookup yields, so the pattern
            // methods below see a single Sexp rather than a stream.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(LispSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // Each pattern attempt starts from an empty frame, so bindings from the first attempt
            // can never leak into the second.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the condition keeps the match result for the adjoin on the
            // next line. A failed match is recognised only by reference equality with
            // theEmptyStream.
            if ((match = MatchGammaPattern(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // A successful match returns the frame itself as the Flowable, so getHead is cast
                // back to Frame. Adjoining it is what lets the lookups of X below resolve to the
                // matched parts.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
                // Builds DotKeyword applied to two arguments: ResArrow of X, and DotKeyword of
                // IdKeyword(MemberAtom) and IdKeyword(AlphaMemberAtom). Each one-element atom list
                // is created on first use and stored in CachedLists, so later calls reuse the same
                // list object. Y is bound by the match, but this tree uses only X.
                return env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.MemberAtomList != null ? CachedLists.MemberAtomList : (CachedLists.MemberAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.MemberAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.AlphaMemberAtomList != null ? CachedLists.AlphaMemberAtomList : (CachedLists.AlphaMemberAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.AlphaMemberAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            } else {
                // This branch is reached only after the DotAmp shape fails. It starts again from
                // the same empty cframe.
                if ((match = MatchAlphaHead(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
                    // The frame adjoined here binds X to the object part and Y to the assigned
                    // value, both of which ApplyAlphaEnv reads.
                    return ApplyAlphaEnv(env, globals);
                } else {
                    // Compound.nil, not theEmptyStream, marks "no rewrite" to the caller, so apply
                    // returns it as an ordinary value.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        /// <summary>
        /// Produces the rewrite for an assignment to the alpha member. It needs X and Y to be bound
        /// in env, which the preceding adjoin in EvaluateAlphaBody guarantees.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAlphaEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Evaluates GetClassRef from the Helpers value on the cached ClassRefAtom list and
            // forces all solutions before the tree is built. The returned value is not kept, so
            // only the evaluation itself matters, and it happens before the rewrite.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( LispSymbols.GetClassRef, env.lookupVariable(LispSymbols.Helpers) ).apply(CachedLists.ClassRefAtomList != null ? CachedLists.ClassRefAtomList : (CachedLists.ClassRefAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.ClassRefAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Builds AssignKeyword over two arguments. The first is DotKeyword(ResArrow(X),
            // IdKeyword(MemberAtom)). The second is FuncallKeyword over DotKeyword of that same
            // member access and IdKeyword(MethodAtom), plus NamedParameterKeyword pairing
            // AlphaParameterName with ForceTypeDynamic(BooleanAmp(), Y). The member access is
            // built twice rather than shared.
            return env.lookupVariable(LispSymbols.AssignKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.MemberAtomList != null ? CachedLists.MemberAtomList : (CachedLists.MemberAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.MemberAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.MemberAtomList != null ? CachedLists.MemberAtomList : (CachedLists.MemberAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.MemberAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.MethodAtomList != null ? CachedLists.MethodAtomList : (CachedLists.MethodAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.MethodAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.NamedParameterKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.AlphaParameterName).crossCons(env.lookupVariable(LispSymbols.ForceTypeDynamic).apply(env.lookupVariable(LispSymbols.BooleanAmp).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Accepts only an AssignAmp form. A non-null result from wfeFunctorCheckExpression is
        /// treated as a match and cast to Compound, so its cdr is the argument list handed to
        /// MatchAlphaTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlphaHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp )) != null) {
                // Passes only the arguments (the cdr), so MatchAlphaTail never sees the AssignAmp
                // functor itself.
                return MatchAlphaTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first assignment argument against the DotAmp/IdAmp target pattern, then
        /// checks the rest through label 5. An assignment with no arguments fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlphaTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // flatmap sends each frame produced by MatchAlphaPattern to call with label 5,
                // which runs BindAlphaTail with the remaining arguments, env and globals taken
                // from the captured state array. The state order (rest, env, globals) must match
                // the casts in case 5 of call.
                return MatchAlphaPattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second stage of the alpha assignment match, reached through call label 5. It requires
        /// exactly one remaining argument and binds it to Y in the frame that stage one built. For
        /// example, a rest list of (v) adds Y = v, while () or (v w) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlphaTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the assignment target. It requires the DotAmp functor and then delegates the
        /// argument checks to BindAlphaArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlphaPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp )) != null) {
                return BindAlphaArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X to the first DotAmp argument, then requires exactly one more argument, which
        /// must itself match MatchBetaPattern. For example, (o (IdAmp m)) binds X = o and checks
        /// (IdAmp m), while (o) or (o p q) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlphaArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // X is bound before the length check, but on failure the extended frame is simply
                // dropped, because the method returns theEmptyStream instead.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Requires exactly one argument after the first, so the whole DotAmp form has exactly
            // two.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchBetaPattern(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires an IdAmp form and passes its arguments to CheckBetaArgs. Despite the name, this
        /// pattern is the inner check of the alpha chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBetaPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp )) != null) {
                return CheckBetaArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when the IdAmp form has exactly one argument that is equalp to
        /// CachedLists.AlphaMemberMatch. It adds no bindings and returns the incoming frame
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBetaArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // equalp compares by value, so any atom equal to AlphaMemberMatch is accepted, not
            // just that exact object.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(CachedLists.AlphaMemberMatch)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a DotAmp form with any two arguments. This is the read shape tried first by
        /// EvaluateAlphaBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGammaPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp )) != null) {
                return BindGammaArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X and Y to the two arguments of the DotAmp form. For example, (o m) gives X = o
        /// and Y = m. Any length other than 2 fails before anything is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGammaArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Length() is checked once up front, so the two unguarded car reads below are known to
            // succeed.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry frame for closure id 2. Despite the name, it accepts exactly one argument, exactly
        /// like MakeOneArgFrame, and binds it to Expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeTwoArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point for closure id 2. It only forwards to the body method.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBeta(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateBetaBody(env, globals);
        }
        /// <summary>
        /// Same structure as EvaluateAlphaBody, but built on the beta member atoms. It tries a
        /// two-argument DotAmp read through MatchZetaPattern, then an AssignAmp whose target ends
        /// in IdAmp(BetaMemberMatch) through MatchBetaHead, and returns Compound.nil when neither
        /// matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBetaBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(LispSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A failed match is detected only by reference equality with theEmptyStream. The frame
            // from a success is adjoined on the next line.
            if ((match = MatchZetaPattern(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
                // Builds DotKeyword(ResArrow(X), DotKeyword(IdKeyword(MemberAtom),
                // IdKeyword(BetaMemberAtom))), the same shape as the alpha read but with
                // BetaMemberAtom as the inner member.
                return env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.MemberAtomList != null ? CachedLists.MemberAtomList : (CachedLists.MemberAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.MemberAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.BetaMemberAtomList != null ? CachedLists.BetaMemberAtomList : (CachedLists.BetaMemberAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.BetaMemberAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            } else {
                // Reached only when the DotAmp read shape fails. It starts over from the same
                // empty cframe.
                if ((match = MatchBetaHead(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
                    return ApplyBetaEnv(env, globals);
                } else {
                    // No rewrite applies, so the caller receives Compound.nil as the result.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        /// <summary>
        /// Beta counterpart of ApplyAlphaEnv. It requires X and Y in env, runs GetClassRef first,
        /// then builds the assignment tree.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBetaEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Forces GetClassRef on the cached ClassRefAtom list before the output tree is built.
            // The value it returns is discarded.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( LispSymbols.GetClassRef, env.lookupVariable(LispSymbols.Helpers) ).apply(CachedLists.ClassRefAtomList != null ? CachedLists.ClassRefAtomList : (CachedLists.ClassRefAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.ClassRefAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Same tree as in ApplyAlphaEnv, except that the named parameter uses
            // BetaParameterName. It assigns to DotKeyword(ResArrow(X), IdKeyword(MemberAtom)) the
            // FuncallKeyword of that member's MethodAtom, with ForceTypeDynamic(BooleanAmp(), Y)
            // passed as the named argument.
            return env.lookupVariable(LispSymbols.AssignKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.MemberAtomList != null ? CachedLists.MemberAtomList : (CachedLists.MemberAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.MemberAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.MemberAtomList != null ? CachedLists.MemberAtomList : (CachedLists.MemberAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.MemberAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.MethodAtomList != null ? CachedLists.MethodAtomList : (CachedLists.MethodAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.MethodAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.NamedParameterKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.BetaParameterName).crossCons(env.lookupVariable(LispSymbols.ForceTypeDynamic).apply(env.lookupVariable(LispSymbols.BooleanAmp).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Accepts only an AssignAmp form and hands its argument list to MatchBetaTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBetaHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp )) != null) {
                return MatchBetaTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first assignment argument with MatchDeltaPattern, then checks the rest
        /// through label 4. An empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBetaTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Label 4 routes each stage-one frame through call to BindBetaTail, with the rest
                // of the arguments, env and globals in state slots 0 to 2.
                return MatchDeltaPattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second stage of the beta assignment match. Exactly one remaining argument is required
        /// and is bound to Y, so (v) gives Y = v and (v w) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBetaTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a DotAmp target and passes its arguments to BindDeltaArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeltaPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp )) != null) {
                return BindDeltaArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X to the first DotAmp argument and requires exactly one more argument, which
        /// MatchEpsilonPattern must accept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeltaArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchEpsilonPattern(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires an IdAmp form and hands its arguments to CheckEpsilonArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpsilonPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp )) != null) {
                return CheckEpsilonArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one argument equalp to CachedLists.BetaMemberMatch and adds no binding.
        /// This is the test that separates the beta assignment from other member assignments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEpsilonArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(CachedLists.BetaMemberMatch)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a DotAmp form with any two arguments. This is the read shape EvaluateBetaBody
        /// tries first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZetaPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp )) != null) {
                return BindZetaArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X and Y to the two DotAmp arguments. Any other length fails before anything is
        /// bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindZetaArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry frame for closure id 1. Like the other Make*ArgFrame methods, it needs exactly one
        /// argument and binds it to Expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeThreeArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point for closure id 1. It only forwards to EvaluateGammaBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGamma(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateGammaBody(env, globals);
        }
        /// <summary>
        /// Handles the plain member, MemberAtom, rather than a cached alpha or beta member. A
        /// two-argument DotAmp read becomes a member access. An AssignAmp whose target ends in
        /// IdAmp(MemberAtom) becomes one of two assignments, chosen by TestCondition. Anything else
        /// yields Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGammaBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(LispSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchEtaPattern accepts any DotAmp with two arguments, so this read branch does not
            // look at the member named in Y.
            if ((match = MatchEtaPattern(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
                // Builds DotKeyword(ResArrow(X), IdKeyword(MemberAtom)), which is shorter than the
                // alpha and beta read trees because there is no nested member.
                return env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.MemberAtomList != null ? CachedLists.MemberAtomList : (CachedLists.MemberAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.MemberAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            } else {
                // On a match, the adjoined frame binds X to the object and Z to the assigned
                // value. Both the condition and the two rewrites below read them.
                if ((match = MatchGammaHead(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval;
                    // If TestCondition's head is anything other than Globals.FALSE, RunQueryStep
                    // builds the rewrite. Otherwise the result assigns to DotKeyword(ResArrow(X),
                    // IdKeyword(MemberAtom)) the value
                    // ForceType(TypeDotAmp(IdAmp(TypeQualifierAtom), IdAmp(TypeNameAtom)), Z).
                    if (TestCondition(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) retval = RunQueryStep(env, globals); else retval = env.lookupVariable(LispSymbols.AssignKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.MemberAtomList != null ? CachedLists.MemberAtomList : (CachedLists.MemberAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.MemberAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.TypeDotAmp).apply(env.lookupVariable(LispSymbols.IdAmp).apply(CachedLists.TypeQualifierAtomList != null ? CachedLists.TypeQualifierAtomList : (CachedLists.TypeQualifierAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.TypeQualifierAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IdAmp).apply(CachedLists.TypeNameAtomList != null ? CachedLists.TypeNameAtomList : (CachedLists.TypeNameAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.TypeNameAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.Z).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    return retval;
                } else {
                    // Neither gamma shape matched, so no rewrite is made.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        /// <summary>
        /// Decides the gamma assignment branch. It fetches a type for Z from the SymbolTable value
        /// and returns Globals.TRUE when ProbeClauseExists finds any match in that type, otherwise
        /// Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // FetchType is run from the SymbolTable value on the list (Z), and only the first
            // result is examined.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( LispSymbols.FetchType, env.lookupVariable(LispSymbols.SymbolTable) ).apply(env.lookupVariable(LispSymbols.Z).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only whether the stream is theEmptyStream matters here. The frames themselves are
            // thrown away.
            if ((match = ProbeClauseExists(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Tries two alternatives on the same expression and merges them with interleave. The first
        /// is a bare StringAmp form with no arguments. The second, deferred through label 3, is a
        /// FunTypeAmp form whose first argument is a bare StringAmp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProbeClauseExists(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the incoming frame so the deferred second alternative starts from the same
            // bindings as the first.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            // MatchSegmentPattern runs immediately. The other alternative is evaluated only when
            // interleave asks the promise.
            matches = MatchSegmentPattern(exp, cframe, env, globals);
            // The GenericPromise state order (exp, frame, env, globals) has to match case 3 of
            // call, which, unlike the other cases, takes its frame from state and ignores the arg
            // parameter.
            return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, savedFrame, env, globals}));
        }
        /// <summary>
        /// Target of promise label 3. It only forwards to MatchExpressionHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchExpressionHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires a FunTypeAmp form and hands its arguments to BindExpressionTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.FunTypeAmp )) != null) {
                return BindExpressionTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first FunTypeAmp argument must match MatchSegmentHead, and the rest are captured
        /// through label 2. An empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Label 2 sends each frame from the head match to MakeSegmentFrame, with the
                // remaining arguments, env and globals in the state array.
                return MatchSegmentHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Captures all remaining FunTypeAmp arguments at once. The same list is passed for both
        /// list parameters of AddSegmentBinding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S1 to a SegmentAtom built from exp and Compound.nil, so any number of remaining
        /// arguments, including none, is accepted. For example, (FunTypeAmp (StringAmp) a b) leaves
        /// (a b) to be wrapped here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame is returned directly as the single-solution result. Assigning to cframe
            // first has no effect beyond producing that value.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ));
        }
        /// <summary>
        /// The first FunTypeAmp argument must be a StringAmp form, checked for having no arguments
        /// by CheckSegmentEnd.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.StringAmp )) != null) {
                return CheckSegmentEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only on an empty argument list, so (StringAmp) matches and (StringAmp x) does
        /// not. The frame is passed through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first alternative of ProbeClauseExists. The whole fetched type must be a StringAmp
        /// form, with its arguments checked by CheckSegmentTerminal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.StringAmp )) != null) {
                return CheckSegmentTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only an empty argument list, which is the same rule as CheckSegmentEnd, and adds
        /// no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds the gamma assignment rewrite when TestCondition is true, in three steps. First it
        /// forces a guarded logging expression. If IsString of Z is FALSE, the value is FALSE and
        /// nothing is logged. Otherwise IsEqual compares IsTrueTypeFont of Z with
        /// NonTrueTypeMarker. A FALSE there gives TRUE without logging, and any other result runs
        /// LogEwi with the LogmNotSupportedNonTrueType value. Next it forces GetClassRef. Finally
        /// it returns the assignment tree.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((env.lookupVariable(LispSymbols.IsString).apply(env.lookupVariable(LispSymbols.Z).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.IsTrueTypeFont).apply(env.lookupVariable(LispSymbols.Z).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.NonTrueTypeMarker).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(LispSymbols.LogEwi).apply(env.lookupVariable(LispSymbols.LogmNotSupportedNonTrueType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // As in ApplyAlphaEnv, GetClassRef is forced for its evaluation only. It runs after
            // the logging step and before the tree is built.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( LispSymbols.GetClassRef, env.lookupVariable(LispSymbols.Helpers) ).apply(CachedLists.ClassRefAtomList != null ? CachedLists.ClassRefAtomList : (CachedLists.ClassRefAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.ClassRefAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Assigns to ResArrow(DotAmp(X, IdAmp(MemberAtom))) the FuncallKeyword of
            // DotKeyword(that same ResArrow form, IdKeyword(MethodAtom)), with
            // SegmentParameterName bound to ForceTypeDynamic(StringAmp(), Z). Unlike the alpha and
            // beta trees, the member access here wraps a DotAmp/IdAmp form in ResArrow rather than
            // placing ResArrow on X alone.
            return env.lookupVariable(LispSymbols.AssignKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.IdAmp).apply(CachedLists.MemberAtomList != null ? CachedLists.MemberAtomList : (CachedLists.MemberAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.MemberAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.IdAmp).apply(CachedLists.MemberAtomList != null ? CachedLists.MemberAtomList : (CachedLists.MemberAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.MemberAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.MethodAtomList != null ? CachedLists.MethodAtomList : (CachedLists.MethodAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.MethodAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.NamedParameterKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.SegmentParameterName).crossCons(env.lookupVariable(LispSymbols.ForceTypeDynamic).apply(env.lookupVariable(LispSymbols.StringAmp).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.Z).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Accepts only an AssignAmp form and passes its arguments to BindCutArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGammaHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp )) != null) {
                return BindCutArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the assignment target with MatchCutHead, then binds the value through label 1.
        /// An assignment with no arguments fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCutArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Label 1 routes each target frame to BindCutFrame, with the remaining arguments,
                // env and globals in state slots 0 to 2.
                return MatchCutHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one value after the target and binds it to Z rather than Y, which is
        /// why the gamma rewrites read Z.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCutFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Z, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a DotAmp target and delegates to BindCutArgs2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCutHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp )) != null) {
                return BindCutArgs2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X to the object part and requires exactly one further argument, which must pass
        /// MatchCutPattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCutArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchCutPattern(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires an IdAmp form and passes its arguments to CheckCutArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCutPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp )) != null) {
                return CheckCutArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one argument equalp to CachedLists.MemberAtom. The same atom is used by
        /// the output trees, so the target member and the rewritten member coincide.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCutArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(CachedLists.MemberAtom)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a DotAmp form with two arguments. This is the read shape that EvaluateGammaBody
        /// tries first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEtaPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp )) != null) {
                return BindEtaArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X and Y from a DotAmp form of length 2. Other lengths fail without binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEtaArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry frame for closure id 0. It needs exactly one argument, bound to Expression, like
        /// the other three.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeFourArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point for closure id 0. It only forwards to EvaluateDeltaBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDelta(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateDeltaBody(env, globals);
        }
        /// <summary>
        /// Handles DeltaMemberAtom. A DotAmp read must name that member exactly, checked by
        /// MatchDeltaHead. An AssignAmp to that member, checked by MatchDeltaTail, becomes a typed
        /// assignment. Anything else yields Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDeltaBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(LispSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Unlike the other groups, the read shape here checks the member, so (DotAmp o (IdAmp
            // m)) matches only when m is equalp to DeltaMemberAtom.
            if ((match = MatchDeltaHead(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
                // Builds DotKeyword(ResArrow(X), IdKeyword(DeltaMemberAtom)).
                return env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.DeltaMemberAtomList != null ? CachedLists.DeltaMemberAtomList : (CachedLists.DeltaMemberAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.DeltaMemberAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            } else {
                // Reached only when the read shape fails. It starts over from the empty cframe.
                if ((match = MatchDeltaTail(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
                    // Assigns to DotKeyword(ResArrow(X), IdKeyword(DeltaMemberAtom)) the value
                    // ForceType(BooleanAmp(), Y), with no GetClassRef step and no method call.
                    return env.lookupVariable(LispSymbols.AssignKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.DeltaMemberAtomList != null ? CachedLists.DeltaMemberAtomList : (CachedLists.DeltaMemberAtomList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.DeltaMemberAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.BooleanAmp).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                } else {
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        /// <summary>
        /// Accepts only an AssignAmp form and hands its argument list to MatchIotaPattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeltaTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp )) != null) {
                return MatchIotaPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first assignment argument as the delta target, then binds the value through
        /// label 0. An empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIotaPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Label 0 sends each target frame to BindLambdaArgs, with the rest of the
                // arguments, env and globals in the state array.
                return MatchIotaHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one value after the target and binds it to Y, which the delta
        /// assignment tree reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLambdaArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a DotAmp target and passes its arguments to BindIotaArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIotaHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp )) != null) {
                return BindIotaArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X to the object part and requires exactly one more argument, which
        /// MatchKappaPattern must accept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIotaArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchKappaPattern(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires an IdAmp form and delegates to CheckKappaArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKappaPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp )) != null) {
                return CheckKappaArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one argument equalp to DeltaMemberAtom and passes the frame through
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckKappaArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(CachedLists.DeltaMemberAtom)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a DotAmp form and delegates to BindMuArgs. This is the delta read shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeltaHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp )) != null) {
                return BindMuArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X, then requires exactly one further argument, which MatchMuPattern checks, giving
        /// the DotAmp form exactly two arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMuArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchMuPattern(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires an IdAmp form and hands its arguments to CheckMuArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMuPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp )) != null) {
                return CheckMuArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same test as CheckKappaArgs: exactly one argument equalp to DeltaMemberAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMuArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(CachedLists.DeltaMemberAtom)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Dispatch target for the GenericInternalFunction and GenericPromise objects created in
        /// this class. For labels 0, 1, 2, 4 and 5, state holds (remaining args, env, globals) and
        /// arg is the frame from the previous match stage. For label 3, all four values come from
        /// state.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_of_call = null;
            // An unknown label leaves result_of_call null, so every label passed to a
            // GenericInternalFunction or GenericPromise here must have a case.
            switch(label){
                case 5:
                    result_of_call = BindAlphaTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 4:
                    result_of_call = BindBetaTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // The promise path from ProbeClauseExists. The frame comes from state[1], captured
                // before the first alternative ran, not from arg.
                case 3:
                    result_of_call = MatchExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                case 2:
                    result_of_call = MakeSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 1:
                    result_of_call = BindCutFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 0:
                    result_of_call = BindLambdaArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
            }
            return result_of_call;
        }
        /// <summary>
        /// Selects the rule group apply runs: 3 alpha, 2 beta, 1 gamma, 0 delta. It is set by the
        /// constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the base class, and apply later reads it as env. The globals
        /// argument is not stored.
        /// </summary>
        public PredicateClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Wraps args in an Expression frame for the selected group and evaluates it in the held
        /// environment. If the frame cannot be built, the result depends on exp: CallXOperator
        /// gives theEmptyStream, any SymbolAtom is returned as is, and anything else raises
        /// OutOfTheLanguageException. An id outside 0 to 3 leaves both locals null, so none of
        /// those branches runs and null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable everything = null;
            // Every case follows the same two steps: build the one-argument frame, then adjoin it
            // to env only when the build succeeded.
            switch (closureid){
                // Closure id 3 is the alpha group. For example, args (e) adjoins a frame with
                // Expression = e and runs EvaluateAlpha.
                case 3:
                    everything = MakeOneArgFrame (args, env, globals);
                    if (everything != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        retVal = EvaluateAlpha(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)everything.getHead()), globals);
                    }
                    break;
                case 2:
                    everything = MakeTwoArgFrame (args, env, globals);
                    if (everything != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        retVal = EvaluateBeta(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)everything.getHead()), globals);
                    }
                    break;
                case 1:
                    everything = MakeThreeArgFrame (args, env, globals);
                    if (everything != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        retVal = EvaluateGamma(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)everything.getHead()), globals);
                    }
                    break;
                case 0:
                    everything = MakeFourArgFrame (args, env, globals);
                    if (everything != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        retVal = EvaluateDelta(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)everything.getHead()), globals);
                    }
                    break;
            }
            // This test runs after the switch, so a failed frame build in any of the four cases
            // reaches the fallback below.
            if (everything == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // CallXOperator is compared by reference, so only that exact object selects the
                // empty-stream result.
                if (exp == LispSymbols.CallXOperator) {
                    retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    retVal = exp;
                } else {
                    // Any other exp counts as outside the language handled here, and the exception
                    // carries exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            // On success this is whatever the Evaluate method produced, which includes
            // Compound.nil when no pattern matched.
            return retVal;
        }
        /// <summary>
        /// Makes a fresh closure with the same closureid over another environment. Passing null for
        /// globals is harmless because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PredicateClosure(closureid, env, null);
        }
    }
}
