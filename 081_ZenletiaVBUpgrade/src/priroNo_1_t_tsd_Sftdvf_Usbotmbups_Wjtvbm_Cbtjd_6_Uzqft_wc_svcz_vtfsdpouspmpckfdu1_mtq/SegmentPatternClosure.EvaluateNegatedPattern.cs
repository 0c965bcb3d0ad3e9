/*
 * Evaluates event-related closures by building argument lists from environment variables, applying
 * them as procedures, and destructuring the head of the result against nested EPair patterns. Each
 * Evaluate method passes its target to an Expand method, which checks for the EPair functor and
 * hands the argument list to a Bind or Match method. The Bind and Match methods extend a frame
 * with bindings and return it, or return KStream.theEmptyStream when the shape does not fit. The
 * caller then uses a fallback value, or adjoins the first frame to env and reads the bound
 * variables. The segment search in MatchSegmentsRecursive scans a list for the first matching
 * entry and defers the remaining candidates through a promise.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu1_mtq
{
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

	public partial class SegmentPatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns Globals.TRUE when DoesItMap, applied to the one-element list holding EventName,
		/// yields FALSE as its head. Otherwise it applies EventKeyword to a three-element argument
		/// list: the result of calling PublicKeyword with no arguments, then StringAppend of
		/// OpenBracket, the mapped name of EventName and CloseBracket, then UserTypeKeyword applied
		/// to the handler type of EventName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Argument lists are built right to left with crossCons ending in Compound.nil, so
			// x.crossCons(Compound.nil) is the one-element list (x).
			return (env.lookupVariable(PredefinedSymbols.DoesItMap).apply(env.lookupVariable(PredefinedSymbols.EventName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE 
						? Globals.TRUE 
						: env.lookupVariable(PredefinedSymbols.EventKeyword).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(PredefinedSymbols.PublicKeyword)
								.apply(Compound.nil, null, globals)
								.crossCons(env.lookupVariable(PredefinedSymbols.StringAppend)
									.apply(CachedConstants.OpenBracket
										.crossCons(env.lookupVariable(PredefinedSymbols.GetMappedName)
											.apply(env.lookupVariable(PredefinedSymbols.EventName)
												.crossCons(Compound.nil), null, globals)
											.crossCons(CachedConstants.CloseBracket
												.crossCons(Compound.nil))), null, globals)
									.crossCons(env.lookupVariable(PredefinedSymbols.UserTypeKeyword)
										.apply(env.lookupVariable(PredefinedSymbols.GetHandlerType)
											.apply(env.lookupVariable(PredefinedSymbols.EventName)
												.crossCons(Compound.nil), null, globals)
											.crossCons(Compound.nil), null, globals)
										.crossCons(Compound.nil))), null, globals));
		}

		
		/// <summary>
		/// Succeeds only for a list of exactly one element, returning a fresh frame that binds
		/// IndexSymbol to that element; nil or a longer list yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The negated test reads as exp is non-nil and its tail is nil; e.g. (5) binds
			// IndexSymbol to 5, while () and (5 6) both fail.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.IndexSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Delegates to EvaluateMatch unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateMatch(env, globals);
		}

		
		/// <summary>
		/// Fetches an entry of UserDefinedEvents through SegmentRef at position IndexSymbol minus
		/// one (IndexSymbol 3 gives position 2), then destructures it as an EPair of event name and
		/// handler name. A shape mismatch returns Compound.nil; otherwise EventName is read from
		/// env extended with the match frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp target = (env.lookupVariable(PredefinedSymbols.SegmentRef)
								.apply(env.lookupVariable(PredefinedSymbols.MinusSymbol)
									.apply(env.lookupVariable(PredefinedSymbols.IndexSymbol)
										.crossCons(CachedConstants.OneValue
											.crossCons(Compound.nil)), null, globals)
									.crossCons(env.lookupVariable(PredefinedSymbols.UserDefinedEvents)
										.crossCons(Compound.nil)), null, globals)
						.getHead());
			Flowable res;
			Frame cframe = PairFrame.nil;
			// Failure is signalled by identity with KStream.theEmptyStream, not by null, so every
			// Bind and Match path must return that exact object on a mismatch.
			if ((res = ExpandPatternExpression(target, cframe, env, globals)) == KStream.theEmptyStream)
			{
				res = PairFrame.nil;
				return Compound.nil;
			}
			else
			{
				// Only the first frame in the result is used; any further solutions are ignored.
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(PredefinedSymbols.EventName);
			}
		}

		
		/// <summary>
		/// Accepts only an expression whose functor is EPair and passes its argument list (the cdr)
		/// on; anything else fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPatternExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null)
			{
				return BindPairPattern(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments, bound in order: (a b) gives EventName = a and
		/// EventHandlerName = b, while any other length yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairPattern(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.EventName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.EventHandlerName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same one-element test as BindSingleVariable, but binds EventName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSegment(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.EventName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Delegates to EvaluateSegment unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateSegment(env, globals);
		}

		
		/// <summary>
		/// Builds an EPair of EventName and UCArrayEvents, then searches the UCArrayEvents segment
		/// for an entry keyed by that name to recover its ArgsType. Falls back to EventArgsTypeName
		/// when nothing matches or when the matched ArgsType equals EmptyName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp target = (env.lookupVariable(PredefinedSymbols.EPair)
								.apply(env.lookupVariable(PredefinedSymbols.EventName)
									.crossCons(env.lookupVariable(PredefinedSymbols.UCArrayEvents)
										.crossCons(Compound.nil)), null, globals)
						.getHead());
			Flowable res;
			Frame cframe = PairFrame.nil;
			if ((res = ExpandSegmentExpression(target, cframe, env, globals)) == KStream.theEmptyStream)
			{
				res = PairFrame.nil;
				return CachedConstants.EventArgsTypeName;
			}
			else
			{
				env = env.adjoin((Frame)res.getHead());
				// A FALSE result from EqualQuery means ArgsType differs from EmptyName, so the
				// found type is returned instead of the default.
				return (env.lookupVariable(PredefinedSymbols.EqualQuery)
								.apply(env.lookupVariable(PredefinedSymbols.ArgsType)
									.crossCons(CachedConstants.EmptyName
										.crossCons(Compound.nil)), null, globals)
						.getHead() == Globals.FALSE 
							? env.lookupVariable(PredefinedSymbols.ArgsType) 
							: CachedConstants.EventArgsTypeName);
			}
		}

		
		/// <summary>
		/// Checks for the EPair functor and passes its arguments to BindSegmentPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null)
			{
				return BindSegmentPair(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds MyEventName to the first argument, then requires exactly one more argument; e.g.
		/// (name seg) proceeds, while (name) and (name seg x) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.MyEventName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchSegmentAtom2(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only a SegmentAtom can proceed; it is unwrapped to its list value before the scan.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom2(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentCompound(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the scan with the whole list serving as both the current position and the segment
		/// start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCompound(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentsRecursive(exp, exp, cframe, env, globals);
		}

		
		/// <summary>
		/// Walks exp one element at a time until MatchSegmentRest succeeds. ZeroRule is bound to a
		/// SegmentAtom running from iseg to the current position, covering the entries skipped so
		/// far. On success, the resulting frames are interleaved with a GenericPromise that carries
		/// the current position, the segment start and the original frame, so later candidates are
		/// produced only on demand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsRecursive(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// mce keeps the incoming frame, without the ZeroRule binding, for the deferred
			// continuation.
			Frame mce = cframe;
			Flowable rest = null;
			SegmentAtom se = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(PredefinedSymbols.ZeroRule, se));
			while (exp != Compound.nil)
			{
				if ((rest = MatchSegmentRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return rest.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, mce, env, globals }));
				}
				exp = exp.cdr;
				// setEnd mutates the SegmentAtom already held in cframe, so the ZeroRule binding
				// grows without rebuilding the frame. For (a b c) with a match at c, the segment
				// starts empty, grows to cover a, and then covers a and b.
				se.setEnd(exp);
			}
			// Reached only once the list is exhausted; MatchSegmentRest on nil returns the empty
			// stream.
			return MatchSegmentRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the entry at the current position, then flatmaps each resulting frame through
		/// the GenericInternalFunction, which receives the tail after this entry along with env and
		/// globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpandFirstPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAll(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindWholeSegment(exp, exp, cframe, env, globals);
		}

		
		/// <summary>
		/// Always succeeds, returning cframe extended with SecondRule bound to a SegmentAtom that
		/// spans from exp to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Binding(PredefinedSymbols.SecondRule, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Checks for the EPair functor and passes its arguments to MatchFirstPattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstPattern(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null)
			{
				return MatchFirstPattern(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires cframe to already hold MyEventName, which BindSegmentPair sets. The entry's
		/// first argument must be equalp to that name, and it must have exactly one further
		/// argument; e.g. EPair(name, EPair(map, EPair(h, a))) matches when name equals
		/// MyEventName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && cframe.getBinding(PredefinedSymbols.MyEventName).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return ExpandSecondPattern(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks for the EPair functor and passes its arguments to MatchSecondPattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondPattern(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null)
			{
				return MatchSecondPattern(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds MapName to the first argument and requires exactly one further argument, which
		/// must itself be an EPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPattern(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.MapName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return ExpandThirdPattern(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdPattern(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null)
			{
				return MatchThirdPattern(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments: the first becomes HandlerType and the second ArgsType.
		/// As the innermost level, the returned frame carries MyEventName, ZeroRule, MapName,
		/// HandlerType and ArgsType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdPattern(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.HandlerType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.ArgsType, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same one-element test as BindSingleSegment, binding EventName to the sole
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.EventName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Delegates to EvaluateSimple unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSimpleEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateSimple(env, globals);
		}

		
		/// <summary>
		/// Uses the same target and fallback scheme as EvaluateSegment, but goes through
		/// ExpandSimplePattern. It returns HandlerType unless that equals EmptyName, and
		/// EventHandlerTypeName when it does or when nothing matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSimple(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp target = (env.lookupVariable(PredefinedSymbols.EPair)
								.apply(env.lookupVariable(PredefinedSymbols.EventName)
									.crossCons(env.lookupVariable(PredefinedSymbols.UCArrayEvents)
										.crossCons(Compound.nil)), null, globals)
						.getHead());
			Flowable res;
			Frame cframe = PairFrame.nil;
			if ((res = ExpandSimplePattern(target, cframe, env, globals)) == KStream.theEmptyStream)
			{
				res = PairFrame.nil;
				return CachedConstants.EventHandlerTypeName;
			}
			else
			{
				env = env.adjoin((Frame)res.getHead());
				return (env.lookupVariable(PredefinedSymbols.EqualQuery)
								.apply(env.lookupVariable(PredefinedSymbols.HandlerType)
									.crossCons(CachedConstants.EmptyName
										.crossCons(Compound.nil)), null, globals)
						.getHead() == Globals.FALSE 
							? env.lookupVariable(PredefinedSymbols.HandlerType) 
							: CachedConstants.EventHandlerTypeName);
			}
		}

		
		/// <summary>
		/// Checks for the EPair functor and passes its argument list to EvaluateBindingPair; any
		/// other expression yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSimplePattern(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null)
			{
				return EvaluateBindingPair(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	}
}
