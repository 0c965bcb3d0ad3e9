/*
 * Pattern-matching and query steps on Kablok s-expressions. Each matcher takes an expression and a
 * Frame, and returns either an extended frame or KStream.theEmptyStream when the match fails.
 * Segment-list matching records a SegmentAtom under S1 in MatchSegmentIterative, and
 * MatchBoundSegment later reads that binding back, so the segment must be bound before the
 * bound-segment step runs. Alternative matches are chained lazily with flatmap and interleave over
 * numbered GenericInternalFunction and GenericPromise continuations. The remaining methods read
 * variables from the Environment, apply functions stored there and return their results.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Closures20
{
	public partial class ClosureQueryAtom:ClosureAtom
	{
		public Flowable EvaluateWhenTrue(Environment env, Globals globals)
		{
			// The match is tried only when IsMigratingUserControl is not FALSE; otherwise FALSE is
			// returned without looking at ArgDecls.
			return env.lookupVariable(UpgradeSymbols.IsMigratingUserControl).getHead() == Globals.FALSE? Globals.FALSE : TestMatchSucceeds(env, globals);
		}
		public Flowable ResolveSegmentFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Any non-segment expression fails. A segment succeeds only when its value has exactly
			// two elements, which become P1 and P2.
			if(exp is SegmentAtom)
			{
				var flow = BindTwoArguments(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
				if(flow == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame)flow;
			}
			else {
				return KStream.theEmptyStream;
			}

			return cframe;
		}
		public Flowable TestMatchSucceeds(Environment env, Globals globals)
		{
			var freezed = env.lookupVariable(UpgradeSymbols.ArgDecls).getHead();

			Flowable result = null;
			var cframe = PairFrame.nil;
			// Each match starts from the empty PairFrame. Only whether at least one frame exists
			// matters, so the frames themselves are dropped and a boolean is returned.
			if((result = MatchSegmentAtom2(freezed, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else {
				return Globals.FALSE;
			}
		}
		public Flowable MatchSegmentAtom2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return MatchCompoundList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		public Flowable MatchCompoundList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Every frame from matching the head element is passed, together with the rest of
				// the list, env and globals, to the continuation numbered 16. An empty list fails
				// at once.
				return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object [] {exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts a list of exactly one element; nil and longer lists fail.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchFunctorCdr(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		public Flowable MatchFunctorCdr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// When the helper accepts exp as a term with functor AmpArg, it returns it as a
			// compound whose cdr holds the arguments.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArg))!= null)
			{
				return DispatchCompoundMatch(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}


		}
		public Flowable DispatchCompoundMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchBoundSegment(exp, cframe, env, globals);
		}
		public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end = null;
			Compound start = null;
			// S1 must already hold a SegmentAtom from MatchSegmentIterative; any other value is
			// treated as a matcher error and throws.
			var este = cframe.getBinding(UpgradeSymbols.S1).firstValue();
			if(este is SegmentAtom)
			{
				var seg = (SegmentAtom)este;
				end = seg.getEnd();
				start = seg.getStart();
			}
			else {
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}

			// Requires exp to begin with the same elements (by equalp) as the segment from start
			// up to end. For a segment over (a b) and exp (a b c), both elements are consumed and
			// (c) goes on. An exp that is too short or differs fails. An empty segment consumes
			// nothing.
			while(start != end)
			{
				if(exp == Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				else {
					if(!exp.car.equalp(start.car))
					{
						return KStream.theEmptyStream;
					}
					else {
						start = start.cdr;
					}
				}

				exp = exp.cdr;
			}

			return MatchRemainingElements(exp, cframe, env, globals);
		}
		public Flowable MatchRemainingElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Every frame from the tail element's match is chained, with the remaining
				// elements, to continuation 15.
				return MatchFunctorTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object [] {exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Returns the frame unchanged for a one-element list.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only an AmpInteger term; FinishIfNil then rejects it if it carries any
			// arguments.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger))!= null)
			{
				return FinishIfNil(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}


		}
		public Flowable FinishIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArg))!= null)
			{
				// The argument list of the AmpArg term is matched as a leading segment followed by
				// further elements.
				return MatchSegmentWithin(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}


		}
		public Flowable MatchSegmentWithin(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Starts with the segment's start and the current position both at the head of the
			// list, so the first segment tried is empty.
			return MatchSegmentIterative(exp, exp, cframe, env, globals);
		}
		public Flowable MatchSegmentIterative(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame from before the S1 binding is kept so the promise can restart the search
			// from the original frame.
			var oframe = cframe;
			Flowable result = null;
			var var = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1, var));
			// Tries segments from shortest to longest. For arguments (x y), it first tries the
			// empty segment with (x y) left, then the segment (x) with (y) left, and so on. On the
			// first success, the frames found are interleaved with promise 14, which gets the
			// current position, the segment start and the old frame.
			while(exp != Compound.nil)
			{
				if((result = MatchListElements(exp, cframe, env, globals))!= KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 14, new object [] {exp, iseg, oframe, env, globals}));
				}

				// A failed try widens the segment by one element, so its end always equals the
				// current position.
				exp = exp.cdr;
				var.setEnd(exp);
			}

			// Here exp is nil, and MatchListElements fails on nil, so running out of elements
			// yields the empty stream.
			return MatchListElements(exp, cframe, env, globals);
		}
		public Flowable MatchListElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Frames from matching the first element are chained to continuation 13 with the
				// rest of the list.
				return MatchFunctorArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object [] {exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable AcceptIfSingleNonNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only an AmpInteger term whose argument list is empty.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger))!= null)
			{
				return AcceptIfNil(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}


		}
		public Flowable AcceptIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length is checked first, so car and the following cdr are used only on a two-element
			// list. Other lengths fail without adding bindings.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.P1, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.P2, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var oframe = cframe;
			// Frames from the KeyDownEvent test come first, and promise 12 receives the same
			// expression and the unmodified frame for more results.
			Flowable result = MatchPredicateTail(exp, cframe, env, globals);
			return  result.interleave(new GenericPromise(this, 12, new object [] {exp, oframe, env, globals}));
		}
		public Flowable MatchHeadPredicate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPredicateArgs(exp, cframe, env, globals);
		}
		public Flowable MatchPredicateArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds for an AmpId term with exactly one argument that is equalp to
			// VbNameTable.KeyUpEvent.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId))!= null)
			{
				return MatchConstantPredicate(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}


		}
		public Flowable MatchConstantPredicate(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbNameTable.KeyUpEvent))
			{
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		public Flowable MatchPredicateTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Like MatchPredicateArgs, but the single argument must equal
			// VbNameTable.KeyDownEvent.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId))!= null)
			{
				return MatchAlternatePredicate(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}


		}
		public Flowable MatchAlternatePredicate(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbNameTable.KeyDownEvent))
			{
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
		public Flowable RunSolveQuery(Environment env, Globals globals)
		{
			// A child environment holds Temp, so the caller's environment is not given that
			// variable.
			env = new Environment(env);
			// ForceActivexArgTypes is applied to the list (FunctionRef ArgDecls Expressions).
			// forceAllSolutions runs the setVariable result completely before Temp is read.
			env.setVariable(UpgradeSymbols.Temp, env.lookupVariable(UpgradeSymbols.ForceActivexArgTypes).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons(env.lookupVariable(UpgradeSymbols.Expressions).crossCons(Compound.nil))), null, globals)).forceAllSolutions();

			// A non-null Temp is returned directly. When IsNull reports true, the secondary path
			// runs in the same child environment.
			return env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE? env.lookupVariable(UpgradeSymbols.Temp) : RunSecondaryQuery(env, globals);
		}
		public Flowable RunSecondaryQuery(Environment env, Globals globals)
		{
			// Sends TypeMismatchMessage followed by FunctionRef, ArgDecls and Expressions to
			// ReportErrorToConsole, and forces it so the report happens before the result is
			// built.
			env.lookupVariable(UpgradeSymbols.ReportErrorToConsole).apply(VbNameTable.TypeMismatchMessage.crossCons(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons(env.lookupVariable(UpgradeSymbols.Expressions).crossCons(Compound.nil)))), null, globals).forceAllSolutions();

			// After the report, the result is ToRes applied to Expressions alone.
			return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expressions).crossCons(Compound.nil), null, globals);
		}
		public Flowable SolveWithAdjoinedFrame(Environment env, Globals globals)
		{
			var freezed = env.lookupVariable(UpgradeSymbols.FunctionRef).getHead();

			Flowable result = null;
			var cframe = PairFrame.nil;
			// Only the first matching frame is used. Its bindings are adjoined so the final query
			// can look them up as variables. If no frame matches, EmptyText is returned.
			if((result = MatchQueryArguments(freezed, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return SolveFinalQuery(env, globals);
			}
			else {
				return VbNameTable.EmptyText;
			}
		}
		public Flowable SolveFinalQuery(Environment env, Globals globals)
		{
			// Eventname and EventName are separate symbols: the string form of EventName is stored
			// under Eventname and forced before CompName is converted.
			env.setVariable(UpgradeSymbols.Eventname, env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.EventName).crossAppend(Compound.nil), null, globals)).forceAllSolutions();

			return env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.CompName).crossAppend(Compound.nil), null, globals);
		}
		public Flowable MatchQueryArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an AmpId term reaches EvaluateExpression, which receives its argument list;
			// anything else yields the empty stream.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId))!= null)
			{
				return EvaluateExpression(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
	}
}
