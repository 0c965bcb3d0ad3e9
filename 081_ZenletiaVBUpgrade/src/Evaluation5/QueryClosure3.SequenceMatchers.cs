/*
 * Matches and evaluates list patterns against s-expressions. Each successful match comes out as a
 * Frame of bindings inside a Flowable stream, and KStream.theEmptyStream means no match. Three
 * segment scanners (EvaluateSequence, MatchSequenceStream, EvaluateSegmentStream) walk a list
 * suffix by suffix, keep the prefix seen so far bound to S1, and defer the remaining suffixes
 * behind a GenericPromise interleaved with the current results. Per-element steps check for a
 * functor (VbPropKeyword, RubyObjectAmpersand, TypeAmpersand) and split argument lists into
 * bindings. Follow-up steps are chained with flatmap over numbered GenericInternalFunction
 * continuations. TestPattern and ExecuteFrameLookup read a segment from the environment and start
 * from the empty PairFrame.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5
{
	
	public partial class QueryClosure3 : ClosureAtom
	{
		
		/// <summary>
		/// Starts a segment scan with the whole list as both the segment start and the current
		/// position, so S1 begins as the span from iseg to exp.
		/// </summary>
		public Flowable Evaluate(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateSequence(exp, exp, cframe, env, globals);
		}
		public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// fcframe keeps the frame from before S1 is bound, so the resumed search carried by
			// the promise does not stack its own S1 on top of this one.
			Frame fcframe = cframe; 
			Flowable returnValue = null; 
			// One SegmentAtom stays bound under S1 and is widened in place by setEnd below, so its
			// end always sits at the suffix currently being tried.
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp); 
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, segmentAtom)); 			
		    
			while(! (exp == Compound.nil))
			{
				// The first suffix whose head yields any frame stops the loop. For example, for (a
				// b c) where only b matches, a is skipped, S1's end moves to (b c), and the
				// results for b are returned.
				if ((returnValue = this.EvaluateExpressions(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Interleaving stream with a promise for the next iteration.
					return returnValue.interleave(new GenericPromise(this, 20, new object[] { exp, iseg, fcframe, env, globals }));
				}
				exp = exp.cdr; 
				segmentAtom.setEnd(exp); 
			}
			// Reached only when no suffix matched; exp is nil here, so EvaluateExpressions returns
			// the empty stream.
			return this.EvaluateExpressions(exp, cframe, env, globals); 
		}
		public Flowable EvaluateExpressions(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if(! (exp == Compound.nil))
			{
				// Each frame produced for the head element is passed to continuation 19 together
				// with the tail, env and globals.
				return this.EvaluateOperand2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
			}
			
			return KStream.theEmptyStream;
		}
		public Flowable Expand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExpandInto(exp, exp, cframe, env, globals);
		}
		public Flowable ExpandInto(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S2 to the segment from exp to the end of the list and returns the extended
			// frame itself as the single result; iseg is not used.
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.S2, 
			                                              new SegmentAtom(exp, Compound.nil))); 			
		}
		public Flowable EvaluateOperand2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// A non-null result is treated as a Compound whose cdr is the argument list; null
			// means the form does not apply and no frames are produced.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null)
			{
				return this.ParseArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		public Flowable ParseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument must exist and be equalp to SExpressionAtoms.WidthName, otherwise
			// the pattern fails.
			if(! (exp == Compound.nil || ! exp.car.equalp(SExpressionAtoms.WidthName)))
			{
				exp = exp.cdr; 
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
			// For the arguments (WidthName 42 x y), the frame gains NumericValue = 42 and, through
			// BindTail, Flag spanning (x y). The list (WidthName) alone fails here.
			if(! (exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.NumericValue, exp.car)); 
				exp = exp.cdr; 
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			return this.BindTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Flag, 
			                                              new SegmentAtom(exp, Compound.nil))); 			
		}
		public Flowable TestPattern(Environment env, Globals globals)
		{
			// Takes the head of the value bound to PanelRest, which MatchSegment accepts only as a
			// SegmentAtom.
			Sexp nameExp = env.lookupVariable(MigrationSymbols.PanelRest).getHead(); 
			Flowable res = null; 
			Frame env_0 = PairFrame.nil; 
			// Only whether at least one match exists matters: the frames in res are dropped and
			// the answer is Globals.TRUE or Globals.FALSE.
			if((res = this.MatchSegment(nameExp, env_0, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			res = PairFrame.nil; 
			return Globals.FALSE;
		}
		public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Any value other than a SegmentAtom yields no matches.
			if(exp is SegmentAtom)
			{
				return this.MatchSequence2(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSequence2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSequenceStream(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same suffix scan as EvaluateSequence, but it tests each suffix with MatchExpressions and
		/// resumes through promise 18.
		/// </summary>
		public Flowable MatchSequenceStream(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			Frame fcframe = cframe; 
			Flowable returnValue = null; 
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp); 
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, segmentAtom)); 			
		    
			while(! (exp == Compound.nil))
			{
				if ((returnValue = this.MatchExpressions(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Interleaving stream with a promise for the next iteration.
					return returnValue.interleave(new GenericPromise(this, 18, new object[] { exp, iseg, fcframe, env, globals }));
				}
				exp = exp.cdr; 
				segmentAtom.setEnd(exp); 
			}
			return this.MatchExpressions(exp, cframe, env, globals); 
		}
		public Flowable MatchExpressions(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if(! (exp == Compound.nil))
			{
				// Mirrors EvaluateExpressions, using MatchOperand for the head and continuation 17
				// for the tail.
				return this.MatchOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
			}
			
			return KStream.theEmptyStream;
		}
		public Flowable MatchAll(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchAllInto(exp, exp, cframe, env, globals);
		}
		public Flowable MatchAllInto(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.S2, 
			                                              new SegmentAtom(exp, Compound.nil))); 			
		}
		public Flowable MatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null)
			{
				return this.MatchArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		public Flowable MatchArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same argument layout as ParseArgs: WidthName first, then the NumericValue binding,
			// then the Flag tail.
			if(! (exp == Compound.nil || ! exp.car.equalp(SExpressionAtoms.WidthName)))
			{
				exp = exp.cdr; 
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
			if(! (exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.NumericValue, exp.car)); 
				exp = exp.cdr; 
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			return this.MatchArgsInto(exp, exp, cframe, env, globals);
		}
		public Flowable MatchArgsInto(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Flag, 
			                                              new SegmentAtom(exp, Compound.nil))); 			
		}
		public Flowable ScanFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Only the argument list of a RubyObjectAmpersand form is passed on.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RubyObjectAmpersand)) != null)
			{
				return this.ScanSequence(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		public Flowable ScanSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if(! (exp == Compound.nil))
			{
				// Resolves only the first argument; continuation 16 receives the remaining
				// arguments with each resulting frame.
				return this.ResolveOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
			}
			
			return KStream.theEmptyStream;
		}
		public Flowable BindFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// For (p q r), this gives PanelName = p and PanelRest spanning (q r); an empty list
			// fails.
			if(! (exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PanelName, exp.car)); 
				exp = exp.cdr; 
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			return this.BindRestSegment2(exp, exp, cframe, env, globals);
		}
		public Flowable BindRestSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.PanelRest, 
			                                              new SegmentAtom(exp, Compound.nil))); 			
		}
		public Flowable ResolveOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			Flowable returnValue = null; 
			
			returnValue = this.ResolveFunctor2(exp, cframe, env, globals);
			
			// Each frame from ResolveFunctor2 is passed to continuation 15 along with the original
			// exp, not its arguments.
			return returnValue.flatmap(new GenericInternalFunction(this, 15, new object[] { exp, env, globals }));
		}
		public Flowable AddSingleBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Binds TPanel to the whole expression and returns the frame as the single result.
			cframe = cframe.addBinding(new Binding(MigrationSymbols.TPanel, exp));
			
			return cframe;
		}
		public Flowable ResolveFunctor2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null)
			{
				return this.CheckEmpty(((Compound)exp).cdr, cframe, env, globals);
			}
			
			
			return KStream.theEmptyStream;
		}
		public Flowable CheckEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Succeeds with the unchanged frame only when the argument list has exactly one
			// element equalp to SExpressionAtoms.PanelName. (PanelName) passes, while () and
			// (PanelName x) fail.
			if(! (exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car.equalp(SExpressionAtoms.PanelName)))
			{
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExecuteFrameLookup(Environment env, Globals globals)
		{
			// Takes the head of the value bound to Properties, which EvaluateSegment accepts only
			// as a SegmentAtom.
			Sexp nameExp = env.lookupVariable(MigrationSymbols.Properties).getHead(); 
			Flowable res = null; 
			Frame env_0 = PairFrame.nil; 
			if((res = this.EvaluateSegment(nameExp, env_0, env, globals)) != KStream.theEmptyStream)
			{
				
				// Only the first matching frame is used. Adjoining it to env makes the
				// NumericValue bound during matching visible to the lookup.
				env = env.adjoin((Frame)res.getHead());
				
				return env.lookupVariable(MigrationSymbols.NumericValue);
			}
			res = PairFrame.nil; 
			// With no match, SExpressionAtoms.IntegerAtom1440 is returned as the default.
			return SExpressionAtoms.IntegerAtom1440;
		}
		public Flowable EvaluateSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return this.EvaluateSegmentAll(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateSegmentAll(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateSegmentStream(exp, exp, cframe, env, globals);
		}
		public Flowable EvaluateSegmentStream(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			Frame fcframe = cframe; 
			Flowable returnValue = null; 
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp); 
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, segmentAtom)); 			
		    
			// A third copy of the suffix scan; it tests each suffix with MatchSequence and resumes
			// through promise 14.
			while(! (exp == Compound.nil))
			{
				if ((returnValue = this.MatchSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Interleaving stream with a promise for the next iteration.
					return returnValue.interleave(new GenericPromise(this, 14, new object[] { exp, iseg, fcframe, env, globals }));
				}
				exp = exp.cdr; 
				segmentAtom.setEnd(exp); 
			}
			// Reached only when no suffix produced results; MatchSequence is then called once more
			// with the empty list.
			return this.MatchSequence(exp, cframe, env, globals); 
		}
	}
}
