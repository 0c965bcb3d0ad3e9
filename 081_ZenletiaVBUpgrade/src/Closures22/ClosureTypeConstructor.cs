/*
 * Defines a type constructor that registers itself under VbParam and, when its body runs, installs
 * four BuiltinClosure methods and resets TypeSymbol. match binds the single argument to Value,
 * which closures 2 and 3 read, and closure 1 writes TypeSymbol.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.VBUpgrade.Closures22;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures22
{
	///<remarks>
	/// Type Constructor ClosureTypeConstructor Implementation ;) 
	///</remarks>
	
	[Serializable()]
	public class ClosureTypeConstructor : TypeConstructor
	{
		
		public ClosureTypeConstructor(Environment e,Globals g):base(VbSymbolCatalog.ParamByval)
		{
			this.env=e;
			this.globals=g;
			this.type=VbSymbolCatalog.VbParam;
			// Construction also binds VbParam in the given environment to this instance, so
			// DefineType leaves both functor and VbParam bound.
			e.defineVariable(VbSymbolCatalog.VbParam,this);
		}

		public static Flowable DefineType(SymbolAtom functor,Environment env,Globals globals)
		{
			return env.defineVariable(functor,new ClosureTypeConstructor(env,globals));
		}

		public override void execbody(Environment env,Globals globals)
		{
			// The methods are installed only once per environment, but TypeSymbol below is reset
			// to InitialValue on every call.
			if(!env.IsInitialized())
			{
				env.defineMethod(VbSymbolCatalog.GetStr,new BuiltinClosure(0,env,globals));
				env.defineMethod(VbSymbolCatalog.SetType,new BuiltinClosure(1,env,globals));
				env.defineMethod(VbSymbolCatalog.GetTypeSymbol,new BuiltinClosure(2,env,globals));
				env.defineMethod(VbSymbolCatalog.ToRes,new BuiltinClosure(3,env,globals));
			}

			env.defineVariable(VbSymbolCatalog.TypeSymbol,CompoundCache.InitialValue);
			
		}

		public override Flowable match(Compound exp,Environment env,Globals globals)
		{
			Frame fm=PairFrame.nil;
			// Follows the same one-argument rule as BindSingleArgument: (x) binds Value to x, and
			// any other shape gives the empty stream.
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				fm=fm.addBinding(new Binding(VbSymbolCatalog.Value, ((Compound)exp).car));
				return fm;
			}
			else
				return KStream.theEmptyStream;
			}

	}
}
