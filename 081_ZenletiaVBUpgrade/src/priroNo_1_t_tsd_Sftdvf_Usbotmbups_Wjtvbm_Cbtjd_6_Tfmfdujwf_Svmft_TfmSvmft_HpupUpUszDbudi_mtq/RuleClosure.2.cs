/*
 * Implements a pattern-directed rewrite closure over s-expression lists. apply picks one of four
 * behaviours by closureid: two bind and return their single argument, and two match it against a
 * nested functor pattern and rebuild it from the bindings. Matching is a chain of small methods;
 * each checks one functor or list shape and returns either the extended Frame as success or
 * KStream.theEmptyStream as failure. Segment searches bind a SegmentAtom prefix, try each
 * position, and interleave a GenericPromise so later positions yield further matches.
 * Continuations re-enter through call with the integer label recorded in each GenericPromise or
 * GenericInternalFunction, so labels and call cases must stay in step.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq {
	[Serializable]
	public class RuleClosure:ClosureAtom {
		/// <summary>
		/// Matcher function handed to MatchSchArgs by MatchPatternArguments. It passes cframe
		/// through unchanged when the examined expression is a z1207759 form whose single argument
		/// is equalp to the first value bound to z1208451, and fails with the empty stream
		/// otherwise. It therefore needs z1208451 already bound, which BindHeadLiteral does earlier
		/// in the same match.
		/// </summary>
		[Serializable]
		public class LiteralMatcher:SchMatcherFunc {
			private Environment env=null;
			public LiteralMatcher(Environment e) {
				env=e;
			}
			public Flowable MatchLiteralElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207759))!=null) {
					return CheckLiteralBinding(((Compound)exp).cdr, cframe, env, globals);
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable CheckLiteralBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
				// Succeeds only for exactly one argument: an empty list or one with a second cell
				// fails before the binding is read. Example: with z1208451 bound to x, the
				// argument list (x) returns cframe, while (y) or (x x) returns the empty stream.
				if(!(exp==Compound.nil||exp.cdr!=Compound.nil||!cframe.getBinding(QuerySymbols.z1208451).firstValue().equalp(exp.car))) {
					return cframe;
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchLiteralElement(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Applies the same test as LiteralMatcher; MatchSchemeArgumentsOrFail uses it as a filter
		/// over the expression whose z1207771 element supplied z1208451.
		/// </summary>
		[Serializable]
		public class BoundLiteralMatcher:SchMatcherFunc {
			private Environment env=null;
			public BoundLiteralMatcher(Environment e) {
				env=e;
			}
			public Flowable MatchBoundLiteralElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207759))!=null) {
					return CheckBoundLiteralBinding(((Compound)exp).cdr, cframe, env, globals);
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable CheckBoundLiteralBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
				if(!(exp==Compound.nil||exp.cdr!=Compound.nil||!cframe.getBinding(QuerySymbols.z1208451).firstValue().equalp(exp.car))) {
					return cframe;
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchBoundLiteralElement(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Selects which of the four behaviours in apply this closure performs; getcopy carries it
		/// over to copies.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is not stored; the environment goes to the base class and is read
		/// as env by apply and call.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals):base(env) {
			closureid=cid;
		}
		/// <summary>
		/// Binds the sole argument to m207784 in a fresh frame; any other argument count yields the
		/// empty stream, which apply then routes to its fallback.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame frame= PairFrame.nil;
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
				frame=frame.addBinding(new Binding(QuerySymbols.m207784, exp.car));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reads back the value bound by BindSingleArgument, so closure 3 returns its single
		/// argument after a round trip through the environment.
		/// </summary>
		public Flowable ReturnBoundArgument(Environment env, Globals globals) {
			return env.lookupVariable(QuerySymbols.m207784);
		}
		/// <summary>
		/// Entry of the closure-2 match: the argument list must hold exactly one expression, which
		/// is matched starting from an empty frame.
		/// </summary>
		public Flowable DispatchFirstElement(Compound exp, Environment env, Globals globals) {
			Frame cframe= PairFrame.nil;
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
				return MatchFunctorArguments(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1207819))!=null) {
				return ProcessArgumentList(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ProcessArgumentSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches the list for a position where ProcessSingleElement succeeds, binding m207806 to
		/// the segment from iseg up to that position. ProcessSingleElement accepts only a
		/// one-element list, so only the last cell can succeed. For (a b c), m207806 ends up as a b
		/// and c is the element matched.
		/// </summary>
		public Flowable ProcessArgumentSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame iframe=cframe;
			Flowable result=null;
			SegmentAtom sa=new SegmentAtom(iseg, exp);
			// The same SegmentAtom is bound once and widened in place by setEnd as the loop
			// advances, so the frame sees the prefix up to the cell being tried.
			cframe=cframe.addBinding(new Binding(QuerySymbols.m207806, sa));
			while(exp!=Compound.nil) {
				if((result=ProcessSingleElement(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					// On success the remaining positions are offered lazily: label 8 in call
					// restarts this search one cell later from iframe, the frame without this
					// segment binding, so each alternative gets its own SegmentAtom.
					return result.interleave(new GenericPromise(this, 8, exp, iseg, iframe, env, globals));
				}
				else {
					exp=exp.cdr;
					sa.setEnd(exp);
				}
			}
			// exp is nil here, so this call returns the empty stream and the search fails.
			return ProcessSingleElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts only a one-element list, whose element must be an m207976 form.
		/// </summary>
		public Flowable ProcessSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
				return ExpandElementFunctor(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandElementFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207976))!=null) {
				return FlatMapRemainingElements(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument of the m207976 form goes through FlatMapExpressionResult, and each
		/// frame it yields continues through label 7. An empty argument list fails.
		/// </summary>
		public Flowable FlatMapRemainingElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil) {
				return FlatMapExpressionResult(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 7 continuation: the remaining arguments of the m207976 form must be exactly one
		/// m207978 form, whose single argument must in turn be a z1207979 form.
		/// </summary>
		public Flowable ProcessLeadingElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
				return ExpandLeadingFunctor(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207978))!=null) {
				return ProcessSingleOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
				return ExpandSingleOperandFunctor(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSingleOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207979))!=null) {
				return MatchPatternArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The z1207979 form needs exactly two arguments. The first is bound to m207980, and the
		/// second is checked by MatchSchArgs with a LiteralMatcher. Example: (p q) binds p and
		/// matches q, while (p) and (p q r) fail.
		/// </summary>
		public Flowable MatchPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool length=exp==Compound.nil;
			if(!length) {
				cframe=cframe.addBinding(new Binding(QuerySymbols.m207980, exp.car));
				exp=exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			length=exp==Compound.nil||exp.cdr!=Compound.nil;
			if(!length) {
				// The matcher output is flat-mapped through a SchMatcherInternalFunction keyed on
				// m207870 with a fresh matcher list over the same expression;
				// BuildExpansionTemplate later reads m207870.
				return new MatchSchArgs().apply(new SchMatcherFuncList(new LiteralMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(QuerySymbols.m207870, new SchMatcherFuncList(new LiteralMatcher(env), null), exp.car, env));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the m207976 form's first argument, then passes each resulting frame to label 6,
		/// so the MatchSchemeArgumentsOrFail filter runs with z1208451 and z1207821 already bound.
		/// </summary>
		public Flowable FlatMapExpressionResult(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable result=null;
			result=ExpandFunctorRest(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 6, exp, env, globals));
		}
		/// <summary>
		/// Acts as a guard: it keeps cframe when the BoundLiteralMatcher search over exp yields
		/// anything, and discards any bindings that search made.
		/// </summary>
		public Flowable MatchSchemeArgumentsOrFail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(new MatchSchArgs().apply(new SchMatcherFuncList(new BoundLiteralMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(QuerySymbols.m207870, new SchMatcherFuncList(new BoundLiteralMatcher(env), null), exp, env))==KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable ExpandFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1207819))!=null) {
				return ProcessRestArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessRestArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ProcessRestSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Runs the same segment search as ProcessArgumentSegments, but with m207796 as the prefix
		/// and no last-position restriction, because FlatMapRestElements accepts any non-empty
		/// list. Example: for (a (z1207771 x) b (z1207771 y)) the first match binds m207796 to a,
		/// z1208451 to x and z1207821 to b (z1207771 y); label 5 later yields the match on y.
		/// </summary>
		public Flowable ProcessRestSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame iframe=cframe;
			Flowable result=null;
			SegmentAtom sa=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(QuerySymbols.m207796, sa));
			while(exp!=Compound.nil) {
				if((result=FlatMapRestElements(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					return result.interleave(new GenericPromise(this, 5, exp, iseg, iframe, env, globals));
				}
				else {
					exp=exp.cdr;
					sa.setEnd(exp);
				}
			}
			return FlatMapRestElements(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the cell's head as a z1207771 form and, through label 4, binds the cells after
		/// it as the tail segment.
		/// </summary>
		public Flowable FlatMapRestElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil) {
				return ExpandTailFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessTailArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z1207821 to every cell from exp to the end of the list; this step cannot fail.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe=cframe.addBinding(new Binding(QuerySymbols.z1207821, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ExpandTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1207771))!=null) {
				return BindHeadLiteral(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The z1207771 form must have exactly one argument, which becomes z1208451.
		/// </summary>
		public Flowable BindHeadLiteral(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
				cframe=cframe.addBinding(new Binding(QuerySymbols.z1208451, exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rebuilds the closure-2 result from env: segment variables m207806, m207796 and z1207821
		/// are spliced with crossAppend, single variables are added with crossCons, and each
		/// functor symbol's value is applied to its assembled list. The matched z1207771 element is
		/// not copied; its argument z1208451 reappears under m207820, followed by z1207821, inside
		/// a new m208012 form. That form follows the z1207979 form, which now holds m207980 and a
		/// z1207981 form built from m207870.
		/// </summary>
		public Flowable BuildExpansionTemplate(Environment env, Globals globals) {
			return env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.m207806).crossAppend(env.lookupVariable(QuerySymbols.m207976).apply(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.m207796).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(QuerySymbols.m207978).apply(env.lookupVariable(QuerySymbols.z1207979).apply(env.lookupVariable(QuerySymbols.m207980).crossCons(env.lookupVariable(QuerySymbols.z1207981).apply(env.lookupVariable(QuerySymbols.m207870).crossCons(env.lookupVariable(QuerySymbols.m207982).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.m208012).apply(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.m207820).apply(env.lookupVariable(QuerySymbols.z1208451).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(QuerySymbols.z1207821).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Closure 1 counterpart of BindSingleArgument, using z1207969 as the variable.
		/// </summary>
		public Flowable BindKeywordArgument(Compound exp, Environment env, Globals globals) {
			Frame frame= PairFrame.nil;
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
				frame=frame.addBinding(new Binding(QuerySymbols.z1207969, exp.car));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable LookupKeywordArgument(Environment env, Globals globals) {
			return env.lookupVariable(QuerySymbols.z1207969);
		}
		/// <summary>
		/// Entry of the closure-0 match over a single expression that must be a z1207819 form.
		/// </summary>
		public Flowable ParseKeywordPattern(Compound exp, Environment env, Globals globals) {
			Frame cframe= PairFrame.nil;
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
				return ExpandKeywordFunctor(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandKeywordFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1207819))!=null) {
				return ProcessKeywordArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessKeywordArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ProcessKeywordSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds an m207976 form anywhere in the list and binds the cells before it to m207806.
		/// Label 2 resumes at the next cell for further matches, and label 1 binds the cells after
		/// the match to z1207821.
		/// </summary>
		public Flowable ProcessKeywordSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame iframe=cframe;
			Flowable result=null;
			SegmentAtom sa=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(QuerySymbols.m207806, sa));
			while(exp!=Compound.nil) {
				if((result=FlatMapKeywordElements(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					return result.interleave(new GenericPromise(this, 2, exp, iseg, iframe, env, globals));
				}
				else {
					exp=exp.cdr;
					sa.setEnd(exp);
				}
			}
			return FlatMapKeywordElements(exp, cframe, env, globals);
		}
		public Flowable FlatMapKeywordElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil) {
				return ExpandKeywordOperandFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 1 continuation: binds z1207821 to the cells after the matched m207976 element.
		/// </summary>
		public Flowable ProcessKeywordTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindKeywordSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindKeywordSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe=cframe.addBinding(new Binding(QuerySymbols.z1207821, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ExpandKeywordOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207976))!=null) {
				return BindFirstKeywordOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The m207976 form must have exactly two arguments: the first is bound to z1207977, and
		/// the second must be an m207978 form. BindSecondKeywordOperand applies the same
		/// two-argument rule with z1208367 and an m208012 form.
		/// </summary>
		public Flowable BindFirstKeywordOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool length=exp==Compound.nil;
			if(!length) {
				cframe=cframe.addBinding(new Binding(QuerySymbols.z1207977, exp.car));
				exp=exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			length=exp==Compound.nil||exp.cdr!=Compound.nil;
			if(!length) {
				return ExpandSecondOperandFunctor(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSecondOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207978))!=null) {
				return BindSecondKeywordOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSecondKeywordOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool length=exp==Compound.nil;
			if(!length) {
				cframe=cframe.addBinding(new Binding(QuerySymbols.z1208367, exp.car));
				exp=exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			length=exp==Compound.nil||exp.cdr!=Compound.nil;
			if(!length) {
				return ExpandThirdOperandFunctor(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandThirdOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m208012))!=null) {
				return ProcessThirdOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The m208012 form must have exactly one argument, a z1207819 form whose list is checked
		/// next.
		/// </summary>
		public Flowable ProcessThirdOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
				return ExpandFourthOperandFunctor(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandFourthOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1207819))!=null) {
				return FlatMapOperandSequence(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only the first element of the inner list is tried, with no segment search. It must be a
		/// z1207771 form with one argument, which is bound to z1207791, and label 0 binds the
		/// remaining elements to m207796. An empty inner list fails.
		/// </summary>
		public Flowable FlatMapOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil) {
				return ExpandOperandFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindOperandSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe=cframe.addBinding(new Binding(QuerySymbols.m207796, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ExpandOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207771))!=null) {
				return BindOperandValue(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindOperandValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
				cframe=cframe.addBinding(new Binding(QuerySymbols.z1207791, exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rebuilds the closure-0 result in the shape of the matched input, except that the first
		/// inner z1207771 element is rebuilt as the value of m207820 applied to z1207791. Example:
		/// (z1207771 v) r1 r2 inside the m208012 form becomes (m207820 v) r1 r2, with the m207806
		/// prefix and the z1207821 tail kept around the m207976 form.
		/// </summary>
		public Flowable BuildOperandTemplate(Environment env, Globals globals) {
			return env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.m207806).crossAppend(env.lookupVariable(QuerySymbols.m207976).apply(env.lookupVariable(QuerySymbols.z1207977).crossCons(env.lookupVariable(QuerySymbols.m207978).apply(env.lookupVariable(QuerySymbols.z1208367).crossCons(env.lookupVariable(QuerySymbols.m208012).apply(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.m207820).apply(env.lookupVariable(QuerySymbols.z1207791).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(QuerySymbols.m207796).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.z1207821).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher: each label matches the number given to a GenericPromise or
		/// GenericInternalFunction above, and state holds the values captured there in the same
		/// order. Labels 8, 5 and 2 resume a segment search one cell past state[0]; the others
		/// receive the current frame in arg.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable result=null;
			switch(label) {
			case 9:
				// Labels 9 and 3 build a template for one match. The frame at the head of arg is
				// adjoined to the closure's own env rather than to an environment from state, and
				// the result is held in the static InternalFunction.addjoinresult before use.
				InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
				result=BuildExpansionTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 8:
				result=ProcessArgumentSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 7:
				result=ProcessLeadingElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 6:
				result=MatchSchemeArgumentsOrFail((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 5:
				result=ProcessRestSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 4:
				result=ProcessTailArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 3:
				InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
				result=BuildOperandTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 2:
				result=ProcessKeywordSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 1:
				result=ProcessKeywordTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 0:
				result=ProcessOperandSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Runs the behaviour picked by closureid on args. exp selects the mode: when it is
		/// m207856, the two matching closures return a stream with one template per match;
		/// otherwise only the first match's frame is rebuilt.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable r=null;
			Flowable result=null;
			bool length;
			switch(closureid) {
			case 3:
				result=BindSingleArgument(args, env, globals);
				length=result!=KStream.theEmptyStream;
				if(length) r=ReturnBoundArgument(env.adjoin((Frame)result.getHead()), globals);
				break;
			case 2:
				result=DispatchFirstElement(args, env, globals);
				length=result!=KStream.theEmptyStream;
				if(length) {
					length=exp==QuerySymbols.m207856;
					if(!length) r=BuildExpansionTemplate(env.adjoin((Frame)result.getHead()), globals);
					else r=result.flatmap(new GenericInternalFunction(this, 9, globals));
				}
				break;
			case 1:
				result=BindKeywordArgument(args, env, globals);
				length=result!=KStream.theEmptyStream;
				if(length) r=LookupKeywordArgument(env.adjoin((Frame)result.getHead()), globals);
				break;
			case 0:
				result=ParseKeywordPattern(args, env, globals);
				length=result!=KStream.theEmptyStream;
				if(length) {
					length=exp==QuerySymbols.m207856;
					if(!length) r=BuildOperandTemplate(env.adjoin((Frame)result.getHead()), globals);
					else r=result.flatmap(new GenericInternalFunction(this, 3, globals));
				}
				break;
			}
			// When the match failed, exp also decides the fallback: m207856 gives the empty
			// stream, any other symbol is returned as the result, and a non-symbol raises
			// OutOfTheLanguageException.
			length=result!=KStream.theEmptyStream;
			if(!length) {
				length=exp!=QuerySymbols.m207856;
				if(!length) r=KStream.theEmptyStream;
				else {
					length=exp is SymbolAtom;
					if(length) r=exp;
					else throw new OutOfTheLanguageException(exp);
				}
			}
			
			return r;
		}
		/// <summary>
		/// Copies keep the closureid but take the supplied environment; globals are passed as null,
		/// which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new RuleClosure(closureid, env, null);
		}
	}
}
