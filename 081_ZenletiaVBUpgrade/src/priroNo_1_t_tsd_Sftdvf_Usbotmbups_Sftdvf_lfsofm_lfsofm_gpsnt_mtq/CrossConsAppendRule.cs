/*
 * Turns an argument list into a call of the closure bound to FormFldTextArrow. apply binds the
 * whole list as an Object segment, adjoins that frame to the closure's environment and passes the
 * Str value consed before the segment. Outside call mode one frame is applied directly. Under
 * CallxOperator the frame stream is flat-mapped back through call with label 0.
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
public class CrossConsAppendRule : ClosureAtom {
	public Flowable RunFromExpressionAppend (Compound exp,Environment env,Globals globals)  {
		Frame cframe = PairFrame.nil;
		return BindTailSegment(exp, exp, cframe, env, globals);	}
	/// <summary>
	/// iseg, env and globals are not read. The result is the one-binding frame itself, and apply
	/// casts its head back to a Frame.
	/// </summary>
	public Flowable BindTailSegment (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)  {
		return cframe = cframe.addBinding(new Binding(FormSymbols.Object, new SegmentAtom(exp, Compound.nil)));	}
	public Flowable ApplyCrossConsAppend (Environment env,Globals globals)  {
					// Str and Object must already be bound in env, so callers adjoin the frame
					// from BindTailSegment first. With args (x y) the arrow receives the Str value
					// followed by the segment over (x y).
					return env.lookupVariable(FormSymbols.FormFldTextArrow).apply(env.lookupVariable(FormSymbols.Str).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Compound.nil)), null, globals);	}
			public override Flowable call (int label,object[] state,Sexp arg) {																	Flowable result = null;
			switch(label)
			{
				case 0:
				{
					// InternalFunction.addjoinresult is a static field that the other rule classes
					// here also write.
					InternalFunction.addjoinresult =env.adjoin((Frame)arg.getHead());;
result = this.ApplyCrossConsAppend(InternalFunction.addjoinresult,((Globals)state[0]));
				} break;
			}
			return result;
		}
	public int closureid = 0;	public CrossConsAppendRule(int cid,Environment env,Globals globals) : base (env) {
		closureid = cid;	}
	public override Flowable apply (Compound args,Flowable exp,Globals globals)  {
			       Flowable vresult = null, iterator = null;
	       
	       switch(closureid) 
	       {
	       case 0:
	       iterator = RunFromExpressionAppend(args, env, globals);
	       if(iterator != KStream.theEmptyStream)
	       {
	       if (exp != FormSymbols.CallxOperator) {
	       vresult = this.ApplyCrossConsAppend(env.adjoin((Frame) iterator.getHead()), globals);	   }
	       else {vresult = iterator.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));}
	       }
	       
	       break;
	       	       }
	   // An empty frame stream gives the empty stream under CallxOperator and returns exp
	   // unchanged when it is a SymbolAtom. Any other exp throws OutOfTheLanguageException.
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
		// The copy keeps closureid but takes the new environment and null globals, so globals for
		// later work come from apply's own argument.
		return new CrossConsAppendRule(closureid, env, (Globals) null);	}
}
}
