/*
 * Matches an expression whose head is one of seven literal keywords (CharConstant, Hex, Oct, Lng,
 * Dec, Sng or Dbl), either bare or as the inner expression of a typed expression, and binds the
 * elements after the head under Rest. smatch checks the shape with wfeCheckExpression, and
 * ExpandCompound tests the head. Each frame that passes goes through label 6 to receive its Rest
 * binding. The keyword tests form a chain: InterleaveHead tries CharConstant and defers the rest
 * to label 5, and each label from 5 down to 1 tries one keyword and defers the next, ending at
 * label 0. Unlike ArgumentFilter, which registers under the same symbol, no variable lookup
 * filters the frames.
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
	 public class StreamExpander : Property, DelayedCallInterface
	 {
		    /// <summary>
		    /// For labels 0 to 5, state holds [exp, frame, env, globals]. For label 6 it holds
		    /// [rest of list, env, globals], and arg is the frame being mapped; only label 6 reads
		    /// arg.
		    /// </summary>
		    public  override Flowable call(int label, Object[] state, Sexp arg)
    {
     switch (label)
	    {
	    
	     // Label 6 receives each frame in which the head matched and binds Rest to the elements
	     // after the head.
	     case 6:  return ExpandCompoundForms((Compound)(state[0]), (Frame)arg, (Environment)(state[1]), (Globals)(state[2]));
	     // Labels 5 to 1 each test one keyword on the head and interleave that result with a
	     // promise for the next lower label. After CharConstant, the order is Hex, Oct, Lng, Dec,
	     // Sng and then Dbl.
	     case 5:  return MatchKeywordSixth((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 4, (Sexp)(state[0]),(Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])));
	     case 4:  return MatchKeywordFifth((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 3, (Sexp)(state[0]),(Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])));
	     case 3:  return MatchKeywordFourth((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 2, (Sexp)(state[0]),(Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])));
	     case 2:  return MatchKeywordThird((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 1, (Sexp)(state[0]),(Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])));
	     case 1:  return MatchKeywordSecond((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 0, (Sexp)(state[0]),(Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])));
	     // Label 0 ends the chain with the Dbl test and schedules nothing further.
	     case 0:  return MatchKeywordFirst((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3]));
	     default: return null;
	    }
    }
			/// <summary>
			/// Registers this rule in the environment under the same symbol used as its type, so a
			/// later rule defined under that symbol is tried before it there.
			/// </summary>
			public StreamExpander(Environment e, Globals g){
		 env = e;
		 globals = g;
			 type = ExpressionSymbols.RLiteralExpression;
		 env.defineVariable(ExpressionSymbols.RLiteralExpression, this); 
		}
		/// <summary>
		/// Starts from the empty frame and returns one frame per keyword test the head passes, each
		/// carrying a Rest binding; otherwise it returns an empty stream.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
		 Flowable ret=null;
		 Frame cframe = PairFrame.nil;
		 ret = MatchExpression(exp, cframe, env, globals);
		 return ret;
		}
		
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
		 // When wfeCheckExpression returns null, nothing matches; otherwise its result is treated
		 // as a list.
		 if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
		   return ExpandCompound((Compound)exp, (Frame)cframe, (Environment)env, (Globals)globals);
		 else
		   return KStream.theEmptyStream;
		}
				
		public Flowable ExpandCompound(Compound exp, Frame cframe, Environment env, Globals globals){
		 // An empty list has no head to test, so it yields no frames.
		 if(!((exp==Compound.nil)))
		  {
		   Flowable res = InterleaveHead((Sexp)(exp.car), (Frame)(cframe), (Environment)(env), (Globals)(globals));
	       // For [HexValueKeyword, x, y], the Hex test yields the starting frame, and label 6
	       // binds Rest to the segment x, y.
	       return res.flatmap(new GenericInternalFunction(this, 6, ((Compound)(exp.cdr)),(Environment)(env), (Globals)(globals)));
		  }
		  else
		   return KStream.theEmptyStream;
		}
		public Flowable ExpandCompoundForms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		 return BindSegmentFrame((Compound)exp, exp, (Frame)cframe, (Environment)env, (Globals)globals);
		}
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		 // The segment runs from exp to the end of the list; when nothing follows the head, exp is
		 // nil.
		 return cframe = cframe.addBinding(new Binding(ExpressionSymbols.Rest, (Flowable)new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
		}
		public Flowable InterleaveHead(Sexp exp, Frame cframe, Environment env, Globals globals){
	    Frame hf = cframe;
	    Flowable tempHold=null;
	    tempHold =
	     MatchKeywordSeventh((Sexp)exp, (Frame)cframe, (Environment)env, (Globals)globals);
	    // The CharConstant test runs at once; every other keyword test starts from label 5 with
	    // the same frame hf.
	    return tempHold.interleave(new GenericPromise(this, 5, (Sexp)exp, (Frame)hf, (Environment)env, (Globals)globals));
		}
		public Flowable MatchKeywordFirst(Sexp exp, Frame cframe, Environment env, Globals globals){
		 // A head matches when it equals the keyword, or when it is a typed expression whose inner
		 // expression equals it. A match returns the frame unchanged as the single result.
		 if(!(exp.equalp(ExpressionSymbols.DblValueKeyword) || ((exp.typedExpressionp()) && exp.getExpression().equalp(ExpressionSymbols.DblValueKeyword))))
		  {}
		 else return cframe;
		 return KStream.theEmptyStream;
		}
		public Flowable MatchKeywordSecond(Sexp exp, Frame cframe, Environment env, Globals globals){
		 // Applies the same test as MatchKeywordFirst for the Sng keyword; it is reached through
		 // label 1.
		 if(!(exp.equalp(ExpressionSymbols.SngValueKeyword) || ((exp.typedExpressionp()) && exp.getExpression().equalp(ExpressionSymbols.SngValueKeyword))))
		  {}
		 else return cframe;
		 return KStream.theEmptyStream;
		}
		public Flowable MatchKeywordThird(Sexp exp, Frame cframe, Environment env, Globals globals){
		 // Applies the same test for Dec; it is reached through label 2.
		 if(!(exp.equalp(ExpressionSymbols.DecValueKeyword) || ((exp.typedExpressionp()) && exp.getExpression().equalp(ExpressionSymbols.DecValueKeyword))))
		  {}
		 else return cframe;
		 return KStream.theEmptyStream;
		}
		public Flowable MatchKeywordFourth(Sexp exp, Frame cframe, Environment env, Globals globals){
		 // Applies the same test for Lng; it is reached through label 3.
		 if(!(exp.equalp(ExpressionSymbols.LngValueKeyword) || ((exp.typedExpressionp()) && exp.getExpression().equalp(ExpressionSymbols.LngValueKeyword))))
		  {}
		 else return cframe;
		 return KStream.theEmptyStream;
		}
		public Flowable MatchKeywordFifth(Sexp exp, Frame cframe, Environment env, Globals globals){
		 // Applies the same test for Oct; it is reached through label 4.
		 if(!(exp.equalp(ExpressionSymbols.OctValueKeyword) || ((exp.typedExpressionp()) && exp.getExpression().equalp(ExpressionSymbols.OctValueKeyword))))
		  {}
		 else return cframe;
		 return KStream.theEmptyStream;
		}
		public Flowable MatchKeywordSixth(Sexp exp, Frame cframe, Environment env, Globals globals){
		 // Applies the same test for Hex; it is reached through label 5 as the first deferred
		 // test.
		 if(!(exp.equalp(ExpressionSymbols.HexValueKeyword) || ((exp.typedExpressionp()) && exp.getExpression().equalp(ExpressionSymbols.HexValueKeyword))))
		  {}
		 else return cframe;
		 return KStream.theEmptyStream;
		}
		public Flowable MatchKeywordSeventh(Sexp exp, Frame cframe, Environment env, Globals globals){
		 // Applies the same test for CharConstant; this is the only keyword test that
		 // InterleaveHead calls directly instead of through a label.
		 if(!(exp.equalp(ExpressionSymbols.CharConstantKeyword) || ((exp.typedExpressionp()) && exp.getExpression().equalp(ExpressionSymbols.CharConstantKeyword))))
		  {}
		 else return cframe;
		 return KStream.theEmptyStream;
		}
	}
}
