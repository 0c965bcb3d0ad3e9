/*
 * Decides whether an expression is a call form whose first argument is an Id form wrapping only
 * the Checked or Unchecked keyword. smatch walks the form through FilterFunctorArgs,
 * FilterArgList, FilterFunctorHead and FilterSingleArg, binds the remaining arguments under Rest,
 * and then keeps each frame according to the GenerateCsharp variable in the environment extended
 * by that frame. Deferred steps come back through call: GenericInternalFunction and GenericPromise
 * objects carry a label and saved state into it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
[System.Serializable()]
	 public class ArgumentFilter : Property, DelayedCallInterface
	 {
		    /// <summary>
		    /// Resumes a deferred step: label selects the step, state holds the values saved when
		    /// the step was scheduled, in the order they were passed, and arg is the frame or value
		    /// from the stream being mapped.
		    /// </summary>
		    public  override Flowable call(int label, Object[] state, Sexp arg)
    {
     switch (label)
	    {
	    
	     // Label 3, scheduled by smatch with state [env, globals]: the frame is adjoined to the
	     // environment, so its Rest binding is visible while GenerateCsharp is looked up.
	     case 3: {
	     Flowable result = null;
	     Flowable lookedUp = null;
	     lookedUp = LookupFrameVariable((Environment)(((Environment)(state[0])).adjoin((Frame)arg)), (Globals)(state[1]));
	     // An empty lookup drops the frame, and a single non-FALSE value keeps it. Several values
	     // are each tested by label 2, so the frame appears once per non-FALSE value: values [x,
	     // FALSE, y] yield the frame twice.
	     if( lookedUp == KStream.theEmptyStream)
	      result = KStream.theEmptyStream;
	     else if(lookedUp.isSingletonStream())
	      if( lookedUp != Globals.FALSE)
	       return arg;
	      else result = KStream.theEmptyStream;
	     else result = lookedUp.flatmap(new GenericInternalFunction(this, 2, arg));
	      return result;
	     }
	     // Each non-FALSE value in a multi-valued setting returns the stored frame, not
	     // the lookup stream.
	     case 2:  if( arg == Globals.FALSE)
	      return KStream.theEmptyStream;
	     else return (Flowable)(state[0]);
	     // Label 1, from FilterArgList: arg is a frame that passed the head check, and state[0] is
	     // the argument list after the head.
	     case 1:  return BindArgList((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2]));
	     // Label 0, the delayed branch of InterleaveFilterArg, tries the Checked keyword on the
	     // same argument with the original frame.
	     case 0:  return MatchTrueLiteral((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3]));
	     default: return null;
	    }
    }
			/// <summary>
			/// Registers under the same symbol as StreamExpander; both are kept, and whichever
			/// constructor runs last is tried first.
			/// </summary>
			public ArgumentFilter(Environment e, Globals g){
		 env = e;
		 globals = g;
			 type = ExpressionSymbols.RLiteralExpression;
		 env.defineVariable(ExpressionSymbols.RLiteralExpression, this); 
		}
		/// <summary>
		/// Starts from the empty frame; the result holds one frame per surviving match, or is
		/// empty.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
		 Flowable ret=null;
		 Frame cframe = PairFrame.nil;
		 Flowable filtered = FilterExpression(exp, cframe, env, globals);
		 // Every frame from the structural filter passes through label 3, which filters it on
		 // GenerateCsharp.
		 ret = filtered.flatmap(new GenericInternalFunction(this, 3, ((Environment)(env)),(Globals)(globals)));
		 return ret;
		}
		
		/// <summary>
		/// Returns the stream of values bound to GenerateCsharp, which may be empty or hold several
		/// values.
		/// </summary>
		public Flowable LookupFrameVariable(Environment env, Globals globals){
		 return env.lookupVariable(ExpressionSymbols.GenerateCsharp);
		}
		public Flowable FilterExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
	     return FilterFunctorArgs((Sexp)exp, (Frame)cframe, (Environment)env, (Globals)globals);
		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression for FuncallKeyword is taken as a list
		/// whose cdr is the argument list; otherwise nothing matches.
		/// </summary>
		public Flowable FilterFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals){
		 if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.FuncallKeyword))!=null)
		   return FilterArgList((Compound)((Compound)exp).cdr, (Frame)cframe, (Environment)env, (Globals)globals);
		 else
		   return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list matches nothing, because the first argument must be the Id form.
		/// </summary>
		public Flowable FilterArgList(Compound exp, Frame cframe, Environment env, Globals globals){
		 if(!((exp==Compound.nil)))
		  {
		   Flowable res = FilterFunctorHead((Sexp)(exp.car), (Frame)(cframe), (Environment)(env), (Globals)(globals));
		   // For each frame the head check yields, label 1 binds the rest of the list; arguments
		   // [head, a, b] bind Rest to the segment a, b.
		   return res.flatmap(new GenericInternalFunction(this, 1, ((Compound)(exp.cdr)), (Environment)(env), (Globals)(globals)));
		  }
		  else
		   return KStream.theEmptyStream;
		}
		public Flowable BindArgList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		 return BindSegmentArgs((Compound)exp, exp, (Frame)cframe, (Environment)env, (Globals)globals);
		}
		public Flowable BindSegmentArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		 // The segment runs from exp to the end of the list, so Rest is bound even when no
		 // arguments follow the head.
		 return cframe = cframe.addBinding(new Binding(ExpressionSymbols.Rest, (Flowable)new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// The head must itself pass the check for IdKeyword; its cdr is the list of its arguments.
		/// </summary>
		public Flowable FilterFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals){
		 if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.IdKeyword))!=null)
		   return FilterSingleArg((Compound)((Compound)exp).cdr, (Frame)cframe, (Environment)env, (Globals)globals);
		 else
		   return KStream.theEmptyStream;
		}
		public Flowable FilterSingleArg(Compound exp, Frame cframe, Environment env, Globals globals){
		 // Accepts a list of exactly one element: it fails when the list is empty or when its cdr
		 // is not nil.
		 if(!(((exp==Compound.nil)) || ((exp.cdr!=Compound.nil))))
		   return InterleaveFilterArg(exp.car, (Frame)(cframe), (Environment)(env), (Globals)(globals));
		  else
		   return KStream.theEmptyStream;
		}
		public Flowable InterleaveFilterArg(Sexp exp, Frame cframe, Environment env, Globals globals){
	    Frame hf = cframe;
	    Flowable tempHold=null;
	    tempHold =
	     MatchNilLiteral((Sexp)exp, (Frame)cframe, (Environment)env, (Globals)globals);
	    // Unchecked is tested now and Checked through a promise on label 0, with the results
	    // interleaved; both tests start from the same frame hf.
	    return tempHold.interleave(new GenericPromise(this, 0, (Sexp)exp, (Frame)hf, (Environment)env, (Globals)globals));
		}
		/// <summary>
		/// When exp equals the Checked keyword, the unchanged frame is returned as the single
		/// match; otherwise the stream is empty.
		/// </summary>
		public Flowable MatchTrueLiteral(Sexp exp, Frame cframe, Environment env, Globals globals){
		 if(!exp.equalp(AtomConstants.CheckedKeyword))
		  {}
		 else return cframe;
		 return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the same test as MatchTrueLiteral, but for the Unchecked keyword.
		/// </summary>
		public Flowable MatchNilLiteral(Sexp exp, Frame cframe, Environment env, Globals globals){
		 if(!exp.equalp(AtomConstants.UncheckedKeyword))
		  {}
		 else return cframe;
		 return KStream.theEmptyStream;
		}
	}
}
