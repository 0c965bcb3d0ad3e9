/*
 * Five closure atoms, each taking exactly one argument, that evaluate a fixed call expression in
 * an environment extended with that argument. Each apply first runs its MatchArguments, which
 * turns a one-element argument list into a fresh frame binding one symbol to that element, and
 * returns KStream.theEmptyStream for any other shape. apply throws on that empty stream. Otherwise
 * it adjoins the frame to the environment captured at construction, looks up callables by symbol
 * there and applies them to one another's results. Constant argument lists are built on first use
 * and kept in static fields, so later calls reuse the same Compound objects.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	/// <summary>
	/// Unlike the other four classes, this one binds its argument under m978, and its body combines
	/// three sub-results instead of chaining two applications.
	/// </summary>
	[Serializable]
	public class Scripting_Folder : ClosureAtom
	{
		/// <summary>
		/// The environment is handed to ClosureAtom, and apply reads it back as this.env on every
		/// call, so it must supply every symbol the body looks up.
		/// </summary>
		public Scripting_Folder(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Starts as null because MatchArguments never reads its env parameter; the real
			// environment is built only after a successful match.
			Environment env = null;
			Flowable exit_args_patternmatch = MatchArguments(args, env, globals);
			
			// A failed match is detected by reference comparison with the shared empty stream, not
			// by inspecting the frame.
			if (exit_args_patternmatch == KStream.theEmptyStream)
			{
				// Reached for an empty argument list or one with two or more elements, e.g. (a b);
				// the caller gets a plain Exception instead of a result.
				throw new Exception("Map out the language");
			}
			// The new frame sits on top of the captured environment, so the lookups below resolve
			// in an environment that also holds the argument binding.
			env = this.env.adjoin((Frame) exit_args_patternmatch.getHead());
			// The callable under z11005 receives, joined by crossCons and ending in Compound.nil,
			// three results from the callable under m1006. The first is applied to the cached list
			// (z141 m798). The second is applied to m44 crossCons'd onto the result of m1008
			// applied to the cached list (m798). The third is applied to the cached list (z147
			// m48). Each cached list is built only when its static field is still null.
			return (Flowable) env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11005).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1006).apply((Compound) (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11007 != null?priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11007:(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11007 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z141, new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m798, (Compound) Compound.nil)))), (Flowable) null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1006).apply(((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m44).crossCons((Flowable) env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1008).apply((Compound) (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11009 != null?priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11009:(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11009 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m798, (Compound) Compound.nil))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1006).apply((Compound) (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m1010 != null?priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m1010:(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m1010 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z147, new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m48, (Compound) Compound.nil)))), (Flowable) null, globals).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Accepts exactly one argument and never reads env or globals. For (x) it returns a
		/// one-binding frame; for () or (x y) it returns KStream.theEmptyStream.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame env_ = PairFrame.nil;
			
			// The double negation means "exp is not nil and its cdr is nil". Tracing (x y): exp is
			// not nil, but its cdr (y) is not nil, so the test fails and the empty stream is
			// returned.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				// Each call starts from PairFrame.nil, so bindings never leak between calls. The
				// single element exp.car is bound without evaluation or type checks.
				env_ = env_.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m978, (Flowable) exp.car));
				return env_;
			}
			return KStream.theEmptyStream;
		}
	}
}

namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	/// <summary>
	/// Binds its argument under m1014. The body applies the z11015 callable to a list built from
	/// z155 and m1016's result, then applies what comes back to the argument.
	/// </summary>
	[Serializable]
	public class Scripting_Folder_Attributes : ClosureAtom
	{
		public Scripting_Folder_Attributes(Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// The control flow matches Scripting_Folder.apply; only the bound symbol and the body
		/// expression differ.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable exit_args_patternmatch = MatchArguments(args, env, globals);
			
			if (exit_args_patternmatch == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin((Frame) exit_args_patternmatch.getHead());
			// The evaluation is curried. The inner part applies z11001 to z155 crossCons'd onto
			// the result of m1016 applied to the cached list (z157), then crossAppends nil. z11015
			// is applied to that. Its result is then applied to a one-element list holding the
			// value bound to m1014, which is the caller's argument.
			return (Flowable) env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11015).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11001).apply(((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z155).crossCons((Flowable) env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1016).apply((Compound) (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11017 != null?priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11017:(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11017 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z157, (Compound) Compound.nil))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Same one-argument rule as the other MatchArguments methods, with the element bound to
		/// m1014 rather than m978.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame env_ = PairFrame.nil;
			
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				env_ = env_.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014, (Flowable) exp.car));
				return env_;
			}
			return KStream.theEmptyStream;
		}
	}
}

namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	/// <summary>
	/// Same binding symbol as Scripting_Folder_Attributes, but the outer callable is z11021 and the
	/// inner list holds m1022 alone.
	/// </summary>
	[Serializable]
	public class Scripting_Folder_Files : ClosureAtom
	{
		public Scripting_Folder_Files(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable exit_args_patternmatch = MatchArguments(args, env, globals);
			
			if (exit_args_patternmatch == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin((Frame) exit_args_patternmatch.getHead());
			// z11001 is applied to the cached list (m1022) and the result is crossAppended with
			// nil. z11021 is applied to that, and the returned value is applied to a list holding
			// the bound argument.
			return (Flowable) env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11021).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11001).apply((Compound) (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11023 != null?priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11023:(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11023 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m1022, (Compound) Compound.nil))), (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		
		/// <summary>
		/// The pattern is the same: one-element list in, a single-binding frame out, and the empty
		/// stream for anything else.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame env_ = PairFrame.nil;
			
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				env_ = env_.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014, (Flowable) exp.car));
				return env_;
			}
			return KStream.theEmptyStream;
		}
	}
}

namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	/// <summary>
	/// Shares the shape of Scripting_Folder_Attributes without the m1016 step; only the constant in
	/// the cached list differs.
	/// </summary>
	[Serializable]
	public class Scripting_Folder_DateCreated : ClosureAtom
	{
		public Scripting_Folder_DateCreated(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable exit_args_patternmatch = MatchArguments(args, env, globals);
			
			if (exit_args_patternmatch == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin((Frame) exit_args_patternmatch.getHead());
			// The outer callable z11015 is the one Scripting_Folder_Attributes uses, here fed
			// z11001 applied to the cached list (m90). The caller's argument is supplied only in
			// the final application.
			return (Flowable) env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11015).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11001).apply((Compound) (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11027 != null?priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11027:(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11027 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m90, (Compound) Compound.nil))), (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Binds the single element under m1014, which the body reads back through lookupVariable.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame env_ = PairFrame.nil;
			
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				env_ = env_.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014, (Flowable) exp.car));
				return env_;
			}
			return KStream.theEmptyStream;
		}
	}
}

namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	/// <summary>
	/// Identical in structure to Scripting_Folder_DateCreated; the cached constant list holds z195
	/// instead of m90.
	/// </summary>
	[Serializable]
	public class Scripting_Folder_DateLastModified : ClosureAtom
	{
		public Scripting_Folder_DateLastModified(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable exit_args_patternmatch = MatchArguments(args, env, globals);
			
			if (exit_args_patternmatch == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin((Frame) exit_args_patternmatch.getHead());
			// The cached field z11031 is assigned once, on the first call whose field is still
			// null. The argument reaches the callable returned by z11015 as a one-element list
			// ending in Compound.nil.
			return (Flowable) env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11015).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11001).apply((Compound) (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11031 != null?priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11031:(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11031 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z195, (Compound) Compound.nil))), (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Any list other than a single element, including a longer one, yields the empty stream,
		/// so apply throws before any lookup runs.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame env_ = PairFrame.nil;
			
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				env_ = env_.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014, (Flowable) exp.car));
				return env_;
			}
			return KStream.theEmptyStream;
		}
	}
}
