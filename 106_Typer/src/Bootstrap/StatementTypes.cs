using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Typer.Bootstrap
{
	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z127109. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m27108 : TypeConstructor
	{
		public static Flowable z127109(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m27108(functor, env, globals));
		}

		public m27108(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z127207. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m27206 : TypeConstructor
	{
		public static Flowable z127207(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m27206(functor, env, globals));
		}

		public m27206(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z127265. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m27264 : TypeConstructor
	{
		public static Flowable z127265(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m27264(functor, env, globals));
		}

		public m27264(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z127323. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m27322 : TypeConstructor
	{
		public static Flowable z127323(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m27322(functor, env, globals));
		}

		public m27322(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z127385. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m27384 : TypeConstructor
	{
		public static Flowable z127385(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m27384(functor, env, globals));
		}

		public m27384(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z127535. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m27534 : TypeConstructor
	{
		public static Flowable z127535(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m27534(functor, env, globals));
		}

		public m27534(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z127585. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m27584 : TypeConstructor
	{
		public static Flowable z127585(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m27584(functor, env, globals));
		}

		public m27584(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z127615. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m27614 : TypeConstructor
	{
		public static Flowable z127615(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m27614(functor, env, globals));
		}

		public m27614(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z127689. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m27688 : TypeConstructor
	{
		public static Flowable z127689(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m27688(functor, env, globals));
		}

		public m27688(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z127891. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m27890 : TypeConstructor
	{
		public static Flowable z127891(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m27890(functor, env, globals));
		}

		public m27890(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z127933. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m27932 : TypeConstructor
	{
		public static Flowable z127933(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m27932(functor, env, globals));
		}

		public m27932(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z128013. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m28012 : TypeConstructor
	{
		public static Flowable z128013(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m28012(functor, env, globals));
		}

		public m28012(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z128089. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m28088 : TypeConstructor
	{
		public static Flowable z128089(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m28088(functor, env, globals));
		}

		public m28088(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z128193. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m28192 : TypeConstructor
	{
		public static Flowable z128193(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m28192(functor, env, globals));
		}

		public m28192(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z128215. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m28214 : TypeConstructor
	{
		public static Flowable z128215(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m28214(functor, env, globals));
		}

		public m28214(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z128237. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m28236 : TypeConstructor
	{
		public static Flowable z128237(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m28236(functor, env, globals));
		}

		public m28236(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z128283. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m28282 : TypeConstructor
	{
		public static Flowable z128283(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m28282(functor, env, globals));
		}

		public m28282(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to z128309. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class m28308 : TypeConstructor
	{
		public static Flowable z128309(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new m28308(functor, env, globals));
		}

		public m28308(SymbolAtom functor, Environment e, Globals g) : base(functor)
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
	public class z127011 : Property
	{
		public z127011(Environment env, Globals globals) : base(env, globals, 0)
		{
		}
	}

	/// <summary>
	/// Property its loader builds over the loader's environment and forces. Its pattern is not in
	/// the sources, so it holds for no expression.
	/// </summary>
	[Serializable]
	public class z127025 : Property
	{
		public z127025(Environment env, Globals globals) : base(env, globals, 0)
		{
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27038. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127037 : TypeConstructor
	{
		public static Flowable m27038(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127037(functor, env, globals));
		}

		public z127037(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27132. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127131 : TypeConstructor
	{
		public static Flowable m27132(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127131(functor, env, globals));
		}

		public z127131(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27158. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127157 : TypeConstructor
	{
		public static Flowable m27158(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127157(functor, env, globals));
		}

		public z127157(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27184. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127183 : TypeConstructor
	{
		public static Flowable m27184(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127183(functor, env, globals));
		}

		public z127183(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27234. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127233 : TypeConstructor
	{
		public static Flowable m27234(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127233(functor, env, globals));
		}

		public z127233(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27292. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127291 : TypeConstructor
	{
		public static Flowable m27292(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127291(functor, env, globals));
		}

		public z127291(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27346. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127345 : TypeConstructor
	{
		public static Flowable m27346(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127345(functor, env, globals));
		}

		public z127345(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27412. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127411 : TypeConstructor
	{
		public static Flowable m27412(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127411(functor, env, globals));
		}

		public z127411(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27446. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127445 : TypeConstructor
	{
		public static Flowable m27446(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127445(functor, env, globals));
		}

		public z127445(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27476. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127475 : TypeConstructor
	{
		public static Flowable m27476(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127475(functor, env, globals));
		}

		public z127475(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27508. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127507 : TypeConstructor
	{
		public static Flowable m27508(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127507(functor, env, globals));
		}

		public z127507(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27560. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127559 : TypeConstructor
	{
		public static Flowable m27560(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127559(functor, env, globals));
		}

		public z127559(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27652. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127651 : TypeConstructor
	{
		public static Flowable m27652(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127651(functor, env, globals));
		}

		public z127651(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27722. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127721 : TypeConstructor
	{
		public static Flowable m27722(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127721(functor, env, globals));
		}

		public z127721(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27748. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127747 : TypeConstructor
	{
		public static Flowable m27748(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127747(functor, env, globals));
		}

		public z127747(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27784. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127783 : TypeConstructor
	{
		public static Flowable m27784(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127783(functor, env, globals));
		}

		public z127783(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27812. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127811 : TypeConstructor
	{
		public static Flowable m27812(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127811(functor, env, globals));
		}

		public z127811(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27840. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127839 : TypeConstructor
	{
		public static Flowable m27840(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127839(functor, env, globals));
		}

		public z127839(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27864. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127863 : TypeConstructor
	{
		public static Flowable m27864(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127863(functor, env, globals));
		}

		public z127863(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27958. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127957 : TypeConstructor
	{
		public static Flowable m27958(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127957(functor, env, globals));
		}

		public z127957(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m27984. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z127983 : TypeConstructor
	{
		public static Flowable m27984(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z127983(functor, env, globals));
		}

		public z127983(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m28038. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z128037 : TypeConstructor
	{
		public static Flowable m28038(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z128037(functor, env, globals));
		}

		public z128037(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m28062. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z128061 : TypeConstructor
	{
		public static Flowable m28062(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z128061(functor, env, globals));
		}

		public z128061(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m28116. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z128115 : TypeConstructor
	{
		public static Flowable m28116(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z128115(functor, env, globals));
		}

		public z128115(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m28146. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z128145 : TypeConstructor
	{
		public static Flowable m28146(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z128145(functor, env, globals));
		}

		public z128145(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m28170. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z128169 : TypeConstructor
	{
		public static Flowable m28170(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z128169(functor, env, globals));
		}

		public z128169(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m28260. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z128259 : TypeConstructor
	{
		public static Flowable m28260(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z128259(functor, env, globals));
		}

		public z128259(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Type constructor that its loader binds under the functor it passes to m28332. Its own match
	/// rules are not in the sources: it takes the runtime's, which accept no arguments.
	/// </summary>
	[Serializable]
	public class z128331 : TypeConstructor
	{
		public static Flowable m28332(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new z128331(functor, env, globals));
		}

		public z128331(SymbolAtom functor, Environment e, Globals g) : base(functor)
		{
			this.env = e;
			this.globals = g;
		}
	}
}
