/*
 * Implements a closure that accepts exactly one argument, binds it in a frame over its
 * environment, and returns what the value looked up at xxxx.z139 yields when applied to three
 * values computed from other values found there. Small argument lists of static atoms are built on
 * the first call and kept in shared static fields for every later call.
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
	public class ADODB_Parameters : ClosureAtom
	{
		/// <summary>
		/// Passes env to the ClosureAtom base; apply extends the env member with a frame for the
		/// call's argument.
		/// </summary>
		public ADODB_Parameters(Environment env) : base(env)
		{		
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment target = null;
			
			// unpack the target env
			Flowable head = (Flowable) MakeArgumentFrame(args, target, globals);			
			// An empty list, or one with two or more elements, yields theEmptyStream, so a call
			// with (a b) throws here before any lookup.
			if (head == KStream.theEmptyStream) 
			{
				throw new System.Exception("Map out the language");
			}
			// Every lookup below goes through target, which is env extended by the frame holding
			// the argument.
			target = env.adjoin((Frame) (object) head.getHead()); // the new context
			
			// Expose the global variables
			Flowable mapRVR = target.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxx.z139);
			Flowable vbext = target.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxx.m40);
			Compound activeXArgs;
			// On the first call the two-element list of xxxxx.z141 and xxxxx.m42 is built and
			// stored in a static field; later calls on any instance reuse that same object.
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.z143 != null)
			{
				activeXArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.z143;
			}
			else
			{
				activeXArgs = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.z141, new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.m42, (Compound) Compound.nil));
				priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.z143 = activeXArgs;
			}
			Flowable coll = vbext.apply(activeXArgs, null, globals);
			// xxxx.m40 is looked up three times: here, above as vbext, and below as typeMapsList;
			// each result is applied to a different argument list.
			Flowable req = target.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxx.m40);
			Flowable inheritance = target.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxx.z145);
			Compound inheritanceArgs;
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.z147 != null)
			{
				inheritanceArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.z147;
			}
			else
			{
				inheritanceArgs = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.m46, (Compound) Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.z147 = inheritanceArgs;
			}
			// req gets a two-element list: xxxxx.m44, then the value inheritance returns for its
			// cached one-element list.
			Flowable inheritanceEntry = req.apply(((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.m44).crossCons(inheritance.apply(inheritanceArgs, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			Flowable typeMapsList = target.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxx.m40);
			Flowable typeMaps = target.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxx.z149);
			Compound typeMapsArgs;
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.m50 != null)
			{
				typeMapsArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.m50;
			}
			else
			{
				typeMapsArgs = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.m42, (Compound) Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.m50 = typeMapsArgs;
			}
			// mapRVR receives three values in this order: coll, inheritanceEntry, and
			// typeMapsList's result for xxxxx.m48 followed by the typeMaps result.
			return mapRVR.apply(coll.crossCons(inheritanceEntry.crossCons(typeMapsList.apply(((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxxx.m48).crossCons(typeMaps.apply(typeMapsArgs, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil))), null, globals);
		}
		
		public Flowable MakeArgumentFrame (Compound exp, Environment env, Globals globals) 
		{
			// init the toplevel frame
			Frame targetFrm = PairFrame.nil;
			// Only a one-element list is accepted: (x) gives a frame binding xxxx.m12 to x, while
			// nil or (x y) give theEmptyStream.
			if(exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				targetFrm = targetFrm.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel.xxxx.m12, (Flowable) exp.car));
				return targetFrm;
			}
			return KStream.theEmptyStream;
		}
	}
}
