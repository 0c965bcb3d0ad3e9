/*
 * Seven closure atoms share one calling pattern. A binder method checks that the argument list has
 * exactly one element and returns a frame binding that element, or the empty stream, in which case
 * apply throws. The frame is adjoined to the environment captured at construction. In the first
 * six classes, the function bound to xxxx.z115 is then applied to a one-element argument list that
 * is built on first use and cached in a static field of xxxxx for all later calls. The last class
 * instead chains three looked-up functions and passes its own bound argument along.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using xxxx = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx;
using xxxxx = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure over the environment passed to its constructor; apply accepts exactly one argument.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbQuestion : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbQuestion(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// The binder never reads its environment parameter, so null here changes nothing; the
			// working environment is built two steps later.
			Environment env = null;
			
			Flowable flows = z1111(args, env, globals);
            // Any argument count other than one reaches this throw, for example an empty call or a
            // call with two arguments.
            if (ReferenceEquals(flows, KStream.theEmptyStream)) throw new System.Exception("Map out the language");
			// On success the binder's result is the frame itself, so getHead yields it and the
			// cast holds; adjoin layers it over the captured environment.
			env = this.env.adjoin((Frame) flows.getHead());
			
			Flowable func = env.lookupVariable(xxxx.z115);
			Compound args2;
			// The list (xxxxx.z1113) is created once and stored in xxxxx.m114; every later call,
			// from any instance of this class, reuses that same Compound.
			if (xxxxx.m114 != null) args2 = xxxxx.m114;
			else
			{
                args2 = new Compound(xxxxx.z1113, (Compound) Compound.nil);
                xxxxx.m114 = args2;
			}
			
			// The exp argument is passed as null, so the callee receives only the cached list and
			// the globals.
			return func.apply(args2, null, globals);
		}
		/// <summary>
		/// Arity check by shape: (a) has a non-nil head and a nil tail, so it gives a frame binding
		/// xxxx.m14 to a; () and (a b) give KStream.theEmptyStream.
		/// </summary>
		public Flowable z1111(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( !ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil) )
			{
				frame = frame.addBinding(new Binding(xxxx.m14, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same pattern as vbQuestion, with its own binder and the cache field z1119 built from m118.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbExclamation : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbExclamation(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			
			Flowable flows = m116(args, env, globals);
            if (ReferenceEquals(flows, KStream.theEmptyStream)) throw new System.Exception("Map out the language");
			env = this.env.adjoin((Frame) flows.getHead());
			
			Flowable func = env.lookupVariable(xxxx.z115);
			Compound args2;
			// The cache field differs per class, so each class keeps its own argument list even
			// though all of them call the same xxxx.z115 function.
			if (xxxxx.z1119 != null) args2 = xxxxx.z1119;
			else
			{
                args2 = new Compound(xxxxx.m118, (Compound) Compound.nil);
                xxxxx.z1119 = args2;
			}
			
			return func.apply(args2, null, globals);
		}
		public Flowable m116(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( !ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil) )
			{
				frame = frame.addBinding(new Binding(xxxx.m14, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same pattern, with the binder z1121 and the list (xxxxx.z1123) cached in m124.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbInformation : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbInformation(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			
			Flowable flows = z1121(args, env, globals);
            if (ReferenceEquals(flows, KStream.theEmptyStream)) throw new System.Exception("Map out the language");
			env = this.env.adjoin((Frame) flows.getHead());
			
			Flowable func = env.lookupVariable(xxxx.z115);
			Compound args2;
			if (xxxxx.m124 != null) args2 = xxxxx.m124;
			else
			{
                args2 = new Compound(xxxxx.z1123, (Compound) Compound.nil);
                xxxxx.m124 = args2;
			}
			
			return func.apply(args2, null, globals);
		}
		/// <summary>
		/// Accepts only a one-element list and binds that element under xxxx.m14.
		/// </summary>
		public Flowable z1121(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( !ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil) )
			{
				frame = frame.addBinding(new Binding(xxxx.m14, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same pattern, with the binder m126 and the list (xxxxx.m128) cached in z1129.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbDefaultButton1 : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbDefaultButton1(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			
			Flowable flows = m126(args, env, globals);
            if (ReferenceEquals(flows, KStream.theEmptyStream)) throw new System.Exception("Map out the language");
			env = this.env.adjoin((Frame) flows.getHead());
			
			Flowable func = env.lookupVariable(xxxx.z115);
			Compound args2;
			if (xxxxx.z1129 != null) args2 = xxxxx.z1129;
			else
			{
                args2 = new Compound(xxxxx.m128, (Compound) Compound.nil);
                xxxxx.z1129 = args2;
			}
			
			return func.apply(args2, null, globals);
		}
		public Flowable m126(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( !ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil) )
			{
				frame = frame.addBinding(new Binding(xxxx.m14, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same pattern, with the binder z1131 and the list (xxxxx.z1133) cached in m134.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbDefaultButton2 : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbDefaultButton2(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			
			Flowable flows = z1131(args, env, globals);
            if (ReferenceEquals(flows, KStream.theEmptyStream)) throw new System.Exception("Map out the language");
			env = this.env.adjoin((Frame) flows.getHead());
			
			Flowable func = env.lookupVariable(xxxx.z115);
			Compound args2;
			if (xxxxx.m134 != null) args2 = xxxxx.m134;
			else
			{
                args2 = new Compound(xxxxx.z1133, (Compound) Compound.nil);
                xxxxx.m134 = args2;
			}
			
			return func.apply(args2, null, globals);
		}
		public Flowable z1131(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( !ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil) )
			{
				frame = frame.addBinding(new Binding(xxxx.m14, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same pattern, with the binder m136 and the list (xxxxx.m138) cached in z1139.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbDefaultButton3 : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbDefaultButton3(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			
			Flowable flows = m136(args, env, globals);
            if (ReferenceEquals(flows, KStream.theEmptyStream)) throw new System.Exception("Map out the language");
			env = this.env.adjoin((Frame) flows.getHead());
			
			Flowable func = env.lookupVariable(xxxx.z115);
			Compound args2;
			if (xxxxx.z1139 != null) args2 = xxxxx.z1139;
			else
			{
                args2 = new Compound(xxxxx.m138, (Compound) Compound.nil);
                xxxxx.z1139 = args2;
			}
			
			return func.apply(args2, null, globals);
		}
		public Flowable m136(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( !ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil) )
			{
				frame = frame.addBinding(new Binding(xxxx.m14, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Unlike the other classes, the result depends on the caller's argument, which the binder
	/// stores under xxxx.z121.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbDefaultButton4 : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbDefaultButton4(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			
			Flowable flows = z1141(args, env, globals);
            if (ReferenceEquals(flows, KStream.theEmptyStream)) throw new System.Exception("Map out the language");
			env = this.env.adjoin((Frame) flows.getHead());
			
			// Evaluation order: first xxxx.m10 is applied to the cached list (xxxxx.z123), created
			// once in xxxxx.m24. Its result is combined with nil by crossAppend and passed as the
			// argument list to xxxx.m22. The value that call returns is applied in turn, with the
			// argument list formed by crossCons of the z121 binding onto nil.
			return env.lookupVariable(xxxx.m22).apply(env.lookupVariable(xxxx.m10).apply(((xxxxx.m24 != null) ? xxxxx.m24 : (xxxxx.m24 = new Compound(xxxxx.z123, (Compound) Compound.nil))), null, globals).crossAppend((Flowable) Compound.nil), null, globals).apply(env.lookupVariable(xxxx.z121).crossCons((Flowable) Compound.nil), null, globals);
		}
		public Flowable z1141(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( !ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil) )
			{
				// The binding name must match the xxxx.z121 lookup in apply; a change to one
				// without the other makes that lookup miss the argument.
				frame = frame.addBinding(new Binding(xxxx.z121, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}
