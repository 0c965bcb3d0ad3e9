/*
 * Matches s-expressions against functor shapes for the amb special form and builds binding frames
 * from them. Every matcher returns KStream.theEmptyStream on failure and a Frame or a stream of
 * frames on success. Callers chain matchers by comparing against the empty stream, and combine
 * alternatives with flatmap or interleave. A match usually goes from a functor check
 * (ParamListType or CallType) through an argument-count check to addBinding on a symbol such as
 * Arg, PSymbol or Expression. Deferred steps are GenericInternalFunction or GenericPromise objects
 * that carry this instance, a numeric selector and the arguments to resume with.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Closures12
{
	public partial class AmbSpecialForm: ClosureAtom
	{
		/// <summary>
		/// Reads the head of the VarNameType variable and returns Globals.TRUE when MatchType
		/// accepts it as a VbPrimitiveType, otherwise Globals.FALSE. The match starts from the
		/// empty PairFrame.nil because no bindings are needed.
		/// </summary>
		public Flowable Holds(Environment env, Globals globals)
		{
			Sexp exp;

			Flowable retval = null;
			Frame cframe = PairFrame.nil;
			exp = env.lookupVariable(SymbolCatalog.VarNameType).getHead();

			if (((retval = MatchType(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
				retval = PairFrame.nil;
			else
				return Globals.TRUE;

			return Globals.FALSE;
		}
		
		/// <summary>
		/// On success the incoming frame comes back unchanged, so a type test adds no bindings and
		/// only filters.
		/// </summary>
		public Flowable MatchType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolCatalog.VbPrimitiveType, expr, env, globals))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Accepts only a ParamListType functor form and passes its argument list (the cdr after
		/// the functor) to BindSingleArg; any other shape fails with the empty stream.
		/// </summary>
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				return BindSingleArg(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required. For example, (x) binds PSymbol to x, while (), (x
			// y) and longer lists all yield the empty stream.
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Works like BindSingleArg but always starts from PairFrame.nil, so the result holds only
		/// the Expression binding and nothing from a caller's frame.
		/// </summary>
		public Flowable BindSingleInNewFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateIn(Environment env, Globals globals)
		{
			return EvaluateMatches(env, globals);
		}
		
		public Flowable EvaluateMatches(Environment env, Globals globals)
		{
			Sexp exp;

			Flowable retval = null;
			Frame cframe = PairFrame.nil;
			// Both match attempts below work on the head of the Expression variable.
			exp = env.lookupVariable(SymbolCatalog.Expression).getHead();

			// The interleaved route is tried first, and MatchBodyFunctor runs only when it yields
			// nothing. This order decides which result shape wins when both routes could match.
			if (((retval = InterleaveMatches(exp, cframe, env, globals)) != KStream.theEmptyStream))
			{
				// Only the first frame of the stream is used and later alternatives are dropped.
				// Adjoining it lets the frame's bindings shadow outer ones for the lookups below.
				env = env.adjoin((Frame) retval.getHead());
				// Read from the inside out: StringType is applied to no arguments and its result,
				// paired with the Arg value, goes to ForceType. That result and the IdKeyword form
				// of TrimName go to DotKeyword, and FuncallKeyword applies the outcome. The same
				// Dot-then-Funcall step then repeats with ToUpperName. The CompoundSlot fields are
				// built on first use through ?? and reused afterwards.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Compound.nil, null, globals).crossCons((Flowable) env.lookupVariable(SymbolCatalog.Arg).crossCons(Compound.nil)), null, globals).crossCons((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot086 ?? (VbFunctionMap.CompoundSlot086 = new Compound((Sexp) VbFunctionMap.TrimName, (Compound) Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot026 ?? (VbFunctionMap.CompoundSlot026 = new Compound((Sexp) VbFunctionMap.ToUpperName, (Compound) Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			else if (((retval = MatchBodyFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) retval.getHead());
				// Same chain as the first branch, but it stops after the TrimName Dot and Funcall
				// step.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Compound.nil, null, globals).crossCons((Flowable) env.lookupVariable(SymbolCatalog.Arg).crossCons(Compound.nil)), null, globals).crossCons((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot086 ?? (VbFunctionMap.CompoundSlot086 = new Compound((Sexp) VbFunctionMap.TrimName, (Compound) Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			else
			{
				// When neither route matches, the result is the empty list Compound.nil, not the
				// empty stream.
				retval = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Makes the same ParamListType and one-argument check as MatchFunctorArgs, but BindRest
		/// binds the single argument to Arg instead of PSymbol.
		/// </summary>
		public Flowable MatchBodyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				return BindRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable InterleaveMatches(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame newcframe = cframe;
			Flowable r1;
			r1 = ProcessFunctorArguments(exp, cframe, env, globals);
			// ProcessFunctorArguments runs right away. The second source is a GenericPromise with
			// selector 6 and the original expression, frame, environment and globals, so it is
			// computed only when interleave reaches it.
			return r1.interleave(new GenericPromise(this, 6, new object[] { exp, newcframe, env, globals}));
		}		
		public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSequenceFunctor(exp, cframe, env, globals);
		}
		
		public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a CallType functor and passes its argument list to MatchSequenceArgs.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
			{
				return MatchSequenceArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSequenceArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument is skipped without being matched, and a second argument must
			// exist. For example, (a b c d) skips a, matches b through MatchFirstFunctor and
			// passes (c d) to the selector-5 continuation for each frame b yields; (a) and ()
			// fail.
			bool breakme = exp == Compound.nil;
			if (!breakme)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			breakme = exp == Compound.nil;
			if (!breakme)
			{
				return MatchFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}		
		/// <summary>
		/// Walks the list one element at a time and threads the frame forward while each step
		/// yields a single frame. iseg keeps the start of the segment for the continuation.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable retval;
			Frame incross = cframe;
			while (exp != Compound.nil)
			{
				if (((retval = PassFrame(exp.car, incross, env, globals)) != KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// When a step yields several frames, the loop stops. The remaining elements,
					// already advanced past the current one, go to the selector-4 continuation for
					// every frame.
					if (retval.isSingletonStream())
					{
						incross = (Frame) retval.getHead();
						continue;
					}
					else
					{
						return retval.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }));
					}
				}
				else
					return CheckSegmentEnd(exp, cframe, env, globals);
			}
			return CheckSegmentEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Returns the frame it was given without looking at the element.
		/// </summary>
		public Flowable PassFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Success requires the whole list to be consumed; any leftover element means failure.
		/// </summary>
		public Flowable CheckSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Expects a ParamListType form with exactly one argument (checked in MatchFirstArgs). That
		/// argument must itself be a CallType form, whose operands MatchOperandFunctor passes to
		/// MatchOperands.
		/// </summary>
		public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				return MatchFirstArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				return MatchOperandFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
			{
				return MatchOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// BindTypedExpression binds the first operand and ContinueWithMatches filters the
			// result. Each surviving frame goes with the remaining operands to the selector-3
			// continuation. An empty operand list fails instead of succeeding.
			if (!(exp == Compound.nil))
			{
				return ContinueWithMatches(BindTypedExpression(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Follows the same one-argument ParamListType pattern and ends in BindVariableArgs, which
		/// binds Arg to the single argument.
		/// </summary>
		public Flowable BindOperandVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				return BindVariableFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindVariableFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				return BindVariableArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindVariableArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Acts as a guard: it adjoins the candidate frame to the environment and runs
		/// EvaluateApplication there to decide whether the frame survives.
		/// </summary>
		public Flowable ContinueWithMatches(Flowable matchresult, Environment env, Globals globals)
		{
			// The empty stream passes straight through. Any other matchresult must be a Frame
			// because of the casts below.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = EvaluateApplication(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (!result.isSingletonStream())
				{
					return result.flatmap(new GenericInternalFunction(this, 2, new object[] {matchresult}));
				}
				else if (result != Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
				return result;
			}
		}
	}
}
