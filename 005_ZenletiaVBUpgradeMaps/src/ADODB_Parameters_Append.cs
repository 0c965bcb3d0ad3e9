/*
 * Implements a one-argument closure that binds its argument in a new frame, gets a callable by
 * passing a member call's result to getCmd, and applies that callable to the argument read back
 * from the frame. The one-element list handed to member is built on the first call and cached in a
 * shared static field.
 */
using System.Xml.Serialization;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.Maps 
{
	[System.Serializable]
	public class ADODB_Parameters_Append : ClosureAtom 
	{
		public ADODB_Parameters_Append(Environment env) : base(env)
		{		
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment target = null;
			
			// unpack the target env
			Flowable head = (Flowable) MakeArgumentFrame(args, target, globals);			
			if (head == KStream.theEmptyStream) 
			{
				throw new System.Exception("Map out the language");
			}
			target = env.adjoin((Frame) (object) head.getHead()); // the new context
			
			// Expose the global variables
			Flowable getCmd = target.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxx.z155);
			Flowable member = target.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxx.z135);
			Compound addArgs;
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.z157 != null)
			{
				addArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.z157;
			}
			else
			{
				addArgs = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.m56, (Compound) Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.z157 = addArgs;
			}
			// member's result is joined to Compound.nil with crossAppend, not the crossCons used
			// elsewhere, before getCmd gets it; getCmd's result must itself be applicable, since
			// it is applied on the next line.
			Flowable graph_0 = getCmd.apply(member.apply(addArgs, null, globals).crossAppend((Flowable) Compound.nil), null, globals);
			// xxxx.m54 is the name MakeArgumentFrame binds to the caller's sole argument, so
			// graph_0 receives that argument as its one-element list.
			return graph_0.apply(target.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxx.m54).crossCons((Flowable) Compound.nil), null, globals);
		}
		
		public Flowable MakeArgumentFrame (Compound exp, Environment env, Globals globals) 
		{
			// init the toplevel frame
			Frame targetFrm = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				targetFrm = targetFrm.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxx.m54, (Flowable) exp.car));
				return targetFrm;
			}
			return KStream.theEmptyStream;
		}
	}
}
