/*
 * Five closure atoms each take exactly one argument, bind it under xxxx.m644 in a new frame over
 * the environment given at construction, and then evaluate a fixed call in that extended
 * environment. Each apply first runs its class's matcher on the argument list. An empty-stream
 * result means the arity check failed, and apply throws. The first class applies xxxx.z1671 to
 * three results of xxxx.m672, while the other four differ only in the one-symbol list they pass to
 * xxxx.m682. Constant argument lists are built on first use and kept in static fields of xxxxx for
 * later calls.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using xxxx = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjc_BmmpxVtfsSftj_fTfuujoht_drarovel.xxxx;
using xxxxx = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjc_BmmpxVtfsSftj_fTfuujoht_drarovel.xxxxx;

namespace Zenletia.VBUpgrade.Maps
{
	
	
	[Serializable()]
	public class MSFlexGridLib_AllowUserResizeSettings: ClosureAtom
	{
		public MSFlexGridLib_AllowUserResizeSettings (Environment env): base(env)
		{}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// evalEnv is still null when it is handed to the matcher; the matcher never reads its
			// env parameter, and evalEnv gets its real value only after matching succeeds.
			Environment evalEnv = null;
			Flowable env = z1669(args, evalEnv, globals);
			// The empty stream here means the call had zero arguments or more than one.
			if (env == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			// Layering the match frame over this.env makes xxxx.m644 resolve to the argument,
			// while other lookups go on to the captured environment.
			evalEnv = this.env.adjoin((Frame)env.getHead());
			// The inner calls run first. m672 is applied to the cached list (z141 z1673), then to
			// m44 consed onto the z1675 result for (m46), and then to m48 consed onto the z1677
			// result for (z1673). These three results, chained with crossCons and ending in nil,
			// form the argument list for z1671.
			return evalEnv.lookupVariable(xxxx.z1671).apply(evalEnv.lookupVariable(xxxx.m672).apply(xxxxx.m674 ?? (xxxxx.m674 = new Compound(xxxxx.z141, (Compound)new Compound(xxxxx.z1673, Compound.nil))), null, globals).crossCons(evalEnv.lookupVariable(xxxx.m672).apply(((Sexp)xxxxx.m44).crossCons( evalEnv.lookupVariable(xxxx.z1675).apply( xxxxx.m676 ?? (xxxxx.m676 = new Compound(xxxxx.m46, Compound.nil)), null, globals ) .crossCons(Compound.nil)), null, globals).crossCons(evalEnv.lookupVariable(xxxx.m672).apply(((Sexp)xxxxx.m48).crossCons( evalEnv.lookupVariable(xxxx.z1677).apply( xxxxx.m678 ?? (xxxxx.m678 = new Compound(xxxxx.z1673, Compound.nil)), null, globals ) .crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
		}
		
		
		/// <summary>
		/// Accepts only a one-element list. For (a) it returns a frame binding xxxx.m644 to a. For
		/// nil, or for (a b) where the cdr is not nil, it returns the empty stream. The env and
		/// globals parameters are not read.
		/// </summary>
		public Flowable z1669(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = (Frame)PairFrame.nil;
			if (!(exp == Compound.nil||(exp.cdr != Compound.nil))) {
				bindings = (Frame)bindings.addBinding((Binding)new Binding(xxxx.m644, exp.car));
				return (Flowable)bindings;
			}
			return KStream.theEmptyStream;
		}
	}
	
	[Serializable()]
	public class MSFlexGridLib_AllowUserResizeSettings_flexResizeNone: ClosureAtom
	{
		public MSFlexGridLib_AllowUserResizeSettings_flexResizeNone (Environment env): base(env)
		{}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment evalEnv = null;
			// m680 applies the same one-argument check as z1669.
			Flowable env = m680(args, evalEnv, globals);
			if (env == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			evalEnv = this.env.adjoin((Frame)env.getHead());
			// The list (z1683) is built on the first call, then reused from xxxxx.m684.
			return evalEnv.lookupVariable(xxxx.m682).apply( xxxxx.m684 ?? (xxxxx.m684 = new Compound(xxxxx.z1683, Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Returns a frame binding xxxx.m644 only when exp has exactly one element, and the empty
		/// stream otherwise.
		/// </summary>
		public Flowable m680(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = (Frame)PairFrame.nil;
			if (!(exp == Compound.nil||(exp.cdr != Compound.nil))) {
				bindings = (Frame)bindings.addBinding((Binding)new Binding(xxxx.m644, exp.car));
				return (Flowable)bindings;
			}
			return KStream.theEmptyStream;
		}
	}
	
	[Serializable()]
	public class MSFlexGridLib_AllowUserResizeSettings_flexResizeColumns: ClosureAtom
	{
		public MSFlexGridLib_AllowUserResizeSettings_flexResizeColumns (Environment env): base(env)
		{}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment evalEnv = null;
			Flowable env = m686(args, evalEnv, globals);
			if (env == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			evalEnv = this.env.adjoin((Frame)env.getHead());
			// Same shape as flexResizeNone, but it passes (m688), cached in xxxxx.z1689, to m682.
			return evalEnv.lookupVariable(xxxx.m682).apply( xxxxx.z1689 ?? (xxxxx.z1689 = new Compound(xxxxx.m688, Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Same one-element check as z1669.
		/// </summary>
		public Flowable m686(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = (Frame)PairFrame.nil;
			if (!(exp == Compound.nil||(exp.cdr != Compound.nil))) {
				bindings = (Frame)bindings.addBinding((Binding)new Binding(xxxx.m644, exp.car));
				return (Flowable)bindings;
			}
			return KStream.theEmptyStream;
		}
	}
	
	[Serializable()]
	public class MSFlexGridLib_AllowUserResizeSettings_flexResizeRows: ClosureAtom
	{
		public MSFlexGridLib_AllowUserResizeSettings_flexResizeRows (Environment env): base(env)
		{}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment evalEnv = null;
			Flowable env = z1691(args, evalEnv, globals);
			if (env == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			evalEnv = this.env.adjoin((Frame)env.getHead());
			// Passes (z1693), cached in xxxxx.m694, to the m682 procedure.
			return evalEnv.lookupVariable(xxxx.m682).apply( xxxxx.m694 ?? (xxxxx.m694 = new Compound(xxxxx.z1693, Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Same one-element check as z1669.
		/// </summary>
		public Flowable z1691(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = (Frame)PairFrame.nil;
			if (!(exp == Compound.nil||(exp.cdr != Compound.nil))) {
				bindings = (Frame)bindings.addBinding((Binding)new Binding(xxxx.m644, exp.car));
				return (Flowable)bindings;
			}
			return KStream.theEmptyStream;
		}
	}

	[Serializable()]
	public class MSFlexGridLib_AllowUserResizeSettings_flexResizeBoth: ClosureAtom
	{
		public MSFlexGridLib_AllowUserResizeSettings_flexResizeBoth (Environment env): base(env)
		{}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment evalEnv = null;
			Flowable env = m696(args, evalEnv, globals);
			if (env == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			evalEnv = this.env.adjoin((Frame)env.getHead());
			// Passes (m698), cached in xxxxx.z1699, to the m682 procedure.
			return evalEnv.lookupVariable(xxxx.m682).apply( xxxxx.z1699 ?? (xxxxx.z1699 = new Compound(xxxxx.m698, Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Same one-element check as z1669; an empty stream here makes apply throw.
		/// </summary>
		public Flowable m696(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = (Frame)PairFrame.nil;
			if (!(exp == Compound.nil||(exp.cdr != Compound.nil))) {
				bindings = (Frame)bindings.addBinding((Binding)new Binding(xxxx.m644, exp.car));
				return (Flowable)bindings;
			}
			return KStream.theEmptyStream;
		}
	}
}
