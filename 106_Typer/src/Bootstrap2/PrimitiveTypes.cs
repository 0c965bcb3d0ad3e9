using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Typer.Bootstrap2
{
	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m13338. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class BooleanPrimitives : TypeConstructor
	{
		public static Flowable m13338(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new BooleanPrimitives(functor, env, globals));
		}

		public BooleanPrimitives(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z113593. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class CharPrimitives : TypeConstructor
	{
		public static Flowable z113593(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new CharPrimitives(functor, env, globals));
		}

		public CharPrimitives(SymbolAtom functor, Environment e, Globals g) : base(functor)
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
	public class ControlPrimitives : Property
	{
		public ControlPrimitives(Environment env, Globals globals) : base(env, globals, 0)
		{
		}
	}

	/// <summary>
	/// Property its loader builds over the loader's environment and forces. Its pattern is not in
	/// the sources, so it holds for no expression.
	/// </summary>
	[Serializable]
	public class DefinitionSeeder : Property
	{
		public DefinitionSeeder(Environment env, Globals globals) : base(env, globals, 0)
		{
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m14286. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class ErrorPrimitives : TypeConstructor
	{
		public static Flowable m14286(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ErrorPrimitives(functor, env, globals));
		}

		public ErrorPrimitives(SymbolAtom functor, Environment e, Globals g) : base(functor)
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
	public class ExtensionPrimitives : Property
	{
		public ExtensionPrimitives(Environment env, Globals globals) : base(env, globals, 0)
		{
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z113869. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class IoPrimitives : TypeConstructor
	{
		public static Flowable z113869(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new IoPrimitives(functor, env, globals));
		}

		public IoPrimitives(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m13064. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class ListPrimitives : TypeConstructor
	{
		public static Flowable m13064(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ListPrimitives(functor, env, globals));
		}

		public ListPrimitives(SymbolAtom functor, Environment e, Globals g) : base(functor)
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
	public class MacroPrimitives : Property
	{
		public MacroPrimitives(Environment env, Globals globals) : base(env, globals, 0)
		{
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z113089. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class NumberPrimitives : TypeConstructor
	{
		public static Flowable z113089(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new NumberPrimitives(functor, env, globals));
		}

		public NumberPrimitives(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m13688. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class PairPrimitives : TypeConstructor
	{
		public static Flowable m13688(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new PairPrimitives(functor, env, globals));
		}

		public PairPrimitives(SymbolAtom functor, Environment e, Globals g) : base(functor)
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
	public class ProcedurePrimitives : Property
	{
		public ProcedurePrimitives(Environment env, Globals globals) : base(env, globals, 0)
		{
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m13110. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class StringPrimitives : TypeConstructor
	{
		public static Flowable m13110(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new StringPrimitives(functor, env, globals));
		}

		public StringPrimitives(SymbolAtom functor, Environment e, Globals g) : base(functor)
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
	public class VectorPrimitives : Property
	{
		public VectorPrimitives(Environment env, Globals globals) : base(env, globals, 0)
		{
		}
	}

	/// <summary>
	/// Closure its loader binds by closure id. Its bodies are not in the sources, so every call
	/// ends as a failed match does in the sibling closures.
	/// </summary>
	[Serializable]
	public class ZeroSeedFlowable : ClosureAtom
	{
		public int closureid = 0;

		public ZeroSeedFlowable(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			if (exp == SymbolTable.getSymbol("callxoperator"))
			{
				return KStream.theEmptyStream;
			}
			if (exp is SymbolAtom)
			{
				return exp;
			}
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new ZeroSeedFlowable(closureid, env, null);
		}
	}
}
