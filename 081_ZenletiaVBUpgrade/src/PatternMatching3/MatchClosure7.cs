/*
 * Implements four pattern-matching rewrite rules over s-expression terms, and closureid picks
 * which one apply runs. Each rule first matches its argument list into a Frame of variable
 * bindings. Partial frames pass through chained matcher methods and flatmap continuations, and the
 * rule body is then evaluated in the closure environment adjoined with that frame. Continuations
 * are GenericInternalFunction and GenericPromise objects. Their integer label and state array are
 * routed back into call, which maps each label to the next matcher step. Failure is signalled by
 * returning the shared KStream.theEmptyStream instance, which the steps compare by reference.
 */
namespace Zenletia.VBUpgrade.PatternMatching3 {
    [System.Serializable()]
    public class MatchClosure7 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry matcher for closure 3. It accepts only an argument list of exactly one element,
        /// meaning a non-nil list whose cdr is Compound.nil. It matches that element against the
        /// RubyObject pattern, starting from the empty PairFrame.nil. For args () or (a b) it
        /// returns theEmptyStream without inspecting any element, and apply then falls into its
        /// no-match handling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchFunctorHead(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks through WfeHelper.wfeFunctorCheckExpression that exp is a term with the
        /// RubyObject functor; a null result means another shape and yields theEmptyStream. On
        /// success exp is reassigned to the compound the helper returns, and its cdr is handed on
        /// as the functor's argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) != null)) {
                return MatchGoalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires at least one RubyObject argument. The first argument must match the
        /// TypeDotMarker spine, which may yield several frames. For each of them, flatmap runs
        /// label 15 with exp.cdr, env and globals in the state array, so call can bind all
        /// remaining arguments as the VbProps segment. An empty argument list fails outright.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchFunctorSpine(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15,  new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds VbProps to a SegmentAtom spanning from exp to the end of the list, with
        /// Compound.nil as the end. Every argument after the spine, possibly none, is thus captured
        /// as one segment. The frame returned by addBinding is itself the Flowable result: a frame
        /// acts as a one-solution stream, and casts such as (Frame)matchresult elsewhere rely on
        /// this.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VbProps, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            return cframe;
        }
        /// <summary>
        /// Second level of the closure 3 pattern. The first RubyObject argument must be a
        /// TypeDotMarker term, whose argument list goes on to MatchSpineTail; any other shape
        /// yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSpine(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)) {
                return MatchSpineTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least one TypeDotMarker argument. The first must be an IdMarker term over a
        /// TrueDbGridLibrary value, checked and bound as LibType by MatchGoalArgument. Each
        /// resulting frame then continues through label 14, which demands exactly one more argument
        /// and checks it with MatchNegatedGoal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSpineTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchGoalArgument(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14,  new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts the TypeDotMarker remainder only when it holds exactly one element. That element
        /// is bound as Column in the incoming frame, and ResolveMatchResult then evaluates the
        /// guard with that frame visible. For TypeDotMarker(lib, col) the remainder is (col), so
        /// col becomes Column and the frame survives only if the guard passes. TypeDotMarker(lib)
        /// and TypeDotMarker(lib, a, b) fail here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return ResolveMatchResult(BindMatchedExpression(exp.car, cframe, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Filters a candidate frame through CheckMatchResult. An empty input comes back as
        /// theEmptyStream. Otherwise the guard runs in env adjoined with the frame, so Column and
        /// LibType are visible by name. A guard with no results rejects the frame. A single-result
        /// guard keeps the frame unless that result is Globals.FALSE. A guard stream with several
        /// values is mapped through label 13.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (((object)matchresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                ret_1 = null;
                ret_1 = CheckMatchResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (((object)ret_1 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // For a single guard result, the stream object itself is compared with
                    // Globals.FALSE, which matches the FALSE that CheckMatchResult returns
                    // directly. Any other single result keeps the original frame, not the guard
                    // value.
                    if ((ret_1.isSingletonStream())) {
                        if (((object)ret_1 != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                            ret_1 = matchresult;
                        } else {
                            ret_1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        // With several guard results, flatmap runs label 13 once per result: each
                        // non-FALSE value contributes the original frame and each FALSE
                        // contributes nothing. For guard values TRUE, FALSE, TRUE the output holds
                        // the same frame twice, so repeated solutions can appear.
                        ret_1 = ret_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13,  new object[] {matchresult}));
                    }
                } else {
                    ret_1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return ret_1;
        }
        /// <summary>
        /// Guard for closure 3. It first asks HasHeadMatch whether the bound Column is exactly
        /// IdMarker(ColumnName); if that head is Globals.FALSE it returns FALSE without touching
        /// the feature manager. Otherwise it invokes IsFeatureOn through MUtils.the_sexecuting on
        /// the SwitchableFeatureManager value, passing the SwFeatureTrueDbGridLib value as the
        /// single argument. That call's result stream becomes the guard outcome.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((object)HasHeadMatch(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureTrueDbGridLib).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }
        /// <summary>
        /// Binds Column to the raw remaining TypeDotMarker argument as one term, not a segment, so
        /// HasHeadMatch later reads it back with getHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Column, exp)));
            return cframe;
        }
        /// <summary>
        /// Reads Column from env and tests it against the IdMarker(ColumnName) shape using a fresh
        /// PairFrame.nil, so nothing bound during the test reaches the rule's frame. Any match maps
        /// to Globals.TRUE and a failure maps to Globals.FALSE, turning a frame stream into a
        /// boolean for CheckMatchResult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasHeadMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp comp = (env.lookupVariable(ParserSymbols.Column).getHead());
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            if (System.Convert.ToBoolean(((ret = MatchHeadExpression(comp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Accepts only an IdMarker term; its arguments go on to MatchEmptyHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)) {
                return MatchEmptyHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds, returning the frame unchanged, only for a single argument that is equalp to
        /// SexpressionAtomTable.ColumnName. IdMarker(), IdMarker(ColumnName, x) and IdMarker(other)
        /// all yield theEmptyStream. No variable is bound, so this is a pure shape test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.car).equalp(SexpressionAtomTable.ColumnName))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first TypeDotMarker argument in two phases. MatchArgumentFunctor checks
        /// shape and type without binding anything. Only for each frame it yields does label 12
        /// bind LibType to the whole original term, which is carried in the state array. Binding
        /// after the check keeps rejected arguments out of the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1 = null;
            exp1 = MatchArgumentFunctor(exp, cframe, env, globals);
            return exp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12,  new object[] {exp, env, globals}));
        }
        /// <summary>
        /// Continuation target of label 12. It extends the frame with LibType bound to the full
        /// IdMarker term, so the rule body can put that term back unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LibType, exp)));
            return cframe;
        }
        /// <summary>
        /// Requires an IdMarker term and passes its argument list to MatchArgumentPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)) {
                return MatchArgumentPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs exactly one IdMarker argument, and AMHelper.isType must accept it as of type
        /// TrueDbGridLibrary in env. Any other count, or a failing type test, yields
        /// theEmptyStream. The frame is returned unchanged because nothing is bound at this level.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if ((!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.TrueDbGridLibrary, exp.car, env, globals))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 3, run in env adjoined with a match frame. It rebuilds
        /// RubyObject(TypeDotMarker(LibType, IdMarker(DummyVisualColumnName)), VbProps...) by
        /// applying the functions bound to RubyObject, TypeDotMarker and IdMarker. The VbProps
        /// segment is spliced in with crossAppend, while single terms are added with crossCons. The
        /// matched Column argument is replaced, and the other parts of the original term are
        /// reproduced in order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResolutionGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.RubyObject).apply(env.lookupVariable(ParserSymbols.TypeDotMarker).apply(env.lookupVariable(ParserSymbols.LibType).crossCons(env.lookupVariable(ParserSymbols.IdMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)SexpressionAtomTable.UnsetCompound21 != null ? ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)SexpressionAtomTable.UnsetCompound21) : (SexpressionAtomTable.UnsetCompound21 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.DummyVisualColumnName,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.VbProps).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Entry matcher for closure 2. It uses the same exactly-one-argument rule as
        /// MatchSingleGoal, starts from PairFrame.nil and expects a RubyObject term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchClauseFunctor(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the RubyObject functor for closure 2 and passes its argument list to
        /// MatchClauseList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) != null)) {
                return MatchClauseList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// At least one RubyObject argument is needed. The first must match the TypeDotMarker head
        /// through MatchClauseHead. For each resulting frame, label 10 scans the remaining
        /// arguments for a VbProp element with MatchClauseSegments. Bindings from both phases
        /// accumulate in one frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchClauseHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10,  new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the segment scan with exp serving as both the current position and the segment
        /// start iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentClauses(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Enumerates the splits of the list into a prefix VbProps1, one matching VbProp element
        /// and a suffix. Example for (a b c) where only b fits: at a the prefix is empty and
        /// MatchClauseTail fails, so exp moves to (b c) and the prefix end moves past a. At b the
        /// tail matches, and its frames are returned interleaved with a promise that later resumes
        /// the scan from (c) with the original frame iframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom se = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The same SegmentAtom object se is stored in the binding and then moved by setEnd.
            // The frame handed to MatchClauseTail therefore sees the prefix up to the current
            // position. Once a match returns, this object is not moved again, and the resumed scan
            // builds its own SegmentAtom.
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VbProps1, se)));
            while (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
                // interleave combines the frames found at this position with the label 9 promise
                // for later positions. The promise state holds exp, iseg, iframe, env and globals,
                // so the resumed scan rebinds VbProps1 from the frame as it was before this
                // binding.
                if (((object)(ret = MatchClauseTail(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    return ret.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9,  new object[] {exp, iseg, iframe, env, globals}));
                }
                // Advances one element and stretches the prefix to include the element just
                // rejected.
                exp = exp.cdr;
                se.setEnd(exp);
            }
            // After the loop exp is Compound.nil, and MatchClauseTail returns theEmptyStream for
            // nil. A list with no fitting element, or an empty list, therefore ends with no
            // solutions.
            return MatchClauseTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element at the current split against the VbProp pattern, then label 8 binds
        /// everything after it as VbProps2. It fails on nil, which ends the scan in
        /// MatchSegmentClauses.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchClauseFunctorCheck(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8,  new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindClauseSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds VbProps2 to the segment from exp to the list end. An empty suffix gives an empty
        /// segment, not a failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VbProps2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            return cframe;
        }
        /// <summary>
        /// The split element must be a VbProp term; its arguments are checked by MatchClauseBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseFunctorCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)) {
                return MatchClauseBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Consumes two fixed leading arguments in order: the first must be equalp to
        /// PresentationName and the second to Integer4. A missing or differing argument yields
        /// theEmptyStream. Whatever follows, possibly nothing, goes to BindClauseBody, so for
        /// VbProp(PresentationName, Integer4, x, y) LetterF ends up covering (x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.car).equalp(SexpressionAtomTable.PresentationName))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.car).equalp(SexpressionAtomTable.Integer4))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindClauseBody(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds LetterF to the remaining VbProp arguments as a SegmentAtom ending at Compound.nil,
        /// so BuildClauseGoal can splice them back after the two fixed arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LetterF, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            return cframe;
        }
        /// <summary>
        /// TypeDotMarker check for closure 2; its argument list goes to MatchClauseHeadList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)) {
                return MatchClauseHeadList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first TypeDotMarker argument goes through MatchClauseArgument. Label 7 then requires
        /// exactly one further argument, which is bound as Column and guarded by
        /// MatchNegatedClause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseHeadList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchClauseArgument(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7,  new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one remaining TypeDotMarker argument, binds it as Column and filters the
        /// frame through ResolveClauseResult. Zero or two or more remaining arguments yield
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return ResolveClauseResult(BindClauseExpression(exp.car, cframe, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Filters the same way as ResolveMatchResult, but with CheckClauseResult as the guard and
        /// label 6 as the per-result continuation. A frame is kept once for each non-FALSE guard
        /// value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveClauseResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (((object)matchresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                ret_0 = null;
                ret_0 = CheckClauseResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (((object)ret_0 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    if ((ret_0.isSingletonStream())) {
                        if (((object)ret_0 != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                            ret_0 = matchresult;
                        } else {
                            ret_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        ret_0 = ret_0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6,  new object[] {matchresult}));
                    }
                } else {
                    ret_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return ret_0;
        }
        /// <summary>
        /// Guard for closure 2. Column must be exactly IdMarker(ColumnName), as checked by
        /// HasClauseMatch, and IsFeatureOn is then asked about SwFeatureTrueDbGridLibDb rather than
        /// SwFeatureTrueDbGridLib. Closures 2 and 3 thus accept the same Column shape but depend on
        /// different feature values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckClauseResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((object)HasClauseMatch(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureTrueDbGridLibDb).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Column, exp)));
            return cframe;
        }
        /// <summary>
        /// Boolean wrapper like HasHeadMatch. It runs the IdMarker(ColumnName) test on the Column
        /// value from a fresh empty frame and reports Globals.TRUE or Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasClauseMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp comp = (env.lookupVariable(ParserSymbols.Column).getHead());
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            if (System.Convert.ToBoolean(((ret = MatchClauseExpressionFunctor(comp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Requires an IdMarker term for the Column test and passes its arguments to
        /// MatchClauseExpressionPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseExpressionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)) {
                return MatchClauseExpressionPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for a single argument that is equalp to ColumnName, returning the frame
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseExpressionPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.car).equalp(SexpressionAtomTable.ColumnName))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the IdMarker shape with a TrueDbGridLibrary-typed argument first, then label 5
        /// binds LibType to the whole term for each surviving frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1 = null;
            exp1 = MatchClauseArgumentFunctor(exp, cframe, env, globals);
            return exp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5,  new object[] {exp, env, globals}));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LibType, exp)));
            return cframe;
        }
        /// <summary>
        /// Requires an IdMarker term and passes its argument list to MatchClauseArgumentPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseArgumentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)) {
                return MatchClauseArgumentPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one argument, which AMHelper.isType must accept as TrueDbGridLibrary;
        /// the frame passes through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseArgumentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if ((!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.TrueDbGridLibrary, exp.car, env, globals))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 2. It rebuilds RubyObject(TypeDotMarker(LibType,
        /// IdMarker(CheckBoxColumnName)), VbProps1..., VbProp(PresentationName, Integer4,
        /// LetterF...), VbProps2...). The three segments are spliced with crossAppend, so the
        /// prefix, the VbProp tail arguments and the suffix reappear in their original order around
        /// the rebuilt VbProp element. The one-element CheckBoxColumnName list is created once and
        /// cached in UnsetCompound22.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildClauseGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.RubyObject).apply(env.lookupVariable(ParserSymbols.TypeDotMarker).apply(env.lookupVariable(ParserSymbols.LibType).crossCons(env.lookupVariable(ParserSymbols.IdMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)SexpressionAtomTable.UnsetCompound22 != null ? ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)SexpressionAtomTable.UnsetCompound22) : (SexpressionAtomTable.UnsetCompound22 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CheckBoxColumnName,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.VbProps1).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.PresentationName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.Integer4).crossCons(env.lookupVariable(ParserSymbols.LetterF).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.VbProps2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Closure 1 matcher. With exactly one argument it binds Other to that argument in a new
        /// frame; any other count yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                frame = (frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Other, exp.car)));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Closure 1 body. It returns the value bound to Other, so closure 1 hands back its single
        /// argument as given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.Other);
        }
        /// <summary>
        /// Closure 0 matcher. It consumes exactly three arguments, binding ColumnName to the first
        /// and ParentType to the second, and passes the third to MatchSegmentPattern. Fewer or more
        /// than three yields theEmptyStream. For (c p s), ColumnName is c, ParentType is p, and s
        /// must be a SegmentAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParsePatternPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                frame = (frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ColumnName, exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                frame = (frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ParentType, exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remaining list must hold exactly one element. With four arguments, exp.cdr is
            // not nil here and the match fails.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchSegmentPattern(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The third argument must be a SegmentAtom, whose segmentValue list is then scanned
        /// element by element. Any other term, such as a plain compound, fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                return MatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentItems(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Enumerates splits the same way as MatchSegmentClauses. P1 is bound to the prefix before
        /// the current position through a shared SegmentAtom whose end advances with setEnd, and
        /// each position is tried with MatchSegmentTail. The first matching position returns its
        /// frames interleaved with a label 3 promise, which resumes from the next element with the
        /// original frame iframe. A list with no match ends with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom se = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.P1, se)));
            while (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
                if (((object)(ret = MatchSegmentTail(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    return ret.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3,  new object[] {exp, iseg, iframe, env, globals}));
                }
                exp = exp.cdr;
                se.setEnd(exp);
            }
            return MatchSegmentTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// The current element must match the VbProp pattern headed by VlistStyleName with a value
        /// that passes the IsNumber check. Label 2 then binds the rest of the list as P2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchSegmentFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2,  new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentGoalFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds P2 to the suffix after the matched element, ending at Compound.nil; an empty
        /// suffix still succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentGoalFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.P2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            return cframe;
        }
        /// <summary>
        /// The element must be a VbProp term; its arguments go to MatchSegmentPairArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)) {
                return MatchSegmentPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first VbProp argument must be equalp to VlistStyleName, otherwise theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.car).equalp(SexpressionAtomTable.VlistStyleName))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The second argument is bound as ListStyle and kept only if CheckDefinitionResult
                // approves. For each surviving frame, label 1 binds the remaining arguments as
                // Rest. VbProp(VlistStyleName) alone fails because no value follows.
                return ResolveDefinitionResult(BindDefinitionExpression(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1,  new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindDefinitionFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to the VbProp arguments after the style value, as a segment ending at
        /// Compound.nil; an empty remainder still succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            return cframe;
        }
        /// <summary>
        /// Filters the same way as ResolveMatchResult, with CheckDefinitionResult as the guard and
        /// label 0 for multi-valued guard results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveDefinitionResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (((object)matchresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                ret_0 = null;
                ret_0 = CheckDefinitionResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (((object)ret_0 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    if ((ret_0.isSingletonStream())) {
                        if (((object)ret_0 != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                            ret_0 = matchresult;
                        } else {
                            ret_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        ret_0 = ret_0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0,  new object[] {matchresult}));
                    }
                } else {
                    ret_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return ret_0;
        }
        /// <summary>
        /// Guard for closure 0. It applies the function bound to IsNumber to the ListStyle value,
        /// and the frame survives only when that call does not give Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDefinitionResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.IsNumber).apply(env.lookupVariable(ParserSymbols.ListStyle).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Binds ListStyle to the style value; AssertRuleDefinitions later overwrites this binding
        /// as it removes parts of the number.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ListStyle, exp)));
            return cframe;
        }
        /// <summary>
        /// Closure 0 body. It repeatedly divides ListStyle by a decreasing table constant, floors
        /// the quotient into a new variable, and subtracts quotient times constant from ListStyle,
        /// using the functions bound to Floor, Slash, Star and Dash. The order Integer512,
        /// Integer128, Integer64, Integer32, Integer16 matters, because each step sees only the
        /// remainder left by the previous one. forceAllSolutions runs each statement's stream so
        /// its definition or update exists before the next statement reads it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertRuleDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.AnnotatePicture, env.lookupVariable(ParserSymbols.Floor).apply(env.lookupVariable(ParserSymbols.Slash).apply(env.lookupVariable(ParserSymbols.ListStyle).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.Integer512).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // Reduces ListStyle by AnnotatePicture times the constant. If the operators and
            // constants act as their names read, a ListStyle of 700 gives AnnotatePicture 1 and
            // leaves 188. Then SortedCombo 1 leaves 60, CycleOnClick 0 leaves 60, Validate 1
            // leaves 28, Translate 1 leaves 12, and Presentation is 12.
            env.setVariable(ParserSymbols.ListStyle, env.lookupVariable(ParserSymbols.Dash).apply(env.lookupVariable(ParserSymbols.ListStyle).crossCons(env.lookupVariable(ParserSymbols.Star).apply(env.lookupVariable(ParserSymbols.AnnotatePicture).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.Integer512).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.SortedCombo, env.lookupVariable(ParserSymbols.Floor).apply(env.lookupVariable(ParserSymbols.Slash).apply(env.lookupVariable(ParserSymbols.ListStyle).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.Integer128).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            env.setVariable(ParserSymbols.ListStyle, env.lookupVariable(ParserSymbols.Dash).apply(env.lookupVariable(ParserSymbols.ListStyle).crossCons(env.lookupVariable(ParserSymbols.Star).apply(env.lookupVariable(ParserSymbols.SortedCombo).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.Integer128).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.CycleOnClick, env.lookupVariable(ParserSymbols.Floor).apply(env.lookupVariable(ParserSymbols.Slash).apply(env.lookupVariable(ParserSymbols.ListStyle).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.Integer64).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            env.setVariable(ParserSymbols.ListStyle, env.lookupVariable(ParserSymbols.Dash).apply(env.lookupVariable(ParserSymbols.ListStyle).crossCons(env.lookupVariable(ParserSymbols.Star).apply(env.lookupVariable(ParserSymbols.CycleOnClick).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.Integer64).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.Validate, env.lookupVariable(ParserSymbols.Floor).apply(env.lookupVariable(ParserSymbols.Slash).apply(env.lookupVariable(ParserSymbols.ListStyle).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.Integer32).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            env.setVariable(ParserSymbols.ListStyle, env.lookupVariable(ParserSymbols.Dash).apply(env.lookupVariable(ParserSymbols.ListStyle).crossCons(env.lookupVariable(ParserSymbols.Star).apply(env.lookupVariable(ParserSymbols.Validate).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.Integer32).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.Translate, env.lookupVariable(ParserSymbols.Floor).apply(env.lookupVariable(ParserSymbols.Slash).apply(env.lookupVariable(ParserSymbols.ListStyle).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.Integer16).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // After this last subtraction, ListStyle holds the remainder below the smallest
            // divisor, which the next statement defines as Presentation.
            env.setVariable(ParserSymbols.ListStyle, env.lookupVariable(ParserSymbols.Dash).apply(env.lookupVariable(ParserSymbols.ListStyle).crossCons(env.lookupVariable(ParserSymbols.Star).apply(env.lookupVariable(ParserSymbols.Translate).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.Integer16).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.Presentation, env.lookupVariable(ParserSymbols.ListStyle))).forceAllSolutions();
            // Builds the result by applying the Segment function to five VbProp terms. The first
            // is PresentationName with the Presentation value. Then come TranslateName,
            // CycleOnClickName, AnnotatePictureName and SortedComboName, each paired with the
            // GreaterThan comparison of its variable against Integer0. In the 700 example those
            // comparisons receive 1, 0, 1 and 1.
            return env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.VbProp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.PresentationName).crossCons(env.lookupVariable(ParserSymbols.Presentation).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.VbProp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.TranslateName).crossCons(env.lookupVariable(ParserSymbols.GreaterThan).apply(env.lookupVariable(ParserSymbols.Translate).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.Integer0).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.VbProp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CycleOnClickName).crossCons(env.lookupVariable(ParserSymbols.GreaterThan).apply(env.lookupVariable(ParserSymbols.CycleOnClick).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.Integer0).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.VbProp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.AnnotatePictureName).crossCons(env.lookupVariable(ParserSymbols.GreaterThan).apply(env.lookupVariable(ParserSymbols.AnnotatePicture).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.Integer0).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.VbProp).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.SortedComboName).crossCons(env.lookupVariable(ParserSymbols.GreaterThan).apply(env.lookupVariable(ParserSymbols.SortedCombo).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.Integer0).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        /// <summary>
        /// Continuation dispatcher. Each GenericInternalFunction or GenericPromise created above
        /// carries a label and a state array, and arg is the current stream element: a frame for
        /// the matcher labels, or a guard value for labels 0, 6 and 13. The state slot order must
        /// match the array built at each creation site, since the casts here read fixed indexes.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            switch (label) {
                // Labels 16, 11 and 4 run a rule body once per solution on the Callxoperator path:
                // arg.getHead() is the frame, adjoined to the closure's env.
                // InternalFunction.addjoinresult is a static field, so the adjoined environment is
                // written and read on consecutive lines and is not to be relied on afterwards.
                case 16:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    ret = BuildResolutionGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,  ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case 15:
                    ret = BindSegmentGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),  ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 14:
                    ret = MatchNegatedGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),  ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                // Labels 13, 6 and 0 filter one guard result. A non-FALSE value yields the frame
                // saved in state[0], and FALSE yields theEmptyStream at once.
                case 13:
                    if (((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 12:
                    ret = BindArgumentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),  ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 11:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    ret = BuildClauseGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,  ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case 10:
                    ret = MatchClauseSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),  ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                // Labels 9 and 3 resume a segment scan from the element after the last matching
                // position. They use the original segment start and the frame saved before the
                // prefix binding, and arg is not used.
                case 9:
                    ret = MatchSegmentClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,  ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]),  ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                    break;
                case 8:
                    ret = MatchClauseSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),  ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 7:
                    ret = MatchNegatedClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),  ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 6:
                    if (((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 5:
                    ret = BindClauseArgumentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),  ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 4:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    ret = AssertRuleDefinitions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,  ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case 3:
                    ret = MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,  ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]),  ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                    break;
                case 2:
                    ret = MatchSegmentGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),  ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 1:
                    ret = MatchDefinitionGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),  ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 0:
                    if (((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Selects which of the four rules apply runs. Rule 3 rewrites the Column argument to
        /// DummyVisualColumnName, and rule 2 rewrites it to CheckBoxColumnName around a VbProp
        /// element. Rule 1 returns its argument, and rule 0 expands a VbProp style number into a
        /// Segment of VbProp terms.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores only cid and passes env to the base ClosureAtom; the globals argument is not
        /// kept.
        /// </summary>
        public MatchClosure7(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args, where each matcher yields theEmptyStream or a
        /// stream of frames. When exp is not ParserSymbols.Callxoperator, only the first frame is
        /// used and the body is evaluated once in the adjoined environment. When it is, flatmap
        /// runs label 16, 11 or 4 to evaluate the body for every frame, giving all solutions.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable e = null;
            switch (closureid) {
                case 3:
                    e = MatchSingleGoal(args, env, globals);
                    if ((e != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != (object)ParserSymbols.Callxoperator)) {
                            ret = BuildResolutionGoal(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)e.getHead())), globals);
                        } else {
                            ret = e.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16,  new object[] {globals}));
                        }
                    }
                    break;
                case 2:
                    e = MatchSingleClause(args, env, globals);
                    if ((e != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != (object)ParserSymbols.Callxoperator)) {
                            ret = BuildClauseGoal(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)e.getHead())), globals);
                        } else {
                            ret = e.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11,  new object[] {globals}));
                        }
                    }
                    break;
                // Closure 1 has no Callxoperator branch: it always uses the first frame, and its
                // matcher produces at most one.
                case 1:
                    e = BindFirstPattern(args, env, globals);
                    if ((e != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        ret = LookupFirstPattern(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)e.getHead())), globals);
                    }
                    break;
                case 0:
                    e = ParsePatternPair(args, env, globals);
                    if ((e != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != (object)ParserSymbols.Callxoperator)) {
                            ret = AssertRuleDefinitions(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)e.getHead())), globals);
                        } else {
                            ret = e.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4,  new object[] {globals}));
                        }
                    }
                    break;
            }
            // Handles a failed match. Under Callxoperator the result is theEmptyStream, meaning no
            // solutions. A SymbolAtom exp is returned as is, and any other exp raises
            // OutOfTheLanguageException carrying exp.
            if ((e == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == (object)ParserSymbols.Callxoperator)) {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    ret = exp;
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }
        /// <summary>
        /// Creates a closure with the same closureid bound to another environment. Passing null
        /// globals loses nothing, since the constructor ignores that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new MatchClosure7(closureid, env, null);
        }
    }
}
