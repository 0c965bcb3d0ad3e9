/*
 * Implements a five-way closure that the evaluator calls through apply, with closureid choosing
 * which body runs. Each case first checks the argument count and binds the arguments into a new
 * frame. Cases 0 and 1 then take the head of the bound subject and pattern-match it against a pair
 * form, and then against a join form holding a pair and one tail. Matched components are bound as
 * First, Second and Tail, and the matching helpers signal failure by returning
 * KStream.theEmptyStream, which callers test by reference. When the argument count is wrong, apply
 * falls back on its exp argument. Case 1 hands the later work to new closures of ids 2 and 3,
 * which read the First, Second and Tail bindings from the environment they capture.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq {
    /// <summary>
    /// A single class serves as five closures; the constructor's id is the only thing that tells
    /// them apart, and apply and getcopy both depend on it.
    /// </summary>
    [System.Serializable]
    public class RelationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Binds the sole argument to ListSymbol in a fresh frame for closure 4, or returns
        /// theEmptyStream when the argument count is not exactly one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The guard passes only for a one-element list: exp is not nil and its cdr is nil. For
            // example, (x) binds x, while () and (x y) both fail.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                // theEmptyStream is the failure marker here; apply compares against this exact
                // object to decide whether to take its fallback path.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 4. It applies the head variable to the quoted one-element list holding
        /// RenderMemberName, then applies that result, as a function, to a one-element list
        /// containing the value bound to ListSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeSelection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = env.lookupVariable(SymbolRegistry.HeadSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable quote = env.lookupVariable(SymbolRegistry.QuoteSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            // The one-element argument list is built on first use and cached on VbPropertyNames,
            // so later calls reuse the same compound instead of allocating a new one.
            if ((object)VbPropertyNames.ReservedCompound29 != null) arguments = VbPropertyNames.ReservedCompound29; else {
                arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.RenderMemberName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbPropertyNames.ReservedCompound29 = arguments;
            }
            // The quote result is crossAppended with nil to form head's argument list. head's
            // result is applied in turn to (List), where List is wrapped by crossCons onto nil.
            return head.apply(quote.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(SymbolRegistry.ListSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Arity check for closure 1; it accepts exactly one argument and binds it to
        /// SubjectSymbol. The same one-element rule as BindListHead applies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubjectArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SubjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Closure 1's body simply delegates to EvaluateBranches with the environment that already
        /// holds Subject.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateBranches(env, globals);
        }
        /// <summary>
        /// Tries two shapes for the subject in a fixed order, pair(first, second) first and then
        /// join(pair(first, second), tail). It answers with a select call for whichever shape
        /// matches first, or with Compound.nil when neither does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the value bound to Subject is matched, so any later elements of
            // that value are not looked at here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(SymbolRegistry.SubjectSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Matching starts from an empty PairFrame; a match that fails returns theEmptyStream,
            // tested here by reference rather than by contents.
            bool failed = (object)(match = MatchLeadBranch(subject, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!failed) {
                // The head of the match result is the frame holding First and Second; adjoining it
                // makes those names visible to the lookups that follow.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                // Builds the argument list (HpalMemberName, pair(First, Second), closure 2) and
                // applies select to it. Closure 2 captures this extended environment, so when
                // select calls it with no arguments, EvaluateJoin can read First. For example, a
                // subject pair(a, b) gives select(HpalMemberName, pair(a, b), closure 2).
                return env.lookupVariable(SymbolRegistry.SelectSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.HpalMemberName).crossCons(env.lookupVariable(SymbolRegistry.PairSymbol).apply(env.lookupVariable(SymbolRegistry.FirstSymbol).crossCons(env.lookupVariable(SymbolRegistry.SecondSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(new RelationClosure(2, env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // Reached only when the pair shape failed. A subject that fits neither shape gets
                // Compound.nil below, not theEmptyStream.
                failed = (object)(match = MatchFirstBranch(subject, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                    // Same as the pair case, but the middle argument rebuilds join(pair(First,
                    // Second), Tail), and the closure passed to select has id 3. For example,
                    // join(pair(a, b), t) gives select(HpalMemberName, join(pair(a, b), t),
                    // closure 3).
                    return env.lookupVariable(SymbolRegistry.SelectSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.HpalMemberName).crossCons(env.lookupVariable(SymbolRegistry.JoinSymbol).apply(env.lookupVariable(SymbolRegistry.PairSymbol).apply(env.lookupVariable(SymbolRegistry.FirstSymbol).crossCons(env.lookupVariable(SymbolRegistry.SecondSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.TailSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(new RelationClosure(3, env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                } else {
                    // Compound.nil is the ordinary result for an unmatched subject, so apply does
                    // not treat it as an arity failure.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        /// <summary>
        /// Body of closure 3. It needs First, Tail, translate, call, member and combine to be bound
        /// in the captured environment. It combines call(translate(First), member(HpalMemberName))
        /// with translate(Tail).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCombined(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable combine = env.lookupVariable(SymbolRegistry.CombineSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable call = env.lookupVariable(SymbolRegistry.CallSymbol);
            // translate is applied to a one-element list holding the bound First component.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable translated = env.lookupVariable(SymbolRegistry.TranslateSymbol).apply(env.lookupVariable(SymbolRegistry.FirstSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable member = env.lookupVariable(SymbolRegistry.MemberSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            // ReservedCompound30 is shared with EvaluateJoin. Both sites fill it with the same
            // HpalMemberName list, so it does not matter which one runs first.
            if ((object)VbPropertyNames.ReservedCompound30 != null) arguments = VbPropertyNames.ReservedCompound30; else {
                arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.HpalMemberName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbPropertyNames.ReservedCompound30 = arguments;
            }
            // combine receives two arguments: the call result, and translate applied to the Tail
            // binding.
            return combine.apply(call.apply(translated.crossCons(member.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.TranslateSymbol).apply(env.lookupVariable(SymbolRegistry.TailSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Recognises the join form. It checks that exp has JoinSymbol as its functor, then passes
        /// the argument list on to MatchBranchList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null result from wfeFunctorCheckExpression is treated as a compound, and its
            // cdr is used as the functor's argument list. A null result means the functor did not
            // match.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.JoinSymbol)) != null) {
                return MatchBranchList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the join's arguments: the first must be a two-element pair, and the rest must be
        /// exactly one tail. The tail check is deferred through flatmap, so it runs once for each
        /// frame produced by the pair match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Matches the first join argument against pair(first, second), extending cframe
                // with First and Second.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchSecondBranch(exp.car, cframe, env, globals);
                RelationClosure owner = this;
                int label = 1;
                // The state slots are read back by call by position: 0 is the remaining arguments,
                // 1 the environment and 2 the globals. Changing the order here means changing both
                // casts in call.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Label 1 routes each frame from matches back through call to BindTailArgument.
                // Label 0 is used by MatchBranchArguments.
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)owner, label, state));
            } else {
                // An empty argument list, as in join(), cannot hold the pair, so the match fails.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Final step of closure 1's join match. It adds Tail to a frame that already holds First
        /// and Second, provided exactly one argument remains after the pair. For example,
        /// join(pair(a, b), t) binds Tail to t, while join(pair(a, b)) and join(pair(a, b), t, u)
        /// fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same one-element test as the other binders; here it is applied to whatever follows
            // the pair inside the join.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TailSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks that the first join argument has PairSymbol as its functor before its components
        /// are bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.PairSymbol)) != null) {
                return MatchPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the two pair components to First and Second in order. A pair with any other number
        /// of components fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Length must be exactly 2. For example, pair(a) and pair(a, b, c) both return
            // theEmptyStream, so no partial binding escapes.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FirstSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SecondSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 2. It calls translate(First) with member(HpalMemberName), reading First
        /// from the environment the closure captured in EvaluateBranches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable call = env.lookupVariable(SymbolRegistry.CallSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable translated = env.lookupVariable(SymbolRegistry.TranslateSymbol).apply(env.lookupVariable(SymbolRegistry.FirstSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable member = env.lookupVariable(SymbolRegistry.MemberSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            if ((object)VbPropertyNames.ReservedCompound30 != null) arguments = VbPropertyNames.ReservedCompound30; else {
                arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.HpalMemberName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbPropertyNames.ReservedCompound30 = arguments;
            }
            // Unlike EvaluateCombined, this result is not passed through combine, since the pair
            // form has no tail.
            return call.apply(translated.crossCons(member.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Recognises the plain pair form for closure 1's first branch, then binds its components
        /// through BindPairBindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.PairSymbol)) != null) {
                return BindPairBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same two-component binding as MatchPairArguments, used for a subject that is itself a
        /// pair. For example, pair(a, b) binds First to a and Second to b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FirstSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SecondSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Arity check for closure 0, matching BindSubjectArgument: exactly one argument is bound
        /// to SubjectSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubjectFallback(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SubjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Closure 0's body delegates to EvaluateBranchSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateBranchSequence(env, globals);
        }
        /// <summary>
        /// Follows the same pair-then-join order as EvaluateBranches, but builds the results
        /// directly with HeightMemberName instead of returning a select call with a deferred
        /// closure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranchSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(SymbolRegistry.SubjectSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Tries pair(first, second) first; only if that fails is the join form tried.
            bool failed = (object)(match = MatchSubjectBranch(subject, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!failed) {
                // Makes First and Second from the pair match visible to the translate lookup.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable call = env.lookupVariable(SymbolRegistry.CallSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable translated = env.lookupVariable(SymbolRegistry.TranslateSymbol).apply(env.lookupVariable(SymbolRegistry.FirstSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable member = env.lookupVariable(SymbolRegistry.MemberSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
                // ReservedCompound31 caches the one-element HeightMemberName list and is shared by
                // both branches of this method.
                if ((object)VbPropertyNames.ReservedCompound31 != null) arguments = VbPropertyNames.ReservedCompound31; else {
                    arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.HeightMemberName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbPropertyNames.ReservedCompound31 = arguments;
                }
                // The pair result is call(translate(First), member(HeightMemberName)).
                return call.apply(translated.crossCons(member.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // Reached only when the pair shape failed; the join match needs a pair and exactly
                // one tail.
                failed = (object)(match = MatchBranchSequence(subject, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable combine = env.lookupVariable(SymbolRegistry.CombineSymbol);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinCall = env.lookupVariable(SymbolRegistry.CallSymbol);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinTranslated = env.lookupVariable(SymbolRegistry.TranslateSymbol).apply(env.lookupVariable(SymbolRegistry.FirstSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinMember = env.lookupVariable(SymbolRegistry.MemberSymbol);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound joinArguments;
                    // Same cached list as the pair branch, so whichever branch runs first creates
                    // it.
                    if ((object)VbPropertyNames.ReservedCompound31 != null) joinArguments = VbPropertyNames.ReservedCompound31; else {
                        joinArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbPropertyNames.HeightMemberName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        VbPropertyNames.ReservedCompound31 = joinArguments;
                    }
                    // The join result combines the call on First with translate(Tail), the same
                    // shape as EvaluateCombined but using HeightMemberName.
                    return combine.apply(joinCall.apply(joinTranslated.crossCons(joinMember.apply(joinArguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.TranslateSymbol).apply(env.lookupVariable(SymbolRegistry.TailSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                } else {
                    // Neither shape matched; Compound.nil is returned as a normal value.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        /// <summary>
        /// Closure 0's version of the join recogniser: it checks for JoinSymbol as the functor,
        /// then matches the arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.JoinSymbol)) != null) {
                return MatchBranchArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first join argument as a pair, then uses flatmap with label 0 to check for
        /// exactly one remaining tail on each resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchFirstArgument(exp.car, cframe, env, globals);
                RelationClosure owner = this;
                // Label 0 selects BindTailFrame in call, which keeps closure 0's path separate
                // from closure 1's label 1.
                int label = 0;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)owner, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tail binder for closure 0's join match. It accepts exactly one remaining argument and
        /// adds it as Tail to the frame produced by the pair match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TailSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks that the first join argument in closure 0's path has PairSymbol as its functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.PairSymbol)) != null) {
                return BindPairFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds First and Second from a two-element pair argument list for closure 0's join path;
        /// any other length fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FirstSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SecondSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Recognises the plain pair form for closure 0's first branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubjectBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.PairSymbol)) != null) {
                return BindSubjectPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds First and Second for closure 0's pair branch, with the same length-2 rule as the
        /// other pair binders.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubjectPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FirstSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SecondSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Re-entry point used by the GenericInternalFunction values built for flatmap. label picks
        /// the tail binder, state carries (rest, env, globals), and arg is the frame produced by
        /// the pair match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            case 1:
                // Label 1 comes from MatchBranchList, closure 1's join path.
                result = BindTailArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 0:
                // Label 0 comes from MatchBranchArguments, closure 0's join path.
                result = BindTailFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects which case of apply runs. Ids 0 and 1 expect one argument, 2 and 3 expect none,
        /// and 4 expects one.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores the id and passes env to the base, which keeps it as the captured environment
        /// that apply extends.
        /// </summary>
        public RelationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Checks the argument count for the chosen id, binds the arguments, and runs the matching
        /// body in the captured environment extended with the new frame. If the binding fails, the
        /// result is decided by exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            bool condition;
            switch (closureid) {
            // Closures 3 and 2 accept only an empty argument list. Their bodies get the captured
            // environment adjoined with the head of an empty PairFrame, so they see only what was
            // bound when they were created.
            case 3:
                condition = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!condition) {
                    // bindings is set to PairFrame.nil here, not theEmptyStream, so the fallback
                    // after the switch is skipped.
                    bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = EvaluateCombined(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                } else {
                    bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 2:
                condition = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!condition) {
                    bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = EvaluateJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                } else {
                    bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            // Closure 4 binds its single argument as List; for a wrong count, bindings is
            // theEmptyStream and ComposeSelection is skipped.
            case 4:
                bindings = BindListHead(args, env, globals);
                condition = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = ComposeSelection(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            // Closure 1 binds Subject and runs the select-producing branch logic.
            case 1:
                bindings = BindSubjectArgument(args, env, globals);
                condition = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = Evaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            // Closure 0 binds Subject and runs the branch logic that produces direct call and
            // combine results.
            case 0:
                bindings = BindSubjectFallback(args, env, globals);
                condition = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = EvaluateFirstBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            }
            // The fallback runs only when a binder reported an arity failure.
            condition = !((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!condition) {
                // If exp is FailSymbol (compared by reference), the failure becomes
                // theEmptyStream.
                condition = !((object)exp == (object)SymbolRegistry.FailSymbol);
                if (!condition) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // Any other symbol atom passed as exp is returned unchanged as the result.
                    condition = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!condition) {
                        result = exp;
                    } else {
                        // Any exp that is not a symbol atom, including null, raises
                        // OutOfTheLanguageException carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Copies keep closureid, so a copy dispatches to the same case of apply but captures the
        /// supplied environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RelationClosure(closureid, env, null);
        }
    }
}
