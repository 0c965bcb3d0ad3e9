/*
 * Three pattern objects, each registering itself in the environment under the block atom, test
 * list shapes whose elements must be of that atom's type. Each returns the matching frame as a
 * stream, or the empty stream on failure. One accepts a segment atom whose elements are all of
 * that type. One accepts an Else form with exactly one such argument. One accepts a Case form
 * whose last argument is of that type and binds the arguments before it as a segment under
 * CondsAtom. Every smatch starts from an empty frame, and a stream with more than one frame is
 * continued through call, keyed by a label and a state array.
 */
using System;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	#region 
	[System.Serializable]
	public  class RepeatedPattern : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Only a SegmentAtom can match; its segment value is walked as a plain list, and any other
		/// expression fails at once.
		/// </summary>
		public  Flowable EvaluateSegment(Sexp  exp,Frame  cframe,Environment  env,Globals  globals)
		{
			
			if (exp is SegmentAtom )
			{
				return EvaluateCompound(((SegmentAtom )(exp)).segmentValue(),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		public  Flowable EvaluateCompound(Compound  exp,Frame  cframe,Environment  env,Globals  globals)
		{
			return EvaluateSequence(exp, exp, cframe,env, globals);
		}
		/// <summary>
		/// Walks the list one element at a time and fails on the first element whose type is wrong.
		/// Example: (a b) with both typed yields the frame; (a x) with x untyped yields the empty
		/// stream. An empty list matches and returns the incoming frame.
		/// </summary>
		public  Flowable EvaluateSequence(Compound  exp,Compound  iseg,Frame  cframe,Environment  env,Globals  globals)
		{
			
			Flowable f = null;
			Frame  bindings = cframe;
			
			while((exp!=Compound.nil))
			{
				
				if ((f = MatchElementType(exp.car,bindings,env,globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single result is taken in place and the loop goes on. Several results
					// cannot be followed by one loop, so the rest of the walk is handed to flatmap
					// and resumed for each frame through call label 0.
					if (!(f.isSingletonStream()))
					{
						// The array order (rest, iseg, env, globals) must match the indexes read
						// in call, case 0.
						return f.flatmap(new GenericInternalFunction(this,0,new object[]{exp,iseg,env,globals}));
					}
					else
					{
						
						bindings = (Frame )f.getHead();
						
					}
					
				}
				else
				{
					return EvaluateEnd(exp,cframe,env,globals);
				}
				
			}
			return EvaluateEnd(exp,cframe,env,globals);
		}
		
		
		/// <summary>
		/// A type test only: on success the frame comes back unchanged, so no bindings are added
		/// per element.
		/// </summary>
		public  Flowable MatchElementType(Sexp  exp,Frame  cframe,Environment  env,Globals  globals)
		{
			
			if (!(AMHelper.isType(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, exp, env, globals)))
			{
				return KStream.theEmptyStream;
			}
			
			
			return cframe;
			
		}
		
		
		/// <summary>
		/// Reached with a non-nil list only after an element failed, so any leftover elements mean
		/// no match.
		/// </summary>
		public  Flowable EvaluateEnd(Compound  exp,Frame  cframe,Environment  env,Globals  globals)
		{
			
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		
		public override Flowable call  (int label,object[] state, Sexp  arg)
		{
			Flowable f = null;
			switch (label) {
			 case 0:
				// The frame comes from the stream element passed as arg, not from state, so each
				// frame produced by flatmap resumes the walk with its own bindings.
				f = (Flowable)EvaluateSequence(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));break;
			 }
			return f;
		}
		public RepeatedPattern(Environment e, Globals g) : base()
		{
			// Constructing the pattern registers it in the environment under the block atom, so
			// creating another pattern for the same atom adds an alternative tried before it.
			this.env = e; this.globals = g; type = VbStatementSymbols.RBlockEndingWithFunctionReturnAtom; this.env.defineVariable(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, this);
		}
		
		public  override Flowable smatch  (Sexp  exp,Environment  env,Globals  globals)
		{
			Flowable f = null;
			Frame bindings = PairFrame.nil;
			
			
			f = EvaluateSegment(exp,bindings,env,globals);
			
			
			return f;
			
		}
	}
	#endregion
	#region 
	[System.Serializable]
	public class SingleElementPattern : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		public  Flowable MatchSingleElement  (Sexp  exp,Frame  cframe,Environment  env,Globals  globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.ElseKeyword)) != null)
			{
				return MatchSingleElementBody(((Compound )(exp)).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Requires exactly one argument after Else. Example: (Else x) with x typed matches; (Else)
		/// and (Else x y) both yield the empty stream.
		/// </summary>
		public  Flowable MatchSingleElementBody  (Compound  exp,Frame  cframe,Environment  env,Globals  globals)
		{
			
			if ((exp == Compound.nil || exp.cdr != Compound.nil)) {
				return KStream.theEmptyStream;
			}else if ((!(AMHelper.isType(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, exp.car, env, globals)))) {
				return KStream.theEmptyStream;
			}else {
				return cframe;
			}
			
		}
		/// <summary>
		/// Registers itself in the same way and under the same atom as RepeatedPattern.
		/// </summary>
		public SingleElementPattern(Environment e, Globals g) : base()
		{
			this.env = e; this.globals = g; type = VbStatementSymbols.RBlockEndingWithFunctionReturnAtom; this.env.defineVariable(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, this);
		}
		
		public  override Flowable smatch  (Sexp  exp,Environment  env,Globals  globals)
		{
			Flowable f = null;
			Frame bindings = PairFrame.nil;
			
			
			f = MatchSingleElement(exp,bindings,env,globals);
			
			
			return f;
			
		}
	}
	#endregion
	#region 
	[System.Serializable]
	public class SegmentBindingPattern : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		public  Flowable MatchSegmentPattern  (Sexp  exp,Frame  cframe,Environment  env,Globals  globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.CaseKeyword)) != null)
			{
				return MatchSegmentBody(((Compound )(exp)).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		public  Flowable MatchSegmentBody(Compound  exp,Frame  cframe,Environment  env,Globals  globals)
		{
			return MatchInterleaved(exp, exp, cframe,env, globals);
		}
		/// <summary>
		/// Tries each suffix of the Case arguments as the final element. The segment atom runs from
		/// the first argument to the current suffix and is bound before the loop, and setEnd moves
		/// its end as exp advances.
		/// </summary>
		public  Flowable MatchInterleaved(Compound  exp,Compound  iseg,Frame  cframe,Environment  env,Globals  globals)
		{
			
			Frame  iframe = cframe;
			Flowable f = null;
			SegmentAtom a = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(VbStatementSymbols.CondsAtom,a));
			
			while((exp!=Compound.nil))
			{
				
				// Succeeds only when exp has exactly one element left, so in practice the last
				// argument must be typed and all earlier arguments fall into the segment. Example:
				// (Case c1 c2 b) fails on (c1 c2 b) and (c2 b), then matches on (b), with the
				// segment ending at (b).
				if ((f = MatchElementOrEnd(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					// The promise saves iframe, the frame from before the CondsAtom binding, so a
					// retry builds a new segment atom and binding instead of stacking a second
					// binding.
					return f.interleave(new GenericPromise(this,0,new object[]{exp,iseg,iframe,env,globals}));
				}
				else
				{
					exp = exp.cdr;
					a.setEnd(exp);
				}
				
			}
			// Reached when no suffix matched, including a Case with no arguments; with exp nil
			// this yields the empty stream.
			return MatchElementOrEnd(exp,cframe,env,globals);
		}
		
		
		public  Flowable MatchElementOrEnd(Compound  exp,Frame  cframe,Environment  env,Globals  globals)
		{
			
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else if ((!(AMHelper.isType(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, exp.car, env, globals))))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
			
		}
		public override Flowable call  (int label,object[] state, Sexp  arg)
		{
			Flowable f = null;
			switch (label) {
			 case 0:
				// Unlike RepeatedPattern's case 0, this one ignores arg and resumes one element
				// past the saved suffix, starting from the saved frame.
				f = (Flowable)MatchInterleaved(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));break;
			 }
			return f;
		}
		/// <summary>
		/// Also registers under the same block atom as the other two patterns.
		/// </summary>
		public SegmentBindingPattern(Environment e, Globals g) : base()
		{
			this.env = e; this.globals = g; type = VbStatementSymbols.RBlockEndingWithFunctionReturnAtom; this.env.defineVariable(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, this);
		}
		public override Flowable smatch  (Sexp  exp,Environment  env,Globals  globals)
		{
			Flowable f = null;
			Frame bindings = PairFrame.nil;
			
			
			f = MatchSegmentPattern(exp,bindings,env,globals);
			
			
			return f;
			
		}
	}
	#endregion
}
