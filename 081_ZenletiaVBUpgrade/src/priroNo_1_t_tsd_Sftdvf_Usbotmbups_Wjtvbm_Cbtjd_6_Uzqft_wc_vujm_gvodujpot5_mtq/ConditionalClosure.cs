/*
 * Expands a conditional form into a structure assembled by builder procedures looked up in the
 * environment. ExtractArgumentFrame binds the two call arguments to Target and Subject.
 * EvaluateAlternatives then tries a fixed sequence of matchers against Subject. The first matcher
 * that returns a frame has that frame adjoined to the environment before its paired continuation
 * runs. Two of those continuations define Partition by applying PartitionBuilder to the rest
 * arguments, then split Partition into leading and trailing parts to build the result. Matchers
 * report failure by returning the shared empty stream, and the expansion throws
 * OutOfTheLanguageException if nothing matches.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	[Serializable()]
	public partial class ConditionalClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts only a two-element argument list: for (t s) it binds Target to t and Subject to
		/// s in a fresh frame. Any other length yields the empty stream instead of throwing, so
		/// callers must test the result before using it as a frame.
		/// </summary>
		public Flowable ExtractArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Target, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Subject, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			return EvaluateAlternatives(env, globals);
		}
		public Flowable EvaluateAlternatives(Environment env, Globals globals)
		{
			// Only the head of the Subject value is matched; any further solutions it carries are
			// ignored.
			Sexp subject = env.lookupVariable(SymbolCatalog.Subject).getHead();
			Flowable flowable = null;
			Frame cframe = PairFrame.nil;
			// The object casts make this a reference comparison against the single empty-stream
			// sentinel, bypassing any overloaded equality. On success, only the first frame of the
			// matcher's result is adjoined to env.
			if ((object) (flowable = EvaluateSingleItem(subject, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				return DefineAndSolveSingle(env, globals);
			}
			if ((object) (flowable = EvaluateAlternative(subject, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				return DefineAndSolve(env, globals);
			}
			// This must run before MatchFunctorTail. Both accept the conditional functor with a
			// condition argument, but the tail matcher succeeds for every such form, so testing it
			// earlier would shadow this branch.
			if ((object) (flowable = MatchFunctorAndBindRest(subject, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				return DefineQueryAndEvaluate(env, globals);
			}
			if ((object) (flowable = MatchFunctorTail(subject, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				return DefineRuleAndContinue(env, globals);
			}
			// Reached only when all four matchers returned the empty stream.
			throw new OutOfTheLanguageException(Keywords.NoMatchingForm);
		}
		/// <summary>
		/// Defines Partition by applying PartitionBuilder to a three-item list: the RestArguments
		/// segment, ListBuilder applied to a two-entry list of SuccessFrame, and ListBuilder
		/// applied to an empty list. The stream from defineVariable is forced in full before
		/// EvaluateRuleBody reads Partition. Keywords.DoubleSuccessList is built on first use and
		/// then reused through the ?? assignment.
		/// </summary>
		public Flowable DefineRuleAndContinue(Environment env, Globals globals)
		{
			(env.defineVariable(SymbolCatalog.Partition, env.lookupVariable(SymbolCatalog.PartitionBuilder).apply(env.lookupVariable(SymbolCatalog.RestArguments).crossCons(env.lookupVariable(SymbolCatalog.ListBuilder).apply((Keywords.DoubleSuccessList ?? (Keywords.DoubleSuccessList = new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, Compound.nil)))), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListBuilder).apply(Compound.nil, (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals))).forceAllSolutions();
			return EvaluateRuleBody(env, globals);
		}
		/// <summary>
		/// Requires Partition's head to be a segment of exactly two items, which become LeadingPart
		/// and TrailingPart; any other shape throws NoMatchingForm.
		/// </summary>
		public Flowable EvaluateRuleBody(Environment env, Globals globals)
		{
			Sexp subject = env.lookupVariable(SymbolCatalog.Partition).getHead();
			Flowable flowable = null;
			if ((object) (flowable = ExtendFrameWithSegment(subject, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				// ResultBuilder receives five items in this order. First comes a header from
				// TargetBuilder(Target) and KeywordBuilder(conditional keyword list). Next is a
				// wrapper around a block holding TestBuilder applied with Condition, followed by
				// the clause marker. Then come an application of BodyBuilder with LeadingPart,
				// another with TrailingPart, and finally the Continuation value. Every builder
				// gets its arguments as a crossCons list ending in Compound.nil.
				return env.lookupVariable(SymbolCatalog.ResultBuilder).apply(env.lookupVariable(SymbolCatalog.HeaderBuilder).apply(env.lookupVariable(SymbolCatalog.TargetBuilder).apply(env.lookupVariable(SymbolCatalog.Target).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordBuilder).apply((Keywords.ConditionalKeywordList ?? (Keywords.ConditionalKeywordList = new Compound(Keywords.ConditionalKeyword, Compound.nil))), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.WrapperBuilder).apply(env.lookupVariable(SymbolCatalog.BlockBuilder).apply(env.lookupVariable(SymbolCatalog.ApplicationBuilder).apply(env.lookupVariable(SymbolCatalog.TestBuilder).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Condition).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Keywords.ClauseMarker.crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ApplicationBuilder).apply(env.lookupVariable(SymbolCatalog.BodyBuilder).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.LeadingPart).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ApplicationBuilder).apply(env.lookupVariable(SymbolCatalog.BodyBuilder).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.TrailingPart).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Continuation).crossCons(Compound.nil))))), (Flowable) null, globals);
			}
			throw new OutOfTheLanguageException(Keywords.NoMatchingForm);
		}

		/// <summary>
		/// Fails with the empty stream when expr is not a SegmentAtom, or when its contents are not
		/// exactly a pair.
		/// </summary>
		public Flowable ExtendFrameWithSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr is SegmentAtom)
			{
				Flowable theMatchedFlowable = BindPairSegment(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
				if ((object) theMatchedFlowable == (object) KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame) theMatchedFlowable;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// For segment contents (a b), binds LeadingPart to a and TrailingPart to b. Lists of
		/// length 0, 1, or 3 and more give the empty stream.
		/// </summary>
		public Flowable BindPairSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.LeadingPart, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TrailingPart, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches any conditional-functor form that has at least a condition argument, and passes
		/// only the arguments after the functor onward.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ConditionalFunctor)) != (object) null)
			{
				return BindFirstAndRest((((Compound) exp).cdr), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// For arguments (c x y), binds Condition to c and RestArguments to the segment (x y). A
		/// lone (c) gives an empty RestArguments segment, while no arguments at all fails.
		/// </summary>
		public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Condition, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment starts at the current position of exp and ends at Compound.nil, so it
			// spans every remaining argument. This step cannot fail.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestArguments, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Mirrors DefineRuleAndContinue, except that the second list holds a single SuccessFrame,
		/// so RunQueryBody expects Partition to yield a one-item segment.
		/// </summary>
		public Flowable DefineQueryAndEvaluate(Environment env, Globals globals)
		{
			(env.defineVariable(SymbolCatalog.Partition, env.lookupVariable(SymbolCatalog.PartitionBuilder).apply(env.lookupVariable(SymbolCatalog.RestArguments).crossCons(env.lookupVariable(SymbolCatalog.ListBuilder).apply((Keywords.SingleSuccessList ?? (Keywords.SingleSuccessList = new Compound(Keywords.SuccessFrame, Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListBuilder).apply(Compound.nil, (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals))).forceAllSolutions();
			return RunQueryBody(env, globals);
		}
		/// <summary>
		/// Unlike EvaluateRuleBody, this binds only TrailingPart, and ResultBuilder receives four
		/// items with no LeadingPart application.
		/// </summary>
		public Flowable RunQueryBody(Environment env, Globals globals)
		{
			Sexp subject = env.lookupVariable(SymbolCatalog.Partition).getHead();
			Flowable flowable = null;
			if ((object) (flowable = ExtendFrameWithSingle(subject, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				return env.lookupVariable(SymbolCatalog.ResultBuilder).apply(env.lookupVariable(SymbolCatalog.HeaderBuilder).apply(env.lookupVariable(SymbolCatalog.TargetBuilder).apply(env.lookupVariable(SymbolCatalog.Target).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordBuilder).apply((Keywords.ConditionalKeywordList ?? (Keywords.ConditionalKeywordList = new Compound(Keywords.ConditionalKeyword, Compound.nil))), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.WrapperBuilder).apply(env.lookupVariable(SymbolCatalog.BlockBuilder).apply(env.lookupVariable(SymbolCatalog.ApplicationBuilder).apply(env.lookupVariable(SymbolCatalog.TestBuilder).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Condition).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Keywords.ClauseMarker.crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ApplicationBuilder).apply(env.lookupVariable(SymbolCatalog.BodyBuilder).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.TrailingPart).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Continuation).crossCons(Compound.nil)))), (Flowable) null, globals);
			}
			throw new OutOfTheLanguageException(Keywords.NoMatchingForm);
		}
		public Flowable ExtendFrameWithSingle(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr is SegmentAtom)
			{
				Flowable theMatchedFlowable = BindSingleElement(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
				if ((object) theMatchedFlowable == (object) KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame) theMatchedFlowable;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// True only for a one-element list: nil fails the first test, and a list with a second
			// cell fails the second. For (a), TrailingPart is bound to a.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TrailingPart, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs the functor, a condition, and at least one more argument, so (c) alone fails here
		/// but still matches MatchFunctorTail.
		/// </summary>
		public Flowable MatchFunctorAndBindRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ConditionalFunctor)) != (object) null)
			{
				return BindRestArguments((((Compound) exp).cdr), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindRestArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Condition, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				// For arguments (c x y), Condition is bound to c, and x is passed to EvaluateForm
				// under that frame. Each resulting solution is then flatmapped through a
				// GenericInternalFunction that holds this closure, the remaining (y), env, and
				// globals.
				return (EvaluateForm(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds RestArguments to a segment covering all of exp; AddSegmentBinding3 receives exp as
		/// both its list and its segment start.
		/// </summary>
		public Flowable BuildSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding3(exp, exp, cframe, env, globals);
		}
		public Flowable AddSegmentBinding3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestArguments, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
	}
}
