/*
 * Pattern-matching and evaluation helpers for ConditionalAtom, written as chains of matcher
 * methods that each take an expression and a frame. Each matcher returns KStream.theEmptyStream,
 * compared by reference, when there is no match, or returns the extended frame itself as the
 * success value. The two entry points, EvaluateTypedArgument and EvaluateSegmentCondition, each
 * build a subject by applying functions looked up in the environment. They match it against an
 * empty PairFrame, adjoin the first resulting frame to the environment, and then read the
 * variables the matchers bound. Where a match can have several outcomes, the remaining work is
 * deferred through GenericPromise or GenericInternalFunction objects that capture the arguments
 * needed to resume.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
	public partial class ConditionalAtom : ClosureAtom
	{
		/// <summary>
		/// Matches a list whose first fourteen elements are the character symbols V, B, A, dot, C,
		/// o, n, s, t, a, n, t, s, dot, in that order, consuming one per step. The first missing or
		/// differing element returns the empty stream; on a full match the remaining tail, possibly
		/// nil, goes to BindRemainder2.
		/// </summary>
		public Flowable MatchConstantsPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && exp.car.equalp((Sexp)KnownSymbols.UpperVChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && exp.car.equalp((Sexp)KnownSymbols.UpperBChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && exp.car.equalp((Sexp)KnownSymbols.UpperAChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && exp.car.equalp((Sexp)KnownSymbols.DotChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && exp.car.equalp((Sexp)KnownSymbols.UpperCChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && exp.car.equalp((Sexp)KnownSymbols.LowerOChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && exp.car.equalp((Sexp)KnownSymbols.LowerNChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && exp.car.equalp((Sexp)KnownSymbols.LowerSChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && exp.car.equalp((Sexp)KnownSymbols.LowerTChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && exp.car.equalp((Sexp)KnownSymbols.LowerAChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && exp.car.equalp((Sexp)KnownSymbols.LowerNChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && exp.car.equalp((Sexp)KnownSymbols.LowerTChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && exp.car.equalp((Sexp)KnownSymbols.LowerSChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && exp.car.equalp((Sexp)KnownSymbols.DotChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRemainder2(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRemainder2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds z182245 to a segment running from exp to the end of the list, so a list
			// holding only the prefix binds an empty segment; the extended frame is the success
			// result.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.z182245, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable EvaluateTypedArgument(Environment env, Globals globals)
		{
			// Builds the subject by nesting one-argument calls: the value of m83682 is wrapped in
			// a one-element list by crossCons(Compound.nil) and passed through the functions bound
			// to z182371, z183749, m82470 and z182371 again, innermost first; getHead keeps only
			// the first result.
			Sexp expression = env.lookupVariable(SymbolCatalog.z182371).apply(env.lookupVariable(SymbolCatalog.m82470).apply(env.lookupVariable(SymbolCatalog.z183749).apply(env.lookupVariable(SymbolCatalog.z182371).apply(env.lookupVariable(SymbolCatalog.m83682).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			if (((match = MatchArgumentForm(expression, frame, env, globals)) != KStream.theEmptyStream))
			{
				// Only the first frame of the match stream is used; z183787, bound by
				// MatchTypedElement, is then visible to the final call.
				env = env.adjoin(((Frame)(object)match.getHead()));
				return MUtils.the_sexecuting(SymbolCatalog.z182771, env.lookupVariable(SymbolCatalog.m82530)).apply(env.lookupVariable(SymbolCatalog.z183787).crossCons(Compound.nil), null, globals);
			}
			else
			{
				// When nothing matches, the result is KnownSymbols.EmptyString rather than the
				// empty stream.
				return KnownSymbols.EmptyString;
			}
		}
		
		public Flowable MatchArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless exp is a form headed by m82478; on
			// success only its argument list, the cdr, is matched further.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82478)) != null))
			{
				return MatchArgumentList(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ProcessRestForms(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the argument list into a leading segment bound to z182245 and one trailing
		/// element. The segment is bound before the loop and widened in place with setEnd, so the
		/// binding already in cframe sees each new end. For arguments (a b c), (a b c) and (b c)
		/// fail the one-element test, then at (c) the segment is (a b) and c is type-checked.
		/// </summary>
		public Flowable ProcessRestForms(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame originalFrame = cframe;
			Flowable elementMatch = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z182245, segment));
			while ((exp != Compound.nil))
			{
				if (((elementMatch = MatchTypedElement(exp, cframe, env, globals)) != KStream.theEmptyStream))
				{
					Flowable stream = elementMatch;
					ConditionalAtom target = this;
					int index = 6;
					// The promise captures the current position, the segment start and the frame
					// from before the z182245 binding, so resumed work starts from the unextended
					// frame.
					System.Object[] arguments = new System.Object[] {exp, iseg, originalFrame, env, globals};
					return stream.interleave(new GenericPromise(target, index, arguments));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// The loop exits only with exp equal to nil, and MatchTypedElement rejects nil, so
			// this yields the empty stream.
			return MatchTypedElement(exp, cframe, env, globals);
		}
		
		public Flowable MatchTypedElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a list of exactly one element; nil and longer lists give the empty
			// stream. The element must pass AMHelper.isType for m83786 before it is bound to
			// z183787.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				if (!AMHelper.isType(SymbolCatalog.m83786, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					cframe = cframe.addBinding(new Binding(SymbolCatalog.z183787, exp.car));
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateSegmentCondition(Environment env, Globals globals)
		{
			// The subject is m83682 passed through m82470 and then z183749, keeping the first
			// result only.
			Sexp expression = env.lookupVariable(SymbolCatalog.z183749).apply(env.lookupVariable(SymbolCatalog.m82470).apply(env.lookupVariable(SymbolCatalog.m83682).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			if (((match = MatchSegmentAtom2(expression, frame, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame)(object)match.getHead()));
				return CheckAssignedValue(env, globals);
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		public Flowable CheckAssignedValue(Environment env, Globals globals)
		{
			// Copies z182357, bound by EvaluateHead, into z183751; forceAllSolutions runs the
			// setVariable stream so the assignment is done before either test reads the
			// environment.
			env.setVariable(SymbolCatalog.z183751, env.lookupVariable(SymbolCatalog.z182357)).forceAllSolutions();
			// TestSecondCondition runs only when the first test did not yield Globals.FALSE.
			return ((TestFirstCondition(env, globals).getHead() == Globals.FALSE) ? Globals.FALSE : TestSecondCondition(env, globals));
		}
		
		public Flowable TestFirstCondition(Environment env, Globals globals)
		{
			// Calls m82388 with two arguments: the z182771 executor built from m82530 applied to
			// z183755, and the value of m83090. The test passes only when the first result is
			// equalp to Globals.TRUE.
			Sexp expression = env.lookupVariable(SymbolCatalog.m82388).apply(MUtils.the_sexecuting(SymbolCatalog.z182771, env.lookupVariable(SymbolCatalog.m82530)).apply(env.lookupVariable(SymbolCatalog.z183755).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83090).crossCons(Compound.nil)), null, globals).getHead();
			Flowable match = null;
			if (((match = MatchTrue(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		public Flowable MatchTrue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp)Globals.TRUE))
			{
				return KStream.theEmptyStream;
			}
			// The frame comes back unchanged as the success value.
			return cframe;
		}
		
		public Flowable TestSecondCondition(Environment env, Globals globals)
		{
			// Passes when the executor's first result is a form headed by z182531, whatever its
			// arguments.
			Sexp expression = MUtils.the_sexecuting(SymbolCatalog.z182761, env.lookupVariable(SymbolCatalog.m82530)).apply(env.lookupVariable(SymbolCatalog.z183755).crossCons(Compound.nil), null, globals).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			if (((match = MatchResultForm(expression, frame, env, globals)) != KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		public Flowable MatchResultForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182531)) != null))
			{
				return MatchResultArguments(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchResultArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindResultSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindResultSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds m82346 to a segment covering every argument of that form, empty when it has
			// none.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m82346, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchSegmentAtom2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a SegmentAtom whose segment holds exactly one element, and that element
			// must be a form headed by m82904.
			if ((exp is SegmentAtom))
			{
				return MatchSingletonSegment(((SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSingletonSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return MatchBindingFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchBindingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82904)) != null))
			{
				return MatchBindingArguments(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchBindingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs at least one argument. The first goes through AddTypedBinding and then the
			// guard filter; each surviving frame is passed with the remaining arguments to a
			// GenericInternalFunction, so an empty filter result makes the whole match empty.
			if ((exp != Compound.nil))
			{
				Flowable stream = FilterMatchResult(AddTypedBinding(exp.car, cframe, env, globals), env, globals);
				ConditionalAtom target = this;
				int index = 5;
				System.Object[] arguments = new System.Object[] {exp.cdr, env, globals};
				return stream.flatmap(new GenericInternalFunction(target, index, arguments));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one element and binds z182357 to it, the variable CheckAssignedValue
		/// later copies into z183751.
		/// </summary>
		public Flowable EvaluateHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z182357, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Keeps a match only if the guard holds in the environment extended with its frame; a
		/// non-empty matchresult must be a Frame for the cast to succeed. A single-result guard
		/// decides directly: Globals.FALSE drops the match and any other value returns the frame
		/// unchanged. A guard with several results is flatmapped with the match frame captured,
		/// deferring the decision to each result.
		/// </summary>
		public Flowable FilterMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			Flowable result = null;
			result = EvaluateGuard(env.adjoin(((Frame)(object)matchresult)), globals);
			if ((result == KStream.theEmptyStream))
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if (result.isSingletonStream())
				{
					if ((result != Globals.FALSE))
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					Flowable stream = result;
					ConditionalAtom target = this;
					int index = 4;
					System.Object[] arguments = new System.Object[] {matchresult};
					result = stream.flatmap(new GenericInternalFunction(target, index, arguments));
				}
			}
			return result;
		}
		
		public Flowable EvaluateGuard(Environment env, Globals globals)
		{
			// The guard holds only when z183763 applied to z183755 is not Globals.FALSE and
			// TryMatch then yields Globals.FALSE; every other combination returns Globals.FALSE,
			// and TryMatch is skipped when the first test fails.
			if ((env.lookupVariable(SymbolCatalog.z183763).apply(env.lookupVariable(SymbolCatalog.z183755).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
			{
				if ((TryMatch(env, globals).getHead() != Globals.FALSE))
				{
					Flowable result = Globals.FALSE;
					return result;
				}
				else
					return Globals.TRUE;
			}
			return Globals.FALSE;
		}
	}
}
