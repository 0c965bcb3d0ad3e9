/*
 * Implements segment-matching steps for a pattern closure, where each step extends a binding frame
 * and returns a Flowable stream, and KStream.theEmptyStream means no match.
 * EvaluateSegmentExpression unpacks a segment into a list. EvaluateExpressionLoop scans that list
 * with EvaluateFirstAndRest, which checks each element's functor before binding its argument tail.
 * MatchesPattern reports as a boolean whether any match exists for an Epair built from S1 and S2.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	public partial class MatchClosure : ClosureAtom
	{
		#region Miscellaneous Code
		/// <summary>
		/// The frame is extended with IVar bound to the segment from exp to the list end, and the
		/// extended frame is returned as the Flowable.
		/// </summary>
		public Flowable BindArgumentSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 	cframe =
				cframe.addBinding(new Binding(SymbolRegistry.IVar, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateSegmentExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp  is SegmentAtom)
				return EvaluateExpressionList(((SegmentAtom) exp) .segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateExpressionList (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateExpressionLoop( (exp),  (exp),  cframe,  env,  globals);
		}
		public Flowable EvaluateExpressionLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			  // theframe keeps the caller's frame without the AKey binding, and that frame is the
			  // one handed to the deferred continuation.
			  Frame theframe = cframe;
			Flowable result = null;
			// One SegmentAtom is bound under AKey and later mutated through setEnd, so the binding
			// tracks the scan. For (a b c) it starts as ((a b c), (a b c)), and after a yields
			// nothing its end becomes (b c).
			SegmentAtom isegreal = new SegmentAtom(iseg, exp);
			cframe = 
				cframe.addBinding(new Binding(SymbolRegistry.AKey, isegreal));
			
			while (!(exp == Compound.nil))
			{

				// The first non-empty result stops the loop, and the remaining alternatives are
				// left to a GenericPromise that carries selector 1 and the current position.
				if ((result = EvaluateFirstAndRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					 return result. interleave(new GenericPromise(this, 1, new object[]{
						exp, iseg, theframe, env, globals
					}));  
				}; 
				exp = exp.cdr;
				
				isegreal.setEnd(exp);

			} 
		;
			// exp is nil here, so this call yields the empty stream, which is also the result for
			// an empty list.
			return EvaluateFirstAndRest(exp, cframe, env, globals);
		}
		public Flowable EvaluateFirstAndRest (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Each frame produced for the head element goes through flatmap to internal function
			// 0, along with the rest of the list.
			if (exp != Compound.nil)
				return EvaluateFunctorArguments(exp.car, cframe, env, globals). flatmap(new GenericInternalFunction(this, 0, new object[]{
					exp.cdr, env, globals
				}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindRestSegment (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegmentFrame( (exp),  (exp),  cframe,  env,  globals);
		}
		public Flowable BindRestSegmentFrame (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 	cframe =
				cframe.addBinding(new Binding(SymbolRegistry.B, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateFunctorArguments (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the helper means exp failed the ImplementsMarker check. Otherwise the
			// result is cast to Compound, and its cdr holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ImplementsMarker)) != null)
				return EvaluateArgumentTail(((Compound) exp) .cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateArgumentTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindArgumentTail( (exp),  (exp),  cframe,  env,  globals);
		}
		public Flowable BindArgumentTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 	cframe =
				cframe.addBinding(new Binding(SymbolRegistry.IVar, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchesPattern (Environment env, Globals globals)
		{
			// Only the head of Epair's result stream, applied to (S1 S2), is matched.
			Sexp elements = env.lookupVariable(SymbolRegistry.Epair).apply(env.lookupVariable(SymbolRegistry.S1).crossCons(env.lookupVariable(SymbolRegistry.S2).crossCons(Compound.nil)), null, globals).getHead();
			      Flowable r = null;
			      Frame f = PairFrame.nil;
			
			      // Matching starts from the empty PairFrame, and any non-empty stream gives TRUE.
			      if ((r = 
			           new MatchSchArgs()
			               .apply(new SchMatcherFuncList(new EnvironmentMatcher(env),null), elements, f, env, globals)
			               .flatmap(new SchMatcherInternalFunction(SymbolRegistry.Sch,new SchMatcherFuncList(new EnvironmentMatcher(env),null), elements, env))) != KStream.theEmptyStream) {
			        return  Globals.TRUE;
			      } else {
			        r = PairFrame.nil;
			          return  Globals.FALSE;
			      }
		}
		#endregion
	}
}
