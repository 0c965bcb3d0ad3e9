/*
 * Matches an &arg form that contains a zero-argument &variant element, binding S0 to the elements
 * before it and S1 to those after it. A match is kept only if calling GetIsPtrparam on the whole
 * matched expression gives something other than FALSE. smatch starts from an empty frame, and
 * MatchLeadingSegment scans for each variant position, producing later positions lazily through a
 * promise. Each resulting frame then passes through CheckCondition by way of flatmap, and call
 * dispatches all these continuations by label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures20
{
	[System.Serializable]
	public class Vb6ByrefParamVariantProperty : Property
	{
		//bootstrap 
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				
				// Label 3 runs the condition for each structural match, with the original
				// expression held in state.
				case 3:
					result = CheckCondition((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
				case 2:
					
					// Label 2 handles a condition that produced several values. Each non-FALSE
					// value yields the saved frame again, and each FALSE yields nothing.
					if (arg != Globals.FALSE)
					{
						
						result = (Flowable)state[0];
					}
					else
					{
						
						return KStream.theEmptyStream;
					}
					break;
				// Label 1 is the deferred search. It restarts MatchLeadingSegment one element past
				// the variant that already matched, using the frame from before S0 was bound.
				case 1:
					
					
					result = MatchLeadingSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				// Label 0 binds the tail after the variant once the variant element itself has
				// matched.
				case 0:
					
					result = MatchTrailing((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			
			return result;
		}
		
		//method constructor
		public Vb6ByrefParamVariantProperty(Environment e, Globals g) 
		{
			this.env = e;
			this.globals = g;
			
			this.type = UpgradeSymbols.Vb6ByrefParam;
			//Positive bind
			this.env.defineVariable(UpgradeSymbols.Vb6ByrefParam, this);
			
		}
		
		//simMatch method
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame startFrame = PairFrame.nil;
			result = MatchWithCondition(exp, startFrame, env, globals);
			return result;
		}
		public Flowable MatchWithCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = MatchArgFunctor(exp, cframe, env, globals);
			return matches.flatmap((InternalFunction)(new GenericInternalFunction(this, 3, new object[]{exp, env, globals})));
		}
		public Flowable CheckCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return FilterByCondition(BindArg(exp, cframe, env, globals), env, globals);
		}
		public Flowable FilterByCondition(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if (matchresult != KStream.theEmptyStream)
			{
				result = null;
				// The condition is evaluated in the environment extended with the match frame, so
				// Arg resolves to the expression that BindArg bound.
				Flowable runexpr = EvaluateIsPtrParam(env.adjoin((Frame)matchresult), globals);
				if (runexpr != KStream.theEmptyStream)
				{
					if (runexpr.isSingletonStream())
					{
						// A single value decides the match directly: anything but FALSE keeps the
						// frame.
						if (runexpr != Globals.FALSE)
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
						result = runexpr.flatmap((InternalFunction)(new GenericInternalFunction(this, 2, new object[]{matchresult})));
					}
				}
				else
				{
					result = KStream.theEmptyStream;
				}
				return result;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateIsPtrParam(Environment env, Globals globals)
		{
			return MUtils.the_sexecuting(UpgradeSymbols.GetIsPtrparam, env.lookupVariable(UpgradeSymbols.Arg)).apply(Compound.nil, null, globals);
		}
		public Flowable BindArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Arg holds the whole &arg expression, not just its elements, for EvaluateIsPtrParam
			// to inspect.
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Arg, (Flowable)exp));
			return cframe;
		}
		public Flowable MatchArgFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArg)) != null)
			{
				return MatchArgBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchArgBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchLeadingSegment(exp, exp, cframe, env, globals);
		}
		public Flowable MatchLeadingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable result = null;
			// The segment object is bound once and then stretched with setEnd as the scan moves,
			// so S0 covers the elements before the current candidate. For (&arg a (&variant) b),
			// the first try at a fails and S0 grows to (a). The second try matches, and S1 becomes
			// (b).
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.S0, (Flowable)segment));
			while (exp != Compound.nil)
			{
				if ((result = MatchVariantThenRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// After the first success, the remaining positions are searched lazily.
					// startFrame is passed so that the resumed search binds a fresh S0 instead of
					// stacking on this one.
					return result.interleave((Forzable)(new GenericPromise(this, 1, new object[]{exp, iseg, startFrame, env, globals})));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so when no position matched this returns the empty stream.
			return MatchVariantThenRest(exp, cframe, env, globals);
		}
		public Flowable MatchVariantThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				
				return MatchVariantFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction)(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals})));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTrailing(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTrailingSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindTrailingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S1 spans from the element after the variant to the end of the list, and it may be
			// empty.
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchVariantFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != null)
			{
				return MatchEmptyArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a variant form with no arguments counts, so (&variant x) fails.
			if (exp == Compound.nil)
			{
				
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
	}
}
