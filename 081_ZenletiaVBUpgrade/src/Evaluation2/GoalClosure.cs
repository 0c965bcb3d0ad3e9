/*
 * Implements four pattern-matched procedures for the Kablok evaluator in one closure type, and
 * closureid picks which one apply runs. Each call first matches the argument list into a Frame of
 * bindings. A mismatch yields the empty stream instead. It then evaluates a body in the closure's
 * environment extended with that frame. Bodies look up runtime procedures by SymbolCatalog names
 * and apply them to argument lists built with crossCons. When work is scheduled through flatmap,
 * each frame comes back to call with a numeric label and a captured state array, and call routes
 * it to the matching continuation method.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.Evaluation2;
namespace Zenletia.VBUpgrade.Evaluation2 {
	[System.Serializable]
	public class GoalClosure : ClosureAtom {
		/// <summary>
		/// Succeeds only for a one-element list, binding TypeName to that element; nil or a longer
		/// list yields the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if( !(  (ReferenceEquals(exp, Compound.nil)) || ( !(ReferenceEquals(exp.cdr, Compound.nil)) ) )  ) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeName, (Flowable)exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs RunAndResetFlag only when BlockInheritanceRecursion is FALSE: FALSE flips to TRUE
		/// and passes the check, while any other value flips to FALSE and the call answers nil.
		/// </summary>
		public Flowable TryNegation(Environment env, Globals globals) {
			Flowable negated = (ReferenceEquals(env.lookupVariable(SymbolCatalog.BlockInheritanceRecursion).getHead(), Globals.FALSE) )  ? Globals.TRUE : Globals.FALSE ;
			return (ReferenceEquals(negated.getHead(), Globals.FALSE)) ? Compound.nil : RunAndResetFlag(env, globals);
		}
		public Flowable RunAndResetFlag(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.GetTypeInfoFromClass2).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.CurrentClassDefinition).crossCons((Flowable)Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
			// Resetting the flag to FALSE means a later TryNegation that sees this binding passes
			// its check again.
			env.setVariable(SymbolCatalog.BlockInheritanceRecursion, Globals.FALSE).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Result);
		}
		/// <summary>
		/// Matches exactly three arguments: the first binds TypeName, the second ClassName, and the
		/// third must pass MatchThenContinue; a missing or extra element yields the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if( !(ReferenceEquals(exp, Compound.nil)) ) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeName, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if( !(ReferenceEquals(exp, Compound.nil)) ) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ClassName, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// After two cdr steps exp must hold exactly one element, so four or more arguments
			// fail here.
			if( !(  (ReferenceEquals(exp, Compound.nil)) || ( !(ReferenceEquals(exp.cdr, Compound.nil)) ) )  ) {
				return MatchThenContinue(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the third argument's shape, then flatmaps each resulting frame through label 4,
		/// which binds ClassDefinition to the whole expression; state[0] keeps the original exp
		/// because MatchFunctorExpression reassigns only its own parameter.
		/// </summary>
		public Flowable MatchThenContinue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable ans = null;
			ans = MatchFunctorExpression(exp, cframe, env, globals);
			return ans.flatmap(
				new GenericInternalFunction(
					this, 
					4, 
					new object[] { exp, env, globals }
				)
			);
		}
		public Flowable AddGoalBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ClassDefinition, (Flowable)exp));
			return cframe;
		}
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression returns null unless exp is headed by the
			// ToMultipleHashtable functor; on success the cdr must hold exactly one argument,
			// which is checked but not bound.
			if( !((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ToMultipleHashtable)) == null ) ) {
				return ReturnFrameIfSingle(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the frame through unchanged for a one-element list and fails for nil or a longer
		/// list.
		/// </summary>
		public Flowable ReturnFrameIfSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			if( !(  (ReferenceEquals(exp, Compound.nil)) || ( !(ReferenceEquals(exp.cdr, Compound.nil)) ) )  ) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 5 reaches this same path after adjoining a frame, so both the direct and deferred
		/// routes of closure 2 end in EvaluateQuery.
		/// </summary>
		public Flowable EvaluateRest(Environment env, Globals globals) {
			return EvaluateQuery(env, globals);
		}
		/// <summary>
		/// Fetches a query from ClassDefinition via Get with (TypeName TRUE), then tries three
		/// cases in order: a ToTypeDefinition form, a MultipleHashtable value, and otherwise the
		/// ancestor search in EvaluateBody.
		/// </summary>
		public Flowable EvaluateQuery(Environment env, Globals globals) {
			Sexp query = MUtils.the_sexecuting(SymbolCatalog.Get, env.lookupVariable(SymbolCatalog.ClassDefinition)).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead();
			Flowable joinresult = null;
			Frame cframe = PairFrame.nil;
			// Only the first frame of ProcessStep is used; its TypeDef binding is passed to Bag
			// together with ClassName and TRUE.
			if( (joinresult = ProcessStep(query, cframe, env, globals)) != KStream.theEmptyStream ) {
				env = env.adjoin((Frame)joinresult.getHead());
				return env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.ClassName).crossCons(env.lookupVariable(SymbolCatalog.TypeDef).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			}
			// A hashtable query is bagged with its Hash binding under a key that StringAppend
			// builds from ClassName, the DotStringAtom separator and TypeName.
			if( (joinresult = CheckTypeAndBind(query, PairFrame.nil, env, globals)) != KStream.theEmptyStream ) {
				env = env.adjoin((Frame)joinresult.getHead());
				Sexp separator = WellKnownAtoms.DotStringAtom;
				return env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ClassName).crossCons(separator.crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Hash).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			} else {
				// Neither case matched, so EvaluateBody runs with no new bindings.
				joinresult = PairFrame.nil;
				env = env.adjoin((Frame)joinresult.getHead());
				return EvaluateBody(env, globals);
			}
		}
		/// <summary>
		/// Takes the first result of GetAncestorAllSources for ClassName. If its CompleteName
		/// equals ClassName, the value is bagged under the ClassName-separator-TypeName key with
		/// ClassDefinition and TRUE. Otherwise GetTypeInfoFromClass2 is applied again with TypeName
		/// and that result's CompleteName and TypeSymbol.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals) {
			Sexp form = env.lookupVariable(SymbolCatalog.GetAncestorAllSources).apply(env.lookupVariable(SymbolCatalog.ClassName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead();
			Flowable joinresult;
			// RequireNotNil succeeds only when form is nil, so a non-empty result here ends the
			// call with nil.
			if( (joinresult = RequireNotNil(form, PairFrame.nil, env, globals)) != KStream.theEmptyStream ) {
				return Compound.nil;
			}
			if( (joinresult = AddExpressionBinding(form, PairFrame.nil, env, globals)) != KStream.theEmptyStream ) {
				env = env.adjoin((Frame)joinresult.getHead());
				// EqualP counts as true for any head that is not FALSE.
				return  ( !ReferenceEquals(      env.lookupVariable(SymbolCatalog.EqualP).apply(MUtils.the_sexecuting(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.Parent)).crossCons(env.lookupVariable(SymbolCatalog.ClassName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead()     , Globals.FALSE) )  ? env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ClassName).crossCons(WellKnownAtoms.DotStringAtom.crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ClassDefinition).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil))), (Flowable)null, globals) : env.lookupVariable(SymbolCatalog.GetTypeInfoFromClass2).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(MUtils.the_sexecuting(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.Parent)).crossCons(MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.Parent)).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			} else {
				throw new OutOfTheLanguageException(WellKnownAtoms.MatchCaseBangAtom);
			}
		}
		/// <summary>
		/// Always succeeds, binding Parent to expr.
		/// </summary>
		public Flowable AddExpressionBinding(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Parent, (Flowable)expr));
			return cframe;
		}
		/// <summary>
		/// Answers the frame only when expr is nil and the empty stream for anything else, the
		/// reverse of the other guards here.
		/// </summary>
		public Flowable RequireNotNil(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if( !(ReferenceEquals(expr, Compound.nil)) ) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds only when expr has the MultipleHashtable type, binding it as Hash.
		/// </summary>
		public Flowable CheckTypeAndBind(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if(AMHelper.isType(SymbolCatalog.MultipleHashtable, expr, env, globals)) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Hash, (Flowable)expr));
			} else {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Matches a ToTypeDefinition form, then label 3 adds TypeDef, bound to the whole original
		/// form, to each frame.
		/// </summary>
		public Flowable ProcessStep(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable ans = null;
			ans = CheckFunctorStep(exp, cframe, env, globals);
			return ans.flatmap(
				new GenericInternalFunction(
					this, 
					3, 
					new object[] { exp, env, globals }
				)
			);
		}
		public Flowable AddStepBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeDef, (Flowable)exp));
			return cframe;
		}
		public Flowable CheckFunctorStep(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if( !((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ToTypeDefinition)) == null ) ) {
				return ExtractSegmentTail(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExtractSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Elements to a SegmentAtom from exp to the end of the list, so every argument after
		/// the functor is captured; a form with no arguments gives an empty segment.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Elements, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Succeeds for any list of exactly three elements without binding them, so closure 1
		/// answers the empty list for such calls.
		/// </summary>
		public Flowable RequireThreeElements(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if( exp.Length() == 3 ) {
				exp = exp.cdr;
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnEmptyList(Environment env, Globals globals) {
			return Compound.nil;
		}
		/// <summary>
		/// Requires a single argument shaped as an AmpDotWith form with one operand, bound as Id;
		/// each frame then passes through label 1, which keeps it only when NegateLookup yields a
		/// non-FALSE value.
		/// </summary>
		public Flowable EvaluateFirstGoal(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if( !(  (ReferenceEquals(exp, Compound.nil)) || ( !(ReferenceEquals(exp.cdr, Compound.nil)) ) )  ) {
				return MatchExpression(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(
						this, 
						1, 
						new object[] { env, globals }
					)
				);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Answers TRUE when EmptySegmentP reports FALSE for WithExpressionStack, and FALSE for any
		/// other result.
		/// </summary>
		public Flowable NegateLookup(Environment env, Globals globals) {
			return  (ReferenceEquals(env.lookupVariable(SymbolCatalog.EmptySegmentP).apply(env.lookupVariable(SymbolCatalog.WithExpressionStack).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead(), Globals.FALSE) )  ? Globals.TRUE : Globals.FALSE ;
		}
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFunctorArgs(exp, cframe, env, globals);
		}
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if( !((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpDotWith)) == null ) ) {
				return BindSingleGoal(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one operand is accepted and becomes Id.
		/// </summary>
		public Flowable BindSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
			if( !(  (ReferenceEquals(exp, Compound.nil)) || ( !(ReferenceEquals(exp.cdr, Compound.nil)) ) )  ) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Id, (Flowable)exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies MissingMemberInClassP to one argument: the AmpDot of the first
		/// WithExpressionStack element and Id.
		/// </summary>
		public Flowable EvaluateDisjunction(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.MissingMemberInClassP).apply(env.lookupVariable(SymbolCatalog.AmpDot).apply(env.lookupVariable(SymbolCatalog.GetFirstElementFromWithExpressionStack).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Id).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		/// <summary>
		/// Continuation dispatcher for flatmap: label selects the step, state holds what the
		/// scheduling method captured, and arg is the frame or value produced by the previous
		/// stream.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable joinresult = null;
			switch(label) {
				case (5):
					// Labels 5 and 2 capture only globals and use the closure's own env; the
					// shared addjoinresult field is overwritten on each such call and read at
					// once.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					joinresult = EvaluateRest(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case (4):
					joinresult = AddGoalBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case (3):
					joinresult = AddStepBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case (2):
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					joinresult = EvaluateDisjunction(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case (1):
					// NegateLookup runs against the frame's bindings, but the frame arg itself is
					// what survives the filter.
					joinresult = NegateLookup(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
					if(ReferenceEquals(joinresult, KStream.theEmptyStream)) {
						return KStream.theEmptyStream;
					} else {
						// A singleton result is tested directly; a longer stream is filtered value
						// by value through label 0, which yields arg once for each non-FALSE
						// value.
						if( joinresult.isSingletonStream() ) {
							if( !(ReferenceEquals(joinresult, Globals.FALSE)) ) {
								return arg;
							}
							return KStream.theEmptyStream;
						} else {
							return joinresult.flatmap(
								new GenericInternalFunction(
									this, 
									0, 
									new object[] { arg }
								)
							);
						}
					}
				case (0):
					// Label 0 keeps the stored frame only for a non-FALSE value, so FALSE
					// solutions are dropped from the stream.
					if( !(ReferenceEquals(arg, Globals.FALSE)) ) {
						return (Flowable)state[0];
					} else {
						return KStream.theEmptyStream;
					}
			}
			return joinresult;
		}
		/// <summary>
		/// Selects which of the four argument patterns and bodies apply runs; getcopy carries it
		/// over.
		/// </summary>
		public int closureid = 0;
		public GoalClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// When exp is CallXOperator, closures 0 and 2 defer the body through flatmap so it runs
		/// for each matching frame; otherwise only the first frame is used. A failed match yields
		/// the empty stream under CallXOperator, returns exp itself when it is a symbol, and raises
		/// OutOfTheLanguageException otherwise.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable ans = null;
			Flowable bindings = null;
			switch(closureid) {
				// Closures 3 and 1 always evaluate with the first frame, whatever exp is.
				case (3):
					bindings = BindSingleArgument(args, env, globals);
					if( !(ReferenceEquals(bindings, KStream.theEmptyStream)) ) {
						ans = TryNegation(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				case (2):
					bindings = BindTwoArguments(args, env, globals);
					if( !(ReferenceEquals(bindings, KStream.theEmptyStream)) ) {
						if( !(ReferenceEquals(exp, SymbolCatalog.CallXOperator)) ) {
							ans = EvaluateRest(env.adjoin((Frame)bindings.getHead()), globals);
						} else {
							ans = bindings.flatmap(
								new GenericInternalFunction(
									this, 
									5, 
									new object[] { globals }
								)
							);
						}
					}
					break;
				case (1):
					bindings = RequireThreeElements(args, env, globals);
					if( !(ReferenceEquals(bindings, KStream.theEmptyStream)) ) {
						ans = ReturnEmptyList(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				case (0):
					bindings = EvaluateFirstGoal(args, env, globals);
					if( !(ReferenceEquals(bindings, KStream.theEmptyStream)) ) {
						if( !(ReferenceEquals(exp, SymbolCatalog.CallXOperator)) ) {
							ans = EvaluateDisjunction(env.adjoin((Frame)bindings.getHead()), globals);
						} else {
							ans = bindings.flatmap(
								new GenericInternalFunction(
									this, 
									2, 
									new object[] { globals }
								)
							);
						}
					}
					break;
			}
			if( ReferenceEquals(bindings, KStream.theEmptyStream) ) {
				if( ReferenceEquals(exp, SymbolCatalog.CallXOperator) ) {
					ans = KStream.theEmptyStream;
				} else if( exp is SymbolAtom ) {
					ans = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return ans;
		}
		/// <summary>
		/// A copy keeps closureid but takes the given environment; globals is passed as null
		/// because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new GoalClosure(closureid, env, null);
		}
	}
}
