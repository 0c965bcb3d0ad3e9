/*
 * Implements four pattern-driven operations of a runtime closure, and the closureid field picks
 * which one runs. Each operation matches its single argument against a functor-tagged expression,
 * binds the matched parts in a Frame, and evaluates a body in the closure's environment extended
 * with that frame. apply drives the flow: it runs the matcher for its closureid, then either
 * evaluates the body on the first frame only, or, when its second argument is CallXOperator,
 * flatmaps over every frame. That flatmap goes through a GenericInternalFunction, which re-enters
 * this object via call with a numeric label. A failed match is signalled by returning the shared
 * KStream.theEmptyStream object, which every step tests by reference.
 */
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
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Evaluation2
{
	/// <summary>
	/// Instances differ only in closureid and the environment passed to the base ClosureAtom;
	/// getcopy keeps the id and swaps the environment.
	/// </summary>
	[Serializable]
	public class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for closureid 3: args must be a list of exactly one element, which is handed to
		/// EvaluateArgument with an empty PairFrame; a list of zero or two or more elements yields
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The casts to object make these reference comparisons against the nil singleton, not
			// calls to any overloaded equality.
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return EvaluateArgument(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the single argument as (AmpDot L (AmpId N)) via CheckFirstFunctor, then adds a
		/// Ref binding to every resulting frame through label 5 of call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			matchresult = CheckFirstFunctor(exp, cframe, env, globals);
			// The state array holds exp, env and globals in the order that case 5 of call reads
			// them back as state[0], state[1] and state[2]. The exp here is the original argument,
			// because the reassignment inside CheckFirstFunctor only changes that method's own
			// parameter, so Ref is bound to the whole AmpDot expression.
			return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 5, new object [] {exp, env, globals}));
		}
		/// <summary>
		/// Reached through call label 5, where cframe is the frame emitted by the matcher. It
		/// returns the extended frame itself as the result stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Ref, exp));
			return cframe;
		}
		/// <summary>
		/// If exp has the AmpDot functor, its operands (the cdr) go on to BindPairArgs; any other
		/// shape fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment rebinds the local exp to the value returned by
			// wfeFunctorCheckExpression, and the cast to Compound below relies on that value being
			// non-null here.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
			{
				return BindPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly two operands: the first is bound to LeftSideOnly, and the second must
		/// itself match the AmpId form. For example, operands (a (AmpId b)) continue with (AmpId
		/// b), while (a) or (a x y) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool temp_bool = false;
			temp_bool = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!temp_bool)
			{
				// Binding happens before the length check below, but on failure the extended frame
				// is discarded with the rest of the match.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LeftSideOnly, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// After consuming the first operand, exactly one must remain: nil means too few, and a
			// non-nil cdr means too many.
			temp_bool = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!temp_bool)
			{
				return CheckSecondFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second stage of the closureid 3 pattern: checks for the AmpId functor and passes its
		/// operands on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				return BindLastArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The AmpId form must carry exactly one operand, which becomes IdName; the frame now holds
		/// LeftSideOnly and IdName, and Ref is added afterwards by BindExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IdName, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The shared body entry point for closureid 3, used by the direct path in apply and by
		/// call label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateCondition(env, globals);
		}
		/// <summary>
		/// Body for closureid 3. It obtains a value by applying GetModule to Ref, yields
		/// MinusOneAtom when that value is UnresolvedModuleAtom or not a string, and otherwise
		/// joins the string, DotStringAtom and IdName with StringAppend.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead keeps only the first value that GetModule produces; the apply call receives
			// null as its expression argument.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp vals = env.lookupVariable(SymbolCatalog.GetModule).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test is true when the interleaved stream is anything other than the empty-stream
			// object. That stream merges the literal match on UnresolvedModuleAtom with the
			// non-string check from EvaluateMatched.
			if ((object) (matchresult = EvaluateInterleaved(vals, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return WellKnownAtoms.MinusOneAtom;
			}
			// BindMatchResult always extends a frame, so this branch is taken whenever its result
			// is not the empty-stream object itself.
			if ((object) (matchresult = BindMatchResult(vals, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) matchresult.getHead());
				// Arguments are built right to left with crossCons, giving the list
				// (LeftSideCompleteName DotStringAtom IdName) in that order.
				return env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.LeftSideCompleteName).crossCons(WellKnownAtoms.DotStringAtom.crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
			{
				// Raised with MatchCaseBangAtom when no case of the body matched.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(WellKnownAtoms.MatchCaseBangAtom);
			}
		}
		/// <summary>
		/// Binds LeftSideCompleteName to the value obtained from GetModule, so the StringAppend
		/// call in EvaluateCondition can look it up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LeftSideCompleteName, expr));
			return cframe;
		}
		/// <summary>
		/// Combines two alternatives over the same value: MatchLiteral evaluated now, and
		/// EvaluateMatched deferred in a GenericPromise that call label 4 runs when the interleave
		/// forces it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the starting frame so the deferred branch starts from the same bindings as the
			// literal branch.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame stored_cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			matchresult = MatchLiteral(exp, cframe, env, globals);
			// The state order (exp, stored_cframe, env, globals) must match the casts in case 4 of
			// call.
			return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise (this, 4, new object [] {exp, stored_cframe, env, globals}));
		}
		/// <summary>
		/// Second alternative: binds X to the value and keeps the frame only if X is not a string.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatched(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var datavars = BindArgument(exp, cframe, env, globals);
			return ResolveMatch(datavars, env, globals);
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when exp is equalp to UnresolvedModuleAtom; it
		/// adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(WellKnownAtoms.UnresolvedModuleAtom))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Filters matchresult by NegatePredicate. It passes the frame through when the predicate
		/// is not FALSE and drops it when it is. A multi-valued predicate result is filtered item
		/// by item through call label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res_to_use;
			if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			res_to_use = null;
			// The frame itself is adjoined to env, so the predicate can look up the X binding made
			// by BindArgument.
			res_to_use = NegatePredicate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) matchresult), globals);
			if ((object) res_to_use == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				res_to_use = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (res_to_use.isSingletonStream())
			{
				// Reference comparison with the Globals.FALSE object; any other single value, TRUE
				// included, keeps the frame.
				if ((object) res_to_use == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					res_to_use = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					res_to_use = matchresult;
				}
			}
			else
			{
				// Label 3 receives each predicate value as arg and returns matchresult (state[0])
				// unless that value is FALSE.
				return res_to_use.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 3, new object [] {matchresult}));
			}
			return res_to_use;
		}
		/// <summary>
		/// Applies StringP to X and inverts it: FALSE when StringP returns anything other than
		/// Globals.FALSE, and TRUE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegatePredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first value of the StringP result is examined, through getHead.
			if ((object) env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable c2 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				return c2;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable c1 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			return c1;
		}
		/// <summary>
		/// Binds X to the value being tested so that NegatePredicate can read it from the
		/// environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp));
			return cframe;
		}
		/// <summary>
		/// Matcher for closureid 2: exactly one argument, which must have the form (AmpMe) with no
		/// operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return CheckPairFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the AmpMe functor and then requires the operand list to be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpMe)) != null)
			{
				return CheckNilEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the frame unchanged on an empty operand list, so a match for closureid 2 adds no
		/// bindings. Any operand makes it fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 2: returns the current value of CurrentModuleName, and the matched
		/// frame contributes nothing to the lookup.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupVariableA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CurrentModuleName);
		}
		/// <summary>
		/// Matcher for closureid 1: exactly one argument of the form (AmpWithJoker R).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return CheckSecondPairFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the AmpWithJoker functor and passes its operands to BindSecondPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpWithJoker)) != null)
			{
				return BindSecondPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one operand and binds it to Ref; for example (AmpWithJoker foo) yields
		/// a frame with Ref bound to foo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Ref, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 1: applies GetCompleteName to a one-element list holding the value of
		/// Ref.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPrimitive(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Matcher for closureid 0: exactly one argument of the form (AmpWithExpression) with no
		/// operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return CheckThirdPairFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the AmpWithExpression functor, and CheckThirdNil then rejects any operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpWithExpression)) != null)
			{
				return CheckThirdNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same rule as CheckNilEnd: success returns the frame unchanged and adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 0: calls GetFirstElementFromWithExpressionStack with no arguments,
		/// wraps its result in a one-element list and passes that list to GetCompleteName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyListPrimitive(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var merged_rules_vectors__ = env.lookupVariable(SymbolCatalog.GetFirstElementFromWithExpressionStack).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			return env.lookupVariable(SymbolCatalog.GetCompleteName).apply(merged_rules_vectors__, null, globals);
		}
		/// <summary>
		/// Continuation dispatcher for every GenericInternalFunction and GenericPromise built in
		/// this class. Each label's case must read state in the layout its creating site used, and
		/// an unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnval = null;
			switch (label)
			{
				// Labels 6, 2, 1 and 0 share one shape: arg is a match result whose head is a
				// frame, state[0] is globals, and the body runs in the closure's own environment
				// extended with that frame.
				case 6:
					// The extended environment is stored in the static
					// InternalFunction.addjoinresult before use, so it is shared by every caller
					// of that field.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
					returnval = EvaluateConditionEntry(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Label 5 receives the matcher's frame as arg and the rest from state: expression,
				// environment and globals.
				case 5:
					returnval = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Label 4 is the deferred branch of EvaluateInterleaved and takes every argument
				// from state, ignoring arg.
				case 4:
					returnval = EvaluateMatched((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				// Label 3 filters one predicate value from ResolveMatch: FALSE drops the frame,
				// and anything else returns the frame held in state[0].
				case 3:
					if ((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					returnval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					break;
				// Label 2 is the per-frame body for closureid 2, label 1 is the one for closureid
				// 1, and label 0 is the one for closureid 0.
				case 2:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
					returnval = LookupVariableA(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
					returnval = ApplyPrimitive(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 0:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
					returnval = ApplyListPrimitive(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return returnval;
		}

	    /// <summary>
	    /// Selects the operation in apply: 3, 2, 1 and 0 each have a case, and any other value
	    /// leaves verifyresult and returnval null, so apply returns null.
	    /// </summary>
	    public int closureid = 0;
	    
	    /// <summary>
	    /// The globals parameter is not stored; only cid and env are kept.
	    /// </summary>
	    public StreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
	    {
	        closureid = cid;
	    }
	    /// <summary>
	    /// Matches args with the matcher for closureid, then runs the matching body. When exp is
	    /// CallXOperator the result is a stream over every frame; otherwise only the first frame is
	    /// used and the body's value is returned directly.
	    /// </summary>
	    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnval = null;
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable verifyresult = null;
	        switch (closureid)
	        {
	            // The labels passed to GenericInternalFunction in these cases (6, 2, 1, 0) select
	            // the matching per-frame body in call.
	            case 3:
	                verifyresult = EvaluateSingle(args, env, globals);
	                if ((object) verifyresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	                {
	                    // exp is compared by reference to the CallXOperator symbol, which switches
	                    // from first-frame evaluation to a flatmap over all frames.
	                    if ((object) exp == (object) SymbolCatalog.CallXOperator)
	                    {
	                        return verifyresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 6, new object [] {globals}));
	                    }
	                    else
	                    {
	                        // getHead takes only the first frame, so any later frames of the match
	                        // are ignored on this path.
	                        returnval = EvaluateConditionEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) verifyresult.getHead()), globals);
	                    }
	                }
	                break;
	            // Same pattern as case 3, with LookupVariableA as the body and label 2.
	            case 2:
	                verifyresult = EvaluateFirstPair(args, env, globals);
	                if ((object) verifyresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	                {
	                    if ((object) exp == (object) SymbolCatalog.CallXOperator)
	                    {
	                        return verifyresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 2, new object [] {globals}));
	                    }
	                    else
	                    {
	                        returnval = LookupVariableA(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) verifyresult.getHead()), globals);
	                    }
	                }
	                break;
	            // Same pattern, with ApplyPrimitive as the body and label 1.
	            case 1:
	                verifyresult = EvaluateSecondPair(args, env, globals);
	                if ((object) verifyresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	                {
	                    if ((object) exp == (object) SymbolCatalog.CallXOperator)
	                    {
	                        return verifyresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 1, new object [] {globals}));
	                    }
	                    else
	                    {
	                        returnval = ApplyPrimitive(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) verifyresult.getHead()), globals);
	                    }
	                }
	                break;
	            // Same pattern, with ApplyListPrimitive as the body and label 0.
	            case 0:
	                verifyresult = EvaluateThirdPair(args, env, globals);
	                if ((object) verifyresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	                {
	                    if ((object) exp == (object) SymbolCatalog.CallXOperator)
	                    {
	                        return verifyresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 0, new object [] {globals}));
	                    }
	                    else
	                    {
	                        returnval = ApplyListPrimitive(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) verifyresult.getHead()), globals);
	                    }
	                }
	                break;
	        }
	        // Runs only when matching failed. In stream mode it yields no results; otherwise a
	        // SymbolAtom exp is returned as is, and any other exp raises
	        // OutOfTheLanguageException.
	        if ((object) verifyresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	        {
	            if ((object) exp == (object) SymbolCatalog.CallXOperator)
	            {
	                returnval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	            }
	            else
	            {
	                // The cast to object makes this a runtime type test on the Flowable passed as
	                // exp.
	                if ((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
	                {
	                    returnval = exp;
	                }
	                else
	                {
	                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
	                }
	            }
	        }
	        return returnval;
	    }
	    /// <summary>
	    /// Builds a closure with the same closureid bound to the given environment; passing null
	    /// for globals is harmless because the constructor never reads it.
	    /// </summary>
	    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	    {
	        return new StreamClosure(closureid, env, null);
	    }
	}
}
