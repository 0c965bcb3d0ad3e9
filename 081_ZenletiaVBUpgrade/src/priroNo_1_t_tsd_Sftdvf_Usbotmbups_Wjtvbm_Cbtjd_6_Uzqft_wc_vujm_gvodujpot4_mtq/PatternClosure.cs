/*
 * Runs one of four pattern-matched closure bodies, chosen by closureid, in the closure environment
 * extended with the bindings of the match. Matchers return a Frame of bindings on success and
 * KStream.theEmptyStream on failure. Multi-step matches chain through flatmap, which calls back
 * into call with a numeric label and a captured state array. Id 3 tests its one argument against a
 * colon form, an ampersand form and a string in turn, id 1 matches a three-element bag, and ids 0
 * and 2 return FALSE. When no pattern matches, the apply fallback returns an empty stream, returns
 * the symbol, or throws.
 */
using System;
using System.Runtime.CompilerServices;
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
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq
{
[Serializable()]
	public class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a list of exactly one element, because the guard rejects nil and any
		/// list whose cdr is non-nil. The element is bound to IdSymbol in a fresh frame, and the
		/// frame itself is the success value. For example, (foo) yields {Id: foo}, while () and (a
		/// b) yield the empty stream.
		/// </summary>
		public Flowable MakeArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				res = res.addBinding(new Binding(SymbolRegistry.IdSymbol, ((Flowable) exp.car)));
				return res;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure id 3, which needs IdSymbol bound by the frame that apply adjoins.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			return EvaluateClauses(env, globals);
		}
		/// <summary>
		/// Tries three patterns on the IdSymbol value in a fixed order and stops at the first
		/// result that is not the empty stream. Each attempt starts from the same empty frame, so a
		/// failed attempt leaves no bindings behind. Every pattern binds IdNameSymbol, and that
		/// frame is adjoined to env so the nested lookups can see it. With no match the result is
		/// FALSE.
		/// </summary>
		public Flowable EvaluateClauses(Environment env, Globals globals)
		{
			Sexp valuelist = env.lookupVariable(SymbolRegistry.IdSymbol).getHead();
			Flowable tryresult = null;
			Frame cframe = PairFrame.nil;
			if ((tryresult = MatchSeparatorPrefix(valuelist, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) tryresult.getHead()));
				// The call is built inside out. The IdName value is wrapped as a one-element
				// argument list with crossCons and passed to the IdAmp function. That result goes
				// to the GetInfo function obtained through the_sexecuting with the symbol table,
				// and its result goes to TestForIntrinsicNotRedefined.
				return env.lookupVariable(SymbolRegistry.TestForIntrinsicNotRedefinedSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetInfoSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.IdAmpSymbol).apply(env.lookupVariable(SymbolRegistry.IdNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
			}
			if ((tryresult = MatchOperatorPrefix(valuelist, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) tryresult.getHead()));
				return env.lookupVariable(SymbolRegistry.TestForIntrinsicNotRedefinedSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetInfoSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.IdAmpSymbol).apply(env.lookupVariable(SymbolRegistry.IdNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
			}
			if ((tryresult = MatchStringClause(valuelist, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) tryresult.getHead()));
				// Differs from the two clauses above only in sending the IdName value through the
				// String function first. Its argument list is built with crossAppend instead of
				// crossCons.
				return env.lookupVariable(SymbolRegistry.TestForIntrinsicNotRedefinedSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetInfoSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.IdAmpSymbol).apply(env.lookupVariable(SymbolRegistry.StringSymbol).apply(env.lookupVariable(SymbolRegistry.IdNameSymbol).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
			}
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Only a StringAtom matches, and its characters are bound as a segment. Any other value,
		/// compounds included, gives the empty stream.
		/// </summary>
		public Flowable MatchStringClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds IdNameSymbol to a SegmentAtom that runs from the start of exp to nil, which is the
		/// whole character list. The assignment changes only the local parameter, so callers see
		/// the new frame through the return value alone.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.IdNameSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// A result other than default(Sexp) counts as a match on the IdAmpSymbol functor. That
		/// result is then treated as a Compound whose cdr holds the arguments, and exactly one
		/// argument is required.
		/// </summary>
		public Flowable MatchOperatorPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdAmpSymbol)) != default(Sexp))
			{
				return BindSingleElement(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the same one-element guard as MakeArgumentFrame, but binds the element under
		/// IdNameSymbol and adds it to the caller's frame instead of a fresh one.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.IdNameSymbol, ((Flowable) exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSeparatorPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdColonSymbol)) != default(Sexp))
			{
				return BindSingleElementAlt(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Has the same effect as BindSingleElement, on the colon-form path.
		/// </summary>
		public Flowable BindSingleElementAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.IdNameSymbol, ((Flowable) exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// One argument gives an empty frame, which is a success with no bindings, so the body of
		/// id 2 runs only for one-argument calls.
		/// </summary>
		public Flowable EmptyFrameIfSingle(Compound exp, Environment env, Globals globals)
		{
			Frame tryresult = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				return tryresult;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ReturnFalseWithEnv(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// The pattern for closure id 1 is a single BagSymbol argument. Traced through the chained
		/// steps, the bag's elements must be exactly [x, AmpType(x), TRUE], where x passes
		/// ApplyMatchRules. For example, bag(a, AmpType(a), TRUE) succeeds if IsIntrinsic accepts
		/// a, while AmpType(b) in second place or a fourth element fails.
		/// </summary>
		public Flowable MatchHeadExpression(Compound exp, Environment env, Globals globals)
		{
			Frame tryresult = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				return MatchTailOperator(exp.car, tryresult, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchTailOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.BagSymbol)) != default(Sexp))
			{
				return MatchRemainingElements(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first element to IdSymbol and filters it through ResolveMatchResult. Each
		/// surviving frame goes through call label 2, with the remaining elements, env and globals
		/// captured as state.
		/// </summary>
		public Flowable MatchRemainingElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return ResolveMatchResult(BindMatchValue(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction( this, 2, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for the second element, which must be an AmpType form. Label 1 then checks
		/// the elements left after it.
		/// </summary>
		public Flowable MatchRestElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return MatchFunctorPrefix(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction( this, 1, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Last step of the bag pattern. It succeeds only when exactly one element remains and that
		/// element is equalp to TRUE.
		/// </summary>
		public Flowable ReturnFrameIfSingleTrue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) Globals.TRUE))))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AmpTypeSymbol)) != default(Sexp))
			{
				return ReturnFrameIfFirstMatches(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ReturnFrameIfFirstMatches(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// getBinding(IdSymbol) reads the value that BindMatchValue put in this frame chain, so
			// the AmpType argument must be equalp to the bag's first element.
			if (!((exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(SymbolRegistry.IdSymbol).firstValue().equalp(exp.car))))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Turns the rule result into a filter over the candidate frame. An empty result or a
		/// single FALSE rejects the frame, and a single other value keeps it. A multi-valued result
		/// goes through call label 0, which emits the frame once per non-FALSE value. For example,
		/// results (TRUE, FALSE, TRUE) yield the frame twice.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable tryresult = default(Flowable);
			if (matchresult != KStream.theEmptyStream)
			{
				tryresult = null;
				// The candidate frame is adjoined first so that ApplyMatchRules can find IdSymbol.
				tryresult = ApplyMatchRules(env.adjoin(((Frame) matchresult)), globals);
				if (tryresult != KStream.theEmptyStream)
				{
					if (tryresult.isSingletonStream())
					{
						if (tryresult != Globals.FALSE)
						{
							tryresult = matchresult;
						}
						else
						{
							tryresult = KStream.theEmptyStream;
						}
					}
					else
					{
						tryresult = tryresult.flatmap(new GenericInternalFunction( this, 0, new object[] { matchresult }));
					}
				}
				else
				{
					tryresult = KStream.theEmptyStream;
				}
				return tryresult;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Calls the IsIntrinsic function with the IdSymbol value as its only argument, so IdSymbol
		/// must already be bound in env.
		/// </summary>
		public Flowable ApplyMatchRules(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.IsIntrinsicSymbol).apply(env.lookupVariable(SymbolRegistry.IdSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindMatchValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.IdSymbol, ((Flowable) exp)));
			return cframe;
		}
		public Flowable ReturnTrue(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		public Flowable EmptyFrameIfNoArgs(Compound exp, Environment env, Globals globals)
		{
			Frame tryresult = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				return tryresult;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ReturnFalseNoArgs(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Continuation dispatcher for flatmap. Each label matches the GenericInternalFunction
		/// created with that number, and state holds the values captured there. arg is the element
		/// being mapped: a frame for labels 1 to 3, a rule result for label 0.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable val = null;
			switch (label)
			{
				case 3:
					// Label 3 comes from apply id 1. It adjoins each solution frame to this
					// closure's env through the static InternalFunction.addjoinresult and yields
					// TRUE, so every solution produces one TRUE.
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					val = ReturnTrue(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				case 2:
					val = MatchRestElements(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 1:
					val = ReturnFrameIfSingleTrue(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 0:
					// Label 0 drops the captured frame when the rule result is FALSE and keeps it
					// for any other result.
					if (!(arg == Globals.FALSE))
					{
						val = ((Flowable) state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
			}
			return val;
		}
		/// <summary>
		/// Selects which pattern and body apply runs. It is set by the constructor and carried over
		/// by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored, and env goes to the ClosureAtom base.
		/// </summary>
		public PatternClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args against the pattern for closureid and, on success, runs the body in env
		/// extended by the first matching frame. On failure, exp decides the outcome:
		/// CallXOperatorSymbol gets the empty stream, another SymbolAtom is returned unchanged, and
		/// anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable tryresult = default(Flowable);
			switch (closureid)
			{
				case 3:
					tryresult = MakeArgumentFrame(args, env, globals);
					if (tryresult != KStream.theEmptyStream)
					{
						return Evaluate(env.adjoin(((Frame) tryresult.getHead())), globals);
					}
					break;
				case 2:
					tryresult = EmptyFrameIfSingle(args, env, globals);
					if (tryresult != KStream.theEmptyStream)
					{
						return ReturnFalseWithEnv(env.adjoin(((Frame) tryresult.getHead())), globals);
					}
					break;
				case 1:
					tryresult = MatchHeadExpression(args, env, globals);
					if (tryresult != KStream.theEmptyStream)
					{
						// Without a CallXOperatorSymbol request, only the first solution matters
						// and TRUE is returned at once. With that request, each matching frame
						// yields one TRUE through call label 3.
						if (exp != SymbolRegistry.CallXOperatorSymbol)
						{
							return ReturnTrue(env.adjoin(((Frame) tryresult.getHead())), globals);
						}
						else
						{
							return tryresult.flatmap(new GenericInternalFunction( this, 3, new object[] { globals }));
						}
					}
					break;
				case 0:
					tryresult = EmptyFrameIfNoArgs(args, env, globals);
					if (tryresult != KStream.theEmptyStream)
					{
						return ReturnFalseNoArgs(env.adjoin(((Frame) tryresult.getHead())), globals);
					}
					break;
			}
			if (tryresult == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperatorSymbol)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						return exp;
					}
					else
					{
						throw (new OutOfTheLanguageException(exp));
					}
				}
			}
			return null;
		}
		/// <summary>
		/// A copy keeps the id but takes the new environment, and it passes null for globals
		/// because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternClosure(closureid, env, null);
		}
	}
}
