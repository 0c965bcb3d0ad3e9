using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UTfr_mtq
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
	/// Property its loader builds over the loader's environment and forces. Its pattern is not in
	/// the sources, so it holds for no expression.
	/// </summary>
	[Serializable]
	public class LazyStream : Property
	{
		public LazyStream(Environment env, Globals globals) : base(env, globals, 0)
		{
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m19480. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class Interpreter : TypeConstructor
	{
		public static Flowable m19480(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new Interpreter(functor, env, globals));
		}

		public Interpreter(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}
}
