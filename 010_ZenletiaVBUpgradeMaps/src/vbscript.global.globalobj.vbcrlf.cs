/*
 * Implements a callable runtime value that takes exactly one argument, binds no new names, and
 * then branches on the value found for a shared symbol. apply checks the argument count with m448
 * and adjoins the empty frame it returns to the captured environment. It then flatmaps the
 * looked-up value into an ifinternalfunction that carries labels 4 and 3, which are the two cases
 * ifmethod handles. Both branches build argument lists from constant atoms on a shared static
 * class and cache each list in a static field. The z1439 cache is also read and filled by the
 * vbNewLine and vbNullChar classes.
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
	public class VBScript_Global_GlobalObj_vbCrLf : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbCrLf(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment env = null;
			// The check runs with a null environment, which m448 never reads.
			Flowable ev = m448(args, env, globals);
			// Reference equality with the shared empty stream is how m448 reports a wrong argument
			// count, for example zero or two arguments.
			if (ev == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ev.getHead()) ;
			// flatmap feeds the looked-up value to an ifinternalfunction built with labels 4 and
			// 3, so only those ifmethod cases are reached from here.
			return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m446).flatmap(new ifinternalfunction(4, 3, this, env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals));
		}
		/// <summary>
		/// For a one-element list (non-nil with a nil cdr), returns the empty PairFrame. For any
		/// other input it returns the empty stream: nil fails the first test, and a two-item list
		/// fails the cdr test.
		/// </summary>
		public Flowable m448(Compound exp, Environment env, Globals globals) 
		{
			Frame result = PairFrame.nil;
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return result;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// An unlisted label matches no case, so res stays null and null is returned.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals) 
		{
			Flowable res = null;
			switch(label)
			{
				// Applies z1437 to two pairs, each being z115 applied to the one-atom list plus a
				// constant: once with m440 and once with z1451. Both results go to m450 as a
				// two-element list.
				case 3:
					Flowable l = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m450);
					Flowable l__1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
					Flowable l__2 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
					Compound c;
					// Builds the list (m438) on first use and stores it in the shared static
					// z1439. The object cast makes this a plain reference test for null.
					if((object)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1439 != null) c = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1439;
						else { c = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m438, Compound.nil);
							priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1439 = c; }
					Flowable first = l__1.apply(
						l__2.apply(c, null, globals).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m440.crossCons(Compound.nil)), null, globals);
					Flowable l__3 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
					Flowable l__4 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
					Compound c__1;
					// This is the same cache as above, already filled by now, so the list built
					// for first is reused.
					if((object)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1439 != null) c__1 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1439;
						else { c__1 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m438, Compound.nil);
							priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1439 = c__1; }
					// The m440 result comes first in the list and the z1451 result second.
					res = l.apply(
						first.crossCons(
							l__3.apply(
								l__4.apply(c__1, null, globals).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1451.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
					break;
				// Passes the four-element list (z1443, m444, z1443, m452) to m442, then wraps that
				// result in a one-element list for z1441.
				case 4:
					Flowable l_2 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1441);
					Flowable l__1_1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m442);
					Compound c_1;
					if((object)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1453 != null) c_1 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1453;
						else { c_1 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1443, new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m444, new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1443, new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m452, Compound.nil))));
							priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1453 = c_1; }
					res = l_2.apply(
						l__1_1.apply(c_1, null, globals).crossCons(Compound.nil), null, globals);
					break;
			}
			return res;
		}
	}
}
