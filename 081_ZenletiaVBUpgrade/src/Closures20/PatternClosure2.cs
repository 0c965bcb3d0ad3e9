/*
 * Implements four pattern-matched builtins as one closure, where closureid picks which argument
 * pattern apply tries and which body it runs on a match. Each matcher turns the argument list into
 * a stream of binding frames: an empty stream means no match, and a non-empty one is adjoined to
 * the closure environment before the body reads its bindings. Matching steps that can yield
 * several frames continue through GenericInternalFunction or GenericPromise objects, which call
 * back into call with a numeric label and a packed state array. The label and the order of state
 * values at each construction site must therefore agree with call's switch. When nothing matches,
 * apply returns the symbol or an empty stream, or throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.Closures20
{
	[Serializable]
	public class PatternClosure2:ClosureAtom
	{
		/// <summary>
		/// Selects the pattern in apply: 3 accepts two VbToStringType values, 2 compares two
		/// VbUserType values by complete name, 1 compares two AmpInteger forms, and 0 accepts a
		/// list of AmpInteger or AmpLong forms.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, so getcopy can pass null.
		/// </summary>
		public PatternClosure2(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = (Flowable) null;
			Flowable cframe = (Flowable) null;
			// Ids outside 0 to 3 match no case and leave cframe null, so neither branch below runs
			// and null is returned.
			switch (closureid)
			{
				case 3:
					cframe = MatchPairArguments(args, env, globals);
					if (cframe != KStream.theEmptyStream)
						result = ReturnTrue(env.adjoin((Frame) cframe.getHead()), globals);
					break;
				case 2:
					cframe = BindPairArguments(args, env, globals);
					if (cframe != KStream.theEmptyStream)
						result = ApplyBoundPair(env.adjoin((Frame) cframe.getHead()), globals);
					break;
				case 1:
					cframe = MatchEachSexp(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						// Callxoperator asks for every result as a stream, so each matching frame
						// gets its own adjoined environment through label 6; otherwise only the
						// head frame is used.
						if (exp != UpgradeSymbols.Callxoperator)
							result = BuildResultPair(env.adjoin((Frame) cframe.getHead()), globals);
						else
							result = cframe.flatmap(new GenericInternalFunction(this, 6, globals));
					}
					break;
				case 0:
					cframe = MatchSequence(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
							result = LookupSymbolValue(env.adjoin((Frame) cframe.getHead()), globals);
						else
							result = cframe.flatmap(new GenericInternalFunction(this, 2, globals));
					}
					break;
			}
			// On no match, stream mode answers with an empty stream; otherwise a symbol expression
			// is returned unevaluated and any other expression raises OutOfTheLanguageException.
			if (cframe == KStream.theEmptyStream)
			{
				if (exp == UpgradeSymbols.Callxoperator)
					result = KStream.theEmptyStream;
				else
				{
					if (exp is SymbolAtom)
						result = exp;
					else
						throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Continuation dispatcher: state holds the extra constructor arguments in order, and arg
		/// is the frame being continued; for example, label 5 is built with (exp.cdr, env,
		/// globals), so state[0] is the remaining list.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = (Flowable) null;
			switch (label)
			{
				case 6:
					// Writes the static InternalFunction.addjoinresult before running the body, so
					// that shared field holds the last environment adjoined here.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildResultPair(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 5:
					result = MatchSexpList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					result = AddSexpBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					result = AddSymbolBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = LookupSymbolValue(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1:
					result = MatchSegments((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 0:
					// Label 0 comes from the GenericPromise in MatchInterleaved; its frame travels
					// in state[1] rather than in arg.
					result = MatchEllipsisItem((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// The copy keeps the pattern id but is bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
        {
            return new PatternClosure2(closureid, env, null);
		}
		/// <summary>
		/// Succeeds only for exactly two arguments that both pass AMHelper.isType with
		/// VbToStringType; it returns the empty frame PairFrame.nil because the body needs no
		/// bindings.
		/// </summary>
		public Flowable MatchPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				if (AMHelper.isType(UpgradeSymbols.VbToStringType, exp.car, env, globals))
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if (AMHelper.isType(UpgradeSymbols.VbToStringType, exp.car, env, globals))
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Body for id 3: once the pattern has matched, the answer is Globals.TRUE regardless of
		/// env.
		/// </summary>
		public Flowable ReturnTrue(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}


		/// <summary>
		/// Same shape as MatchPairArguments but with VbUserType, binding the first argument to
		/// Type1 and the second to Type2; failure at either argument discards the partial frame and
		/// returns the empty stream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				if (AMHelper.isType(UpgradeSymbols.VbUserType, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type1, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (AMHelper.isType(UpgradeSymbols.VbUserType, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2, exp.car));
				}
				else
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


		public Flowable ApplyBoundPair(Environment env, Globals globals)
		{
			// Builds a two-element list from the GetCompleteName executor over SymbolTableStar
			// applied to Type1 and then to Type2, and passes that list to the function bound to
			// Equal.
			return env.lookupVariable(UpgradeSymbols.Equal).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Type1).crossCons(Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Type2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}


		/// <summary>
		/// Pattern for id 1: MatchSexpItem matches the first argument and binds I1, and each
		/// resulting frame continues through label 5 on the remaining list, which must hold exactly
		/// one more element; an empty argument list fails at once.
		/// </summary>
		public Flowable MatchEachSexp(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp!=Compound.nil)
			{
				Flowable xcar = MatchSexpItem(exp.car, cframe, env, globals);
				return xcar.flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable MatchSexpList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// True only when exp is non-empty and has no second element, so one argument in total
			// (exp nil here) or three or more fail.
			if (!(exp == Compound.nil? true : exp.cdr != Compound.nil))
			{
				return MatchSexpElement(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSexpElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable parserResult = null;
			parserResult = CheckSexpFunctor(exp, cframe, env, globals);
			// The continuation gets the caller's exp, not the value CheckSexpFunctor reassigns
			// locally, so I2 is bound to the whole argument form.
			return parserResult.flatmap(new GenericInternalFunction(this, 4, exp, env, globals));
		}


		public Flowable AddSexpBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.I2, exp));
			return cframe;
		}

		public Flowable CheckSexpFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The form passes when wfeFunctorCheckExpression with AmpInteger returns non-null and
			// that result's cdr is empty; the frame itself passes through unchanged.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
			{
				exp = ((Compound) exp).cdr;
				return FinishSexpList((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable FinishSexpList(Compound exp, Frame cframe, Environment env, Globals globals)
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


		public Flowable MatchSexpItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable parserResult = null;
			parserResult = CheckSymbolFunctor(exp, cframe, env, globals);
			// As in MatchSexpElement, I1 is bound to the original argument form, not to the
			// checked result.
			return parserResult.flatmap(new GenericInternalFunction(this, 3, exp, env, globals));
		}


		public Flowable AddSymbolBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.I1, exp));
			return cframe;
		}

		public Flowable CheckSymbolFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
			{
				exp = ((Compound) exp).cdr;
				return FinishSymbolList((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable FinishSymbolList(Compound exp, Frame cframe, Environment env, Globals globals)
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


		public Flowable BuildResultPair(Environment env, Globals globals)
		{
			// Applies the IsIntToShortForced executor to the values of I1 and I2 and passes both
			// results, in that order, to Equal.
			return env.lookupVariable(UpgradeSymbols.Equal).apply(MUtils.the_sexecuting(UpgradeSymbols.IsIntToShortForced, env.lookupVariable(UpgradeSymbols.I1)).crossCons(MUtils.the_sexecuting(UpgradeSymbols.IsIntToShortForced, env.lookupVariable(UpgradeSymbols.I2)).crossCons(Compound.nil)), null, globals);
		}


		/// <summary>
		/// Pattern for id 0: starts from an empty frame, with iseg set to the full list and only
		/// forwarded to label 1; no step adds bindings, and an empty argument list succeeds.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchSegments(exp, exp, cframe, env, globals);
		}


		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable parserResult = null;
			Frame xcframe = cframe;
			// Walks the arguments in a loop while each element yields a single frame; when an
			// element yields several, the rest of the list goes to label 1, which re-enters this
			// method once per frame. For example, (a b) with each element matching once loops
			// twice and ends at nil.
			while (exp != Compound.nil)
			{
				if ((parserResult = MatchSegmentItem(exp.car, xcframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (parserResult.isSingletonStream())
					{
						xcframe = (Frame) parserResult.getHead();
					}
					else
					{
						return parserResult.flatmap(new GenericInternalFunction(this, 1, exp, iseg, env, globals));
					}
				}
				else
				{
					// Here exp still holds the failing element, so FinishSegments returns the
					// empty stream.
					return FinishSegments(exp, cframe, env, globals);
				}
			}
			return FinishSegments(exp, cframe, env, globals);
		}


		public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
 return(
MatchInterleaved(exp, cframe, env, globals));
		}


		public Flowable FinishSegments(Compound exp, Frame cframe, Environment env, Globals globals)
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

		public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame xcframe = cframe;
			Flowable parserResult = null;
			parserResult = CheckPlusFunctor(exp, cframe, env, globals);
			// An element can match an AmpInteger form, or an AmpLong form through the deferred
			// promise with label 0; interleave merges both result streams.
			return parserResult.interleave(new GenericPromise(this, 0, exp, xcframe, env, globals));
		}


		public Flowable MatchEllipsisItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckEllipsisFunctor(exp, cframe, env, globals);
		}

		public Flowable CheckEllipsisFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same check as CheckPlusFunctor, but for AmpLong.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null)
			{
				exp = ((Compound) exp).cdr;
				return FinishEllipsisList((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable FinishEllipsisList(Compound exp, Frame cframe, Environment env, Globals globals)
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


		public Flowable CheckPlusFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
			{
				exp = ((Compound) exp).cdr;
				return FinishPlusList((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable FinishPlusList(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Body for id 0: returns the current value of IncVarSizeStar; the matched frame adds
		/// nothing it reads.
		/// </summary>
		public Flowable LookupSymbolValue(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.IncVarSizeStar);
		}
	}
}
