/*
 * Defines a closure that binds its call arguments and then checks whether the first bound
 * expression has the functor m526 with no arguments. On a match it runs a conditional over the
 * m446 value through ifmethod labels 277 and 278. It then returns z1437 applied to z115's result
 * on the one-element list (m4196). Other inputs yield Compound.nil. The list is built once and
 * kept in z14197 for reuse.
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
	public class VBScript_Global_GlobalObj_ScriptEngineBuildVersion:ClosureAtom
	{
		public VBScript_Global_GlobalObj_ScriptEngineBuildVersion(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// MUtils.mmpat builds the entry environment from args, z1521 and the captured env;
		/// entry_block reads z1521 back from it, so both must use the same key.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment entryEnv = null;
			entryEnv = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521, args, env);
			return entry_block(entryEnv, globals);
		}
		
		public Flowable entry_block(Environment env, Globals globals)
		{
			// Only the head of the z1521 value is tested; any later elements are ignored.
			Sexp entryExps = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521).getHead();
			Flowable fresult = null;
			Frame baseframe = PairFrame.nil;
			// The comparisons are by reference against the shared sentinel, so a failed match must
			// return exactly KStream.theEmptyStream.
			if ((object)(fresult = subsumption4_entry_gvn(entryExps, baseframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				// The matched frame is adjoined so the success block runs in an environment that
				// carries the match result.
				env = env.adjoin((Frame) (object) fresult.getHead());
				return subsumptionEntry_block(env, globals);
			}
			else if ((object)(fresult = cycleBreaker3(entryExps, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				// cycleBreaker3 hands back the frame it was given; whether this branch or the last
				// one runs, the caller receives Compound.nil.
				return Compound.nil;
			}
			else
			{
				fresult = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Returns cframe unchanged; entry_block uses it as the fallback probe.
		/// </summary>
		public Flowable cycleBreaker3(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable subsumptionEntry_block(Environment env, Globals globals)
		{
			// forceAllSolutions drives the flatmap eagerly, so the conditional's effects happen
			// before the return value is built; 278 and 277 are the labels ifmethod handles.
			env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m446).flatmap(new ifinternalfunction(278, 277, this, env, globals)).forceAllSolutions();
			Flowable result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
			Flowable fcn1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Compound symbolComp_1;
			// The list (m4196) is created on first use and stored in z14197; ifBranch_block reads
			// and fills the same field, so whichever runs first creates it.
			if ((object) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14197 != null) symbolComp_1 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14197;
			else
			{
				symbolComp_1 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4196, (Compound) Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14197 = symbolComp_1;
			}
			// z115 is applied to the cached list, its result is wrapped into a one-element
			// argument list, and z1437 receives that list.
			return result.apply(fcn1.apply(symbolComp_1, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		
		public Flowable ifBranch_block(Environment env, Globals globals)
		{
			// Applies z11159 to the two-element list (value of z11261, m4196) and forces it for
			// its effects; the result is discarded.
			env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11159).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11261).crossCons(((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4196).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			Flowable result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
			Flowable fcn1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Compound symbolComp_1;
			if ((object) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14197 != null) symbolComp_1 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14197;
			else
			{
				symbolComp_1 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4196, (Compound) Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14197 = symbolComp_1;
			}
			return result.apply(fcn1.apply(symbolComp_1, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		
		public Flowable subsumption4_entry_gvn(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless exp has the functor m526; otherwise the
			// cdr of the returned compound is its argument list.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null)
			{
				return subsumptionStep4(((Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable subsumptionStep4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list matches: (m526) yields cframe, while (m526 x) has cdr
			// (x) and yields the empty stream.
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
		/// Callback for ifinternalfunction: 277 gives Globals.TRUE, 278 runs ifBranch_block, and
		/// any other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			
			switch (label)
			{
				case 277:
					result = Globals.TRUE;
					break;
				case 278:
					result = ifBranch_block(env, globals);
					break;
				default:
					break;
			}
			return result;
		}
	}
}
