/*
 * Defines seven closure atoms for VBScript message-box and day-of-week names, and each accepts
 * exactly one argument. A call runs in a fixed order: apply first calls MatchArguments, which
 * binds the single argument in a fresh frame or returns KStream.theEmptyStream, and apply throws
 * on that sentinel. After a match, apply adjoins the frame onto the inherited env and looks up
 * functions there. Six classes call z115 with a one-element list holding a constant from xxxxx;
 * vbUseSystemDayOfWeek instead chains m10 and m22 and applies the result to the caller's argument.
 * The one-element lists are built once and kept in static fields of xxxxx that every call shares.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.VBUpgrade.Maps;

namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	/// <summary>
	/// Closure for vbYes; the later classes differ from it only in the fields they read, apart from
	/// vbUseSystemDayOfWeek.
	/// </summary>
	[Serializable]
	public class VBScript_Global_VbMsgBoxResult_vbYes : ClosureAtom
	{
		public VBScript_Global_VbMsgBoxResult_vbYes(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// MatchArguments never reads its env or globals parameters, so null is passed here
			// before the extended environment exists.
			Environment telverel_env = null;
			Flowable tmp2 = MatchArguments((Compound)args, telverel_env, globals);
			// Reference comparison with the shared empty-stream sentinel, which MatchArguments
			// returns when the argument count is not exactly one.
			if (tmp2 == KStream.theEmptyStream)
			{
				// Reached for calls such as () or (a b); the message is the same in every class
				// here.
				throw new Exception("Map out the language");
			}
			else
			{
				// The matched frame is cast back from getHead and adjoined onto the closure's
				// inherited env, so the lookups below see the new binding.
				telverel_env = env.adjoin((Frame)tmp2.getHead());
				Flowable tmp3_2 = telverel_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				// The ternary builds the one-element list (z1213) on the first call and stores it
				// in xxxxx.m212's neighbour field z1213, so later calls reuse the same Compound;
				// exp is passed as null.
				return tmp3_2.apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1213 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1213 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1213 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m212, Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// Returns a Frame on success and the empty stream on failure, so callers must test the
		/// result by reference before casting it. Example: (a) binds m14 to a; nil and (a b) both
		/// give KStream.theEmptyStream.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame telverel_frame = PairFrame.nil;
			// The nil test runs first, so cdr is never read on the empty list; cdr == nil then
			// limits the list to one element.
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				// Starting from PairFrame.nil, the returned frame holds exactly this one binding.
				telverel_frame = telverel_frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, ((Flowable)exp.car)));
				return telverel_frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
	}

	/// <summary>
	/// Closure for vbNo, with the same matching and lookup as vbYes.
	/// </summary>
	[Serializable]
	public class VBScript_Global_VbMsgBoxResult_vbNo : ClosureAtom
	{
		public VBScript_Global_VbMsgBoxResult_vbNo(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment telverel_env = null;
			Flowable tmp2 = MatchArguments(args, telverel_env, globals);
			if (tmp2 == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				telverel_env = env.adjoin((Frame)tmp2.getHead());
				Flowable tmp3_2 = telverel_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				// Caches the list holding z1217 in m218 on first use; any other code that sets
				// m218 changes what every later call passes to z115.
				return tmp3_2.apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m218 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m218 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m218 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1217, Compound.nil)), null, globals);
			}
		}
		
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame telverel_frame = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				telverel_frame = telverel_frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, ((Flowable)exp.car)));
				return telverel_frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
	}

	/// <summary>
	/// Closure for vbUseSystemDayOfWeek; unlike the others it binds its argument under z121 and
	/// passes that argument on to the final call.
	/// </summary>
	[Serializable]
	public class VBScript_Global_VbDayOfWeek_vbUseSystemDayOfWeek : ClosureAtom
	{
		public VBScript_Global_VbDayOfWeek_vbUseSystemDayOfWeek(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment telverel_env = null;
			Flowable tmp2 = MatchArguments(args, telverel_env, globals);
			if (tmp2 == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				telverel_env = env.adjoin((Frame)tmp2.getHead());
				// Both functions come from the extended environment, which is why the adjoin must
				// run before these lookups.
				Flowable tmp3_2 = telverel_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m22);
				Flowable tmp4_7 = telverel_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m10);
				// Evaluated inside out. For an argument x: m10 is applied to the cached list
				// holding z123, giving r1; r1.crossAppend(Compound.nil) becomes the argument list
				// for m22, giving r2; r2 is then applied to the z121 value (x) passed through
				// crossCons(Compound.nil). The list in m24 is built on the first call only.
				return tmp3_2.apply(tmp4_7.apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m24 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m24 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m24 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z123, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(telverel_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z121).crossCons(Compound.nil), null, globals);
			}
		}
		
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame telverel_frame = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				telverel_frame = telverel_frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z121, ((Flowable)exp.car)));
				return telverel_frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
	}

	/// <summary>
	/// Closure for vbSunday; it passes z115 the list cached in m226.
	/// </summary>
	[Serializable]
	public class VBScript_Global_VbDayOfWeek_vbSunday : ClosureAtom
	{
		public VBScript_Global_VbDayOfWeek_vbSunday(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment telverel_env = null;
			Flowable tmp2 = MatchArguments(args, telverel_env, globals);
			if (tmp2 == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				telverel_env = env.adjoin((Frame)tmp2.getHead());
				Flowable tmp3_2 = telverel_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				// The first call builds the list holding z1225 and stores it in m226.
				return tmp3_2.apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m226 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m226 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m226 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1225, Compound.nil)), null, globals);
			}
		}
		
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame telverel_frame = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				telverel_frame = telverel_frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, ((Flowable)exp.car)));
				return telverel_frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
	}

	/// <summary>
	/// Closure for vbMonday; it passes z115 the list cached in z1231.
	/// </summary>
	[Serializable]
	public class VBScript_Global_VbDayOfWeek_vbMonday : ClosureAtom
	{
		public VBScript_Global_VbDayOfWeek_vbMonday(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment telverel_env = null;
			Flowable tmp2 = MatchArguments(args, telverel_env, globals);
			if (tmp2 == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				telverel_env = env.adjoin((Frame)tmp2.getHead());
				Flowable tmp3_2 = telverel_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				// The list holding m230 is built once and kept in z1231 for every later call.
				return tmp3_2.apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1231 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1231 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1231 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m230, Compound.nil)), null, globals);
			}
		}
		
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame telverel_frame = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				telverel_frame = telverel_frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, ((Flowable)exp.car)));
				return telverel_frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
	}

	/// <summary>
	/// Closure for vbTuesday; it passes z115 the list cached in m236.
	/// </summary>
	[Serializable]
	public class VBScript_Global_VbDayOfWeek_vbTuesday : ClosureAtom
	{
		public VBScript_Global_VbDayOfWeek_vbTuesday(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment telverel_env = null;
			Flowable tmp2 = MatchArguments(args, telverel_env, globals);
			if (tmp2 == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				telverel_env = env.adjoin((Frame)tmp2.getHead());
				Flowable tmp3_2 = telverel_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				// The first call builds the list holding z1235 and stores it in m236.
				return tmp3_2.apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m236 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m236 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m236 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1235, Compound.nil)), null, globals);
			}
		}
		
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame telverel_frame = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				telverel_frame = telverel_frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, ((Flowable)exp.car)));
				return telverel_frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
	}

	/// <summary>
	/// Closure for vbWednesday; it passes z115 the list cached in z1241.
	/// </summary>
	[Serializable]
	public class VBScript_Global_VbDayOfWeek_vbWednesday : ClosureAtom
	{
		public VBScript_Global_VbDayOfWeek_vbWednesday(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment telverel_env = null;
			Flowable tmp2 = MatchArguments(args, telverel_env, globals);
			if (tmp2 == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				telverel_env = env.adjoin((Frame)tmp2.getHead());
				Flowable tmp3_2 = telverel_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				// The list holding m240 is built once and kept in z1241, so repeated calls pass
				// the same Compound instance.
				return tmp3_2.apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1241 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1241 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1241 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m240, Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// Same one-argument rule as the other day closures: a single-element list yields a frame
		/// binding m14, and anything else yields the empty stream.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame telverel_frame = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				telverel_frame = telverel_frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, ((Flowable)exp.car)));
				return telverel_frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
	}

}
