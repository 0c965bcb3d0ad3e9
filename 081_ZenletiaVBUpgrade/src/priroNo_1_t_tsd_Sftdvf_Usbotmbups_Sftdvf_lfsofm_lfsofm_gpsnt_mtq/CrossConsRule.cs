/*
 * Turns an argument list into a call of the closure bound to FormFldDefaultColorArrow, with the
 * Color value consed before the list spliced in as an Object segment. apply builds the frame,
 * adjoins it to the closure's environment and either applies once or, under CallxOperator,
 * flat-maps the frames through call label 0.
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
public class CrossConsRule : ClosureAtom {
	public Flowable RunFromExpression (Compound exp,Environment env,Globals globals)  {
		Frame cframe = PairFrame.nil;
		return BindSegmentFrame(exp, exp, cframe, env, globals);	}
	/// <summary>
	/// Only exp is used. The whole list becomes one SegmentAtom under Object, and the frame is
	/// returned as the stream whose head apply reads.
	/// </summary>
	public Flowable BindSegmentFrame (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)  {
		return cframe = cframe.addBinding(new Binding(FormSymbols.Object, new SegmentAtom(exp, Compound.nil)));	}
	public Flowable ApplyCrossCons (Environment env,Globals globals)  {
					// For args (x y) the arrow receives the Color value and then the segment over
					// (x y). Color is the symbol FirstItemConstructor's match binds, and it must
					// be visible in env.
					return env.lookupVariable(FormSymbols.FormFldDefaultColorArrow).apply(env.lookupVariable(FormSymbols.Color).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Compound.nil)), null, globals);	}
			public override Flowable call (int label,object[] state,Sexp arg) {																	Flowable result = null;
			switch(label)
			{
				case 0:
				{
					// state[0] holds the globals captured when apply built the
					// GenericInternalFunction.
					InternalFunction.addjoinresult =env.adjoin((Frame)arg.getHead());;
result = this.ApplyCrossCons(InternalFunction.addjoinresult,((Globals)state[0]));
				} break;
			}
			return result;
		}
	public int closureid = 0;	public CrossConsRule(int cid,Environment env,Globals globals) : base (env) {
		closureid = cid;	}
	public override Flowable apply (Compound args,Flowable exp,Globals globals)  {
			       Flowable vresult = null, iterator = null;
	       
	       switch(closureid) 
	       {
	       case 0:
	       iterator = RunFromExpression(args, env, globals);
	       if(iterator != KStream.theEmptyStream)
	       {
	       if (exp != FormSymbols.CallxOperator) {
	       vresult = this.ApplyCrossCons(env.adjoin((Frame) iterator.getHead()), globals);	   }
	       else {vresult = iterator.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));}
	       }
	       
	       break;
	       	       }
	   // No frame gives the empty stream in call mode, returns exp itself when it is a SymbolAtom,
	   // and throws OutOfTheLanguageException otherwise.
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
		// The copy keeps closureid and binds to the given environment, with null globals.
		return new CrossConsRule(closureid, env, (Globals) null);	}
}
}
