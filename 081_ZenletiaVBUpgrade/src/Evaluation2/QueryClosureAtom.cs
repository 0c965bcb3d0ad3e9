/*
 * Implements one compiled closure whose body is picked by closureid: id 3 takes two arguments, id
 * 2 one, id 1 none, and id 0 matches a two-element pattern. Each case first builds a Frame of
 * argument bindings, or returns KStream.theEmptyStream when the shape does not fit. When a frame
 * is produced, apply adjoins its head to the captured env and runs the matching goal method
 * against that environment. Case 0 chains its matching steps through GenericInternalFunction
 * continuations that flatmap back into call by label. When no case matches, apply's fallback
 * decides between an empty stream, returning exp itself, and an exception.
 */
namespace Zenletia.VBUpgrade.Evaluation2 {
    
    
    /// <summary>
    /// The closure keeps no per-call state beyond closureid and the inherited env; every apply
    /// builds fresh frames, so one instance can be applied repeatedly.
    /// </summary>
    [System.Serializable()]
    public class QueryClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Selects which case of apply runs; only 0 to 3 have bodies, and getcopy carries the value
        /// over to copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is accepted for signature compatibility but not stored; only env
        /// goes to the base and cid to closureid.
        /// </summary>
        public QueryClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Returns the goal stream for the selected case, or the fallback result when argument
        /// matching yields theEmptyStream; all sentinel tests use (object) casts, so they compare
        /// references, not contents.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable discardResult_6134 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable binfoldingresult = null;
// Each case sets binfoldingresult to either a Frame of bindings or the empty-stream sentinel, and
// only a non-sentinel value lets the goal method run.
switch (closureid) {
	// Needs exactly two arguments, bound to Skeleton and FileName, before RunGoals can look them
	// up in the adjoined environment.
	case 3:
		binfoldingresult = BindTwoArgs ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env, globals);
		if ((object) binfoldingresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			discardResult_6134 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) RunGoals ( (Zenletia.Kablok.Runtime.evaluator.environments.Environment)  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binfoldingresult.getHead()), globals);
		}
		break;
	// Needs exactly one argument, bound to Typelib, which ApplyBoundArg then reads back from the
	// adjoined environment.
	case 2:
		binfoldingresult = BindSingleArg ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env, globals);
		if ((object) binfoldingresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			discardResult_6134 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ApplyBoundArg ( (Zenletia.Kablok.Runtime.evaluator.environments.Environment)  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binfoldingresult.getHead()), globals);
		}
		break;
	// Accepts only an empty argument list; PairFrame.nil stands in as the match result so the
	// fallback below is skipped, and its head is what gets adjoined before BuildAppendGoal runs.
	case 1:
		if ((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			binfoldingresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			discardResult_6134 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BuildAppendGoal ( (Zenletia.Kablok.Runtime.evaluator.environments.Environment)  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binfoldingresult.getHead()), globals);
		} else {
			binfoldingresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		break;
	// EvaluateSequence may yield a stream of frames, each binding VarName, Var and TypeSymbol,
	// which are the names TestAndContinue reads.
	case 0:
		binfoldingresult = EvaluateSequence ( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env, globals);
		if ((object) binfoldingresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			// For an ordinary call only the first frame's head is used, so a single
			// TestAndContinue runs.
			if ((object) exp != (object) SymbolCatalog.CallXOperator) {
				discardResult_6134 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) TestAndContinue ( (Zenletia.Kablok.Runtime.evaluator.environments.Environment)  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binfoldingresult.getHead()), globals);
			} else {
// When exp is CallXOperator every produced frame is processed: label 2 in call adjoins each
// frame's head and runs TestAndContinue, so results follow the flatmap over all matches.
discardResult_6134 = ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                        ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                        (binfoldingresult)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                        (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new System.Object[] {globals}))));
			}
		}
		break;
	}
		// Reached when the selected case produced no frame; a closureid outside 0 to 3 leaves
		// binfoldingresult null, so this block is skipped and apply returns null.
		if ((object) binfoldingresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			// Under CallXOperator a failed match is reported as the empty stream instead of an
			// error, letting callers treat it as no solutions.
			if ((object) exp == (object) SymbolCatalog.CallXOperator) {
				discardResult_6134 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				// A symbol exp is handed back unchanged as the result; any other non-matching exp
				// raises OutOfTheLanguageException carrying exp.
				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					discardResult_6134 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp;
				} else {
					throw new  Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
		}
		// Holds the goal result from the switch or the fallback value; for case 1 with non-empty
		// args this is theEmptyStream, a symbol, or an exception instead.
		return discardResult_6134;
  }

        /// <summary>
        /// Continuation entry point for the GenericInternalFunction objects built in this class;
        /// label picks the step and state holds the values captured when the continuation was
        /// created, in the order each creator packed them.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callResult = null;
            switch (label) {
                // Created in apply case 0 with state {globals}; arg is one frame from the match
                // stream, and the adjoined environment is also written to the static
                // InternalFunction.addjoinresult before being passed on.
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    callResult = TestAndContinue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // Created by EvaluateSequence with state {rest of args, env, globals}; arg is the
                // frame produced for the first argument, which AddSingleBinding extends.
                case 1:
                    callResult = AddSingleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Created by EvaluateExpression with state {expression, env, globals}; arg is the
                // frame from ResolveFunctor, which BindExpression extends with Var.
                case 0:
                    callResult = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
            }
            return callResult;
        }
        
        /// <summary>
        /// Matches only a list of exactly two elements: for (a b) it yields a frame binding
        /// Skeleton to a and FileName to b, while (a) or (a b c) give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Skeleton, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FileName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs two goal groups for side effects and then resets Skeleton; each group's result
        /// stream is forced with forceAllSolutions because only its effects are kept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            (env.lookupVariable(SymbolCatalog.OutProcessSkeleton))
            .apply(
            env.lookupVariable(SymbolCatalog.Skeleton).crossCons(
            env.lookupVariable(SymbolCatalog.FileName).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
            globals)).forceAllSolutions();
            // Holds the negated result of EmptySegmentP on UserEventsDefined: FALSE when the
            // segment is reported empty, TRUE otherwise.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable binfoldingresult_6135 = null;
            // Any head other than FALSE from EmptySegmentP counts as empty, so only a FALSE head
            // leads to the events skeleton below.
            if ( (object)
            (env.lookupVariable(SymbolCatalog.EmptySegmentP)
            .apply(
            env.lookupVariable(SymbolCatalog.UserEventsDefined)
            .crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
            globals))
            .getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    binfoldingresult_6135 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                    binfoldingresult_6135 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable skeletonGoals = null;
            // With no user events the second group is just the empty list, and forcing it below
            // does no work.
            if ((object) binfoldingresult_6135.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                skeletonGoals = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            } else {
                // Builds nested calls: AmpClass gets the module name joined with EventsMarkerAtom,
                // the AmpExtends result and every UserEventsDefined element spliced in;
                // AmpSkeleton wraps the same name and that class; OutProcessSkeleton gets that
                // skeleton plus FileName joined with the marker.
                skeletonGoals = env.lookupVariable(SymbolCatalog.OutProcessSkeleton).apply(
                    env.lookupVariable(SymbolCatalog.AmpSkeleton).apply(
                        env.lookupVariable(SymbolCatalog.StringAppend).apply(
                            env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) WellKnownAtoms.EventsMarkerAtom).crossCons(
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                            globals)
                        .crossCons(
                            env.lookupVariable(SymbolCatalog.AmpClass).apply(
                                env.lookupVariable(SymbolCatalog.StringAppend).apply(
                                    env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(
                                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) WellKnownAtoms.EventsMarkerAtom).crossCons(
                                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                                    globals)
                                .crossCons(
                                    env.lookupVariable(SymbolCatalog.AmpExtends).apply(
                                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                                        globals)
                                    .crossCons(
                                        env.lookupVariable(SymbolCatalog.UserEventsDefined).crossAppend(
                                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                                globals)
                            .crossCons(
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                        globals)
                    .crossCons(
                        env.lookupVariable(SymbolCatalog.StringAppend).apply(
                            env.lookupVariable(SymbolCatalog.FileName).crossCons(
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) WellKnownAtoms.EventsMarkerAtom).crossCons(
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                            globals)
                        .crossCons(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                    globals);
            }
            // Forcing here makes the events output happen before Skeleton is cleared on the next
            // line.
            skeletonGoals.forceAllSolutions();
            // Clearing Skeleton to the empty list after both outputs leaves it empty for later
            // lookups; the value setVariable returns is what apply case 3 returns.
            return env.setVariable(SymbolCatalog.Skeleton, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }

        /// <summary>
        /// Matches a list of exactly one element: (t) yields a frame binding Typelib to t, while ()
        /// or (t u) give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Typelib, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies OutProcessSkeleton to the single argument list (Typelib) and returns its stream
        /// unforced, so the caller decides when solutions are drawn.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundArg(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(SymbolCatalog.OutProcessSkeleton))
                .apply(
                env.lookupVariable(SymbolCatalog.Typelib).crossCons(
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
                globals);
        }

        /// <summary>
        /// Calls GenerateDeclarations on LocalScope, passes that as the sole argument to ToRes,
        /// appends the result of Segment called with no arguments, and hands the combined list to
        /// the outer Segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.Segment).apply(
                env.lookupVariable(SymbolCatalog.ToRes).apply(
                    env.lookupVariable(SymbolCatalog.GenerateDeclarations).apply(
                        env.lookupVariable(SymbolCatalog.LocalScope).crossCons(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                        globals)
                    .crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                    globals)
                .crossAppend(
                    env.lookupVariable(SymbolCatalog.Segment).apply(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                        globals)
                    .crossAppend(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                globals);
        }

        /// <summary>
        /// Handles a pattern like ((AmpId x) T): the first element is matched by
        /// EvaluateExpression, and each resulting frame is handed through label 1 to
        /// AddSingleBinding together with the remaining elements. An empty argument list yields
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                (EvaluateExpression( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car, ( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe), env, globals))
                .flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[] {exp.cdr, env, globals}))));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires the remaining arguments to be exactly one element and adds TypeSymbol for it;
        /// for ((AmpId x) T) that is T, while ((AmpId x) T U) leaves two elements and fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matching happens in two steps: ResolveFunctor binds VarName, then the label 0
        /// continuation adds Var bound to the whole expression, so each surviving frame holds both.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable one = null;
            one = ResolveFunctor(exp, cframe, env, globals);
            return ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) one)
            .flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
            (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[] {exp, env, globals})));
        }

        /// <summary>
        /// Binds Var to the entire matched expression, e.g. (AmpId x) itself, not just its
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Var, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
        }

        /// <summary>
        /// When wfeFunctorCheckExpression returns non-null, its result is treated as a list whose
        /// tail holds the arguments; a null result means the head is not AmpId and yields
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpId)) != null) {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindArgList(( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, ( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exactly one argument after the functor: (AmpId x) binds VarName to x, whereas
        /// (AmpId) or (AmpId x y) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VarName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Calls GetIdInfo with VarName and FALSE and tests its result with NullP; only when NullP
        /// reports null does the notification run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestAndContinue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ( (object)
            (env.lookupVariable(SymbolCatalog.NullP)
            .apply(
            env.lookupVariable(SymbolCatalog.GetIdInfo)
            .apply(
            env.lookupVariable(SymbolCatalog.VarName).crossCons(
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
            globals).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
            globals))
            .getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
            // GetIdInfo returned something, so no notification is made and the empty list is the
            // result.
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            } else {
            // No id info was found, so NotifyVar2 receives VarName, TypeSymbol and LocalScope in
            // that order, all read from the adjoined environment.
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            (env.lookupVariable(SymbolCatalog.NotifyVar2))
            .apply(
            env.lookupVariable(SymbolCatalog.VarName).crossCons(
            env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(
            env.lookupVariable(SymbolCatalog.LocalScope).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), 
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
            globals);
            }
        }

        /// <summary>
        /// Copies keep the same closureid, so they run the same case, but are bound to the given
        /// env; null is passed for globals because the constructor never uses it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosureAtom(closureid, env, null);
        }
    }
}
