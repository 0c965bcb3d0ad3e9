using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UEjn_mtq
{
	/// <summary>
	/// Property its loader builds over the loader's environment and forces. Its pattern is not in
	/// the sources, so it holds for no expression.
	/// </summary>
	[Serializable]
	public class EnvironmentSexp : Property
	{
		public EnvironmentSexp(Environment env, Globals globals) : base(env, globals, 0)
		{
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to Evaluate. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class FilterOperator : TypeConstructor
	{
		public static Flowable Evaluate(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new FilterOperator(functor, env, globals));
		}

		public FilterOperator(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to Evaluate. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class GroupOperator : TypeConstructor
	{
		public static Flowable Evaluate(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new GroupOperator(functor, env, globals));
		}

		public GroupOperator(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to Evaluate. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class JoinOperator : TypeConstructor
	{
		public static Flowable Evaluate(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new JoinOperator(functor, env, globals));
		}

		public JoinOperator(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to Evaluate. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class ProjectionOperator : TypeConstructor
	{
		public static Flowable Evaluate(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ProjectionOperator(functor, env, globals));
		}

		public ProjectionOperator(SymbolAtom functor, Environment e, Globals g) : base(functor)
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
	/// Type constructor that its loader binds under the functor it passes to Evaluate. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class SortOperator : TypeConstructor
	{
		public static Flowable Evaluate(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SortOperator(functor, env, globals));
		}

		public SortOperator(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}
}
