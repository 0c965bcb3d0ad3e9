/*
 * Implements four pattern-matched clauses for the Kablok evaluator, and closureid, fixed at
 * construction, selects which one apply runs. apply first runs the clause's matcher over the
 * argument list. A match yields a Frame of bindings, which is adjoined to the closure's
 * environment before the clause body runs and looks its symbols up there. Bodies that continue
 * lazily build GenericPromise or GenericInternalFunction objects holding a label and saved state,
 * and the evaluator re-enters through call, which dispatches on that label. On a miss, apply
 * returns the empty stream for CallXOperatorSymbol, exp itself for any other symbol, and otherwise
 * throws.
 */
namespace Zenletia.VBUpgrade.Closures26 {
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;


	[Serializable]
	public class AmbClosure : ClosureAtom {


		/// <summary>
		/// Succeeds only for a one-element argument list and binds UnexpectedSymbol to that
		/// element. An empty list or a longer list gives the empty stream.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
				frame = frame.addBinding(new Binding(WellKnownSymbols.UnexpectedSymbol, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ForceAllAlternatives(Environment env, Globals globals) {
			// Passes the message atom and the bound value, as a two-element list, to the reporting
			// procedure. It forces every solution so the report runs now rather than lazily, and
			// the clause then answers FALSE.
			env.lookupVariable(WellKnownSymbols.ReportErrorToConsoleSymbol).apply(VbUpgradeNameAtoms.UnexpectedVbNativeMessage.crossCons(env.lookupVariable(WellKnownSymbols.UnexpectedSymbol).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return Globals.FALSE;
		}

		/// <summary>
		/// For a single argument, candidate frames come from two interleaved alternatives: the
		/// argument itself is a VB user type, or it is a FunType functor whose two-element argument
		/// list starts with such a type.
		/// </summary>
		public Flowable TryCandidate(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
				return InterleaveCandidates(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable InterleaveCandidates(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame cframe2 = cframe;
			Flowable flowable = null;
			flowable = BindIfType(exp, cframe, env, globals);

			// The second alternative is deferred in a promise with label 2, and its state order
			// (exp, frame, env, globals) is the order call case 2 casts back.
			return flowable.interleave(new GenericPromise(this, 2, exp, cframe2, env, globals));
		}

		public Flowable ProcessCandidate(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return EvaluateFunctorArgs(exp, cframe, env, globals);
		}

		public Flowable BindIfType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(WellKnownSymbols.VbUserTypeSymbol, exp, env, globals)) {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.TypeSymbol, exp));
			}
			else {
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		public Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression gives null when exp is not the requested functor;
			// otherwise the cdr of its result is the functor's argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.FunTypeSymbol))!=null) {
				return BindPairArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindPairArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			// For example, with arguments (T x) Length is 2 and T is type-checked, while (T) or (T
			// x y) fail at once.
			if (exp.Length()==2) {
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(WellKnownSymbols.VbUserTypeSymbol, exp.car, env, globals)) {
					cframe = cframe.addBinding(new Binding(WellKnownSymbols.TypeSymbol, exp.car));
				}
				else {
					return KStream.theEmptyStream;
				}

				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyAlternative(Environment env, Globals globals) {
			// Resolves the bound type to its complete name through the symbol table's
			// GetCompleteName. It then passes that name, as a one-element list, to IsIntrinsic and
			// returns the resulting stream.
			return env.lookupVariable(WellKnownSymbols.IsIntrinsicSymbol).apply(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// The single argument must be an RString, and it is bound as TypeCompleteNameSymbol for
		/// FlatMapAlternatives and ReduceCondition to read.
		/// </summary>
		public Flowable BindTypedArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(WellKnownSymbols.RStringSymbol, exp.car, env, globals)) {
					cframe = cframe.addBinding(new Binding(WellKnownSymbols.TypeCompleteNameSymbol, exp.car));
				}
				else {
					return KStream.theEmptyStream;
				}

				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable FlatMapAlternatives(Environment env, Globals globals) {
			// Each answer from IsVbNative goes to call label 1 with this adjoined env, so the
			// later lookup of the name binding still succeeds.
			return env.lookupVariable(WellKnownSymbols.IsVbNativeSymbol).apply(env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 1, env, globals));
		}

		/// <summary>
		/// Works as an "or". A non-FALSE answer from IsVbNative is returned unchanged, while FALSE
		/// falls through to IsVb6ActiveXToIntrinsic, whose answers go to label 0. A symbolic answer
		/// cannot be decided and raises an error.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg==Globals.FALSE) {
				return env.lookupVariable(WellKnownSymbols.IsVb6ActiveXToIntrinsicSymbol).apply(env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 0, env, globals));
			}
			else {
				return arg;
			}

		}

		/// <summary>
		/// FALSE and every other constant come back unchanged, so the result is the
		/// IsVb6ActiveXToIntrinsic answer itself, and only symbolic answers throw.
		/// </summary>
		public Flowable ReduceConditionToFalse(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg==Globals.FALSE) {
				return Globals.FALSE;
			}
			else {
				return arg;
			}

		}

		public Flowable MatchNullaryFrame(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			// Matches only a one-element list whose element is equalp to MinusOneValue and yields
			// an empty frame, since the body needs no bindings.
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.MinusOneValue))){
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ReturnFalse(Environment env, Globals globals) {
			return Globals.FALSE;
		}

		/// <summary>
		/// The labels are those given to GenericPromise and GenericInternalFunction in this class,
		/// and state holds the values captured there, in the order they were passed.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable flowable = null;
			switch (label) {
				case 3:{
					// Label 3 is created with only globals as state, so each flatmapped frame is
					// adjoined to this closure's own env. The result passes through
					// InternalFunction.addjoinresult before use.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					flowable = ApplyAlternative(InternalFunction.addjoinresult, (Globals)state[0]);
          break;
        }
				case 2:{
					flowable = ProcessCandidate((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
          break;
        }
				case 1:{
					flowable = ReduceCondition(arg, (Environment)state[0], (Globals)state[1]);
          break;
        }
				case 0:{
					flowable = ReduceConditionToFalse(arg, (Environment)state[0], (Globals)state[1]);
          break;
        }
      }
      return flowable;
		}


		/// <summary>
		/// Set once by the constructor and carried over by getcopy; the values 0 to 3 pick the
		/// clause in apply.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored here; the environment goes to the base class and is later reached
		/// as env.
		/// </summary>
		public AmbClosure(int cid, Environment env, Globals globals):base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable flowable = null;
			Flowable retresult = null;

			switch (closureid) {
				case 3: {
					retresult = BindSingleOperand(args, env, globals);
					// Matchers return the theEmptyStream singleton on failure, so a reference
					// comparison separates a miss from a match.
					if (retresult != KStream.theEmptyStream) {
						flowable = ForceAllAlternatives(env.adjoin((Frame)retresult.getHead()), globals);
					}
					break;
				}
				case 2: {
					retresult = TryCandidate(args, env, globals);
					if (retresult != KStream.theEmptyStream) {
						// Outside a CallX call only the first candidate frame is used. Under CallX
						// every candidate frame is flatmapped through label 3, which gives one
						// IsIntrinsic stream per match.
						if (exp!=WellKnownSymbols.CallXOperatorSymbol) {
							flowable = ApplyAlternative(env.adjoin((Frame)retresult.getHead()), globals);
						}
						else {
							flowable = retresult.flatmap(new GenericInternalFunction(this, 3, globals));
						}

					}
					break;
				}
				case 1: {
					retresult = BindTypedArgument(args, env, globals);
					if (retresult != KStream.theEmptyStream) {
						flowable = FlatMapAlternatives(env.adjoin((Frame)retresult.getHead()), globals);
					}
					break;
				}
				case 0: {
					retresult = MatchNullaryFrame(args, env, globals);
					if (retresult != KStream.theEmptyStream) {
						flowable = ReturnFalse(env.adjoin((Frame)retresult.getHead()), globals);
					}
					break;
				}
			}
			if (retresult==KStream.theEmptyStream) {
				// Under CallX a miss just means no solutions, while a plain symbol expression is
				// handed back as the result.
				if (exp==WellKnownSymbols.CallXOperatorSymbol) {
					flowable = KStream.theEmptyStream;
				}
				else {
					if (exp is SymbolAtom) {
						flowable = exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return flowable;
		}

		public override ClosureAtom getcopy(Environment env) {
			// The copy keeps the clause number but uses the given environment, and globals can be
			// null because the constructor ignores it.
			return new AmbClosure(closureid, env, null);
		}
	}
}
