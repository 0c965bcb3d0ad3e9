/*
 * Seven closure atoms share one shape: each accepts exactly one argument, binds it under the name
 * held in xxxx.m14 in a fresh frame, adjoins that frame to the environment captured at
 * construction, looks up xxxx.z115 there and applies the result to a one-element argument list.
 * The classes differ only in which static field of xxxxx supplies that list's element and which
 * static field caches the built list. The caches are static and shared by every instance of a
 * class, so each list is built on the first call and reused afterwards. A call with zero, two or
 * more arguments throws before the lookup is reached.
 */
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Passes the element held in xxxxx.m78 to the closure found under xxxx.z115, caching the
	/// wrapping list in xxxxx.z179.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbOKOnly : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbOKOnly(Environment env) : base(env) { }
		/// <summary>
		/// The args list is checked and bound before any lookup, so an arity error surfaces before
		/// the target closure is resolved; the exp parameter is not read here.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			Flowable flowableArgs = bindArguments(args, localEnv, globals);
			// The empty stream is the failure signal from bindArguments; any other result carries
			// the new frame.
			if (flowableArgs == KStream.theEmptyStream)
				throw new Exception("Map out the language");
			// The head of the bound result is cast to Frame and layered onto the captured env,
			// giving a local environment that holds the argument binding.
			localEnv = env.adjoin((Frame) flowableArgs.getHead());
			// The target is resolved in the extended environment rather than in env itself, so the
			// lookup can see the new binding as well as what env holds.
			Flowable flowableClosure = localEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Compound sexpr;
			// A non-null cache means an earlier call already built the list; reusing it hands the
			// same Compound instance to every later call of this class.
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z179 != null)
				sexpr = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z179;
			else
			{
				// Wraps the element in a list ending in Compound.nil, so a value v becomes (v);
				// the cache is written only after the list is built.
				sexpr = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m78, Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z179 = sexpr;
			}
			// The target closure's result is returned unchanged, and null is passed in place of an
			// expression.
			return flowableClosure.apply(sexpr, null, globals);
		}
		/// <summary>
		/// Returns a Frame with one binding for a one-element list, or KStream.theEmptyStream for
		/// any other length; the env and globals parameters are not read.
		/// </summary>
		public Flowable bindArguments(Compound exp, Environment env, Globals globals)
		{
			Frame renv = PairFrame.nil;
			// Example: (a) has a nil cdr and passes; () fails on the first test, and (a b) fails
			// because its cdr is (b).
			if ( exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				// Binds the single element under xxxx.m14; the explicit cast throws
				// InvalidCastException if that element is not a Flowable.
				renv = renv.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable) exp.car));
				return renv;
			}
		}
	}
	/// <summary>
	/// Same flow as the class above, but the list element comes from xxxxx.z183 and the cache is
	/// xxxxx.m84.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbOKCancel : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbOKCancel(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			Flowable flowableArgs = bindArguments(args, localEnv, globals);
			if (flowableArgs == KStream.theEmptyStream)
				throw new Exception("Map out the language");
			localEnv = env.adjoin((Frame) flowableArgs.getHead());
			Flowable flowableClosure = localEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Compound sexpr;
			// Here the cache field carries the m prefix and the source field the z prefix, the
			// reverse of the first class, so each pair must be kept matched when edited.
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m84 != null)
				sexpr = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m84;
			else
			{
				sexpr = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z183, Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m84 = sexpr;
			}
			return flowableClosure.apply(sexpr, null, globals);
		}
		public Flowable bindArguments(Compound exp, Environment env, Globals globals)
		{
			Frame renv = PairFrame.nil;
			if ( exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				renv = renv.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable) exp.car));
				return renv;
			}
		}
	}
	/// <summary>
	/// Uses xxxxx.m88 as the list element and xxxxx.z189 as its cache; otherwise identical to the
	/// classes before it.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbAbortRetryIgnore : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbAbortRetryIgnore(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			Flowable flowableArgs = bindArguments(args, localEnv, globals);
			if (flowableArgs == KStream.theEmptyStream)
				throw new Exception("Map out the language");
			localEnv = env.adjoin((Frame) flowableArgs.getHead());
			Flowable flowableClosure = localEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Compound sexpr;
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z189 != null)
				sexpr = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z189;
			else
			{
				sexpr = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m88, Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z189 = sexpr;
			}
			return flowableClosure.apply(sexpr, null, globals);
		}
		public Flowable bindArguments(Compound exp, Environment env, Globals globals)
		{
			Frame renv = PairFrame.nil;
			if ( exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				renv = renv.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable) exp.car));
				return renv;
			}
		}
	}
	/// <summary>
	/// Uses xxxxx.z193 as the list element and caches the built list in xxxxx.m94.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbYesNoCancel : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbYesNoCancel(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			Flowable flowableArgs = bindArguments(args, localEnv, globals);
			if (flowableArgs == KStream.theEmptyStream)
				throw new Exception("Map out the language");
			localEnv = env.adjoin((Frame) flowableArgs.getHead());
			Flowable flowableClosure = localEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Compound sexpr;
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m94 != null)
				sexpr = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m94;
			else
			{
				sexpr = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z193, Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m94 = sexpr;
			}
			return flowableClosure.apply(sexpr, null, globals);
		}
		public Flowable bindArguments(Compound exp, Environment env, Globals globals)
		{
			Frame renv = PairFrame.nil;
			if ( exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				renv = renv.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable) exp.car));
				return renv;
			}
		}
	}
	/// <summary>
	/// Uses xxxxx.m98 as the list element and caches the built list in xxxxx.z199.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbYesNo : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbYesNo(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			Flowable flowableArgs = bindArguments(args, localEnv, globals);
			if (flowableArgs == KStream.theEmptyStream)
				throw new Exception("Map out the language");
			localEnv = env.adjoin((Frame) flowableArgs.getHead());
			Flowable flowableClosure = localEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Compound sexpr;
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z199 != null)
				sexpr = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z199;
			else
			{
				// Only the cache field is tested; the element field is read and cast on the first
				// call, and a null element passes the cast unchanged.
				sexpr = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m98, Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z199 = sexpr;
			}
			return flowableClosure.apply(sexpr, null, globals);
		}
		public Flowable bindArguments(Compound exp, Environment env, Globals globals)
		{
			Frame renv = PairFrame.nil;
			if ( exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				renv = renv.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable) exp.car));
				return renv;
			}
		}
	}
	/// <summary>
	/// Uses xxxxx.z1103 as the list element and caches the built list in xxxxx.m104.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbRetryCancel : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbRetryCancel(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			Flowable flowableArgs = bindArguments(args, localEnv, globals);
			if (flowableArgs == KStream.theEmptyStream)
				throw new Exception("Map out the language");
			localEnv = env.adjoin((Frame) flowableArgs.getHead());
			Flowable flowableClosure = localEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Compound sexpr;
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m104 != null)
				sexpr = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m104;
			else
			{
				sexpr = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1103, Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m104 = sexpr;
			}
			return flowableClosure.apply(sexpr, null, globals);
		}
		public Flowable bindArguments(Compound exp, Environment env, Globals globals)
		{
			Frame renv = PairFrame.nil;
			if ( exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				renv = renv.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable) exp.car));
				return renv;
			}
		}
	}
	/// <summary>
	/// Uses xxxxx.m108 as the list element and caches the built list in xxxxx.z1109; the last of
	/// the seven classes.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbCritical : ClosureAtom
	{
		public VBScript_Global_GlobalObj_vbCritical(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			Flowable flowableArgs = bindArguments(args, localEnv, globals);
			// The thrown message is the same fixed text in all seven classes, so it does not tell
			// which class rejected the arguments.
			if (flowableArgs == KStream.theEmptyStream)
				throw new Exception("Map out the language");
			localEnv = env.adjoin((Frame) flowableArgs.getHead());
			Flowable flowableClosure = localEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
			Compound sexpr;
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1109 != null)
				sexpr = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1109;
			else
			{
				sexpr = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m108, Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1109 = sexpr;
			}
			return flowableClosure.apply(sexpr, null, globals);
		}
		public Flowable bindArguments(Compound exp, Environment env, Globals globals)
		{
			Frame renv = PairFrame.nil;
			if ( exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				// Each call starts its frame from PairFrame.nil, so bindings never carry over from
				// one call to the next.
				renv = renv.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Flowable) exp.car));
				return renv;
			}
		}
	}
}
