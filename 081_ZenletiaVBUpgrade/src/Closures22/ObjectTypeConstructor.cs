/*
 * Builds the object type: creating an ObjectTypeConstructor registers it under VbExpression, and
 * execbody installs the four ObjectAccessorClosure operations (ids 0 to 3) on a new environment
 * and resets its ExpSymbol and TypeSymbol slots.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures22
{
	[System.Serializable]
	public class ObjectTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// Defines functor in env as a new constructor; the constructor itself also binds
		/// VbExpression in the same env.
		/// </summary>
		public static Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ObjectTypeConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
		    // Methods are installed only on an environment not yet initialized, but the two
		    // variables below are reset on every run.
		    if (!env.IsInitialized())
		    {
		        env.defineMethod(VbSymbolCatalog.SetObject, new ObjectAccessorClosure(0, env, globals));
		        env.defineMethod(VbSymbolCatalog.GetObject, new ObjectAccessorClosure(1, env, globals));
		        env.defineMethod(VbSymbolCatalog.SetType, new ObjectAccessorClosure(2, env, globals));
		        env.defineMethod(VbSymbolCatalog.GetTypeSymbol, new ObjectAccessorClosure(3, env, globals));
		    }
		    env.defineVariable(VbSymbolCatalog.ExpSymbol, Compound.nil);
		    env.defineVariable(VbSymbolCatalog.TypeSymbol, CompoundCache.InitialValue);
		}
		/// <summary>
		/// Accepts only an empty argument list, returning an empty frame; any argument yields the
		/// empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
		    Frame frame = PairFrame.nil;
		    if (exp == Compound.nil)
		    {
		        return frame;
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
		}
		
		
		public ObjectTypeConstructor(Environment e, Globals g):base(VbSymbolCatalog.ObjectMark)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSymbolCatalog.VbExpression;
			e.defineVariable(VbSymbolCatalog.VbExpression, this);
		}
	}
}
