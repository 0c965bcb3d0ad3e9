/*
 * Defines a closure object whose apply call binds exactly one argument in a new frame over the
 * closure's environment. It then looks up function values by the m316, z1317, m320 and m322 keys
 * in that environment. Small argument lists are built on the first call, kept in static fields of
 * xxxxx and reused on later calls. The three intermediate results are passed as a three-item list
 * to the function found under m316, and that call's result is returned. CreateFrame has to succeed
 * first; any other argument count ends in an exception before any lookup happens.
 */
using System;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class OracleInProcServer_OraParameters : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		/// <summary>
		/// The environment handed to the base is the one apply later extends through the inherited
		/// env field.
		/// </summary>
		public OracleInProcServer_OraParameters(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
		    : base (env)
		{
		}

		/// <summary>
		/// Work runs in a fixed order: bind the argument, make the z1317 call with its cached list,
		/// make the two nested calls, then make the outer m316 call with all three results.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment prGlobalFrame = null;
			// CreateFrame returns either a frame with one binding or the shared empty-stream
			// marker, and the next line compares against that marker by reference.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable theFrame1 = CreateFrame(args, prGlobalFrame, globals);
			if (theFrame1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// This is reached when args is empty or has two or more items, for example (a b).
				throw new Exception("Map out the language");
			}
			// Every later lookup runs against this extended environment, so the argument bound
			// under z1289 is visible to the functions looked up below.
			prGlobalFrame = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)theFrame1.getHead());
			// The m316 function is looked up first but applied last, once its three arguments
			// exist.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp0 = prGlobalFrame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxx.m316);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = prGlobalFrame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxx.z1317);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound temp2;
			// On the first call this builds the list (z141 m318) and stores it in z1319. Later
			// calls reuse that same Compound, so the called function receives a shared list rather
			// than a fresh one.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxxx.z1319 != null) temp2 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxxx.z1319;
			else {
				temp2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxxx.z141,
					new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
						Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxxx.m318, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxxx.z1319 = temp2;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp3 = temp1.apply(temp2, null, globals);
			// z1317 is looked up again here and for the third result, rather than reusing temp1.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp4 = prGlobalFrame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxx.z1317);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom temp5 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxxx.m44;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp6 = prGlobalFrame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxx.m320);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound temp7;
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxxx.z1321 != null) temp7 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxxx.z1321;
			else {
				temp7 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxxx.m46,
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxxx.z1321 = temp7;
			}
			// This builds (m44 r), where r is the result of calling the m320 function on the
			// cached (m46). The z1317 function is then called with that list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp8 = temp4.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)temp5).crossCons(
				temp6.apply(temp7, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp9 = prGlobalFrame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxx.z1317);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom temp10 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxxx.m48;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp11 = prGlobalFrame.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxx.m322);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound temp12;
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxxx.z1323 != null) temp12 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxxx.z1323;
			else {
				temp12 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxxx.m318,
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxxx.z1323 = temp12;
			}
			// This has the same shape with m48 and m322. Note that z1323 caches the one-item list
			// (m318), which differs from z1319's two-item (z141 m318).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp13 = temp9.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)temp10).crossCons(
				temp11.apply(temp12, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// The outer call receives (temp3 temp8 temp13) in evaluation order, and its result
			// becomes apply's result.
			return temp0.apply(temp3.crossCons(temp8.crossCons(temp13.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// This accepts only a one-item list, meaning exp is not nil and its cdr is nil. For (a) it
		/// returns a frame with z1289 bound to a; for nil or (a b) it returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateFrame(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The cast requires the single argument to be a Flowable; any other kind of item
				// throws InvalidCastException here.
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel.xxxx.z1289,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newFrame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}
}
