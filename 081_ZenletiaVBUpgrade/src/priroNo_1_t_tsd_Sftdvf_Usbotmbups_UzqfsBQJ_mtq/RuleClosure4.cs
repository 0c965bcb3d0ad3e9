/*
 * Implements four rules as one closure: closureid picks, in apply, how the argument list is bound
 * into a frame and which body then runs against the closure environment extended with that frame.
 * Steps that must be deferred (stream flatmaps and interleaves) pass this object, a numeric label
 * and a captured state array to GenericInternalFunction or GenericPromise, and the runtime
 * re-enters through call, which unpacks the array per label. Matching is done by chains of Match
 * and Bind methods that thread a Frame and return either an extended frame or
 * KStream.theEmptyStream for no match. Rules 3 and 1 define CompleteNameShort first and read it
 * back afterwards, so that definition must precede the lookups.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
	[Serializable]
	public class RuleClosure4 : ClosureAtom
	{
		/// <summary>
		/// Used by rule 3. Accepts only a one-element argument list and binds that element to Name;
		/// an empty or longer list yields the empty stream, which apply treats as a failed binding.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				{
					return KStream.theEmptyStream;
				}
			}
			a = a.addBinding(new Binding(SymbolCatalog.Name, (Flowable) exp.car));
			return a;
		}

		/// <summary>
		/// Defines CompleteNameShort as GetCompleteName from SymbolTableGlobal applied to
		/// IdType(Name), forcing all solutions before TyperIsProp reads it; each TyperIsProp answer
		/// then goes to EvaluateWhenTrue through label 6.
		/// </summary>
		public Flowable RunRuleBody(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.CompleteNameShort, MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.IdType).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.TyperIsProp).apply(env.lookupVariable(SymbolCatalog.CompleteNameShort).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 6, env, globals));
		}

		/// <summary>
		/// Continuation for label 6. A symbolic value raises an error, any value other than the
		/// FALSE object passes through unchanged, and only FALSE falls back to EvaluateHeadPattern,
		/// whose answers go through label 5.
		/// </summary>
		public Flowable EvaluateWhenTrue(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg != Globals.FALSE)
			{
				{
					return arg;
				}
			}
			return EvaluateHeadPattern(env, globals).flatmap(new GenericInternalFunction(this, 5, env, globals));
		}

		/// <summary>
		/// If the first value of CompleteNameShort is a string ending in the nine characters
		/// checked by MatchNineTokenForm, the first match frame, with SymbolM bound to the part
		/// before them, is adjoined and Eval is called on IsModuleName of StringKeyword of that
		/// prefix, with TyperEnv as second argument. Any other value gives FALSE.
		/// </summary>
		public Flowable EvaluateHeadPattern(Environment env, Globals globals)
		{
			Sexp headValue = env.lookupVariable(SymbolCatalog.CompleteNameShort).getHead();
			Flowable matchResult = null;
			Frame emptyFrame = PairFrame.nil;
			if ((matchResult = MatchStringAtom(headValue,emptyFrame,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchResult.getHead());
				return env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.IsModuleName).apply(env.lookupVariable(SymbolCatalog.StringKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolM).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals);
			}
			matchResult = PairFrame.nil;
			return Globals.FALSE;
		}

		/// <summary>
		/// Non-string values never match; strings are turned into a character list for segment
		/// matching.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds SymbolM to a segment that starts at iseg and whose end moves one element forward
		/// each time the tail at exp fails the suffix test. Example: twelve characters whose last
		/// nine match make the loop advance three times, so SymbolM covers the first three. On a
		/// match the frame is interleaved with a promise (label 4) that resumes one element later
		/// from the original frame with a new segment.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable res = null;
			SegmentAtom s = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolM, s));
			while (exp != Compound.nil)
			{
				if ((res = MatchNineTokenForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return res.interleave(new GenericPromise(this, 4, exp, iseg, startFrame, env, globals));
				}
				exp = exp.cdr;
				s.setEnd(exp);
			}
			// The list is exhausted here; an empty tail has length zero, so this returns the empty
			// stream.
			return MatchNineTokenForm(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches only when the remaining list has exactly nine elements equal, in order, to the
		/// TyperConstants characters below, so any match is a suffix of the original string; cframe
		/// is returned unchanged.
		/// </summary>
		public Flowable MatchNineTokenForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 9)
			{
				if(!(exp.car.equalp(TyperConstants.DotChar)))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if(!(exp.car.equalp(TyperConstants.UpperCChar)))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if(!(exp.car.equalp(TyperConstants.LowerOChar)))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if(!(exp.car.equalp(TyperConstants.LowerNChar)))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if(!(exp.car.equalp(TyperConstants.LowerTChar)))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if(!(exp.car.equalp(TyperConstants.LowerRChar)))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if(!(exp.car.equalp(TyperConstants.LowerOChar)))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if(!(exp.car.equalp(TyperConstants.LowerLChar)))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if(!(exp.car.equalp(TyperConstants.LowerSChar)))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation for label 5: same symbolic check as EvaluateWhenTrue, then the value itself
		/// unless it is FALSE, in which case FALSE.
		/// </summary>
		public Flowable ReturnFalseOrArg(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg != Globals.FALSE)
			{
				{
					return arg;
				}
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// Used by rule 2: binds the single argument to CompleteName under the same one-element
		/// rule.
		/// </summary>
		public Flowable BindFirstVariable(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				{
					return KStream.theEmptyStream;
				}
			}
			a = a.addBinding(new Binding(SymbolCatalog.CompleteName, (Flowable) exp.car));
			return a;
		}

		/// <summary>
		/// Looks CompleteName up in PropertiesTable through GetHash and tests it with IsNull; a
		/// non-FALSE first IsNull answer gives FALSE, otherwise TRUE.
		/// </summary>
		public Flowable ReturnNegatedResult(Environment env, Globals globals)
		{
			Flowable b;
			if (env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTable).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) 
			{
				Flowable a = Globals.FALSE;
				b = a;
			} 
			else b = Globals.TRUE;
			return b;
		}

		public Flowable BindPatternVariable(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				{
					return KStream.theEmptyStream;
				}
			}
			a = a.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable) exp.car));
			return a;
		}

		/// <summary>
		/// Defines CompleteNameShort from GetCompleteName applied to TypeType(SymbolX), forced to
		/// all solutions, before TryMatchEitherBranch reads it.
		/// </summary>
		public Flowable EvaluateSingleMatch(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.CompleteNameShort, MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.TypeType).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return TryMatchEitherBranch(env, globals);
		}

		/// <summary>
		/// Fetches the LibraryTypes entry for CompleteNameShort and answers TRUE if it is a
		/// SegmentAtom whose first element is an Epair form, or is itself one; that Epair needs two
		/// arguments, the second a MultipleHashtableArrow form with one argument. Frames built
		/// while matching are discarded.
		/// </summary>
		public Flowable TryMatchEitherBranch(Environment env, Globals globals)
		{
			Sexp headValue = env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CompleteNameShort).crossCons(env.lookupVariable(SymbolCatalog.LibraryTypes).crossCons(Compound.nil)), null, globals).getHead();
			Flowable matchResult = null;
			Frame emptyFrame = PairFrame.nil;
			if ((matchResult = MatchSegmentAtom(headValue,emptyFrame,env,globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			if ((matchResult = MatchCdrPattern(headValue,emptyFrame,env,globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			matchResult = PairFrame.nil;
			return Globals.FALSE;
		}

		public Flowable MatchCdrPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				return MatchPairArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the first argument to SymbolN, then requires exactly one more argument, tested as
		/// an arrow form. Example: two arguments pass; one or three give the empty stream.
		/// </summary>
		public Flowable MatchPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolN, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				{
					return KStream.theEmptyStream;
				}
			}
			return MatchArrowExpression(exp.car, cframe, env, globals);
		}

		public Flowable MatchArrowExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MultipleHashtableArrow)) != null)
			{
				return BindArrowFlag(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindArrowFlag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				{
					return KStream.theEmptyStream;
				}
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Flag, (Flowable) exp.car));
			return cframe;
		}

		/// <summary>
		/// Only a SegmentAtom matches here; its segment value is matched as a list.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentList(((Sexp) ((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// An empty segment never matches. The first element is matched alone, and each frame it
		/// yields goes through label 3 to check the rest.
		/// </summary>
		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFirstElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchRepeatedList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchListElements(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// PassThroughFrame returns the frame it is given for any element, so the walk reaches the
		/// end and CheckListEnd returns the original cframe; a result with several frames would
		/// continue each through label 2.
		/// </summary>
		public Flowable MatchListElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			Frame tmp = cframe;//Thisvariableisusedtoensurethatthesestepscanhappenindependantly;
			while (exp != Compound.nil)
			{
				if ((res = PassThroughFrame(exp.car, tmp, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (res.isSingletonStream())
					{
						tmp = (Frame) res.getHead();
					}
					else
					{
						return res.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));
					}
				}
				else
				{
					return CheckListEnd(exp, cframe, env, globals);
				}
			}
			return CheckListEnd(exp, cframe, env, globals);
		}

		public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable CheckListEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same Epair, SymbolN, arrow and Flag shape as MatchCdrPattern through BindArrowFlag,
		/// applied to the first segment element.
		/// </summary>
		public Flowable MatchFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				return MatchTailBindings(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTailBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolN, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				{
					return KStream.theEmptyStream;
				}
			}
			return MatchInnerExpression(exp.car, cframe, env, globals);
		}

		public Flowable MatchInnerExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MultipleHashtableArrow)) != null)
			{
				return BindFinalVariable(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindFinalVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				{
					return KStream.theEmptyStream;
				}
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Flag, (Flowable) exp.car));
			return cframe;
		}

		/// <summary>
		/// Used by rule 0: with exactly one argument, binds it to Str and keeps the frame only if
		/// IsString accepts it.
		/// </summary>
		public Flowable MatchBindingForm(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				{
					return KStream.theEmptyStream;
				}
			}
			return ResolveMatchResult(BindMatchedValue(exp.car, a, env, globals), env, globals);
		}

		/// <summary>
		/// Runs IsString(Str) in the adjoined environment: a single non-FALSE answer returns the
		/// frame, FALSE or no answer gives the empty stream, and several answers are filtered
		/// through label 0.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable a = null;
			a = RunAdjoinedGoal(env.adjoin((Frame) matchresult), globals);
			if (a == KStream.theEmptyStream)
			{
				a = KStream.theEmptyStream;
			}
			else if (!a.isSingletonStream())
			{
				a = a.flatmap(new GenericInternalFunction(this, 0, matchresult));
			}
			else if (a != Globals.FALSE)
			{
				a = matchresult;
			}
			else 
			{
				a = KStream.theEmptyStream;
			}
			return a;
		}

		public Flowable RunAdjoinedGoal(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.Str).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindMatchedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Str, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Calls GetType from SymbolTableGlobal on CompleteNameToDot(Str); the environment must
		/// already hold the Str binding.
		/// </summary>
		public Flowable EvaluateMatchedResult(Environment env, Globals globals)
		{
			return MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.CompleteNameToDot).apply(env.lookupVariable(SymbolCatalog.Str).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// The state layout must match what created the continuation: labels 6 and 5 hold
		/// environment and globals; 4 holds tail, segment start, start frame, environment and
		/// globals; 3 holds remaining list, environment and globals with the frame in arg; 2 adds
		/// the segment start after the list; 1 holds globals; 0 holds the frame. An unknown label
		/// returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 6:
				result = EvaluateWhenTrue(arg, (Environment) state[0], (Globals) state[1]);
				break;
				case 5:
				result = ReturnFalseOrArg(arg, (Environment) state[0], (Globals) state[1]);
				break;
				case 4:
				result = MatchSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
				case 3:
				result = MatchRepeatedList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
				case 2:
				result = MatchListElements((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
				break;
				case 1:
				// Adjoins the head frame of arg onto the closure's own environment; the result is
				// also kept in the static InternalFunction.addjoinresult.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = EvaluateMatchedResult(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
				case 0:
				// A non-FALSE IsString answer yields the captured frame; FALSE drops it.
				if (arg != Globals.FALSE)
				{
					result = (Flowable) state[0];
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Selects the rule apply runs; values other than 0 to 3 make apply return null.
		/// </summary>
		public int closureid = 0;
		public RuleClosure4(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// On a failed binding the result depends on exp: CallXOperator gives the empty stream, a
		/// SymbolAtom is returned unchanged, and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable pargs = null;
			switch(closureid)
			{
				case 3:
				pargs = BindSingleArgument(args, env, globals);
				if (pargs != KStream.theEmptyStream)
				{
					result = RunRuleBody(env.adjoin((Frame) pargs.getHead()), globals);
				}
				break;
				case 2:
				pargs = BindFirstVariable(args, env, globals);
				if (pargs != KStream.theEmptyStream)
				{
					result = ReturnNegatedResult(env.adjoin((Frame) pargs.getHead()), globals);
				}
				break;
				case 1:
				pargs = BindPatternVariable(args, env, globals);
				if (pargs != KStream.theEmptyStream)
				{
					result = EvaluateSingleMatch(env.adjoin((Frame) pargs.getHead()), globals);
				}
				break;
				case 0:
				pargs = MatchBindingForm(args, env, globals);
				if (pargs != KStream.theEmptyStream)
				{
					// Outside CallXOperator only the head frame is evaluated; with it, every frame
					// of pargs goes through label 1.
					if (exp != SymbolCatalog.CallXOperator)
					{
						result = EvaluateMatchedResult(env.adjoin((Frame) pargs.getHead()), globals);
					}
					else 
					{
						result = pargs.flatmap(new GenericInternalFunction(this, 1, globals));
					}
				}
				break;
			}
			if (pargs == KStream.theEmptyStream)
			{
				if (exp != SymbolCatalog.CallXOperator)
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						return exp;
					}
					else 
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
				else 
				{
					return KStream.theEmptyStream;
				}
			}
			return result;
		}

		/// <summary>
		/// Copies keep the same rule but close over the given environment; globals is passed as
		/// null because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure4(closureid, env, null);
		}
	}
}
