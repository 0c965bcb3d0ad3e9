/*
 * Implements four built-in functions as one closure, with the integer id choosing which one apply
 * runs. Each case first matches the argument list against a pattern, giving a Frame that binds
 * Himetrics, X or Rest, or the empty stream when the match fails. The body then runs in the
 * closure environment extended with that frame, by looking up other functions and applying them.
 * When exp is CallXOperator, every match is flatmapped through GenericInternalFunction, which
 * calls back into call with the same label, so apply's case numbers and call's labels must stay in
 * step.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	[System.Serializable]
	public class UtilFunctionsClosure : ClosureAtom
	{
		/// <summary>
		/// Selects case 0 to 3 in apply; any other value leaves both result and matchresult null,
		/// so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null.
		/// </summary>
		public UtilFunctionsClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchresult = null;
			bool stop;
			object[] state;
			switch (closureid)
			{
				// Accepts one argument that IsNumber does not answer FALSE for, and returns the
				// ceiling of MapHorizontalTwips of it multiplied by TwipFactorFloat.
				case 3:
					matchresult = MatchNumberArgument(args, env, globals);
					stop = matchresult == KStream.theEmptyStream;
					if (!stop)
					{
						// The direct path uses only the head of the match result; the
						// CallXOperator path runs the body for every match through call label 3.
						if (exp != Symbols.CallXOperator)
						{
							result = BuildTwipsConversion(env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							state = new object [1];
							state[0] = globals;
							result = matchresult.flatmap(new GenericInternalFunction(this, 3, state));
						}
					}
					break;
				
				// Identity on exactly one argument: (7) returns 7; there is no CallXOperator
				// branch.
				case 2:
					matchresult = MatchSingleArgument(args, env, globals);
					stop = matchresult == KStream.theEmptyStream;
					if (!stop)
					{
						result = ReturnArgument(env.adjoin((Frame) matchresult.getHead()), globals);
					}
					break;
				
				// Example: a single segment (nil b c) binds Rest to (b c) and returns Clean
				// applied to it; (a b) fails because its head is not nil.
				case 1:
					matchresult = MatchEmptyHeadSegment(args, env, globals);
					stop = matchresult == KStream.theEmptyStream;
					if (!stop)
					{
						if (exp != Symbols.CallXOperator)
						{
							result = BuildCleanRest(env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							state = new object [1];
							state[0] = globals;
							result = matchresult.flatmap(new GenericInternalFunction(this, 1, state));
						}
					}
					break;
				
				// Example: a single segment (a b c) binds X to a and Rest to (b c), giving
				// ConsSegment(a, Clean((b c))); an empty segment fails.
				case 0:
					matchresult = MatchHeadedSegment(args, env, globals);
					stop = matchresult == KStream.theEmptyStream;
					if (!stop)
					{
						if (exp != Symbols.CallXOperator)
						{
							result = BuildConsSegment(env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							state = new object [1];
							state[0] = globals;
							result = matchresult.flatmap(new GenericInternalFunction(this, 0, state));
						}
					}
					break;
			}
			// The fallback runs only when the match failed: the empty stream under CallXOperator,
			// otherwise a symbol exp is returned unchanged and anything else throws.
			stop = !(matchresult == KStream.theEmptyStream);
			if (!stop)
			{
				if (exp == Symbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Rebinds the same behavior to another environment by keeping closureid.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new UtilFunctionsClosure(closureid, env, null);
		}

		/// <summary>
		/// Continuation for the flatmaps in apply and FilterNumberMatch; each label does the
		/// matching case's body for one element arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 3: 
					// The static addjoinresult is written and then read at once, so its value only
					// lasts until the next such call.
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
					result = BuildTwipsConversion(InternalFunction.addjoinresult, (Globals) (state[0]));
					break;
				
				case 2: 
					// Filter step from FilterNumberMatch: state[0] holds the matched frame, kept
					// for any IsNumber result except FALSE.
					if (!(arg == Globals.FALSE))
					{
						result = (Flowable) (state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 1: 
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
					result = BuildCleanRest(InternalFunction.addjoinresult, (Globals) (state[0]));
					break;
				
				case 0: 
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
					result = BuildConsSegment(InternalFunction.addjoinresult, (Globals) (state[0]));
					break;
				
			}
			return result;
		}

		/// <summary>
		/// The argument list must have exactly one element: (5) passes, () and (5 6) give the empty
		/// stream.
		/// </summary>
		public Flowable MatchNumberArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return FilterNumberMatch(BindNumberArgument(exp.car, frame, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Gives the empty stream when binding failed or when IsNumber gives no result or FALSE;
		/// otherwise it passes the frame through.
		/// </summary>
		public Flowable FilterNumberMatch(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			bool stop;
			stop = !(matchresult == KStream.theEmptyStream);
			if (!stop)
			{
				return KStream.theEmptyStream;
			}
			result = null;
			// The frame itself is cast here because BindNumberArgument returns the bare frame.
			result = TestIsNumber(env.adjoin((Frame) (matchresult)), globals);
			stop = !(result == KStream.theEmptyStream);
			if (!stop)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				// A single answer is checked at once; a stream of several answers is filtered
				// lazily through call label 2.
				stop = !(result.isSingletonStream());
				if (!stop)
				{
					stop = result == Globals.FALSE;
					if (!stop)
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
					object[] state = new object [1];
					state[0] = matchresult;
					result = result.flatmap(new GenericInternalFunction(this, 2, state));
				}
			}
			return result;
		}

		public Flowable TestIsNumber(Environment env, Globals globals)
		{
			// Calls IsNumber with a one-element list holding the bound Himetrics value.
			return env.lookupVariable(Symbols.IsNumber).apply(env.lookupVariable(Symbols.Himetrics).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindNumberArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Himetrics, exp));
			return cframe;
		}

		public Flowable BuildTwipsConversion(Environment env, Globals globals)
		{
			// Evaluated inside out: MapHorizontalTwips(Himetrics), then StarSymbol on that result
			// and TwipFactorFloat, then Ceiling of the product.
			return env.lookupVariable(Symbols.Ceiling).apply(env.lookupVariable(Symbols.StarSymbol).apply(env.lookupVariable(Symbols.MapHorizontalTwips).apply(env.lookupVariable(Symbols.Himetrics).crossCons(Compound.nil), null, globals).crossCons(((Sexp) UpgradeSymbols.TwipFactorFloat).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}

		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(Symbols.Himetrics, exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ReturnArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.Himetrics);
		}

		public Flowable MatchEmptyHeadSegment(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchEmptyHeadSegmentAtom(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchEmptyHeadSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchEmptyHeadSegmentItems(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchEmptyHeadSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Passes only when the segment is non-empty and its first element is Compound.nil, and
			// that element is dropped.
			if (!(exp == Compound.nil || exp.car != Compound.nil))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindEmptyHeadRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindEmptyHeadRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest is wrapped back into a SegmentAtom so Clean receives a segment rather than a
			// bare list.
			return cframe = cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable BuildCleanRest(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.Clean).apply(env.lookupVariable(Symbols.Rest).crossCons(Compound.nil), null, globals);
		}

		public Flowable MatchHeadedSegment(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchHeadedSegmentAtom(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchHeadedSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchHeadedSegmentItems(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchHeadedSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any non-empty segment passes, including one whose head is nil, and its first element
			// is bound to X.
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.X, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindHeadedRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindHeadedRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable BuildConsSegment(Environment env, Globals globals)
		{
			// Clean is applied to Rest before ConsSegment puts X back in front of it.
			return env.lookupVariable(Symbols.ConsSegment).apply(env.lookupVariable(Symbols.X).crossCons(env.lookupVariable(Symbols.Clean).apply(env.lookupVariable(Symbols.Rest).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
	}
}
