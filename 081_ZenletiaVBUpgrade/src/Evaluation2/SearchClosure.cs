/*
 * Four pattern-matched closures, chosen by closureid, work out and store information for access,
 * identifier and type forms. apply matches its argument list through a chain of Match, Bind and
 * Eval helpers. Each helper either extends a frame of variable bindings or returns theEmptyStream
 * to signal no match. Steps are chained with flatmap and interleave, whose continuations come back
 * into call by integer label. A matching frame is adjoined to the closure's environment, and the
 * body runs there, reading bound variables and helpers such as GetInfo and SetInfo by symbol.
 */
using System;
namespace Zenletia.VBUpgrade.Evaluation2 {
    [System.Serializable]
    public class SearchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Selects which pattern and body apply uses, 0 to 3; getcopy passes it to the copy so the
        /// copy runs the same closure.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores the id and passes env to the base ClosureAtom, whose env field apply and call
        /// read later; globals is not stored.
        /// </summary>
        public SearchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Entry match for closure 3. The argument list must hold exactly one form, which is
        /// matched from the empty PairFrame.nil so all bindings come from this form alone. A list
        /// of zero, two or more forms gives theEmptyStream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return EvalFormThenContinue(exp.car, emptyFrame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the form against (AmpTypeDot (AmpId a) (AmpId b)), then adds X, bound to the
        /// whole form, through call label 14; only frames the match yields go through flatmap to
        /// get X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFormThenContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchFunctorForm(exp, cframe, env, globals);
            // The state array holds exp, env and globals in the order call label 14 reads them
            // back as state[0], state[1] and state[2]; a change here needs the same change in
            // call.
            return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] {exp, env, globals}));
        }
        /// <summary>
        /// Label 14 continuation: binds X to the entire matched form so the body can read and store
        /// Info through X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCurrentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Accepts only forms whose functor is AmpTypeDot; wfeFunctorCheckExpression yields null
        /// otherwise, and on success the cdr of the returned compound is the operand list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpTypeDot)) != null) {
                return EvalArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first operand must match (AmpId LeftSideName); each frame that yields goes with the
        /// remaining operands to label 13. An empty operand list is no match. For (AmpTypeDot
        /// (AmpId p) (AmpId t)), this step binds LeftSideName to p and passes ((AmpId t)) on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchFunctorHead(exp.car, cframe, env, globals);
                return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 13 continuation: exactly one operand must remain and it must be (AmpId TypeName),
        /// so the whole form has exactly two operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchSecondFunctor(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second operand's functor must be AmpId; its argument list goes to BindFirstArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpId)) != null) {
                return BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one argument inside the AmpId form and binds TypeName to it; (AmpId) or
        /// (AmpId a b) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only an AmpId form passes as the first operand of closure 3; any other first operand,
        /// such as a nested access form, fails the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpId)) != null) {
                return BindOperandArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds LeftSideName to the single argument of the first AmpId operand; ExecuteFormRules
        /// passes it to AmpType to get LeftType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LeftSideName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 3, run in the closure's env adjoined with one match frame. Result is
        /// defined as nil first so that UpdateAndForceVariable can later assign it with
        /// setVariable. LeftType is computed before the cache test, so it is evaluated even when
        /// stored info is returned. Each step's stream is driven with forceAllSolutions before the
        /// next step reads the variable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteFormRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Result, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.LeftType,
                env.lookupVariable(SymbolCatalog.AmpType).apply(env.lookupVariable(SymbolCatalog.LeftSideName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // Cache test: if NullP of X's Info is FALSE, X already carries info and that value is
            // returned without a new lookup. Only a null Info leads to UpdateAndForceVariable,
            // which computes and stores it. Info is fetched through MUtils.the_sexecuting twice,
            // once for the test and once for the value.
            return (object)env.lookupVariable(SymbolCatalog.NullP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Info, env.lookupVariable(SymbolCatalog.X)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Info, env.lookupVariable(SymbolCatalog.X))
                : UpdateAndForceVariable(env, globals);
        }
        /// <summary>
        /// Computes Result, stores info on X and returns Result. X gets Result only when NullP says
        /// Result is not null. Otherwise X gets GetTypeDotInfo applied to X. The returned value is
        /// Result in both cases, so a nil Result is returned even when X was given the
        /// GetTypeDotInfo value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateAndForceVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.setVariable(SymbolCatalog.Result, ComputeNextState(env, globals)).forceAllSolutions();
            // SetInfo is fetched through the_sexecuting on X and applied to a one-element list;
            // the conditional below chooses that element.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetInfo, env.lookupVariable(SymbolCatalog.X)).apply(
                ((object)env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                    ? env.lookupVariable(SymbolCatalog.Result)
                    : env.lookupVariable(SymbolCatalog.GetTypeDotInfo).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Result);
        }
        /// <summary>
        /// Looks up info for LeftType and picks one of three outcomes. Nil info gives nil. Info
        /// shaped (Bag Module (ToMultipleHashtable z) MappingP) binds three variables and goes on
        /// to ExtendWithRuleResult. Any other shape gives nil. The nil test comes first, so
        /// Compound.nil never reaches MatchRuleTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeNextState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead keeps only the first solution of GetInfo; any later solutions are ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp info = env.lookupVariable(SymbolCatalog.GetInfo).apply(env.lookupVariable(SymbolCatalog.LeftType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // CheckEmptyCompound matches only when info is the Compound.nil object, compared by
            // reference, and then returns the frame. A result other than theEmptyStream therefore
            // means the info is empty.
            if ((object)(matches = CheckEmptyCompound(info, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            } else if ((object)(matches = MatchRuleTail(info, emptyFrame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Only the first matching frame is adjoined, and the local env variable is rebound
                // to the result. With info (Bag m (ToMultipleHashtable h) p), the frame holds
                // Module=m, ClassDefinition=(ToMultipleHashtable h) and MappingP=p.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead());
                return ExtendWithRuleResult(env, globals);
            } else {
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// Asks GetTypeInfoFromClass2 for class info with three arguments: TypeName, the complete
        /// name of LeftType, and ClassDefinition. Only a first solution shaped (Bag a
        /// TheTypeDefinition c), with exactly three arguments, leads on to ApplyRuleFrame. Any
        /// other result gives nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendWithRuleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The nested crossCons calls build the list (TypeName completeName ClassDefinition),
            // ending in Compound.nil; GetCompleteName is applied to LeftType to produce the middle
            // element.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp classInfo = env.lookupVariable(SymbolCatalog.GetTypeInfoFromClass2).apply(
                env.lookupVariable(SymbolCatalog.TypeName).crossCons(
                    env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.LeftType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(
                        env.lookupVariable(SymbolCatalog.ClassDefinition).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)(matches = MatchListArguments(classInfo, emptyFrame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Adjoining brings TheTypeDefinition into scope, where ApplyRuleFrame and
                // TestSolutionExists read it by name; the other two Bag arguments are counted but
                // not bound.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead());
                return ApplyRuleFrame(env, globals);
            } else {
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// Builds the final value for closure 3: Bag applied to (TheModule TheTypeDefinition
        /// MappingP). TheModule starts as the complete name of LeftType. It is replaced only when
        /// TheTypeDefinition is a ToTypeDefinition form and PpInfoExistsEnumNameP of TypeName is
        /// not FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.TheModule,
                env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.LeftType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // When TestSolutionExists gives FALSE, PpInfoExistsEnumNameP is not called and
            // enumCheck is FALSE, so both tests must pass to reach the replacement. The
            // replacement sets TheModule to GetMostRight of PpInfoGetEnumClassName of TypeName.
            // The TRUE branch changes nothing; it only gives the conditional a value to force.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable enumCheck = (object)TestSolutionExists(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                : env.lookupVariable(SymbolCatalog.PpInfoExistsEnumNameP).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            ((object)enumCheck.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
                : env.setVariable(SymbolCatalog.TheModule, env.lookupVariable(SymbolCatalog.GetMostRight).apply(
                    env.lookupVariable(SymbolCatalog.PpInfoGetEnumClassName).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    null, globals))).forceAllSolutions();
            // Bag is looked up in env and applied, so the result is whatever that binding builds
            // from the three values. MappingP comes from the info matched in ComputeNextState.
            return env.lookupVariable(SymbolCatalog.Bag).apply(
                env.lookupVariable(SymbolCatalog.TheModule).crossCons(
                    env.lookupVariable(SymbolCatalog.TheTypeDefinition).crossCons(
                        env.lookupVariable(SymbolCatalog.MappingP).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                null, globals);
        }
        /// <summary>
        /// Gives TRUE when the first solution of TheTypeDefinition has the functor ToTypeDefinition
        /// with any number of arguments, including none, and FALSE otherwise. The frame that
        /// MatchRuleSuccess builds is only tested against theEmptyStream and then dropped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSolutionExists(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp typeDefinition = env.lookupVariable(SymbolCatalog.TheTypeDefinition).getHead();
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)MatchRuleSuccess(typeDefinition, emptyFrame, env, globals) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Functor check for ToTypeDefinition; its arguments go to CollectSegmentArgs without any
        /// further test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSuccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ToTypeDefinition)) != null) {
                return CollectSegmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes exp as both the list and the segment start, so the segment covers every argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MakeSegmentBinding(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The SegmentAtom runs from exp to Compound.nil, so Rest holds all arguments. Nothing
            // is tested, so this step never fails; (ToTypeDefinition) with no arguments gives an
            // empty segment.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Functor check for Bag on the class info returned by GetTypeInfoFromClass2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Bag)) != null) {
                return BindThreeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly three arguments, counted by Length on the list after the functor. Only
        /// the second argument is bound, as TheTypeDefinition. For (Bag a d c) this binds
        /// TheTypeDefinition=d; (Bag a d), or a Bag with four arguments, fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                // Steps past the first argument so that exp.car is the second.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheTypeDefinition, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Functor check for Bag on the info that ComputeNextState got from GetInfo.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Bag)) != null) {
                return BindListTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches (m (ToMultipleHashtable z) p). It binds Module to the first argument, then
        /// matches the second, then passes what remains to label 12, which needs exactly one
        /// element. Each early return of theEmptyStream covers a list that ends too soon: no
        /// arguments, or only one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Module, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // EvalFirstSubform matches the second argument and also binds ClassDefinition to it.
            // exp.cdr, the third argument onward, travels in state[0] for label 12.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = EvalFirstSubform(exp.car, cframe, env, globals);
            return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {exp.cdr, env, globals}));
        }
        /// <summary>
        /// Label 12 continuation: exactly one argument must follow the ToMultipleHashtable one, and
        /// it is bound as MappingP, so the info Bag must have exactly three arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.MappingP, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the second Bag argument as (ToMultipleHashtable z), then, through label 11,
        /// binds ClassDefinition to the whole argument rather than to z.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFirstSubform(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchOptionForm(exp, cframe, env, globals);
            return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {exp, env, globals}));
        }
        /// <summary>
        /// Label 11 continuation: binds ClassDefinition to the complete ToMultipleHashtable form;
        /// ExtendWithRuleResult passes it to GetTypeInfoFromClass2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPlainExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ClassDefinition, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Functor check for ToMultipleHashtable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ToMultipleHashtable)) != null) {
                return PassThroughFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one argument and binds nothing. The frame passes through unchanged, so
        /// the argument is reached only through ClassDefinition.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when expr is the Compound.nil object, because the test is by reference,
        /// and then returns cframe unchanged; every other value fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyCompound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)expr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return cframe;
            }
        }
        /// <summary>
        /// Entry match for closure 2. Exactly one argument form is matched, starting from an empty
        /// frame; zero or several forms give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return EvalStepOne(exp.car, emptyFrame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches (AmpTypeDot (AmpDot ... (AmpId Id)) (AmpId TypeName)); label 9 then binds X to
        /// the whole form for each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalStepOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchStepForm(exp, cframe, env, globals);
            return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {exp, env, globals}));
        }
        /// <summary>
        /// Label 9 continuation: binds X to the whole matched form, on which RunSequenceRule stores
        /// its Result through SetInfo.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCurrentFormValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Functor check for AmpTypeDot; the operand list goes on to EvalStepList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStepForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpTypeDot)) != null) {
                return EvalStepList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first operand must be an AmpDot form; each frame it yields goes with the remaining
        /// operands to label 8. An empty operand list is no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalStepList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchStepOperator(exp.car, cframe, env, globals);
                return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 8 continuation: exactly one operand must follow the AmpDot form, and it is matched
        /// as (AmpId TypeName).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalStepGroup(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchFirstStepForm(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Functor check for AmpId on the last operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstStepForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpId)) != null) {
                return BindStepArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds TypeName to the single argument of (AmpId t); zero or several arguments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStepArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Functor check for AmpDot; its arguments are split by EvalStepOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStepOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpDot)) != null) {
                return EvalStepOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the segment scan, passing exp as both the scan position and the segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalStepOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvalSegmentSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Splits the AmpDot arguments into a prefix segment S and a last element that must be
        /// (AmpId Id). The loop moves exp forward one cell at a time while S covers the cells from
        /// iseg up to exp. Only a one-cell remainder can pass EvalSequenceHead. For arguments (a b
        /// (AmpId y)), exp=(a b ...) and exp=(b ...) fail, and exp=((AmpId y)) matches with S=(a b)
        /// and Id=y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            // The segment starts empty, running from iseg to exp, and is bound as S before the
            // loop; setEnd is then called on this same SegmentAtom as exp advances.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A match ends the scan. Its frames are returned interleaved with a label 7
                // promise that resumes scanning one cell further from startFrame, so later splits
                // are tried lazily and start from the frame as it was before S was bound.
                if ((object)(matches = EvalSequenceHead(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] {exp, iseg, startFrame, env, globals}));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only when the loop has run off the end, so exp is Compound.nil and
            // EvalSequenceHead returns theEmptyStream. An argument list with no trailing AmpId
            // form never matches. The label 7 resumption also ends here after the last cell.
            return EvalSequenceHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires exp to be exactly one cell long, so only the last argument can be the AmpId
        /// element; any longer remainder fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchSequenceElement(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Functor check for AmpId on the trailing AmpDot argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpId)) != null) {
                return BindSequenceItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Id to the single argument of the trailing (AmpId y); RunSequenceRule wraps it back
        /// into an AmpId form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 2. It builds (AmpTypeDot (AmpId Id) (AmpId TypeName)) by applying the
        /// AmpTypeDot and AmpId bindings from env, asks GetInfo about it, and defines Result as the
        /// first step. Unlike closures 3 and 1, it does not test X's Info first, so GetInfo runs on
        /// every call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequenceRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.GetInfo).apply(env.lookupVariable(SymbolCatalog.AmpTypeDot).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // Stores Result on X through SetInfo and then returns it, whatever its value; a nil
            // Result is stored as well.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetInfo, env.lookupVariable(SymbolCatalog.X)).apply(env.lookupVariable(SymbolCatalog.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Result);
        }
        /// <summary>
        /// Entry match for closure 1. Exactly one argument form is matched, starting from an empty
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return EvalGoalForm(exp.car, emptyFrame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches (AmpTypeDot LeftSideOnly (AmpId TypeName)); label 5 then adds X, bound to the
        /// whole form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalGoalForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchGoalForm(exp, cframe, env, globals);
            return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {exp, env, globals}));
        }
        /// <summary>
        /// Label 5 continuation: binds X to the whole form, which ExecuteQueryRules uses to hold
        /// the stored Info.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Functor check for AmpTypeDot.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpTypeDot)) != null) {
                return EvalGoalOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds LeftSideOnly to the first operand without testing its shape, so unlike closure 3
        /// the left side may be any expression. Exactly one more operand must remain and match
        /// (AmpId TypeName). For (AmpTypeDot e (AmpId t)), this binds LeftSideOnly=e and
        /// TypeName=t. Zero, one or three operands fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalGoalOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LeftSideOnly, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchGoalOperand(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Functor check for AmpId on the last operand of closure 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpId)) != null) {
                return BindGoalArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds TypeName to the single argument of (AmpId t); zero or several arguments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 1. It defines Result as nil, then returns X's Info when NullP says it is
        /// not null. Otherwise UpdateQueryState computes, stores and returns a new Result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQueryRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Result, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            return (object)env.lookupVariable(SymbolCatalog.NullP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Info, env.lookupVariable(SymbolCatalog.X)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Info, env.lookupVariable(SymbolCatalog.X))
                : UpdateQueryState(env, globals);
        }
        /// <summary>
        /// The Result from ComputeQueryGoal is stored on X through SetInfo without a null test,
        /// unlike UpdateAndForceVariable, and then returned. If ComputeQueryGoal throws,
        /// setVariable and SetInfo never run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateQueryState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.setVariable(SymbolCatalog.Result, ComputeQueryGoal(env, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetInfo, env.lookupVariable(SymbolCatalog.X)).apply(env.lookupVariable(SymbolCatalog.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Result);
        }
        /// <summary>
        /// Gets info for the type of LeftSideOnly, using IdToType then GetInfo and keeping the
        /// first solution. Nil info gives nil. (Bag a (AmpFunType ...) c) gives nil. Any other
        /// three-argument Bag binds Module, TypeSymbol and MappingP and continues in
        /// ExtendQueryFrame. Anything else throws. The AmpFunType test must come before
        /// TryQueryRule, since such a Bag would also fit TryQueryRule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeQueryGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp info = env.lookupVariable(SymbolCatalog.GetInfo).apply(
                env.lookupVariable(SymbolCatalog.IdToType).apply(env.lookupVariable(SymbolCatalog.LeftSideOnly).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // CheckEmptyQuery returns a frame only for the Compound.nil object, so a result other
            // than theEmptyStream means the info is empty.
            if ((object)(matches = CheckEmptyQuery(info, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            } else if ((object)(matches = MatchQueryRule(info, emptyFrame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            } else if ((object)(matches = TryQueryRule(info, emptyFrame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Adjoins the first frame so that TypeSymbol and MappingP can be read by name in
                // ExtendQueryFrame.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead());
                return ExtendQueryFrame(env, globals);
            } else {
                // Info that is neither nil nor a three-argument Bag lands here; the exception
                // carries MatchCaseBangAtom, not the info itself.
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)WellKnownAtoms.MatchCaseBangAtom);
            }
        }
        /// <summary>
        /// Builds Bag applied to (TheModule (GetDotType TypeSymbol (AmpId TypeName) TRUE) MappingP)
        /// through the env bindings. TheModule is the complete name of LeftSideOnly, got through
        /// GlobalSymbolTable. It becomes GetMostRight of PpInfoGetEnumClassName of TypeName when
        /// PpInfoExistsEnumNameP of TypeName is not FALSE. Unlike ApplyRuleFrame, no
        /// ToTypeDefinition test precedes the enum test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendQueryFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.TheModule,
                Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.LeftSideOnly).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            ((object)env.lookupVariable(SymbolCatalog.PpInfoExistsEnumNameP).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
                : env.setVariable(SymbolCatalog.TheModule, env.lookupVariable(SymbolCatalog.GetMostRight).apply(
                    env.lookupVariable(SymbolCatalog.PpInfoGetEnumClassName).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    null, globals))).forceAllSolutions();
            // GetDotType gets three arguments in order: the matched TypeSymbol, a fresh AmpId form
            // for TypeName, and Globals.TRUE cast to Sexp.
            return env.lookupVariable(SymbolCatalog.Bag).apply(
                env.lookupVariable(SymbolCatalog.TheModule).crossCons(
                    env.lookupVariable(SymbolCatalog.GetDotType).apply(
                        env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(
                            env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                        null, globals).crossCons(
                        env.lookupVariable(SymbolCatalog.MappingP).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                null, globals);
        }
        /// <summary>
        /// Functor check for Bag; ComputeQueryGoal tries this only after MatchQueryRule has failed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryQueryRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Bag)) != null) {
                return BindQueryArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly three arguments and binds them in order to Module, TypeSymbol and
        /// MappingP. For (Bag m t p) that gives Module=m, TypeSymbol=t and MappingP=p; (Bag m t)
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Module, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.MappingP, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Functor check for Bag before looking for an AmpFunType second argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Bag)) != null) {
                return EvalQueryOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Skips the first argument without binding it. The second must match (AmpFunType ...), and
        /// the rest goes to label 4, which needs exactly one element, so only three-argument Bags
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalQueryOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchQueryHead(exp.car, cframe, env, globals);
            return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
        }
        /// <summary>
        /// Label 4 continuation: exactly one argument must remain. It is not bound, and the frame
        /// passes through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassQueryFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Functor check for AmpFunType; any number of arguments may follow.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpFunType)) != null) {
                return CollectQuerySegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectQuerySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindQuerySegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Content to a segment of every AmpFunType argument. ComputeQueryGoal returns nil on
        /// this match without reading Content, so only whether it matches counts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuerySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Content, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// The same test as CheckEmptyCompound: a match only for the Compound.nil object, returning
        /// cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)expr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return cframe;
            }
        }
        /// <summary>
        /// Entry match for closure 0. Exactly one argument form is matched, starting from an empty
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPrimaryList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return EvalPrimaryForm(exp.car, emptyFrame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tries three alternative shapes through EvalPrimaryInterleave, and for each resulting
        /// frame binds X to the whole form through label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPrimaryForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = EvalPrimaryInterleave(exp, cframe, env, globals);
            return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp, env, globals}));
        }
        /// <summary>
        /// Label 2 continuation: binds X to the whole form; RunPredicateCheck reads Info, GetInfo
        /// and MappingP through it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrimaryFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Combines the closure 0 alternatives lazily. (AmpType Name R...) is tried here,
        /// (AmpTypeDot R...) through label 1, and (AmpId Name) through label 0. State keeps exp and
        /// the same starting cframe, so each alternative is matched from that frame rather than
        /// from one extended by an earlier alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPrimaryInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchPrimarySegment(exp, cframe, env, globals);
            // The state order exp, cframe, env, globals must match what labels 1 and 0 read back.
            return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, cframe, env, globals}));
        }
        /// <summary>
        /// Label 0 alternative: the (AmpId Name) shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPrimaryTop(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchPrimaryForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Label 1 alternative: the (AmpTypeDot R...) shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPrimaryDelegate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchPrimaryAlt(exp, cframe, env, globals);
        }
        /// <summary>
        /// Functor check for AmpId.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimaryForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpId)) != null) {
                return BindPrimaryArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Name to the single argument of (AmpId n); an AmpId with zero or several arguments
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrimaryArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Functor check for AmpTypeDot; unlike closures 1, 2 and 3, this path puts no rule on the
        /// operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimaryAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpTypeDot)) != null) {
                return EvalPrimaryAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the whole operand list as segment R; this step succeeds for any number of
        /// operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPrimaryAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindPrimarySegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// R is a segment from exp to Compound.nil, so it holds all operands; Name is not bound on
        /// this path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrimarySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.R, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Functor check for AmpType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimarySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpType)) != null) {
                return BindPredicateArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires at least one argument. Name is bound to the first, and segment R to the rest,
        /// which may be empty. (AmpType n) gives Name=n with an empty R; (AmpType) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPredicateArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            return BindPredicateSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPredicateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.R, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Body of closure 0. When X's Info is null, GetInfo is applied to X and its stream is
        /// forced. When Info is present, the nil branch is forced instead. The value of this
        /// expression is not kept. Whichever branch runs, the result is MappingP taken from X
        /// through the_sexecuting.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPredicateCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((object)env.lookupVariable(SymbolCatalog.NullP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Info, env.lookupVariable(SymbolCatalog.X)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                : env.lookupVariable(SymbolCatalog.GetInfo).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.MappingP, env.lookupVariable(SymbolCatalog.X));
        }
        /// <summary>
        /// Dispatches the flatmap continuations (GenericInternalFunction) and interleave promises
        /// (GenericPromise) created in this class. label picks the step, and state is the array
        /// packed when the object was built. For flatmap continuations, arg is the frame the stream
        /// yielded. The promise labels 7, 1 and 0 ignore arg and read everything from state. Each
        /// label must stay in step with its creation site's label number and state layout.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            case 15:
                // Labels 15, 10, 6 and 3 run a closure body for one frame when apply returns all
                // solutions. The frame is adjoined to the closure's own env, stored in the static
                // InternalFunction.addjoinresult, and passed on; state holds only globals.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                result = ExecuteFormRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 14:
                // Labels 14, 11, 9, 5 and 2 bind X, or ClassDefinition for label 11, to the form
                // in state[0]; arg is the frame built so far.
                result = BindCurrentExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 13:
                // Labels 13, 12, 8 and 4 match the remaining operand list in state[0] against the
                // frame in arg.
                result = EvalSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 12:
                result = BindTailArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 11:
                result = BindPlainExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 10:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                result = RunSequenceRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 9:
                result = BindCurrentFormValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 8:
                result = EvalStepGroup((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 7:
                // Resumes the segment scan one cell past the last match. state[1] is the original
                // segment start and state[2] the frame from before S was bound, so the new attempt
                // carries no earlier S or Id.
                result = EvalSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            case 6:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                result = ExecuteQueryRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 5:
                result = BindGoalFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 4:
                result = PassQueryFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 3:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                result = RunPredicateCheck(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 2:
                result = BindPrimaryFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 1:
                // Runs the second alternative and chains the third behind it with a new promise
                // carrying the same four state values, so all three alternatives start from the
                // same frame.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternatives = EvalPrimaryDelegate((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                result = alternatives.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {state[0], state[1], state[2], state[3]}));
                break;
            case 0:
                // Last alternative; nothing is chained after it.
                result = EvalPrimaryTop((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Applies the closure chosen by closureid to args. When the pattern matches and exp is
        /// CallXOperator, the body runs for every matching frame through flatmap, and the results
        /// form one stream. For any other exp, only the first frame is used and the body runs at
        /// once. With no match, CallXOperator gives theEmptyStream, a SymbolAtom exp is returned as
        /// is, and any other exp throws OutOfTheLanguageException carrying exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters = null;
            bool b_exsnull;
            switch (closureid) {
            case 3:
                // Each id follows the same steps: match, test for theEmptyStream, then run the
                // body eagerly or as a flatmap continuation. Only the match function, body and
                // label differ: closure 3 uses label 15, 2 uses 10, 1 uses 6, and 0 uses 3.
                parameters = EvalSingleForm(args, env, globals);
                b_exsnull = (object)parameters == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!b_exsnull) {
                    b_exsnull = (object)exp == (object)SymbolCatalog.CallXOperator;
                    if (!b_exsnull) {
                        // Only parameters.getHead(), the first matching frame, is adjoined and run
                        // here; no body run is made for any later frame.
                        result = ExecuteFormRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)parameters.getHead()), globals);
                    } else {
                        // State carries only globals; call label 15 adjoins the frame to the
                        // closure's own env field.
                        result = parameters.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] {globals}));
                    }
                }
                break;
            case 2:
                parameters = EvalLeadForm(args, env, globals);
                b_exsnull = (object)parameters == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!b_exsnull) {
                    b_exsnull = (object)exp == (object)SymbolCatalog.CallXOperator;
                    if (!b_exsnull) {
                        result = RunSequenceRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)parameters.getHead()), globals);
                    } else {
                        result = parameters.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {globals}));
                    }
                }
                break;
            case 1:
                parameters = EvalGoalList(args, env, globals);
                b_exsnull = (object)parameters == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!b_exsnull) {
                    b_exsnull = (object)exp == (object)SymbolCatalog.CallXOperator;
                    if (!b_exsnull) {
                        result = ExecuteQueryRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)parameters.getHead()), globals);
                    } else {
                        result = parameters.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {globals}));
                    }
                }
                break;
            case 0:
                parameters = EvalPrimaryList(args, env, globals);
                b_exsnull = (object)parameters == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!b_exsnull) {
                    b_exsnull = (object)exp == (object)SymbolCatalog.CallXOperator;
                    if (!b_exsnull) {
                        result = RunPredicateCheck(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)parameters.getHead()), globals);
                    } else {
                        result = parameters.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {globals}));
                    }
                }
                break;
            }
            // No-match handling is shared by all ids and runs after the switch; when the match
            // succeeded, this block does nothing and the switch's result is returned. An id
            // outside 0 to 3 leaves parameters null, which is not theEmptyStream, so null is
            // returned.
            b_exsnull = (object)parameters == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (b_exsnull) {
                b_exsnull = (object)exp == (object)SymbolCatalog.CallXOperator;
                if (b_exsnull) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // With no match, a SymbolAtom exp is returned unchanged.
                    b_exsnull = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (b_exsnull) {
                        result = exp;
                    } else {
                        // Any other exp with no match falls outside what these closures accept.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Makes a closure with the same id bound to another env; globals can be null because the
        /// constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SearchClosure(closureid, env, null);
        }
    }
}
