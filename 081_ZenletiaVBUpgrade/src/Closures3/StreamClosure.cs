/*
 * Defines closure atoms and type constructors for an interpreter runtime. Each constructor
 * registers itself under a type symbol when built, and its match binds PThis to a one-element
 * argument list. Its execbody fills a not-yet-initialized environment with methods, each a closure
 * tagged by a numeric id. When called, a closure picks its branch by id, binds its arguments into
 * a frame adjoined to the captured environment, then looks up a qualified function symbol and
 * applies it with PThis's value prepended to the bound values. If binding fails, apply returns the
 * empty stream for CallXOperator, returns any other symbol unchanged, and throws for anything
 * else.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures3
{
	[System.Serializable]
	public class StreamClosure : ClosureAtom
	{
		/// <summary>
		/// Looks up the function bound to VbTypeInfoKgetInterfaceName and applies it to a
		/// one-element list holding PThis's value, with a null expression. PThis must already be
		/// reachable from env, because apply binds no arguments for this class. Closure id 3 uses
		/// this method, and execbody registers that closure under KgetInterfaceName.
		/// </summary>
		public Flowable InvokeFirst(Environment env, Globals globals)
		{
			return env.lookupVariable( SymbolCatalog.VbTypeInfoKgetInterfaceName ).apply( env.lookupVariable( SymbolCatalog.PThis ).crossCons( Compound.nil ) , null , globals );
		}

		/// <summary>
		/// Same shape as InvokeFirst with a different target function. Ids map as follows: 2 uses
		/// this, 1 uses InvokeCons, and 0 uses InvokeNull.
		/// </summary>
		public Flowable InvokeRest(Environment env, Globals globals)
		{
			return env.lookupVariable( SymbolCatalog.VbTypeInfoKgetOriginalName ).apply( env.lookupVariable( SymbolCatalog.PThis ).crossCons( Compound.nil ) , null , globals );
		}

		public Flowable InvokeCons(Environment env, Globals globals)
		{
			return env.lookupVariable( SymbolCatalog.VbTypeInfoKgetName ).apply( env.lookupVariable( SymbolCatalog.PThis ).crossCons( Compound.nil ) , null , globals );
		}

		public Flowable InvokeNull(Environment env, Globals globals)
		{
			return env.lookupVariable( SymbolCatalog.VbTypeInfoGetTypeKind ).apply( env.lookupVariable( SymbolCatalog.PThis ).crossCons( Compound.nil ) , null , globals );
		}

		/// <summary>
		/// Selects the branch apply runs. execbody creates ids 0 to 3, and an id with no case runs
		/// nothing in the switch.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base class.
		/// </summary>
		public StreamClosure( int cid ,Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// These closures take no arguments. An empty args list dispatches to the Invoke method for
		/// the id, and any non-empty list sets bindings to the empty stream so the fallback below
		/// decides the result. For example, id 0 called with (x) and exp equal to CallXOperator
		/// yields the empty stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch(closureid)
			{
				case 3:
					{
					if (args == Compound.nil)
					{
							object binds;
							// The adjoined frame comes from getHead of PairFrame.nil, so no
							// argument is bound here.
							binds = PairFrame.nil;
							bindings = (Flowable)binds;
					result = InvokeFirst(env.adjoin( ((PairFrame)bindings).getHead()),globals);				}
					else
					{
					bindings = KStream.theEmptyStream;	}
}break;
				case 2:
					{
					if (args == Compound.nil)
					{
							object binds;
							binds = PairFrame.nil;
							bindings = (Flowable)binds;
					result = InvokeRest(env.adjoin( ((PairFrame)bindings).getHead()),globals);				}
					else
					{
					bindings = KStream.theEmptyStream;	}
}break;
				case 1:
					{
					if (args == Compound.nil)
					{
							object binds;
							binds = PairFrame.nil;
							bindings = (Flowable)binds;
					result = InvokeCons(env.adjoin( ((PairFrame)bindings).getHead()),globals);				}
					else
					{
					bindings = KStream.theEmptyStream;	}
}break;
				case 0:
					{
					if (args == Compound.nil)
					{
							object binds;
							binds = PairFrame.nil;
							bindings = (Flowable)binds;
					result = InvokeNull(env.adjoin( ((PairFrame)bindings).getHead()),globals);				}
					else
					{
					bindings = KStream.theEmptyStream;	}
}break;
			}
			// Only reached as a failure path when binding rejected the arguments.
			if (bindings == KStream.theEmptyStream)
			{
				// CallXOperator means no result, reported as the empty stream. Any other symbol is
				// returned as is, and a non-symbol exp, including null, raises
				// OutOfTheLanguageException.
				if(exp == SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
			else
			{
				if(exp is SymbolAtom)
				{
				result = exp;
				}
			else
			{
					throw new OutOfTheLanguageException(exp);
	}
	}

				}
			return result;
		}

		/// <summary>
		/// Keeps the same id but captures the new environment; null globals is harmless since the
		/// constructor discards it.
		/// </summary>
		public override ClosureAtom getcopy( Environment env )
		{
			return  new StreamClosure( closureid, env, null ); 
		}
	}
}
namespace Zenletia.VBUpgrade.Closures3
{
	[System.Serializable]
	public class StreamTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new instance; the constructor also binds VbTypeInfo to that same
		/// instance.
		/// </summary>
		public static Flowable Register( SymbolAtom functor , Environment env, Globals globals)
		{
			return  env.defineVariable(functor, new StreamTypeConstructor( env, globals));
		}

		/// <summary>
		/// The IsInitialized guard makes method installation happen once per environment. The four
		/// StreamClosure ids pair with their Invoke methods: GetTypeKind uses 0 and InvokeNull,
		/// KgetName uses 1 and InvokeCons, KgetOriginalName uses 2 and InvokeRest, and
		/// KgetInterfaceName uses 3 and InvokeFirst.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{

			if(!env.IsInitialized( ))
			{
				env.defineMethod(SymbolCatalog.GetTypeKind, new StreamClosure(0, env ,globals));
				env.defineMethod(SymbolCatalog.KgetName, new StreamClosure(1, env ,globals));
				env.defineMethod(SymbolCatalog.KgetOriginalName, new StreamClosure(2, env ,globals));
				env.defineMethod(SymbolCatalog.KgetInterfaceName, new StreamClosure(3, env ,globals));
				env.defineMethod(SymbolCatalog.KgetManagedName, new QuaternaryProcedureAtom(0, env ,globals));
				env.defineMethod(SymbolCatalog.KgetAlias, new QuaternaryProcedureAtom(1, env ,globals));
				env.defineMethod(SymbolCatalog.KgetRename, new QuaternaryProcedureAtom(2, env ,globals));
				env.defineMethod(SymbolCatalog.IsGlobal, new QuaternaryProcedureAtom(3, env ,globals));
				env.defineMethod(SymbolCatalog.IsAxControl, new TertiaryProcedureAtom(0, env ,globals));
				env.defineMethod(SymbolCatalog.GetExtends, new TertiaryProcedureAtom(1, env ,globals));
				env.defineMethod(SymbolCatalog.GetVars, new TertiaryProcedureAtom(2, env ,globals));
				env.defineMethod(SymbolCatalog.GetMethods, new TertiaryProcedureAtom(3, env ,globals));
				env.defineMethod(SymbolCatalog.GetEvents, new SecondaryProcedureAtom(0, env ,globals));
				env.defineMethod(SymbolCatalog.GetDispatch, new SecondaryProcedureAtom(1, env ,globals));
				env.defineMethod(SymbolCatalog.GetTypeLib, new SecondaryProcedureAtom(2, env ,globals));
				env.defineMethod(SymbolCatalog.GetAliasType, new SecondaryProcedureAtom(3, env ,globals));


			}

		} 

		
		/// <summary>
		/// Accepts exactly one value: (v) gives a frame binding PThis to v, while () or (a b) give
		/// the empty stream. The nil test comes first so exp.cdr is never read on an empty list.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)

		{
			Frame bindings = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				bindings =
				bindings.addBinding(new Binding( SymbolCatalog.PThis ,exp.car));
			return bindings;
			}
			return KStream.theEmptyStream;


		}
		   
		/// <summary>
		/// Passes the cast symbol to the base, records VbTypeInfo as the type, and defines
		/// VbTypeInfo as this instance in e.
		/// </summary>
		public StreamTypeConstructor(Environment e, Globals g) : base( SymbolCatalog.CastToVbTypeInfo) 
		{
			env = e;
			globals = g;
			type = SymbolCatalog.VbTypeInfo;

			e.defineVariable( 
				SymbolCatalog.VbTypeInfo, this);
		} 
}
}
namespace Zenletia.VBUpgrade.Closures3
{
	[System.Serializable]
	public class UnaryApplyClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element list and binds RuntimeClass to that element; otherwise
		/// it returns the empty stream, which apply treats as failure.
		/// </summary>
		public Flowable BindArgument(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				bindings =
				bindings.addBinding(new Binding( SymbolCatalog.RuntimeClass ,exp.car));
			return bindings;

			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Applies CobjectIsKindOf to the two-element list (PThis value, RuntimeClass value), with
		/// PThis coming from the environment and RuntimeClass from the frame BindArgument built.
		/// </summary>
		public Flowable InvokeUnary(Environment env, Globals globals)
		{
			return env.lookupVariable( SymbolCatalog.CobjectIsKindOf ).apply( env.lookupVariable( SymbolCatalog.PThis ).crossCons( env.lookupVariable( SymbolCatalog.RuntimeClass ).crossCons( Compound.nil ) ) , null , globals );
		}

		public int closureid = 0;
		public UnaryApplyClosure( int cid ,Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Only id 0 has a case; execbody registers that closure under IsKindOf.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch(closureid)
			{
				case 0:
						bindings = BindArgument( args , env, globals);
			if (bindings != KStream.theEmptyStream)
			{
				// Adjoins the head of the frame from BindArgument, so RuntimeClass is visible to
				// InvokeUnary.
				result = InvokeUnary(env.adjoin( ((PairFrame)bindings).getHead()),globals);
			}
				break;
			}
			if (bindings == KStream.theEmptyStream)
			{
				if(exp == SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
			else
			{
				if(exp is SymbolAtom)
				{
				result = exp;
				}
			else
			{
					throw new OutOfTheLanguageException(exp);
	}
	}

				}
			return result;
		}

		public override ClosureAtom getcopy( Environment env )
		{
			return  new UnaryApplyClosure( closureid, env, null ); 
		}
	}
}
namespace Zenletia.VBUpgrade.Closures3
{
	[System.Serializable]
	public class UnaryTypeConstructor : TypeConstructor
	{
		public static Flowable Register( SymbolAtom functor , Environment env, Globals globals)
		{
			return  env.defineVariable(functor, new UnaryTypeConstructor( env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{

			if(!env.IsInitialized( ))
			{
				// IsKindOf is the only method this type installs.
				env.defineMethod(SymbolCatalog.IsKindOf, new UnaryApplyClosure(0, env ,globals));


			}

		} 

		
		public override Flowable match(Compound exp, Environment env, Globals globals)

		{
			Frame bindings = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				bindings =
				bindings.addBinding(new Binding( SymbolCatalog.PThis ,exp.car));
			return bindings;
			}
			return KStream.theEmptyStream;


		}
		   
		/// <summary>
		/// Same registration pattern as the other constructors, using CastToCobject as the base
		/// symbol and Cobject as both type and variable name.
		/// </summary>
		public UnaryTypeConstructor(Environment e, Globals g) : base( SymbolCatalog.CastToCobject) 
		{
			env = e;
			globals = g;
			type = SymbolCatalog.Cobject;

			e.defineVariable( 
				SymbolCatalog.Cobject, this);
		} 
}
}
namespace Zenletia.VBUpgrade.Closures3
{
	[System.Serializable]
	public class EmptyTypeConstructor : TypeConstructor
	{
		public static Flowable Register( SymbolAtom functor , Environment env, Globals globals)
		{
			return  env.defineVariable(functor, new EmptyTypeConstructor( env, globals));
		}

		/// <summary>
		/// Installs no methods, so the guard has no effect.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{

			if(!env.IsInitialized( ))
			{
			}

		} 

		
		/// <summary>
		/// Same single-argument rule as the other constructors: exactly one value binds PThis.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)

		{
			Frame bindings = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				bindings =
				bindings.addBinding(new Binding( SymbolCatalog.PThis ,exp.car));
			return bindings;
			}
			return KStream.theEmptyStream;


		}
		   
		/// <summary>
		/// Registers CruntimeClass as this instance in e.
		/// </summary>
		public EmptyTypeConstructor(Environment e, Globals g) : base( SymbolCatalog.CastToCruntimeClass) 
		{
			env = e;
			globals = g;
			type = SymbolCatalog.CruntimeClass;

			e.defineVariable( 
				SymbolCatalog.CruntimeClass, this);
		} 
}
}
namespace Zenletia.VBUpgrade.Closures3
{
	[System.Serializable]
	public class MultiArgClosure : ClosureAtom
	{
		/// <summary>
		/// Requires exactly three arguments and binds them in order to PProject, ModuleFilename and
		/// OutFilename. Any other length returns the empty stream.
		/// </summary>
		public Flowable BindTriple(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;

			if (exp.Length( ) == 3)
			{
				bindings =
				bindings.addBinding(new Binding( SymbolCatalog.PProject ,exp.car));
			// Only the local reference advances, so the caller's list is not modified.
			exp = exp.cdr;
				bindings =
				bindings.addBinding(new Binding( SymbolCatalog.ModuleFilename ,exp.car));
			exp = exp.cdr;
				bindings =
				bindings.addBinding(new Binding( SymbolCatalog.OutFilename ,exp.car));
			exp = exp.cdr;
			return bindings;

			}
			return KStream.theEmptyStream;
		}

		public Flowable InvokeTriple(Environment env, Globals globals)
		{
			// Example: (p, "a.bas", "a.cs") becomes QualaraObjectFactoryCreateTargetProgram(this, p,
			// "a.bas", "a.cs").
			return env.lookupVariable( SymbolCatalog.QualaraObjectFactoryCreateTargetProgram ).apply( env.lookupVariable( SymbolCatalog.PThis ).crossCons( env.lookupVariable( SymbolCatalog.PProject ).crossCons( env.lookupVariable( SymbolCatalog.ModuleFilename ).crossCons( env.lookupVariable( SymbolCatalog.OutFilename ).crossCons( Compound.nil ) ) ) ) , null , globals );
		}

		/// <summary>
		/// Requires exactly two arguments and binds them to PModule and Name. For example, (m "f")
		/// leads InvokePair to apply QualaraObjectFactoryCreateFunction to (this m "f").
		/// </summary>
		public Flowable BindPair(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;

			if (exp.Length( ) == 2)
			{
				bindings =
				bindings.addBinding(new Binding( SymbolCatalog.PModule ,exp.car));
			exp = exp.cdr;
				bindings =
				bindings.addBinding(new Binding( SymbolCatalog.Name ,exp.car));
			exp = exp.cdr;
			return bindings;

			}
			return KStream.theEmptyStream;
		}

		public Flowable InvokePair(Environment env, Globals globals)
		{
			return env.lookupVariable( SymbolCatalog.QualaraObjectFactoryCreateFunction ).apply( env.lookupVariable( SymbolCatalog.PThis ).crossCons( env.lookupVariable( SymbolCatalog.PModule ).crossCons( env.lookupVariable( SymbolCatalog.Name ).crossCons( Compound.nil ) ) ) , null , globals );
		}

		public int closureid = 0;
		public MultiArgClosure( int cid ,Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Id 1 takes the three-argument path and id 0 the two-argument path, matching how execbody
		/// registers CreateTargetProgram and CreateFunction. Calling id 1 with two arguments fails
		/// binding and goes to the fallback.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch(closureid)
			{
				case 1:
						bindings = BindTriple( args , env, globals);
			if (bindings != KStream.theEmptyStream)
			{
				// The cast relies on a successful bind producing a PairFrame, whose head is
				// adjoined so the three bound names resolve in InvokeTriple.
				result = InvokeTriple(env.adjoin( ((PairFrame)bindings).getHead()),globals);
			}
				break;
				case 0:
						bindings = BindPair( args , env, globals);
			if (bindings != KStream.theEmptyStream)
			{
				result = InvokePair(env.adjoin( ((PairFrame)bindings).getHead()),globals);
			}
				break;
			}
			if (bindings == KStream.theEmptyStream)
			{
				if(exp == SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
			else
			{
				if(exp is SymbolAtom)
				{
				result = exp;
				}
			else
			{
					throw new OutOfTheLanguageException(exp);
	}
	}

				}
			return result;
		}

		public override ClosureAtom getcopy( Environment env )
		{
			return  new MultiArgClosure( closureid, env, null ); 
		}
	}
}
namespace Zenletia.VBUpgrade.Closures3
{
	[System.Serializable]
	public class MultiArgTypeConstructor : TypeConstructor
	{
		public static Flowable Register( SymbolAtom functor , Environment env, Globals globals)
		{
			return  env.defineVariable(functor, new MultiArgTypeConstructor( env, globals));
		}

		/// <summary>
		/// Installs CreateFunction as id 0 and CreateTargetProgram as id 1, once per environment.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{

			if(!env.IsInitialized( ))
			{
				env.defineMethod(SymbolCatalog.CreateFunction, new MultiArgClosure(0, env ,globals));
				env.defineMethod(SymbolCatalog.CreateTargetProgram, new MultiArgClosure(1, env ,globals));


			}

		} 

		
		/// <summary>
		/// One-element rule again: the single value becomes PThis, which both MultiArgClosure
		/// invocations put first in their call.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)

		{
			Frame bindings = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				bindings =
				bindings.addBinding(new Binding( SymbolCatalog.PThis ,exp.car));
			return bindings;
			}
			return KStream.theEmptyStream;


		}
		   
		/// <summary>
		/// Uses CastToQualaraObjectFactory as the base symbol and binds QualaraObjectFactory to
		/// this instance.
		/// </summary>
		public MultiArgTypeConstructor(Environment e, Globals g) : base( SymbolCatalog.CastToQualaraObjectFactory) 
		{
			env = e;
			globals = g;
			type = SymbolCatalog.QualaraObjectFactory;

			e.defineVariable( 
				SymbolCatalog.QualaraObjectFactory, this);
		} 
}
}
