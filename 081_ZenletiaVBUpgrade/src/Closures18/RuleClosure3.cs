/*
 * Holds several rule closures in one class: closureid picks both the argument pattern and the body
 * that apply runs. apply first matches the arguments into a frame, with KStream.theEmptyStream
 * meaning no match, and then evaluates the body in the captured env extended by that frame.
 * Lazy-stream continuations come back through call, keyed by integer labels, with their inputs
 * packed in object arrays. Closureid 1 fills the KTableRes variable through an ordered chain of
 * lookup steps, each run only while KTableRes is still null, and two of those steps build further
 * closures of this class with ids 2 and 3 over their matched frames. Closureid 4 turns a complete
 * name into NativeName values, keeps the non-null ones and looks up their map sources, while
 * closureid 0 returns nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures18
{
	/// <summary>
	/// A Frame is itself a Flowable, so the match helpers return the extended frame as their
	/// success value and theEmptyStream as failure; apply then reads the first frame with getHead.
	/// </summary>
	[Serializable]
	public class RuleClosure3 : ClosureAtom
	{
		/// <summary>
		/// Pattern for closureid 4. The lone argument is bound as CompleteNameSymbol, expanded into
		/// one frame per GetNativeCompleteName result with NativeName bound, and each frame is then
		/// filtered through label 9, which keeps it only when TestNotFalse does not answer FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A non-nil exp whose cdr is nil means exactly one argument; zero, two or more
			// arguments fall to the empty stream, which apply treats as no match.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Matching starts from the empty PairFrame, so the resulting frames carry only the
				// bindings this closure adds.
				return EvaluateInFrame(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Guard for closureid 4, run in env extended by one candidate frame. It inverts the null
		/// test on NativeName: when NullPredicate answers anything but FALSE the guard yields
		/// FALSE, otherwise TRUE, so only frames whose NativeName is not null pass label 9.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNotFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable predicate;
			// getHead takes the first solution of the NullPredicate call, so only that solution
			// decides the branch.
			if ((((env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.NativeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temcond;
				temcond = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				predicate = temcond;
			}
			else
			{
				predicate = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			return predicate;
		}

		/// <summary>
		/// Forwards to BindAndContinue with the same frame; no binding is made at this step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindAndContinue(exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds CompleteNameSymbol to the argument and flatmaps the resulting frame through label
		/// 7; the state array holds exp, env and globals in that order, and call casts them back by
		/// those indexes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable predicate = null;
			// The result of addBinding is kept in cframe, and that frame is what label 7 receives
			// as arg.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.CompleteNameSymbol, exp));
			predicate = cframe;
			return predicate.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp, env, globals}));
		}

		/// <summary>
		/// Reached from label 7 with the frame built by BindAndContinue; the frame already holds
		/// exp under CompleteNameSymbol, so only cframe goes on to MatchFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFrame(cframe, env, globals);
		}

		/// <summary>
		/// Applies GetNativeCompleteName to CompleteNameSymbol and sends each result to label 6,
		/// which binds it as NativeName on cframe; a call with two solutions therefore yields two
		/// frames downstream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrame(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The CompleteNameSymbol lookup below depends on this adjoin, because that binding
			// lives only in cframe; the same extended env goes into the label 6 state.
			env = env.adjoin(cframe);
			return env.lookupVariable(MappingSymbols.GetNativeCompleteName).apply(env.lookupVariable(MappingSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{cframe, env, globals}));
		}

		/// <summary>
		/// Called by label 6 once per GetNativeCompleteName result: exp is that result, and it is
		/// bound as NativeName on the frame captured in state[0].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.NativeName, exp));
			return cframe;
		}

		/// <summary>
		/// Body for closureid 4: applies GetTypeMapsAllSources to the NativeName found in the
		/// matched frame and returns that stream as the closure result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MappingSymbols.GetTypeMapsAllSources).apply(env.lookupVariable(MappingSymbols.NativeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Pattern for closureid 1: one argument, bound as Type and then checked by
		/// ProcessMatchResult. The result is the frame when accepted, the empty stream on wrong
		/// arity or a failed guard, or a filtered stream when the guard has several solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// BindMatchedItem runs first and ProcessMatchResult gets the plain env, because it
				// adjoins the candidate frame itself before running the guard.
				return ProcessMatchResult(BindMatchedItem(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Turns the CheckMatchResult answer into a match result: empty stays empty, a single FALSE
		/// becomes empty, any other single value returns the frame unchanged, and a multi-valued
		/// answer is flatmapped through label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable predicate;
			// An arity failure from BindMatchedItem is passed on at once, without running the
			// guard.
			if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			predicate = null;
			// The cast to Frame holds here, since the only non-empty value BindMatchedItem returns
			// is its frame.
			predicate = CheckMatchResult(env.adjoin((Frame)matchresult), globals);
			if ((predicate == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				predicate = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if ((predicate.isSingletonStream()))
			{
				// Globals.FALSE is compared by reference, so only that object rejects the frame.
				if (((predicate == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
				{
					predicate = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					predicate = matchresult;
				}
			}
			else
			{
				// Label 4 re-emits the same frame for each non-FALSE solution, so a guard with two
				// true solutions yields the frame twice, and FALSE solutions yield nothing.
				predicate = predicate.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{matchresult}));
			}
			return predicate;
		}

		/// <summary>
		/// Guard for closureid 1: Type must pass StringPredicate, and StringLength of Type must
		/// then be GreaterThan the constant AtomTable.m108978.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((env.lookupVariable(MappingSymbols.StringPredicate).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			// Reached only when StringPredicate did not answer FALSE, so StringLength is applied
			// only to values that passed the string test.
			return env.lookupVariable(MappingSymbols.GreaterThan).apply(env.lookupVariable(MappingSymbols.StringLength).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(AtomTable.m108978.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the single argument as Type; every later step of RunRuleSequence reads Type from
		/// this binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Type, exp));
			return cframe;
		}

		/// <summary>
		/// Body for closureid 1. KTableRes is first defined as nil, and MatchExpression may set it
		/// when IsCustomerSpecificMapsEnabled is not FALSE. The remaining steps, each run only
		/// while NullPredicate still calls KTableRes null, are, in order: DefineAndApply (only if
		/// IsCustomMapsEnabled is not FALSE), ResolveEnvironmentResult, Gethash on TypeMapsTable,
		/// Gethash on TypeMapsTableToActivex, InstantiateClosure, GetTypeMapsAllSources of
		/// GetMapAlias(Type), and GetActivexManagedMap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MappingSymbols.KTableRes, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(((env.lookupVariable(MappingSymbols.IsCustomerSpecificMapsEnabled).getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MappingSymbols.KTableRes, MatchExpression(env, globals))).forceAllSolutions();
			// Holds the outcome of the custom-maps step; when KTableRes is already non-null, or
			// IsCustomMapsEnabled is FALSE, it is just TRUE, so forcing it below does nothing
			// more.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable predicate;
			// NullPredicate answering anything but FALSE means KTableRes is still null. For
			// example, if MatchExpression stored a closure, this test gives FALSE, predicate
			// becomes TRUE and DefineAndApply is not called; each later step is skipped the same
			// way.
			if ((((env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.KTableRes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
				predicate = (((env.lookupVariable(MappingSymbols.IsCustomMapsEnabled).getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : DefineAndApply(env, globals));
			}
			else
			{
				predicate = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// Every step's result is forced with forceAllSolutions before the next null test reads
			// KTableRes, so one step's solutions are all produced before the next step runs.
			predicate.forceAllSolutions();
			(((env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.KTableRes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MappingSymbols.KTableRes, ResolveEnvironmentResult(env, globals))).forceAllSolutions();
			(((env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.KTableRes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MappingSymbols.KTableRes, env.lookupVariable(MappingSymbols.Gethash).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.TypeMapsTable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			(((env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.KTableRes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MappingSymbols.KTableRes, env.lookupVariable(MappingSymbols.Gethash).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.TypeMapsTableToActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			(((env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.KTableRes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : InstantiateClosure(env, globals)).forceAllSolutions();
			(((env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.KTableRes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MappingSymbols.KTableRes, env.lookupVariable(MappingSymbols.GetTypeMapsAllSources).apply(env.lookupVariable(MappingSymbols.GetMapAlias).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			(((env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.KTableRes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MappingSymbols.KTableRes, env.lookupVariable(MappingSymbols.GetActivexManagedMap).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Returns what KTableRes holds after the chain: the value from the first step that
			// left it non-null, a closure stored by MatchExpression or InstantiateClosure, or,
			// when every earlier step left it null, whatever GetActivexManagedMap returned.
			return env.lookupVariable(MappingSymbols.KTableRes);
		}

		/// <summary>
		/// Step of RunRuleSequence: applies Epair to Type and ActivexToIntrinsic and matches the
		/// first solution as (Epair Name segment), where the segment must contain a list whose
		/// first item equals Name. On a match, KTableRes is set to a new closureid 3 closure over
		/// env extended by the match frame, so TargetName is reachable when that closure is
		/// applied; with no match it returns nil and leaves KTableRes as it was.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstantiateClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iterator;
			iterator = env.lookupVariable(MappingSymbols.Epair).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.ActivexToIntrinsic).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchargs;
			matchargs = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the head of matchargs is used, so when several lists in the segment match, the
			// first one found decides TargetName.
			if ((matchargs = CheckFunctorThenTail(iterator, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchargs.getHead());
				// KTableRes is set here, not by the caller; the ternary in RunRuleSequence only
				// forces the returned stream.
				return env.setVariable(MappingSymbols.KTableRes, new RuleClosure3(3, env, globals));
			}
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// Pattern for closureid 3: exactly one argument, bound as SymbolX. The body reads only
		/// TargetName, which comes from the env captured by InstantiateClosure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CaptureCarBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolX, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closureid 3: applies ConstructorKeyword to TargetName, the tail of the matched
		/// list as converted by withEndingAtomToKons in MatchListContent.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPatternRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MappingSymbols.ConstructorKeyword).apply(env.lookupVariable(MappingSymbols.TargetName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// wfeFunctorCheckExpression gives a non-null result only for an expression with functor
		/// Epair; the cast to Compound then reads the arguments after the functor through cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThenTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Epair)) != null)
			{
				return MatchSingleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two Epair arguments: the first is bound as Name, and the second must be
		/// a SegmentAtom. For example, (Epair n s) binds Name to n and continues with s, while
		/// (Epair n) or (Epair n s t) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSegmentAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only a SegmentAtom is accepted; its segmentValue list is scanned by MatchSegmentList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is SegmentAtom))
			{
				return MatchSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the scan with the cursor and the segment start both at the head of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches the list for an element that MatchRestItems accepts, binding SymbolR1 to a
		/// SegmentAtom from iseg to the current position. On the first hit it returns that
		/// element's solutions interleaved with a label 3 promise that resumes the search one
		/// element further on, so later matching positions are still reachable. Example: for (a L
		/// b) where only L matches, a is skipped and its setEnd moves R1's end to L before L is
		/// tried.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe;
			// aframe keeps the frame from before SymbolR1 is added; the label 3 promise restarts
			// from it, and that restart builds its own R1 segment for its position.
			aframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattern;
			pattern = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segOperation2;
			// setEnd below changes this instance, which is the one held in the SymbolR1 binding.
			segOperation2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolR1, segOperation2));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((pattern = MatchRestItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.environments.Frame thecframe;
					thecframe = aframe;
					return pattern.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, iseg, thecframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					segOperation2.setEnd(exp);
				}
			}
			// Reached when every element failed; exp is nil by now, so MatchRestItems returns the
			// empty stream.
			return MatchRestItems(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries the current element as a list match, then flatmaps each resulting frame through
		/// label 2, which binds SymbolR2 to the elements after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchListAtom(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reached through label 2 with arg as the frame; forwards the remaining elements as both
		/// bounds to BindSegmentValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentValue(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds SymbolR2 to a SegmentAtom running from exp to nil, that is, every element after
		/// the matched list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolR2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Accepts only a ListAtom and matches its expanded content.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is ListAtom))
			{
				return MatchListContent(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The list must start with an item equalp to the bound Name and have at least one more
		/// item; those remaining items are bound as TargetName after withEndingAtomToKons. With
		/// Name bound to n, (n x y) binds TargetName from (x y), while (n) and (m x) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list fails before the comparison, because the nil test comes first in the
			// short-circuit.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(cframe.getBinding(MappingSymbols.Name).firstValue().equalp(exp.car))))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return BindRemainder(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds TargetName, the value a closureid 3 closure later passes to ConstructorKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.TargetName, exp));
			return cframe;
		}

		/// <summary>
		/// Step of RunRuleSequence: takes the first solution of ExtendTypeInfo(Type, TypeMaps). A
		/// nil result returns nil so the chain goes on; any other value is bound as Mapping,
		/// ExtensiblitySteps is run on Type, and Mapping is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveEnvironmentResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp patterns;
			patterns = env.lookupVariable(MappingSymbols.ExtendTypeInfo).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.TypeMaps).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchp;
			matchp = null;
			// CheckNilFrame succeeds only for nil, so this branch returns nil and leaves KTableRes
			// null for the next step.
			if ((matchp = CheckNilFrame(patterns, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			if ((matchp = BindFinalFrame(patterns, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchp.getHead());
				return FinishResult(env, globals);
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(AtomTable.m107180);
			}
		}

		/// <summary>
		/// ExtensiblitySteps is forced and its result discarded before Mapping is read; Mapping is
		/// looked up through env, which holds the frame made by BindFinalFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(MappingSymbols.ExtensiblitySteps).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(MappingSymbols.Mapping);
		}

		/// <summary>
		/// Binds Mapping to the non-nil ExtendTypeInfo result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Mapping, expr));
			return cframe;
		}

		/// <summary>
		/// Nil-only test: any non-nil expr fails with the empty stream, while nil succeeds with the
		/// frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((expr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Custom-maps step: defines CustomMapping as CustomMappingsGetInfoForType(Type), forced,
		/// then sets KTableRes to ApplyDefinedResult. The define comes first because
		/// ApplyDefinedResult reads CustomMapping from env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MappingSymbols.CustomMapping, env.lookupVariable(MappingSymbols.CustomMappingsGetInfoForType).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			return env.setVariable(MappingSymbols.KTableRes, ApplyDefinedResult(env, globals));
		}

		/// <summary>
		/// Uses only the first solution of CustomMapping. Nil yields nil, leaving KTableRes null
		/// for the later steps; any other value is bound as Name and passed to StandardTypeOptions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDefinedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp dafirstinb;
			dafirstinb = env.lookupVariable(MappingSymbols.CustomMapping).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattern;
			pattern = null;
			if ((pattern = CheckNilResult(dafirstinb, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			if ((pattern = BindResultFrame(dafirstinb, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)pattern.getHead());
				return env.lookupVariable(MappingSymbols.StandardTypeOptions).apply(env.lookupVariable(MappingSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(AtomTable.m107180);
			}
		}

		/// <summary>
		/// Binds Name to the custom mapping value that StandardTypeOptions receives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Name, expr));
			return cframe;
		}

		/// <summary>
		/// Same nil-only test as CheckNilFrame, applied to the custom mapping value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((expr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Customer-specific step: gets a value from CustomerSpecificMappingsGetLambda for Type,
		/// applies it to Type, and matches the first solution as (Extend ... (Epair k v) ...),
		/// where k must equal AtomTable.m109690. On a match it returns a closureid 2 closure over
		/// env extended by the frame holding Value; RunRuleSequence stores it in KTableRes. With no
		/// match it returns nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp message;
			// The second apply is called on the stream returned by the first, so Type is passed
			// twice: once to get the value and once as its argument.
			message = env.lookupVariable(MappingSymbols.CustomerSpecificMappingsGetLambda).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchargs;
			matchargs = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((matchargs = MatchFunctorTail(message, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchargs.getHead());
				return new RuleClosure3(2, env, globals);
			}
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// Pattern for closureid 2, with the same shape as CaptureCarBinding: one argument, bound
		/// as SymbolX.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CaptureFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolX, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closureid 2: returns the Value bound in the env captured by MatchExpression,
		/// whatever the single argument was.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MappingSymbols.Value);
		}

		/// <summary>
		/// Requires functor Extend, then scans its arguments for an Epair item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Extend)) != null)
			{
				return MatchRemainingPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the scan with the cursor and the segment start both at the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentIterate(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same search as MatchSegmentRest over the Extend arguments: SymbolS1 is a SegmentAtom
		/// from iseg whose end moves past each rejected element, and the first hit is interleaved
		/// with a label 1 promise that resumes one element further on from the frame kept in
		/// aframe. For (A B (Epair k v) C), A and B are skipped, Value is bound to v, and S2 covers
		/// (C).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentIterate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe;
			aframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattern;
			pattern = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segOperation;
			segOperation = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolS1, segOperation));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((pattern = MatchNextPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.environments.Frame thecframe;
					thecframe = aframe;
					return pattern.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, iseg, thecframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					segOperation.setEnd(exp);
				}
			}
			// Reached after every element failed; exp is nil, so this gives the empty stream.
			return MatchNextPattern(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the current element as an Epair item, then flatmaps each frame through label 0,
		/// which binds SymbolS2 to the elements that follow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNextPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchFirstPattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reached through label 0; forwards the remaining elements as both bounds to
		/// BindSegmentPattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentPattern(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds SymbolS2 to a SegmentAtom from exp to nil, covering every element after the
		/// matched Epair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolS2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// The element must have functor Epair; its arguments go to MatchArgumentPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Epair)) != null)
			{
				return MatchArgumentPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two arguments, the first equalp to AtomTable.m109690; the second is
		/// bound as Value. Any other length, or any other first argument, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				if (!(exp.car.equalp(AtomTable.m109690)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					exp = exp.cdr;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Pattern for closureid 0: accepts exactly one argument and binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CaptureEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closureid 0: nil whatever the argument was.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects built
		/// in this class. label picks the step, state is the object array given when the object was
		/// built, and arg is the value passed in: a frame for most labels, or a guard solution for
		/// labels 4 and 8. Labels 1 and 3 resume segment scans; the rest continue flatmaps.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable predicate;
			predicate = null;
			switch (label)
			{
				// Per-frame body for closureid 4 under CallXOperator: adjoins the frame's head to
				// this closure's env and runs ApplyRuleHead; state[0] is globals. The static
				// addjoinresult is assigned and read at once.
				case 10: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					predicate = ApplyRuleHead(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// Guard filter for EvaluateHead: arg is a candidate frame and state holds env and
				// globals. An empty or single FALSE answer from TestNotFalse drops the frame, any
				// other single value returns it, and a multi-valued answer is flatmapped through
				// label 8.
				case 9: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cmresult;
					cmresult = null;
					cmresult = TestNotFalse(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					if ((cmresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						predicate = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if ((cmresult.isSingletonStream()))
					{
						if (((cmresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
						{
							return arg;
						}
						else
						{
							predicate = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						return cmresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{arg}));
					}
					break;
				// Per-solution check for label 9: the frame in state[0] is emitted for each
				// non-FALSE solution.
				case 8: 
					if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						predicate = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Continues BindAndContinue: arg is the frame with CompleteNameSymbol bound, and
				// state holds exp, env and globals.
				case 7: 
					predicate = ContinueWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Continues MatchFrame: arg is one GetNativeCompleteName result, and state[0] is
				// the frame to extend with NativeName.
				case 6: 
					predicate = AddExpressionBinding(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Per-frame body for closureid 1 under CallXOperator, like label 10 but running
				// RunRuleSequence.
				case 5: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					predicate = RunRuleSequence(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// Per-solution check for ProcessMatchResult; state[0] is the matched frame.
				case 4: 
					if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						predicate = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Resumes MatchSegmentRest one element past state[0], starting again from the
				// saved frame state[2]; state[1] is the segment start.
				case 3: 
					predicate = MatchSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Continues MatchRestItems: state[0] is the list after the matched element, and
				// arg is the frame.
				case 2: 
					predicate = BindSegmentAll((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Resumes MatchSegmentIterate one element past state[0], in the same way as label
				// 3.
				case 1: 
					predicate = MatchSegmentIterate(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Continues MatchNextPattern: state[0] is the list after the matched Epair, and
				// arg is the frame.
				case 0: 
					predicate = MatchSegmentStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
			}
			return predicate;
		}
		/// <summary>
		/// Selects the case in apply; the shown code handles 0 to 4, and MatchExpression and
		/// InstantiateClosure create ids 2 and 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Stores env through the base class; the closures this class creates capture env already
		/// extended by their match frame.
		/// </summary>
		public RuleClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args against the pattern for closureid, then runs the body in env extended by
		/// the first matched frame. exp works as a mode flag: when it is CallXOperator, closureids
		/// 1 and 4 run the body once per matched frame through labels 5 and 10; otherwise only the
		/// head frame is used.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable predicate;
			predicate = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable boundprocedure;
			boundprocedure = null;
			switch (closureid)
			{
				case 3: 
					boundprocedure = CaptureCarBinding(args, env, globals);
					if ((boundprocedure != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						predicate = ApplyPatternRule(env.adjoin((Frame)boundprocedure.getHead()), globals);
					}
					break;
				case 2: 
					boundprocedure = CaptureFirstBinding(args, env, globals);
					if ((boundprocedure != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						predicate = LookupResult(env.adjoin((Frame)boundprocedure.getHead()), globals);
					}
					break;
				case 4: 
					boundprocedure = EvaluateHead(args, env, globals);
					if ((boundprocedure != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if ((exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)MappingSymbols.CallXOperator)))
						{
							predicate = ApplyRuleHead(env.adjoin((Frame)boundprocedure.getHead()), globals);
						}
						else
						{
							// Flatmapping runs ApplyRuleHead for every frame that passed the
							// guard, not only the first.
							predicate = boundprocedure.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{globals}));
						}
					}
					break;
				case 1: 
					boundprocedure = MatchCompound(args, env, globals);
					if ((boundprocedure != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if ((exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)MappingSymbols.CallXOperator)))
						{
							predicate = RunRuleSequence(env.adjoin((Frame)boundprocedure.getHead()), globals);
						}
						else
						{
							predicate = boundprocedure.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
						}
					}
					break;
				case 0: 
					boundprocedure = CaptureEmptyFrame(args, env, globals);
					if ((boundprocedure != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						predicate = ReturnNil(env.adjoin((Frame)boundprocedure.getHead()), globals);
					}
					break;
			}
			// On no match: under CallXOperator the result is the empty stream, a symbol exp is
			// returned as it is, and any other exp raises OutOfTheLanguageException carrying exp.
			// For example, closureid 0 called with two arguments and a symbol exp returns that
			// symbol.
			if ((boundprocedure == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)MappingSymbols.CallXOperator)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					return exp;
				}
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return predicate;
		}
		/// <summary>
		/// Builds a closure with the same closureid over a different env, so the same pattern and
		/// body run against the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure3(closureid, env, null);
		}
	}
}
