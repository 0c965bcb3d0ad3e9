/*
 * Implements a callable runtime value that takes exactly one argument and then branches on a
 * shared looked-up value using labels 6 and 5. It takes the same path as
 * VBScript_Global_GlobalObj_vbCrLf: check the argument count, adjoin an empty frame to the
 * captured environment, flatmap into ifinternalfunction, and run the selected ifmethod case. Its
 * branches differ only in the constants they use and the caches they fill.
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
	public class VBScript_Global_GlobalObj_vbNewLine : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbNewLine(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment env = null;
			// z1455 ignores this null environment and inspects only the argument list.
			Flowable ev = z1455(args, env, globals);
			// The empty stream means the argument count was wrong, and apply turns that into an
			// exception.
			if (ev == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ev.getHead()) ;
			// Labels 6 and 5 select the two ifmethod cases for this class.
			return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m446).flatmap(new ifinternalfunction(6, 5, this, env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals));
		}
		/// <summary>
		/// A one-element list yields the empty frame. A nil list or a longer list yields the empty
		/// stream.
		/// </summary>
		public Flowable z1455(Compound exp, Environment env, Globals globals) 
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
				// Builds only the z1451 pair that vbCrLf's label 3 uses as its second part. It
				// returns z1437's result directly, with no m450 step.
				case 5:
					Flowable l = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
					Flowable l__1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
					Compound c;
					// z1439 is shared with the other two classes, so whichever class runs first
					// builds and stores the list.
					if((object)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1439 != null) c = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1439;
						else { c = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m438, Compound.nil);
							priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1439 = c; }
					res = l.apply(
						l__1.apply(c, null, globals).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1451.crossCons(Compound.nil)), null, globals);
					break;
				// Sends the two-element list (z1443, m452) through m442, then wraps the result for
				// z1441.
				case 6:
					Flowable l_2 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1441);
					Flowable l__1_1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m442);
					Compound c_1;
					// z1457 caches this list for this class only.
					if((object)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1457 != null) c_1 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1457;
						else { c_1 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1443, new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m452, Compound.nil));
							priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1457 = c_1; }
					res = l_2.apply(
						l__1_1.apply(c_1, null, globals).crossCons(Compound.nil), null, globals);
					break;
			}
			return res;
		}
	}
}
