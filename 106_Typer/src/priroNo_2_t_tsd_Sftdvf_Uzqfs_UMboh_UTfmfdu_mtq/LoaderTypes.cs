using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UTfmfdu_mtq
{
	/// <summary>
	/// Property its loader builds over the loader's environment and forces. Its pattern is not in
	/// the sources, so it holds for no expression.
	/// </summary>
	[Serializable]
	public class m24958 : Property
	{
		public m24958(Environment env, Globals globals) : base(env, globals, 0)
		{
		}
	}

	/// <summary>
	/// Property its loader builds over the loader's environment and forces. Its pattern is not in
	/// the sources, so it holds for no expression.
	/// </summary>
	[Serializable]
	public class m24972 : Property
	{
		public m24972(Environment env, Globals globals) : base(env, globals, 0)
		{
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z124985. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m24984 : TypeConstructor
	{
		public static Flowable z124985(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m24984(functor, env, globals));
		}

		public m24984(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z125019. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m25018 : TypeConstructor
	{
		public static Flowable z125019(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m25018(functor, env, globals));
		}

		public m25018(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z125065. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m25064 : TypeConstructor
	{
		public static Flowable z125065(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m25064(functor, env, globals));
		}

		public m25064(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z125139. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m25138 : TypeConstructor
	{
		public static Flowable z125139(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m25138(functor, env, globals));
		}

		public m25138(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m25042. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z125041 : TypeConstructor
	{
		public static Flowable m25042(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z125041(functor, env, globals));
		}

		public z125041(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}
}
