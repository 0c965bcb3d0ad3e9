using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UBttjho_mtq
{
	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to Apply. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class BindingRule : TypeConstructor
	{
		public static Flowable Apply(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new BindingRule(functor, env, globals));
		}

		public BindingRule(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to Apply. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class OperatorBindRule : TypeConstructor
	{
		public static Flowable Apply(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new OperatorBindRule(functor, env, globals));
		}

		public OperatorBindRule(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Property its loader builds over the loader's environment and forces. Its pattern is not in
	/// the sources, so it holds for no expression.
	/// </summary>
	[Serializable]
	public class ResultStream : Property
	{
		public ResultStream(Environment env, Globals globals) : base(env, globals, 0)
		{
		}
	}

	/// <summary>
	/// Property its loader builds over the loader's environment and forces. Its pattern is not in
	/// the sources, so it holds for no expression.
	/// </summary>
	[Serializable]
	public class SegmentGoal : Property
	{
		public SegmentGoal(Environment env, Globals globals) : base(env, globals, 0)
		{
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to Apply. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class SetterRule : TypeConstructor
	{
		public static Flowable Apply(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SetterRule(functor, env, globals));
		}

		public SetterRule(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}
}
