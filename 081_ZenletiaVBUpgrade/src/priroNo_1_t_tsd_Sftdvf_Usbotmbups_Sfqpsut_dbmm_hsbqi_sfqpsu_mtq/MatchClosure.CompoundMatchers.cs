/*
 * Implements a backtracking pattern matcher over s-expression lists, built as chains of methods
 * that each return a Flowable: the empty stream for failure, or a Frame of bindings as one
 * solution. Compound input flows through MatchCompound, MatchSegmentSequence and
 * MatchFirstThenRest, which grow a segment binding one element at a time and pass each element to
 * functor checks such as MatchFunctorPattern and MatchTailFunctor. MatchSegmentValueSequence
 * repeats that shape one level down. Alternatives not yet explored are deferred to GenericPromise
 * and GenericInternalFunction objects, which carry a numeric tag and the captured arguments.
 * ResolveMatchResult filters frames through a rule, and DefineMatchVariables defines two variables
 * in order before RunMatchPhases tries two evaluation routes.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq
{
	public partial class MatchClosure : ClosureAtom
	{
		public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Nil has nothing to match, so it fails at once with the empty stream.
			if ( exp != Compound.nil)
			{
				// The list is rewritten by withEndingAtomToKons before matching, so the tail is in
				// the form the later cdr walks expect.
				return MatchExpression(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSegmentAtom2(exp, cframe, env, globals);
		}
		
		public Flowable MatchSegmentAtom2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom can match here. Any other expression fails, because its segment
			// value is what gets scanned.
			if ( exp is SegmentAtom)
			{
				return MatchSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans exp from left to right. It binds m181926 to a segment that runs from iseg up to
		/// the current position, and tries the rest of the pattern at each position. For iseg (a b
		/// c), the segment is first empty, then covers a after one step, then a b.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame originalFrame = cframe;
			Flowable solution = null;
			
			// Start and end are the same list, so the segment begins empty.
			SegmentAtom results = new SegmentAtom(iseg, exp);
			
			// The binding is added once, and results is then changed in place by setEnd. The frame
			// therefore always sees the current segment end.
			cframe = cframe.addBinding(new Binding( SymbolTable2.m181926, results));
			while ( exp != Compound.nil)
			{
				// The first position that gives a solution ends the scan. Its solutions are
				// interleaved with a promise that can resume the search later.
				if ( (solution = MatchFirstThenRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The promise captures originalFrame rather than cframe, so the resumed search
					// starts without the m181926 binding added here.
					return solution.interleave(new GenericPromise(this, 39, new object[] { exp, iseg, originalFrame, env, globals }));
				}
				
				exp = exp.cdr;
				results.setEnd(exp);
			}
			
			// The loop only exits when exp is nil, and MatchFirstThenRest returns the empty stream
			// for nil. So this call always fails.
			return MatchFirstThenRest(exp, cframe, env, globals);
		}
		
		public Flowable MatchFirstThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
			{
				// The head element must pass MatchFunctorPattern. Each frame it yields is then
				// given to internal function 38 along with the remaining elements.
				return MatchFunctorPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 38, new object[] { exp.cdr, env, globals }));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds m181916 to everything from exp to the end of the list. iseg is not read. The frame
		/// itself is returned as the single solution.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding( SymbolTable2.m181916, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not an m181668 form. Otherwise
			// its argument list (the cdr) is matched.
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m181668)) != null)
			{
				return MatchSingleElement(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly two arguments. The first is skipped without being bound, and the second
		/// must be a SegmentAtom. For example, (x (y) z) fails because it has a third argument.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
			}
			
			if ( exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchSegmentElement2(exp.car, cframe, env, globals);
			}
		}
		
		public Flowable MatchSegmentElement2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp is SegmentAtom)
			{
				return MatchSegmentValue2(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentValue2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentValueSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Works like MatchSegmentSequence, but binds m181910, and each position is tried with
		/// MatchElementsThenRest and promise tag 37.
		/// </summary>
		public Flowable MatchSegmentValueSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame originalFrame = cframe;
			Flowable solution = null;
			
			SegmentAtom results = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding( SymbolTable2.m181910, results));
			while ( exp != Compound.nil)
			{
				if ( (solution = MatchElementsThenRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return solution.interleave(new GenericPromise(this, 37, new object[] { exp, iseg, originalFrame, env, globals }));
				}
				
				exp = exp.cdr;
				results.setEnd(exp);
			}
			
			// exp is nil at this point, so this final attempt always yields the empty stream.
			return MatchElementsThenRest(exp, cframe, env, globals);
		}
		
		public Flowable MatchElementsThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
			{
				return MatchTailFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 36, new object[] { exp.cdr, env, globals }));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegment2(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds m181900 to the remaining list. iseg is not read.
		/// </summary>
		public Flowable BindTailSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding( SymbolTable2.m181900, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m181668)) != null)
			{
				return MatchHeadElement(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds m181860 to the first argument. It then requires exactly one more argument, which
		/// must be an m181804 form.
		/// </summary>
		public Flowable MatchHeadElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding( SymbolTable2.m181860, exp.car));
				exp = exp.cdr;
			}
			
			if ( exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchLastFunctor(exp.car, cframe, env, globals);
			}
		}
		
		public Flowable MatchLastFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m181804)) != null)
			{
				return MatchEmptyFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds with the frame unchanged only when exactly one argument is present. Zero or two
		/// or more arguments fail.
		/// </summary>
		public Flowable MatchEmptyFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Keeps a match only if the rule evaluated with its bindings accepts it. An empty match or
		/// an empty rule result gives the empty stream.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable ruleResult = null;
			if ( matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			// The frame's bindings are layered onto env with adjoin, so the rule can read match
			// variables such as m181580.
			ruleResult = EvaluateMatchRule(env.adjoin(((Frame)matchresult)), globals);
			if ( ruleResult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			if ( !ruleResult.isSingletonStream())
			{
				// A rule result with several solutions is flatmapped with the original frame, and
				// each of its solutions is judged by internal function 35.
				return ruleResult.flatmap(new GenericInternalFunction(this, 35, new object[] { matchresult }));
			}
			
			// This is a reference comparison: any single result other than the Globals.FALSE
			// object keeps the frame.
			if ( ruleResult != Globals.FALSE)
			{
				return matchresult;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateMatchRule(Environment env, Globals globals)
		{
			// Applies z1181715 to two arguments: the value of m181580, and the result of applying
			// m181788 to the value of z1181669.
			return env.lookupVariable( SymbolTable2.z1181715).apply(env.lookupVariable( SymbolTable2.m181580).crossCons(env.lookupVariable( SymbolTable2.m181788).apply(env.lookupVariable( SymbolTable2.z1181669).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		public Flowable BindMatchedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding( SymbolTable2.m181580, exp));
			return cframe;
		}
		
		public Flowable MatchAndContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable patternResult = null;
			patternResult = MatchPatternFunctor(exp, cframe, env, globals);
			// Only frames that pass MatchPatternFunctor reach internal function 34, which also
			// receives the original exp.
			return patternResult.flatmap(new GenericInternalFunction(this, 34, new object[] { exp, env, globals }));
		}
		
		public Flowable BindPatternValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding( SymbolTable2.z1181489, exp));
			return cframe;
		}
		
		public Flowable MatchPatternFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1181869)) != null)
			{
				return BindPatternSingleton(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument is accepted, and it is bound to m181866.
		/// </summary>
		public Flowable BindPatternSingleton(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding( SymbolTable2.m181866, exp.car));
				return cframe;
			}
		}
		
		public Flowable DefineMatchVariables(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable( SymbolTable2.m181860, env.lookupVariable( SymbolTable2.m181716).apply(env.lookupVariable( SymbolTable2.z1181669).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( SymbolTable2.z1181861, env.lookupVariable( SymbolTable2.m181862).apply(env.lookupVariable( SymbolTable2.z1181735).apply(env.lookupVariable( SymbolTable2.m181860).crossCons(SymbolTable2.z1181863.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return RunMatchPhases(env, globals);
		}
		
		public Flowable RunMatchPhases(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable( SymbolTable2.z1181861).getHead();
			Flowable phaseResult = null;
			Frame frame = PairFrame.nil;
			// The matching starts from an empty frame. If evaluation through internal function 31
			// yields anything, the Invoke route is never tried.
			if ( (phaseResult = EvaluateSexp(head, ((Frame)frame), env, globals).flatmap(new GenericInternalFunction(this, 31, new object[] { env, globals }))) != KStream.theEmptyStream)
			{
				return ConstantTable.m181948;
			}
			
			// Only reached when the first route produced no solutions.
			if ( (phaseResult = Invoke(head, ((Frame)frame), env, globals).flatmap(new GenericInternalFunction(this, 33, new object[] { env, globals }))) != KStream.theEmptyStream)
			{
				return ConstantTable.m181956;
			}
			
			// Nil is returned when neither route yields a solution.
			return Compound.nil;
		}
		
		public Flowable NegatePatternResult(Environment env, Globals globals)
		{
			// Only the first solution (getHead) of the two-argument call is tested. A non-FALSE
			// result is turned into FALSE, and FALSE is turned into TRUE.
			if ( env.lookupVariable( SymbolTable2.z1181715).apply(env.lookupVariable( SymbolTable2.z1181669).crossCons(env.lookupVariable( SymbolTable2.m181592).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				Flowable result = Globals.FALSE;
				return result;
			}
			else
			return Globals.TRUE;
		}
	}
}
