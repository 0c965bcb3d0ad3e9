/*
 * Implements a callable runtime value that takes exactly one argument and then branches on a
 * shared looked-up value using labels 8 and 7. It follows the same arity check, frame adjoin and
 * ifinternalfunction dispatch as VBScript_Global_GlobalObj_vbCrLf and
 * VBScript_Global_GlobalObj_vbNewLine. Its branches use the constants z1461 and m462 and cache the
 * second branch's list in z1463.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	[System.Serializable]
	public class VBScript_Global_GlobalObj_vbNullChar : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbNullChar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment env = null;
			// z1459 never reads this null environment and looks only at the argument list.
			Flowable ev = z1459(args, env, globals);
			// A wrong argument count comes back as the empty stream and is raised as an exception.
			if (ev == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ev.getHead()) ;
			// Labels 8 and 7 select the two ifmethod cases for this class.
			return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m446).flatmap(new ifinternalfunction(8, 7, this, env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals));
		}
		/// <summary>
		/// For a one-element list, returns the empty PairFrame. For nil or a list of two or more
		/// items, returns the empty stream.
		/// </summary>
		public Flowable z1459(Compound exp, Environment env, Globals globals) 
		{
			Frame result = PairFrame.nil;
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return result;
			}
			return KStream.theEmptyStream;
		}
		public override Flowable ifmethod(int label, Environment env, Globals globals) 
		{
			Flowable res = null;
			switch(label)
			{
				// Same shape as vbNewLine's label 5, but the constant paired with z115's result is
				// z1461.
				case 7:
					Flowable l = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
					Flowable l__1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
					Compound c;
					// z1439 is shared with the other two classes, so whichever class runs first
					// builds and stores the list.
					if((object)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1439 != null) c = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1439;
						else { c = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m438, Compound.nil);
							priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1439 = c; }
					res = l.apply(
						l__1.apply(c, null, globals).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1461.crossCons(Compound.nil)), null, globals);
					break;
				// Sends the two-element list (z1443, m462) through m442, then wraps the result for
				// z1441.
				case 8:
					Flowable l_2 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1441);
					Flowable l__1_1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m442);
					Compound c_1;
					// z1463 caches this list for this class after its first build.
					if((object)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1463 != null) c_1 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1463;
						else { c_1 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1443, new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m462, Compound.nil));
							priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1463 = c_1; }
					res = l_2.apply(
						l__1_1.apply(c_1, null, globals).crossCons(Compound.nil), null, globals);
					break;
			}
			return res;
		}
	}
}
