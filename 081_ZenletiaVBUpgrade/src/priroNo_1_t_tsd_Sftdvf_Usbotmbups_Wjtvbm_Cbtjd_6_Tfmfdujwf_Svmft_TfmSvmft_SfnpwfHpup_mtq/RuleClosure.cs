/*
 * Implements four rewrite rules as a matcher-driven closure: apply picks a rule by closureid,
 * matches the argument list against that rule's pattern into a Frame, then evaluates a replacement
 * built from the bound variables. Each pattern is split into small matcher methods chained through
 * Flowable streams, with flatmap and interleave continuations that re-enter this object through
 * call using a numeric label. Multi-element pattern variables are SegmentAtoms over a sublist, and
 * the Interleave methods try every split point lazily. When no rule matches, apply returns the
 * original symbol, returns an empty stream, or throws.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfnpwfHpup_mtq
{
	/// <summary>
	/// One class serves all four rules; the public closureid, set in the constructor and kept by
	/// getcopy, selects which match-and-build pair apply runs.
	/// </summary>
	[System.Serializable()]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Matches one pattern element of the form (type value), used by MatchArgumentsGuard as a
		/// filter over frames produced by VariableBinder.
		/// </summary>
		[System.Serializable()]
		public class TypeAndValueMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public TypeAndValueMatcher(Environment e)
			{
				env = e;
			}
			/// <summary>
			/// wfeCheckExpression yields the compound form or null; anything else fails with the
			/// empty stream rather than an exception.
			/// </summary>
			public Flowable MatchTypedPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return MatchTypedPair((Compound) exp, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Succeeds only for a two-element pair whose head satisfies the m166616 type test and
			/// whose second element is equalp to the value already bound to z1166611; on success
			/// the frame is returned unchanged, so this only filters.
			/// </summary>
			public Flowable MatchTypedPair(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp.Length() == 2)
				{
					if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.m166616, exp.car, env, globals))
					{
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
					// Depends on z1166611 already being bound in cframe, which VariableBinder does
					// before this matcher runs in the case 1 chain.
					if (!cframe.getBinding(RuleSymbols.z1166611).firstValue().equalp(exp.car))
					{
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchTypedPattern(exp, cframe, env, globals);
			}

		}

		/// <summary>
		/// Matches a z1166321 functor form with exactly one argument and records that argument
		/// under z1166611, the binding TypeAndValueMatcher later compares against.
		/// </summary>
		[System.Serializable()]
		public class VariableBinder : SchMatcherFunc
		{
			private Environment env = null;
			public VariableBinder(Environment e)
			{
				env = e;
			}
			public Flowable MatchBindingPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1166321)) != null)
				{
					return BindSingleValue(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// The nil and cdr checks accept exactly one element: for (a) it binds z1166611 to a,
			/// while () or (a b) give the empty stream.
			/// </summary>
			public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(RuleSymbols.z1166611, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchBindingPattern(exp, cframe, env, globals);
			}

		}

		/// <summary>
		/// The closure id fixes which rule this instance applies; the environment goes to the base
		/// ClosureAtom, and globals arrive per call instead.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals) : base( env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Each case matches args into a stream of frames; theEmptyStream means no match. Unless
		/// exp is m166314, only the first frame (getHead) is adjoined to env and the result is
		/// built once. With m166314, every frame is flatmapped through call labels 1, 7 or 11, so
		/// all matches contribute. Case 0 always uses the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable arg = null;
			switch (closureid)
			{
				case 0: 
					arg = WrapSingleArgument(args, env, globals);
					if (arg != KStream.theEmptyStream)
					{
						res = LookupBoundArgument(env.adjoin((Frame) arg.getHead()), globals);
					}
					break;

				case 1: 
					arg = SelectFirstArgument(args, env, globals);
					if (arg != KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.m166314)
						{
							res = BuildFirstArgumentFlow(env.adjoin((Frame) arg.getHead()), globals);
						}
						else
						{
							res = arg.flatmap(new GenericInternalFunction(this, 1, globals));
						}
					}
					break;

				case 2: 
					arg = EvaluateCompoundArgsB(args, env, globals);
					if (arg != KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.m166314)
						{
							res = BuildCrossProductAlt(env.adjoin((Frame) arg.getHead()), globals);
						}
						else
						{
							res = arg.flatmap(new GenericInternalFunction(this, 7, globals));
						}
					}
					break;

				case 3: 
					arg = EvaluateCompoundArgs(args, env, globals);
					if (arg != KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.m166314)
						{
							res = BuildCrossProductResult(env.adjoin((Frame) arg.getHead()), globals);
						}
						else
						{
							res = arg.flatmap(new GenericInternalFunction(this, 11, globals));
						}
					}
					break;
			}
			// No match: with m166314 the caller gets the empty stream; otherwise a symbol exp is
			// returned as is, and any other exp raises OutOfTheLanguageException.
			if (arg == KStream.theEmptyStream)
			{
				if (exp != RuleSymbols.m166314)
				{
					if (exp is SymbolAtom)
					{
						res = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				else
				{
					res = KStream.theEmptyStream;
				}
			}
			return res;
		}

		/// <summary>
		/// Values 0 to 3 select a rule in apply.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The copy shares only the rule id; it is bound to the given environment and gets null
		/// globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure(closureid, env, null);
		}

		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction and GenericPromise objects created
		/// in this class. state holds the extra constructor arguments in the order they were
		/// passed, and arg is the frame or stream reaching that point. Labels 0, 2, 4, 6, 8 and 10
		/// extend a match, 3, 5 and 9 resume a segment search at the next split, and 1, 7 and 11
		/// build results for every match.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				case 0: 
					res = MatchArgumentsGuard((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;

				case 1: 
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult, shared by all instances, before being passed
					// on.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = BuildFirstArgumentFlow(InternalFunction.addjoinresult, (Globals) state[0]);
					break;

				case 2: 
					res = BindSegmentFourth((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;

				case 3: 
					res = InterleaveSegmentMatchesThree(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;

				case 4: 
					res = BindSegmentThird((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;

				case 5: 
					res = InterleaveSegmentMatchesTwo(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;

				case 6: 
					res = BindSegmentSecondary((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;

				case 7: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = BuildCrossProductAlt(InternalFunction.addjoinresult, (Globals) state[0]);
					break;

				case 8: 
					res = BindSegmentWithHeadTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;

				case 9: 
					res = InterleaveSegmentMatches(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;

				case 10: 
					res = EvaluateWithCaptureFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;

				case 11: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = BuildCrossProductResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return res;
		}

		/// <summary>
		/// Rule 0 returns whatever WrapSingleArgument bound to m166600, so the single argument is
		/// returned as given.
		/// </summary>
		public Flowable LookupBoundArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.m166600);
		}

		/// <summary>
		/// Accepts exactly one argument and binds it to m166600 in a fresh frame; any other count
		/// gives the empty stream.
		/// </summary>
		public Flowable WrapSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.m166600, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BuildFirstArgumentFlow(Environment env, Globals globals)
		{
			// Evaluates m166590(m166604(z1166605(m166606, m166424()))): the innermost m166424
			// value is called with no arguments, and each crossCons builds the argument list for
			// the next call outward.
			return env.lookupVariable(RuleSymbols.m166590).apply(env.lookupVariable(RuleSymbols.m166604).apply(env.lookupVariable(RuleSymbols.z1166605).apply(env.lookupVariable(RuleSymbols.m166606).crossCons(env.lookupVariable(RuleSymbols.m166424).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Rule 1 needs exactly one argument; the pattern matching then works on that element
		/// alone.
		/// </summary>
		public Flowable SelectFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchSchemeArguments(exp.car, cframe, env, globals);
			}
		}

		public Flowable MatchSchemeArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable arg = null;
			// Runs MatchSchArgs with VariableBinder over the element, continues through
			// SchMatcherInternalFunction keyed by m166606, then filters every resulting frame
			// through MatchArgumentsGuard (label 0).
			arg = new MatchSchArgs().apply(new SchMatcherFuncList(new VariableBinder(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.m166606, new SchMatcherFuncList(new VariableBinder(env), null), exp, env));
			return arg.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
		}

		public Flowable MatchArgumentsGuard(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The matcher stream is only tested for emptiness; its frames are dropped and the
			// incoming cframe is kept, so the guard adds no bindings.
			if (new MatchSchArgs().apply(new SchMatcherFuncList(new TypeAndValueMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.z1166619, new SchMatcherFuncList(new TypeAndValueMatcher(env), null), exp, env)) == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable BuildCrossProductAlt(Environment env, Globals globals)
		{
			// Worked example: (m166424 x (z1166629 y (m166424 p q) z) w) e binds m166628=(x),
			// z1166487=(y), m166630=(p q), z1166489=(z), z1166631=(w), z1166547=(e), and builds
			// m166424(x, z1166629(y, m166590(m166424(p q), e), z), w). The inner m166424 call and
			// the trailing arguments move inside m166590.
			return env.lookupVariable(RuleSymbols.m166424).apply(env.lookupVariable(RuleSymbols.m166628).crossAppend(env.lookupVariable(RuleSymbols.z1166629).apply(env.lookupVariable(RuleSymbols.z1166487).crossAppend(env.lookupVariable(RuleSymbols.m166590).apply(env.lookupVariable(RuleSymbols.m166424).apply(env.lookupVariable(RuleSymbols.m166630).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.z1166547).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.z1166489).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.z1166631).crossAppend(Compound.nil))), null, globals);
		}

		public Flowable EvaluateCompoundArgsB(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				// Rule 2: the first argument must match the outer m166424 form; label 6 then binds
				// the remaining arguments to z1166547.
				return MatchFunctorHeadTwo(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSegmentSecondary(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentKeyTwo(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentThird(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentKeyThree(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentFourth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentKeyFour(exp, exp, cframe, env, globals);
		}

		public Flowable MatchFunctorTailFour(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentKeyFive(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentKeyFive(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// A segment with end Compound.nil spans from exp to the list end, so m166630 takes all
			// remaining arguments of the innermost form.
			return cframe = cframe.addBinding(new Binding(RuleSymbols.m166630, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchFunctorHeadFour(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166424)) != null)
			{
				return MatchFunctorTailFour(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSegmentKeyFour(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.z1166489, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The element at the current split must be an m166424 form; label 2 binds the elements
		/// after it to z1166489.
		/// </summary>
		public Flowable ChainCompoundMatchesThree(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return MatchFunctorHeadFour(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable InterleaveSegmentMatchesThree(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tmpcframe = cframe;
			Flowable res = null;
			// The segment starts empty (start and end both at iseg) and is bound once, before the
			// loop. Advancing its end with setEnd widens the prefix already bound in cframe
			// without adding a new binding.
			SegmentAtom tmpsegvar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.z1166487, tmpsegvar));
			while (exp != Compound.nil)
			{
				if ((res = ChainCompoundMatchesThree(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The first split that matches returns at once; the promise resumes from the
					// following element with tmpcframe, the frame without this segment. That gives
					// the next try a new SegmentAtom and leaves the one in res at this split.
					return res.interleave(new GenericPromise(this, 3, exp, iseg, tmpcframe, env, globals));
				}
				exp = exp.cdr;
				tmpsegvar.setEnd(exp);
			}
			// exp is nil here, so this call returns the empty stream.
			return ChainCompoundMatchesThree(exp, cframe, env, globals);
		}

		public Flowable BindSegmentKeyThree(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.z1166631, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The element at the current split must be a z1166629 form; label 4 binds the elements
		/// after it to z1166631.
		/// </summary>
		public Flowable ChainCompoundMatchesTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return MatchFunctorHeadThree(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFunctorHeadThree(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1166629)) != null)
			{
				return MatchFunctorTailThree(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFunctorTailThree(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentMatchesThree(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentKeyTwo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.z1166547, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchFunctorHeadTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166424)) != null)
			{
				return MatchFunctorTailTwo(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFunctorTailTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentMatchesTwo(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same lazy split search as InterleaveSegmentMatchesThree, but the prefix goes to m166628
		/// and resumption uses label 5.
		/// </summary>
		public Flowable InterleaveSegmentMatchesTwo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tmpcframe = cframe;
			Flowable res = null;
			SegmentAtom tmpsegvar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.m166628, tmpsegvar));
			while (exp != Compound.nil)
			{
				if ((res = ChainCompoundMatchesTwo(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return res.interleave(new GenericPromise(this, 5, exp, iseg, tmpcframe, env, globals));
				}
				exp = exp.cdr;
				tmpsegvar.setEnd(exp);
			}
			return ChainCompoundMatchesTwo(exp, cframe, env, globals);
		}

		public Flowable EvaluateWithCaptureFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentWithTail(exp, exp, cframe, env, globals);
		}

		public Flowable MatchAltFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166424)) != null)
			{
				return MatchAltTailArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchAltTailArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAltSegmentKey(exp, exp, cframe, env, globals);
		}

		public Flowable BindAltSegmentKey(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.m166630, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable BindSegmentWithHeadTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegmentKey(exp, exp, cframe, env, globals);
		}

		public Flowable BindTailSegmentKey(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.z1166489, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ChainCompoundMatches(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return MatchAltFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1166629)) != null)
			{
				return MatchTailArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTailArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentMatches(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Split search for rule 3: z1166487 takes the prefix before the first m166424 element that
		/// matches, and later splits come from the label 9 promise.
		/// </summary>
		public Flowable InterleaveSegmentMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tmpcframe = cframe;
			Flowable res = null;
			SegmentAtom tmpsegvar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.z1166487, tmpsegvar));
			while (exp != Compound.nil)
			{
				if ((res = ChainCompoundMatches(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return res.interleave(new GenericPromise(this, 9, exp, iseg, tmpcframe, env, globals));
				}
				exp = exp.cdr;
				tmpsegvar.setEnd(exp);
			}
			return ChainCompoundMatches(exp, cframe, env, globals);
		}

		public Flowable BuildCrossProductResult(Environment env, Globals globals)
		{
			// Equals the inner z1166629 part of BuildCrossProductAlt: for (z1166629 y (m166424 p
			// q) z) e it builds z1166629(y, m166590(m166424(p q), e), z).
			return env.lookupVariable(RuleSymbols.z1166629).apply(env.lookupVariable(RuleSymbols.z1166487).crossAppend(env.lookupVariable(RuleSymbols.m166590).apply(env.lookupVariable(RuleSymbols.m166424).apply(env.lookupVariable(RuleSymbols.m166630).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.z1166547).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.z1166489).crossAppend(Compound.nil))), null, globals);
		}

		public Flowable BindSegmentWithTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.z1166547, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Rule 3: the first argument must be a z1166629 form; label 10 binds the remaining
		/// arguments to z1166547, and an empty list fails.
		/// </summary>
		public Flowable EvaluateCompoundArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

	}

}
