/*
 * Defines a closure that binds its call arguments and tests whether the first bound expression is
 * the functor m526 with an empty argument list. When it is, a conditional over the m446 value runs
 * through ifmethod labels 276 and 275. The result is z1437 applied to z115's result on the list
 * (m4184). Any other input returns Compound.nil. That list is built once and kept in the shared
 * field z14185.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.Maps;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable]
	public class VBScript_Global_GlobalObj_ScriptEngineMinorVersion:ClosureAtom
	{
		public VBScript_Global_GlobalObj_ScriptEngineMinorVersion(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// MUtils.mmpat combines args with the z1521 key and the captured env; entry_block then
		/// looks z1521 up in the returned environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment entryEnv = null;
			entryEnv = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521, args, env);
			return entry_block(entryEnv, globals);
		}
		
		public Flowable entry_block(Environment env, Globals globals)
		{
			// Only the first element of the z1521 value takes part in the test.
			Sexp entryExps = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521).getHead();
			Flowable fresult = null;
			Frame baseframe = PairFrame.nil;
			// Success is detected by reference inequality with KStream.theEmptyStream, the value
			// the matching helpers return on failure.
			if ((object)(fresult = subsumption_entry_gvn(entryExps, baseframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				// The head of the match result is adjoined as a frame before the success block
				// runs.
				env = env.adjoin((Frame) (object) fresult.getHead());
				return subsumptionEntry_block(env, globals);
			}
			else if ((object)(fresult = cycleBreaker1(entryExps, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				// cycleBreaker1 returns its frame argument as-is; both this branch and the final
				// one produce Compound.nil.
				return Compound.nil;
			}
			else
			{
				fresult = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Passes cframe straight back; it serves only as entry_block's fallback probe.
		/// </summary>
		public Flowable cycleBreaker1(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable subsumptionEntry_block(Environment env, Globals globals)
		{
			// forceAllSolutions evaluates the whole flatmap now, for its effects; labels 276 and
			// 275 route back into ifmethod.
			env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m446).flatmap(new ifinternalfunction(276, 275, this, env, globals)).forceAllSolutions();
			Flowable result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
			Flowable fcn1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Compound symbolComp_1;
			// The first caller of this block or ifBranch_block builds the list (m4184) and stores
			// it in z14185; later calls reuse it.
			if ((object) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14185 != null) symbolComp_1 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14185;
			else
			{
				symbolComp_1 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4184, (Compound) Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14185 = symbolComp_1;
			}
			// z115's result on that list becomes the sole argument passed to z1437.
			return result.apply(fcn1.apply(symbolComp_1, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		
		public Flowable ifBranch_block(Environment env, Globals globals)
		{
			// z11159 is called with (value of z11261, m4184) only for its effects; its forced
			// result is dropped.
			env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11159).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11261).crossCons(((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4184).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			Flowable result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
			Flowable fcn1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Compound symbolComp_1;
			if ((object) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14185 != null) symbolComp_1 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14185;
			else
			{
				symbolComp_1 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4184, (Compound) Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14185 = symbolComp_1;
			}
			// Ends the same way as subsumptionEntry_block.
			return result.apply(fcn1.apply(symbolComp_1, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		
		public Flowable subsumption_entry_gvn(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means exp does not have the functor
			// m526.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null)
			{
				return subsumptionStep2(((Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable subsumptionStep2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For example, (m526) leaves cdr Compound.nil and returns cframe, while (m526 a b)
			// fails with the empty stream.
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 275 returns Globals.TRUE, label 276 runs ifBranch_block, and every other label
		/// gives null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			
			switch (label)
			{
				case 275:
					result = Globals.TRUE;
					break;
				case 276:
					result = ifBranch_block(env, globals);
					break;
				default:
					break;
			}
			return result;
		}
	}
}
