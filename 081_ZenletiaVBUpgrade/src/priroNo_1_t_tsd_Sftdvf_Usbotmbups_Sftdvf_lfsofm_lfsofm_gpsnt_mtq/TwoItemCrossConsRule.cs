/*
 * Builds a call to the closure bound to FormFldDbSourceArrow from the table keyword, the column
 * and the whole argument list. apply binds args as an Object segment and adjoins that frame to the
 * closure's environment, then passes FormTableKeyword and Column consed before the segment. Under
 * CallxOperator the frame stream is flat-mapped through call label 0; otherwise one frame is
 * applied directly.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq {
[System.Serializable]
public class TwoItemCrossConsRule : ClosureAtom {
	public Flowable RunFromExpressionPair (Compound exp,Environment env,Globals globals)  {
		Frame cframe = PairFrame.nil;
		return BindPairSegment(exp, exp, cframe, env, globals);	}
	/// <summary>
	/// The frame holds a single Object binding over all of exp; iseg, env and globals are not read.
	/// </summary>
	public Flowable BindPairSegment (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)  {
		return cframe = cframe.addBinding(new Binding(FormSymbols.Object, new SegmentAtom(exp, Compound.nil)));	}
	public Flowable ApplyWithTwoCons (Environment env,Globals globals)  {
					// For args (x y) with FormTableKeyword t and Column c, the arrow receives t, c
					// and then the segment over (x y). Both symbols, which PairConstructor's match
					// binds, must be visible in env.
					return env.lookupVariable(FormSymbols.FormFldDbSourceArrow).apply(env.lookupVariable(FormSymbols.FormTableKeyword).crossCons(env.lookupVariable(FormSymbols.Column).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Compound.nil))), null, globals);	}
			public override Flowable call (int label,object[] state,Sexp arg) {																	Flowable result = null;
			switch(label)
			{
				case 0:
				{
					// The static addjoinresult is shared with the other rule classes. state[0] is
					// the globals captured when apply built the GenericInternalFunction.
					InternalFunction.addjoinresult =env.adjoin((Frame)arg.getHead());;
result = this.ApplyWithTwoCons(InternalFunction.addjoinresult,((Globals)state[0]));
				} break;
			}
			return result;
		}
	public int closureid = 0;	public TwoItemCrossConsRule(int cid,Environment env,Globals globals) : base (env) {
		closureid = cid;	}
	public override Flowable apply (Compound args,Flowable exp,Globals globals)  {
			       Flowable vresult = null, iterator = null;
	       
	       switch(closureid) 
	       {
	       case 0:
	       iterator = RunFromExpressionPair(args, env, globals);
	       if(iterator != KStream.theEmptyStream)
	       {
	       if (exp != FormSymbols.CallxOperator) {
	       // Outside call mode only the head frame is used.
	       vresult = this.ApplyWithTwoCons(env.adjoin((Frame) iterator.getHead()), globals);	   }
	       else {vresult = iterator.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));}
	       }
	       
	       break;
	       	       }
	   // An empty frame stream ends in the empty stream under CallxOperator and returns exp itself
	   // when it is a SymbolAtom. Otherwise it throws OutOfTheLanguageException.
	   if (iterator == KStream.theEmptyStream) { 
	   if(exp == FormSymbols.CallxOperator)
	   { vresult = KStream.theEmptyStream;	   }
	   else 
	   { if (exp is SymbolAtom) { 
	   vresult = exp;
	   }
	   else
	    throw new OutOfTheLanguageException(exp);
	   }
	   }
	   return vresult;
	}
	public override ClosureAtom getcopy(Environment env) {
		// The copy keeps closureid, takes the new environment and passes null globals.
		return new TwoItemCrossConsRule(closureid, env, (Globals) null);	}
}
}
