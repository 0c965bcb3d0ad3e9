/*
 * Rewrites S-expression argument lists using one of four match-and-rebuild rules, which apply
 * picks by closureid: a SetProperty rule, a GetProperty rule, an ArgsMarker method rule whose
 * result goes through ConvertToExpressionBodiedMember, and a rule that adds a Nop after a Label
 * followed only by comment statements. Each rule is a chain of small methods that return lazy
 * streams of binding frames. A step hands its frames to the next step through flatmap or
 * interleave objects that carry a numeric label and a state array, and call switches on that label
 * to resume the right method. The three nested matchers share one pattern over (Seq ...) forms and
 * serve the first three rules through MatchSchArgs. After a match, the frame is adjoined to the
 * closure environment and the replacement tree is built from the bound variables.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	/// <summary>
	/// Every step returns a Flowable: a Frame is returned directly as a one-result stream, and
	/// KStream.theEmptyStream means no match, so each caller tests against that one object.
	/// </summary>
	[Serializable()]
	public class RuleClosure3 : ClosureAtom
	{
		#region "InternalClosure"
		/// <summary>
		/// Entry for the SetProperty rule (closureid 3): starts the Mods prefix search from an
		/// empty frame, with the whole argument list as both the segment start and the remaining
		/// input.
		/// </summary>
		public Flowable ApplyRuleBody(Compound exp, Environment env, Globals globals)
		{
			Frame globalsframe = PairFrame.nil;
			return ApplyRuleBodyLoop(exp, exp, globalsframe, env, globals);
		}
		
		/// <summary>
		/// Lazy prefix search. Mods is bound to the elements from iseg up to exp, and the rest of
		/// the list is tried against ApplyFirstRuleClause. For args (m n r a), the first try binds
		/// Mods to () and offers m as the property name. If that fails, Mods becomes (m) and n is
		/// tried, then (m n) with r, and so on. Once a try succeeds, longer prefixes are deferred
		/// to a promise instead of being scanned now.
		/// </summary>
		public Flowable ApplyRuleBodyLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame from before the Mods binding, so the resumed search binds a new,
			// longer Mods segment rather than adding a second Mods binding on top.
			Frame globalsframe = cframe;
			Flowable ts = null;
			// The segment runs from iseg to exp. On the first call both are the same list, so Mods
			// starts empty.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.Mods, seg));
			
			while (exp != Compound.nil)
			{
				// The first success ends the scan. Results for this prefix length come from ts,
				// and interleave merges them with the promise (label 19), which restarts this loop
				// at exp.cdr with the saved frame.
				if ((ts = ApplyFirstRuleClause(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return ts.interleave(new GenericPromise(this, 19, new Object[] { exp, iseg, globalsframe, env, globals}));
				}
				exp = exp.cdr;
				// Mutates the segment that is already bound in cframe, so the next try sees Mods
				// one element longer without building a new frame.
				seg.setEnd(exp);
			}
			// Reached with exp nil. ApplyFirstRuleClause returns the empty stream for nil, so an
			// exhausted list gives no match.
			return ApplyFirstRuleClause(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the current element as PropertyName and keeps the frame only if the StringP guard
		/// accepts it. The elements after it then go through label 18 to BindRuleClausePair.
		/// </summary>
		public Flowable ApplyFirstRuleClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ApplyRuleMatchResult(BindRuleHead(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 18, new Object[] { exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Takes the next two elements as ReturnType and then Args. If fewer than two are left,
		/// there is no match. The remaining tail goes to the PropertyOne prefix search.
		/// </summary>
		public Flowable BindRuleClausePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.ReturnType, exp.car)); exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.Args, exp.car)); exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRuleClauseLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same lazy prefix search as ApplyRuleBodyLoop, here binding PropertyOne to the elements
		/// between Args and the first element that ApplyRuleClauseList accepts. Label 17 resumes
		/// the search with PropertyOne one element longer, built from the saved frame.
		/// </summary>
		public Flowable BindRuleClauseLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame globalsframe = cframe;
			Flowable ts = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.PropertyOne, seg));
			
			while (exp != Compound.nil)
			{
				if ((ts = ApplyRuleClauseList(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return ts.interleave(new GenericPromise(this, 17, new Object[] { exp, iseg, globalsframe, env, globals}));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return ApplyRuleClauseList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The current element must be a SetProperty form with one argument. Each resulting frame
		/// goes to label 16, which binds PropertyTwo to every element after that form.
		/// </summary>
		public Flowable ApplyRuleClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchRuleFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new Object[] { exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// PropertyTwo takes the whole remaining tail, which may be empty, so this step succeeds
		/// for any frame it is given.
		/// </summary>
		public Flowable BindRuleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRuleSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// A SegmentAtom ending at Compound.nil spans to the end of the list. The extended frame is
		/// returned as the single result.
		/// </summary>
		public Flowable BindRuleSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformationSymbols.PropertyTwo, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives a non-null form when exp is headed by SetProperty, and
		/// null otherwise. The form's cdr, its argument list, is handed on.
		/// </summary>
		public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.SetProperty)) != null)
			{
				return MatchRuleArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly one argument: the test holds only when exp is non-nil and exp.cdr is
		/// nil, so both (SetProperty) and (SetProperty a b) fail. MatchSchArgs matches that
		/// argument with a SequenceMatcher, and the results then go through
		/// SchMatcherInternalFunction, given the Sch symbol, a second matcher list and the same
		/// argument.
		/// </summary>
		public Flowable MatchRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return (new MatchSchArgs()).apply(new SchMatcherFuncList(new SequenceMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(TransformationSymbols.Sch, new SchMatcherFuncList(new SequenceMatcher(env), null), exp.car, env));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs the StringP guard in the environment extended by the candidate frame. No guard
		/// result means no match. A single result is compared directly with Globals.FALSE, and the
		/// original frame is kept unless it is false. With several results, each is checked by
		/// label 15, so the frame is repeated once for every non-false result.
		/// </summary>
		public Flowable ApplyRuleMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			// The guard is not evaluated when there is no candidate frame to test.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable matches = null;
			// adjoin makes the frame's bindings visible as variables, so the guard reads the
			// PropertyName just bound.
			matches = SolveRuleEnvironment(env.adjoin(matchresult), globals);
			if (matches == KStream.theEmptyStream)
			{
				matches = KStream.theEmptyStream;
			}
			else if (matches.isSingletonStream())
			{
				if (matches != Globals.FALSE)
				{
					matches = matchresult;
				}
				else
				{
					matches = KStream.theEmptyStream;
				}
			}
			else
			{
				// Label 15 maps each guard result to the saved frame, or to nothing when the
				// result is Globals.FALSE.
				matches = matches.flatmap(new GenericInternalFunction(this, 15, new Object[] { matchresult}));
			}
			
			return matches;
		}
		
		/// <summary>
		/// Calls the function bound to StringP with the one-element list (PropertyName), both
		/// looked up in the adjoined environment.
		/// </summary>
		public Flowable SolveRuleEnvironment(Environment env, Globals globals)
		{
			return env.lookupVariable(TransformationSymbols.StringP).apply(env.lookupVariable(TransformationSymbols.PropertyName).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Adds the PropertyName binding. Returning the frame makes it a one-result stream.
		/// </summary>
		public Flowable BindRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformationSymbols.PropertyName, exp));
			return cframe;
		}
		
		/// <summary>
		/// Defines PropertySuffix as StringAppend applied to PropertyName and
		/// KnownAtoms.SetterSuffix. It forces the returned stream to completion, so the definition
		/// is in place before SolveRuleQuery looks PropertySuffix up.
		/// </summary>
		public Flowable DefineRuleSolutions(Environment env, Globals globals)
		{
			env.defineVariable(TransformationSymbols.PropertySuffix, env.lookupVariable(TransformationSymbols.StringAppend).apply(env.lookupVariable(TransformationSymbols.PropertyName).crossCons(KnownAtoms.SetterSuffix.crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return SolveRuleQuery(env, globals);
		}
		
		/// <summary>
		/// Calls ChangeNamesOfStaticVars on (PropertySuffix, Segment(), VarDecls, STwo) and keeps
		/// only its first result. That result must be an Epair form of exactly two items, which
		/// bind NewVarDecls and NewS2. Anything else throws OutOfTheLanguageException.
		/// </summary>
		public Flowable SolveRuleQuery(Environment env, Globals globals)
		{
			Sexp conditions = env.lookupVariable(TransformationSymbols.ChangeNamesOfStaticVars).apply(env.lookupVariable(TransformationSymbols.PropertySuffix).crossCons(env.lookupVariable(TransformationSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.VarDecls).crossCons(env.lookupVariable(TransformationSymbols.STwo).crossCons(Compound.nil)))), null, globals).getHead();
			Flowable globalstream = null;
			Frame globalsframe = PairFrame.nil;
			// The Epair match starts from PairFrame.nil, so only NewVarDecls and NewS2 end up in
			// its frame.
			if ((globalstream = MatchRuleFunctorArguments(conditions, globalsframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first Epair frame is adjoined, and the rebuild below reads NewVarDecls
				// and NewS2 from it.
				env = env.adjoin(globalstream.getHead());
				// Builds Seq(VariableList(head, NewVarDecls), Property(Mods, PropertyName,
				// ReturnType, Args, PropertyOne, SetProperty(Caret(Sch, Seq(SOne, NewS2))),
				// PropertyTwo)). Segment variables are joined with crossAppend and single items
				// are added with crossCons. The head is Shared() when SegmentIncludesP, applied to
				// Shared() and Mods, does not return FALSE; otherwise it is Segment().
				return env.lookupVariable(TransformationSymbols.Seq).apply(env.lookupVariable(TransformationSymbols.VariableList).apply((env.lookupVariable(TransformationSymbols.SegmentIncludesP).apply(env.lookupVariable(TransformationSymbols.Shared).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.Mods).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(TransformationSymbols.Segment).apply(Compound.nil, null, globals) : env.lookupVariable(TransformationSymbols.Shared).apply(Compound.nil, null, globals)).crossAppend(env.lookupVariable(TransformationSymbols.NewVarDecls).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.Property).apply(env.lookupVariable(TransformationSymbols.Mods).crossAppend(env.lookupVariable(TransformationSymbols.PropertyName).crossCons(env.lookupVariable(TransformationSymbols.ReturnType).crossCons(env.lookupVariable(TransformationSymbols.Args).crossCons(env.lookupVariable(TransformationSymbols.PropertyOne).crossAppend(env.lookupVariable(TransformationSymbols.SetProperty).apply(env.lookupVariable(TransformationSymbols.Caret).apply(env.lookupVariable(TransformationSymbols.Sch).crossCons(env.lookupVariable(TransformationSymbols.Seq).apply(env.lookupVariable(TransformationSymbols.SOne).crossAppend(env.lookupVariable(TransformationSymbols.NewS2).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TransformationSymbols.PropertyTwo).crossAppend(Compound.nil))))))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// Reached when the first ChangeNamesOfStaticVars result is not an Epair of two
				// items. The exception carries MatchCaseKeyword, not the offending expression.
				throw new OutOfTheLanguageException(KnownAtoms.MatchCaseKeyword);
			}
		}
		
		/// <summary>
		/// Accepts a form headed by Epair and passes its arguments on.
		/// </summary>
		public Flowable MatchRuleFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Epair)) != null)
			{
				return MatchRuleTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly two arguments: the first becomes NewVarDecls and the second NewS2. Any
		/// other length, zero included, gives the empty stream, which SolveRuleQuery turns into an
		/// exception.
		/// </summary>
		public Flowable MatchRuleTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.NewVarDecls, exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TransformationSymbols.NewS2, exp.car)); exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry for the GetProperty rule (closureid 2). It repeats the SetProperty rule step for
		/// step, but matches GetProperty, uses AlternativeMatcher, appends KnownAtoms.GetterSuffix
		/// and resumes through labels 9 to 14.
		/// </summary>
		public Flowable ApplyRuleBodyAlt(Compound exp, Environment env, Globals globals)
		{
			Frame globalsframe = PairFrame.nil;
			return ApplyRuleBodyAltLoop(exp, exp, globalsframe, env, globals);
		}
		
		/// <summary>
		/// Mods prefix search as in ApplyRuleBodyLoop. Label 13 resumes it with Mods one element
		/// longer, starting from the saved frame.
		/// </summary>
		public Flowable ApplyRuleBodyAltLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame globalsframe = cframe;
			Flowable ts = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.Mods, seg));
			
			while (exp != Compound.nil)
			{
				// Stops at the first prefix length that yields any result. Longer lengths come
				// only through the promise.
				if ((ts = ApplyRuleAltClauses(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return ts.interleave(new GenericPromise(this, 13, new Object[] { exp, iseg, globalsframe, env, globals}));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return ApplyRuleAltClauses(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds PropertyName, applies the StringP guard, then hands the elements after it to label
		/// 12 for ReturnType and Args.
		/// </summary>
		public Flowable ApplyRuleAltClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ApplyRuleAltMatch(BindRuleAltHead(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 12, new Object[] { exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds ReturnType and then Args from the next two elements. With fewer than two left,
		/// there is no match.
		/// </summary>
		public Flowable BindRuleAltPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.ReturnType, exp.car)); exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.Args, exp.car)); exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRuleAltLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// PropertyOne prefix search in front of the GetProperty element. Label 11 retries with
		/// longer prefixes.
		/// </summary>
		public Flowable BindRuleAltLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame globalsframe = cframe;
			Flowable ts = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.PropertyOne, seg));
			
			while (exp != Compound.nil)
			{
				if ((ts = ApplyRuleAltList(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return ts.interleave(new GenericPromise(this, 11, new Object[] { exp, iseg, globalsframe, env, globals}));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return ApplyRuleAltList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The current element must pass MatchRuleAltFunctor. Label 10 then binds PropertyTwo to
		/// everything after it.
		/// </summary>
		public Flowable ApplyRuleAltList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchRuleAltFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new Object[] { exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// PropertyTwo gets every element after the GetProperty form, including an empty tail.
		/// </summary>
		public Flowable BindRuleAltSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRuleAltSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRuleAltSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformationSymbols.PropertyTwo, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts a form headed by GetProperty and hands on its arguments.
		/// </summary>
		public Flowable MatchRuleAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.GetProperty)) != null)
			{
				return MatchRuleAltArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one argument, matched by MatchSchArgs through an AlternativeMatcher. Zero or two
		/// or more arguments give no match.
		/// </summary>
		public Flowable MatchRuleAltArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return (new MatchSchArgs()).apply(new SchMatcherFuncList(new AlternativeMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(TransformationSymbols.Sch, new SchMatcherFuncList(new AlternativeMatcher(env), null), exp.car, env));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same guard handling as ApplyRuleMatchResult, with label 9 filtering each of several
		/// guard results.
		/// </summary>
		public Flowable ApplyRuleAltMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable matches = null;
			matches = SolveRuleAltEnvironment(env.adjoin(matchresult), globals);
			if (matches == KStream.theEmptyStream)
			{
				matches = KStream.theEmptyStream;
			}
			else if (matches.isSingletonStream())
			{
				if (matches != Globals.FALSE)
				{
					matches = matchresult;
				}
				else
				{
					matches = KStream.theEmptyStream;
				}
			}
			else
			{
				matches = matches.flatmap(new GenericInternalFunction(this, 9, new Object[] { matchresult}));
			}
			
			return matches;
		}
		
		/// <summary>
		/// Applies StringP to the PropertyName seen in the adjoined environment.
		/// </summary>
		public Flowable SolveRuleAltEnvironment(Environment env, Globals globals)
		{
			return env.lookupVariable(TransformationSymbols.StringP).apply(env.lookupVariable(TransformationSymbols.PropertyName).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds PropertyName to the candidate element and returns the frame as one result.
		/// </summary>
		public Flowable BindRuleAltHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformationSymbols.PropertyName, exp));
			return cframe;
		}
		
		/// <summary>
		/// PropertySuffix is PropertyName joined with GetterSuffix. The stream is forced before the
		/// query reads the variable.
		/// </summary>
		public Flowable DefineRuleAltSolutions(Environment env, Globals globals)
		{
			env.defineVariable(TransformationSymbols.PropertySuffix, env.lookupVariable(TransformationSymbols.StringAppend).apply(env.lookupVariable(TransformationSymbols.PropertyName).crossCons(KnownAtoms.GetterSuffix.crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return SolveRuleAltQuery(env, globals);
		}
		
		/// <summary>
		/// Same ChangeNamesOfStaticVars call and Epair check as SolveRuleQuery. The rebuilt
		/// Property places GetProperty(Caret(Sch, Seq(SOne, NewS2))) between PropertyOne and
		/// PropertyTwo.
		/// </summary>
		public Flowable SolveRuleAltQuery(Environment env, Globals globals)
		{
			Sexp conditions = env.lookupVariable(TransformationSymbols.ChangeNamesOfStaticVars).apply(env.lookupVariable(TransformationSymbols.PropertySuffix).crossCons(env.lookupVariable(TransformationSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.VarDecls).crossCons(env.lookupVariable(TransformationSymbols.STwo).crossCons(Compound.nil)))), null, globals).getHead();
			Flowable globalstream = null;
			Frame globalsframe = PairFrame.nil;
			if ((globalstream = MatchRuleAltFunctorArguments(conditions, globalsframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(globalstream.getHead());
				return env.lookupVariable(TransformationSymbols.Seq).apply(env.lookupVariable(TransformationSymbols.VariableList).apply((env.lookupVariable(TransformationSymbols.SegmentIncludesP).apply(env.lookupVariable(TransformationSymbols.Shared).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.Mods).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(TransformationSymbols.Segment).apply(Compound.nil, null, globals) : env.lookupVariable(TransformationSymbols.Shared).apply(Compound.nil, null, globals)).crossAppend(env.lookupVariable(TransformationSymbols.NewVarDecls).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.Property).apply(env.lookupVariable(TransformationSymbols.Mods).crossAppend(env.lookupVariable(TransformationSymbols.PropertyName).crossCons(env.lookupVariable(TransformationSymbols.ReturnType).crossCons(env.lookupVariable(TransformationSymbols.Args).crossCons(env.lookupVariable(TransformationSymbols.PropertyOne).crossAppend(env.lookupVariable(TransformationSymbols.GetProperty).apply(env.lookupVariable(TransformationSymbols.Caret).apply(env.lookupVariable(TransformationSymbols.Sch).crossCons(env.lookupVariable(TransformationSymbols.Seq).apply(env.lookupVariable(TransformationSymbols.SOne).crossAppend(env.lookupVariable(TransformationSymbols.NewS2).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TransformationSymbols.PropertyTwo).crossAppend(Compound.nil))))))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// An Epair mismatch in the first result throws with MatchCaseKeyword.
				throw new OutOfTheLanguageException(KnownAtoms.MatchCaseKeyword);
			}
		}
		
		/// <summary>
		/// Accepts an Epair form and passes its argument list to the two-item check.
		/// </summary>
		public Flowable MatchRuleAltFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Epair)) != null)
			{
				return MatchRuleAltTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds NewVarDecls and NewS2 from an Epair of exactly two items. Other lengths give no
		/// match.
		/// </summary>
		public Flowable MatchRuleAltTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.NewVarDecls, exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TransformationSymbols.NewS2, exp.car)); exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry for the method rule (closureid 1). It splits the arguments into an Atts prefix,
		/// MethodName, MethodType, an ArgsMarker form, one element matched by NegationMatcher, and
		/// a Modifiers tail.
		/// </summary>
		public Flowable ApplyRuleNot(Compound exp, Environment env, Globals globals)
		{
			Frame globalsframe = PairFrame.nil;
			return ApplyRuleNotLoop(exp, exp, globalsframe, env, globals);
		}
		
		/// <summary>
		/// Atts prefix search. There is no name guard in this rule, and label 7 resumes it with an
		/// Atts segment one element longer.
		/// </summary>
		public Flowable ApplyRuleNotLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame globalsframe = cframe;
			Flowable ts = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.Atts, seg));
			
			while (exp != Compound.nil)
			{
				if ((ts = BindRuleNotPair(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return ts.interleave(new GenericPromise(this, 7, new Object[] { exp, iseg, globalsframe, env, globals}));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return BindRuleNotPair(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Takes MethodName and MethodType from the next two elements, then requires a third, which
		/// must be an ArgsMarker form. The elements after it go to label 6. With fewer than three
		/// elements, there is no match. For (n t (ArgsMarker p q) s m), MethodName is n, MethodType
		/// is t, MethodArgs is (p q), and (s m) goes on.
		/// </summary>
		public Flowable BindRuleNotPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.MethodName, exp.car)); exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.MethodType, exp.car)); exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				return MatchRuleNotFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new Object[] { exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one element. The first is matched by MatchSchArgs through a
		/// NegationMatcher and then SchMatcherInternalFunction, and label 5 binds the rest to
		/// Modifiers. Trailing elements are allowed here, unlike the one-argument checks of the
		/// property rules; in the example above, s is matched and Modifiers is (m).
		/// </summary>
		public Flowable MatchRuleNotArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return (new MatchSchArgs()).apply(new SchMatcherFuncList(new NegationMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(TransformationSymbols.Sch, new SchMatcherFuncList(new NegationMatcher(env), null), exp.car, env)).flatmap(new GenericInternalFunction(this, 5, new Object[] { exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Modifiers spans the rest of the list and may be empty.
		/// </summary>
		public Flowable BindRuleNotSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRuleNotSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRuleNotSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformationSymbols.Modifiers, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts a form headed by ArgsMarker and hands on all of its arguments.
		/// </summary>
		public Flowable MatchRuleNotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.ArgsMarker)) != null)
			{
				return ApplyRuleNotSecond(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// MethodArgs takes every argument of the ArgsMarker form, none included, so this step
		/// succeeds for any such form.
		/// </summary>
		public Flowable ApplyRuleNotSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRuleNotSecondFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRuleNotSecondFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TransformationSymbols.MethodArgs, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// The method rule defines no suffix variable, so it goes straight to the query.
		/// </summary>
		public Flowable SolveRuleNotEntry(Environment env, Globals globals)
		{
			return SolveRuleNotQuery(env, globals);
		}
		
		/// <summary>
		/// Calls ChangeNamesOfStaticVars with MethodName itself rather than a suffixed name, and
		/// needs an Epair of two items. It then builds Seq(VariableList(head, NewVarDecls),
		/// ConvertToExpressionBodiedMember(Method(MethodName, MethodType, ArgsMarker(MethodArgs),
		/// Caret(Sch, Seq(SOne, NewS2)), Modifiers))). The head is Shared() when SegmentIncludesP
		/// of Shared() in Modifiers is not FALSE; otherwise it is Segment().
		/// </summary>
		public Flowable SolveRuleNotQuery(Environment env, Globals globals)
		{
			Sexp conditions = env.lookupVariable(TransformationSymbols.ChangeNamesOfStaticVars).apply(env.lookupVariable(TransformationSymbols.MethodName).crossCons(env.lookupVariable(TransformationSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.VarDecls).crossCons(env.lookupVariable(TransformationSymbols.STwo).crossCons(Compound.nil)))), null, globals).getHead();
			Flowable globalstream = null;
			Frame globalsframe = PairFrame.nil;
			if ((globalstream = MatchRuleNotFunctorArgs(conditions, globalsframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(globalstream.getHead());
				return env.lookupVariable(TransformationSymbols.Seq).apply(env.lookupVariable(TransformationSymbols.VariableList).apply((env.lookupVariable(TransformationSymbols.SegmentIncludesP).apply(env.lookupVariable(TransformationSymbols.Shared).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.Modifiers).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(TransformationSymbols.Segment).apply(Compound.nil, null, globals) : env.lookupVariable(TransformationSymbols.Shared).apply(Compound.nil, null, globals)).crossAppend(env.lookupVariable(TransformationSymbols.NewVarDecls).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.ConvertToExpressionBodiedMember).apply(env.lookupVariable(TransformationSymbols.Method).apply(env.lookupVariable(TransformationSymbols.MethodName).crossCons(env.lookupVariable(TransformationSymbols.MethodType).crossCons(env.lookupVariable(TransformationSymbols.ArgsMarker).apply(env.lookupVariable(TransformationSymbols.MethodArgs).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(TransformationSymbols.Caret).apply(env.lookupVariable(TransformationSymbols.Sch).crossCons(env.lookupVariable(TransformationSymbols.Seq).apply(env.lookupVariable(TransformationSymbols.SOne).crossAppend(env.lookupVariable(TransformationSymbols.NewS2).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.Modifiers).crossAppend(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// Thrown when the first ChangeNamesOfStaticVars result is not a two-item Epair.
				throw new OutOfTheLanguageException(KnownAtoms.MatchCaseKeyword);
			}
		}
		
		/// <summary>
		/// Accepts an Epair form and passes its arguments on.
		/// </summary>
		public Flowable MatchRuleNotFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Epair)) != null)
			{
				return MatchRuleNotTwoArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First argument becomes NewVarDecls and the second NewS2. Any count other than two gives
		/// no match.
		/// </summary>
		public Flowable MatchRuleNotTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(TransformationSymbols.NewVarDecls, exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TransformationSymbols.NewS2, exp.car)); exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry for the Label rule (closureid 0): a Stat prefix, then a Label form with one
		/// argument, then a tail made only of comment statements.
		/// </summary>
		public Flowable ApplyRuleFinalEntry(Compound exp, Environment env, Globals globals)
		{
			Frame globalsframe = PairFrame.nil;
			return ApplyRuleFinalLoop(exp, exp, globalsframe, env, globals);
		}
		
		/// <summary>
		/// Stat prefix search. Label 3 resumes it with Stat one element longer, from the saved
		/// frame.
		/// </summary>
		public Flowable ApplyRuleFinalLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame globalsframe = cframe;
			Flowable ts = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.Stat, seg));
			
			while (exp != Compound.nil)
			{
				if ((ts = ApplyRuleFinalClauses(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return ts.interleave(new GenericPromise(this, 3, new Object[] { exp, iseg, globalsframe, env, globals}));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return ApplyRuleFinalClauses(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element must be a one-argument Label form, checked by ApplyRuleHead. Label 2 then
		/// scans the elements after it for comments.
		/// </summary>
		public Flowable ApplyRuleFinalClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ApplyRuleHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[] { exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the Comments scan with the tail as both segment start and remaining input.
		/// </summary>
		public Flowable ApplyRuleFinalBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ApplyRuleFinalBodyLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedy scan. Comments grows over each element that CheckRuleType accepts, and the first
		/// element it rejects ends the match with no result. Only a tail made entirely of comment
		/// statements, or an empty tail, yields the frame with Comments bound. For tail (c1 c2),
		/// both comments, Comments ends as (c1 c2); for (c1 x), x fails and nothing is returned.
		/// </summary>
		public Flowable ApplyRuleFinalBodyLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable ts = null;
			// cframeObject is the frame without Comments, and CheckRuleType runs on it. The frame
			// finally returned is cframe, whose Comments segment setEnd keeps extending.
			Frame cframeObject = cframe;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.Comments, seg));
			
			while (exp != Compound.nil)
			{
				if ((ts = CheckRuleType(exp.car, cframeObject, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single result replaces cframeObject and the scan goes on. Several results
					// go to label 1, which reruns this loop from the already advanced exp for each
					// frame.
					if (ts.isSingletonStream())
					{
						cframeObject = (Frame)ts.getHead();
					}
					else
					{
						return ts.flatmap(new GenericInternalFunction(this, 1, new Object[] { exp, iseg, env, globals}));
					}
				}
				else
				{
					// exp is not nil on this path, so CheckRuleEnd gives the empty stream.
					return CheckRuleEnd(exp, cframe, env, globals);
				}
				seg.setEnd(exp);
			}
			// The whole tail was comments, so CheckRuleEnd returns cframe with Comments covering
			// all of it.
			return CheckRuleEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds with the given frame unchanged when AMHelper.isType reports exp as a
		/// DotnetCommentStatement. Otherwise there is no result.
		/// </summary>
		public Flowable CheckRuleType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(TransformationSymbols.DotnetCommentStatement, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only at the end of the list.
		/// </summary>
		public Flowable CheckRuleEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks the Label shape first. Label 0 then binds LabelName to the original element, so
		/// LabelName holds the whole Label form, not its argument.
		/// </summary>
		public Flowable ApplyRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable conditions = null;
			conditions = MatchRuleHeadFunctor(exp, cframe, env, globals);
			return conditions.flatmap(new GenericInternalFunction(this, 0, new Object[] { exp, env, globals}));
		}
		
		/// <summary>
		/// Binds LabelName and returns the frame as one result.
		/// </summary>
		public Flowable BindRuleHeadAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TransformationSymbols.LabelName, exp));
			return cframe;
		}

		/// <summary>
		/// Accepts a form headed by Label and checks its argument list.
		/// </summary>
		public Flowable MatchRuleHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Label)) != null)
			{
				return CheckRuleTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one argument: exp non-nil with a nil cdr. The argument itself is not bound.
		/// </summary>
		public Flowable CheckRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rebuilds as Seq(Stat, LabelName, Nop(), Comments), with Stat and Comments joined by
		/// crossAppend. For Stat s1 s2, label L and comment c, the items come out in the order s1,
		/// s2, L, Nop(), c.
		/// </summary>
		public Flowable ReturnRuleResult(Environment env, Globals globals)
		{
			return env.lookupVariable(TransformationSymbols.Seq).apply(env.lookupVariable(TransformationSymbols.Stat).crossAppend(env.lookupVariable(TransformationSymbols.LabelName).crossCons(env.lookupVariable(TransformationSymbols.Nop).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.Comments).crossAppend(Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Resumes a suspended step. Promise and function objects built with this closure, a label
		/// and a state array call back here with the value they produced in arg. Loop labels 19,
		/// 17, 13, 11, 7 and 3 restart a prefix search at state[0].cdr with the saved frame. The
		/// other labels take arg as the next frame or guard value. Each case's casts must match the
		/// state array built where that label is created.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable c = null;
			switch (label)
			{
				case 20: 
					// env is the closure's own environment from ClosureAtom, not a parameter. The
					// adjoined result is stored in the static InternalFunction.addjoinresult
					// before use, so calls through labels 20, 14, 8 and 4 all overwrite that one
					// field.
					InternalFunction.addjoinresult = env.adjoin(arg.getHead());
					c = DefineRuleSolutions(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 19: 
					// state holds exp, iseg, the saved frame, env and globals from
					// ApplyRuleBodyLoop. Taking cdr makes Mods one element longer.
					c = ApplyRuleBodyLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 18: 
					// arg is a frame that passed the PropertyName guard, and state[0] is the list
					// after that element.
					c = BindRuleClausePair((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 17: 
					c = BindRuleClauseLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 16: 
					// arg is the frame from the SetProperty match, and state[0] is the tail that
					// becomes PropertyTwo.
					c = BindRuleSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 15: 
					// Returns directly instead of through c: a non-false guard result yields the
					// saved frame stream, and a false one yields nothing.
					if (arg != Globals.FALSE)
					{
						return (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				
				case 14: 
					InternalFunction.addjoinresult = env.adjoin(arg.getHead());
					// Same as label 20 but continues into the GetProperty rule's suffix and query.
					c = DefineRuleAltSolutions(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 13: 
					c = ApplyRuleBodyAltLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 12: 
					c = BindRuleAltPair((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 11: 
					c = BindRuleAltLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 10: 
					c = BindRuleAltSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 9: 
					// Guard filter for the GetProperty rule, matching label 15.
					if (arg != Globals.FALSE)
					{
						return (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				
				case 8: 
					InternalFunction.addjoinresult = env.adjoin(arg.getHead());
					// Adjoins one method-rule frame and builds its replacement.
					c = SolveRuleNotEntry(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 7: 
					c = ApplyRuleNotLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 6: 
					// arg is the frame after MethodName, MethodType and MethodArgs are bound.
					// state[0] holds the elements after the ArgsMarker form.
					c = MatchRuleNotArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5: 
					c = BindRuleNotSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4: 
					InternalFunction.addjoinresult = env.adjoin(arg.getHead());
					// Adjoins one Label-rule frame and builds the Seq with the inserted Nop.
					c = ReturnRuleResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 3: 
					c = ApplyRuleFinalLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 2: 
					// arg is the frame with LabelName bound, and state[0] is the tail to scan for
					// comments.
					c = ApplyRuleFinalBody((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1: 
					// Keeps the advanced exp and the original iseg, so the new Comments segment
					// covers everything already scanned.
					c = ApplyRuleFinalBodyLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 0: 
					// state[0] is the whole Label element, which becomes LabelName.
					c = BindRuleHeadAtom((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
			}
			return c;
		}
		#endregion "InternalClosure"
		
		#region "ThisInternalClosure"
		/// <summary>
		/// Picks the rule that apply runs: 3 for SetProperty, 2 for GetProperty, 1 for the
		/// ArgsMarker method rule, 0 for the Label rule. getcopy keeps it.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Passes env to ClosureAtom. The globals argument is not stored.
		/// </summary>
		public RuleClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args against the chosen rule. When exp is CallXOperator, every match is rebuilt
		/// lazily through labels 20, 14, 8 or 4; otherwise only the first match is rebuilt, right
		/// away. With no match, CallXOperator gives the empty stream, a SymbolAtom exp is returned
		/// as is, and anything else throws OutOfTheLanguageException(exp). An id outside 0 to 3
		/// leaves both match and result null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable match = null;
			switch (closureid)
			{
				case 3: 
					match = ApplyRuleBody(args, env, globals);
					if (match != KStream.theEmptyStream)
					{
						if (exp != TransformationSymbols.CallXOperator)
						{
							// getHead takes the first frame only. Later matches from the
							// interleaved promises are not used on this path.
							result = DefineRuleSolutions(env.adjoin(match.getHead()), globals);
						}
						else
						{
							// flatmap rebuilds each matching frame, so every way of splitting args
							// yields a result.
							result = match.flatmap(new GenericInternalFunction(this, 20, new Object[] { globals}));
						}
					}
					break;
				
				case 2: 
					match = ApplyRuleBodyAlt(args, env, globals);
					if (match != KStream.theEmptyStream)
					{
						if (exp != TransformationSymbols.CallXOperator)
						{
							result = DefineRuleAltSolutions(env.adjoin(match.getHead()), globals);
						}
						else
						{
							result = match.flatmap(new GenericInternalFunction(this, 14, new Object[] { globals}));
						}
					}
					break;
				
				case 1: 
					match = ApplyRuleNot(args, env, globals);
					if (match != KStream.theEmptyStream)
					{
						if (exp != TransformationSymbols.CallXOperator)
						{
							result = SolveRuleNotEntry(env.adjoin(match.getHead()), globals);
						}
						else
						{
							result = match.flatmap(new GenericInternalFunction(this, 8, new Object[] { globals}));
						}
					}
					break;
				
				case 0: 
					match = ApplyRuleFinalEntry(args, env, globals);
					if (match != KStream.theEmptyStream)
					{
						if (exp != TransformationSymbols.CallXOperator)
						{
							result = ReturnRuleResult(env.adjoin(match.getHead()), globals);
						}
						else
						{
							result = match.flatmap(new GenericInternalFunction(this, 4, new Object[] { globals}));
						}
					}
					break;
				
			}
			// Checked after the switch, so it covers all four rules in one place.
			if (match == KStream.theEmptyStream)
			{
				if (exp == TransformationSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Copy with the same closureid bound to a different environment. The null globals is
		/// ignored by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure3(closureid, env, null);
		}
		
		/// <summary>
		/// Matcher used by the SetProperty rule for its single argument. It accepts (Seq ...) whose
		/// items contain a (VariableList (Static) ...) element: the items before it become SOne,
		/// the VariableList arguments after (Static) become VarDecls, and the items after it become
		/// STwo. For (Seq a (VariableList (Static) v1 v2) b), the result has SOne (a), VarDecls (v1
		/// v2) and STwo (b).
		/// </summary>
		[Serializable()]
		public class SequenceMatcher:SchMatcherFunc
		{
			private Environment env = null;
			public SequenceMatcher(Environment e)
			{
				env = e;
			}
			/// <summary>
			/// Rejects anything not headed by Seq and hands the Seq items to the SOne search.
			/// </summary>
			public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Seq)) != null)
				{
					return MatchSequenceArguments(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchSequenceArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSequenceLoop(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// SOne prefix search, as in the rule loops. Label 2 resumes it with SOne one element
			/// longer, from the saved frame.
			/// </summary>
			public Flowable MatchSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame globalsframe = cframe;
				Flowable ts = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(TransformationSymbols.SOne, seg));
				
				while (exp != Compound.nil)
				{
					if ((ts = MatchSequenceClauses(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return ts.interleave(new GenericPromise(this, 2, new Object[] { exp, iseg, globalsframe, env, globals}));
					}
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				return MatchSequenceClauses(exp, cframe, env, globals);
			}
			/// <summary>
			/// The current item must be a VariableList form. Label 1 then binds STwo to the items
			/// after it.
			/// </summary>
			public Flowable MatchSequenceClauses(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchSequenceFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] { exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// STwo takes all items after the VariableList form, including none.
			/// </summary>
			public Flowable BindSequenceSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSequenceSegmentFrame(exp, exp, cframe, env, globals);
			}
			public Flowable BindSequenceSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(TransformationSymbols.STwo, new SegmentAtom(exp, Compound.nil)));
			}
			/// <summary>
			/// VariableList form check. Its arguments go on to the (Static) test.
			/// </summary>
			public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.VariableList)) != null)
				{
					return MatchSequenceFunctorArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first VariableList argument must be a bare (Static), and label 0 binds the
			/// remaining arguments to VarDecls. An empty VariableList fails.
			/// </summary>
			public Flowable MatchSequenceFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchSequenceHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindSequenceSingle(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSequenceSingleFrame(exp, exp, cframe, env, globals);
			}
			public Flowable BindSequenceSingleFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(TransformationSymbols.VarDecls, new SegmentAtom(exp, Compound.nil)));
			}
			/// <summary>
			/// A (Static) form with any argument fails, because CheckSequenceEnd needs an empty
			/// tail.
			/// </summary>
			public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Static)) != null)
				{
					return CheckSequenceEnd(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable CheckSequenceEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
			/// Label 2 resumes the SOne search, label 1 binds STwo, and label 0 binds VarDecls. The
			/// state layouts match the arrays built in MatchSequenceLoop, MatchSequenceClauses and
			/// MatchSequenceFunctorArgs.
			/// </summary>
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable c = null;
				switch (label)
				{
					case 2: 
						c = MatchSequenceLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					case 1: 
						c = BindSequenceSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 0: 
						c = BindSequenceSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
				}
				return c;
			}
			
			/// <summary>
			/// Entry point reached through the SchMatcherFuncList built in MatchRuleArguments.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSequence(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Same matching steps and the same SOne, VarDecls and STwo bindings as SequenceMatcher.
		/// This is the matcher used by the GetProperty rule.
		/// </summary>
		[Serializable()]
		public class AlternativeMatcher:SchMatcherFunc
		{
			private Environment env = null;
			public AlternativeMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Seq)) != null)
				{
					return MatchAlternativeArguments(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchAlternativeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchAlternativeLoop(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// SOne prefix search before the VariableList item. Label 2 retries with a longer SOne.
			/// </summary>
			public Flowable MatchAlternativeLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame globalsframe = cframe;
				Flowable ts = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(TransformationSymbols.SOne, seg));
				
				while (exp != Compound.nil)
				{
					if ((ts = MatchAlternativeClauses(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return ts.interleave(new GenericPromise(this, 2, new Object[] { exp, iseg, globalsframe, env, globals}));
					}
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				return MatchAlternativeClauses(exp, cframe, env, globals);
			}
			/// <summary>
			/// Label 1 binds STwo to the items after the matched VariableList form.
			/// </summary>
			public Flowable MatchAlternativeClauses(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchAlternativeFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] { exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindAlternativeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindAlternativeSegmentFrame(exp, exp, cframe, env, globals);
			}
			public Flowable BindAlternativeSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(TransformationSymbols.STwo, new SegmentAtom(exp, Compound.nil)));
			}
			public Flowable MatchAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.VariableList)) != null)
				{
					return MatchAlternativeFunctorArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires a bare (Static) first argument. Label 0 binds the other arguments to
			/// VarDecls.
			/// </summary>
			public Flowable MatchAlternativeFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchAlternativeHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindAlternativeSingle(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindAlternativeSingleFrame(exp, exp, cframe, env, globals);
			}
			public Flowable BindAlternativeSingleFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(TransformationSymbols.VarDecls, new SegmentAtom(exp, Compound.nil)));
			}
			public Flowable MatchAlternativeHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Static)) != null)
				{
					return CheckAlternativeEnd(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable CheckAlternativeEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
			/// Same label meanings as in SequenceMatcher.call.
			/// </summary>
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable c = null;
				switch (label)
				{
					case 2: 
						c = MatchAlternativeLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					case 1: 
						c = BindAlternativeSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 0: 
						c = BindAlternativeSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
				}
				return c;
			}
			
			/// <summary>
			/// Entry point reached through the SchMatcherFuncList built in MatchRuleAltArguments.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchAlternative(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Same matching steps and bindings as SequenceMatcher. This is the matcher used by the
		/// method rule for the element after the ArgsMarker form.
		/// </summary>
		[Serializable()]
		public class NegationMatcher:SchMatcherFunc
		{
			private Environment env = null;
			public NegationMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchNegation(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Seq)) != null)
				{
					return MatchNegationArguments(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchNegationArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchNegationLoop(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// SOne prefix search. Label 2 resumes it one item longer from the saved frame.
			/// </summary>
			public Flowable MatchNegationLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame globalsframe = cframe;
				Flowable ts = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(TransformationSymbols.SOne, seg));
				
				while (exp != Compound.nil)
				{
					if ((ts = MatchNegationClauses(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return ts.interleave(new GenericPromise(this, 2, new Object[] { exp, iseg, globalsframe, env, globals}));
					}
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				return MatchNegationClauses(exp, cframe, env, globals);
			}
			/// <summary>
			/// Label 1 binds STwo to the items after the VariableList form.
			/// </summary>
			public Flowable MatchNegationClauses(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchNegationFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] { exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindNegationSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindNegationSegmentFrame(exp, exp, cframe, env, globals);
			}
			public Flowable BindNegationSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(TransformationSymbols.STwo, new SegmentAtom(exp, Compound.nil)));
			}
			public Flowable MatchNegationFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.VariableList)) != null)
				{
					return MatchNegationFunctorArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires a bare (Static) first argument. Label 0 binds the rest to VarDecls.
			/// </summary>
			public Flowable MatchNegationFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchNegationHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindNegationSingle(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindNegationSingleFrame(exp, exp, cframe, env, globals);
			}
			public Flowable BindNegationSingleFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(TransformationSymbols.VarDecls, new SegmentAtom(exp, Compound.nil)));
			}
			public Flowable MatchNegationHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Static)) != null)
				{
					return CheckNegationEnd(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable CheckNegationEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
			/// Label 2 resumes the SOne search, label 1 binds STwo, and label 0 binds VarDecls.
			/// </summary>
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable c = null;
				switch (label)
				{
					case 2: 
						c = MatchNegationLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					case 1: 
						c = BindNegationSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 0: 
						c = BindNegationSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
				}
				return c;
			}
			
			/// <summary>
			/// Entry point reached through the SchMatcherFuncList built in MatchRuleNotArguments.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchNegation(exp, cframe, env, globals);
			}
		}
		#endregion "ThisInternalClosure"
	}
}
