/*
 * Two pattern properties, each registering itself in an environment under a type symbol and
 * matching an expression only when it has another type. EnvironmentInitializer tests for
 * JavaPropertyDeclaration, the symbol ItemAccessorBinder registers under. A match yields the empty
 * frame, meaning success with no bindings, while a miss yields the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures25
{
	[Serializable]
	public class ItemAccessorBinder : Property
	{

		public ItemAccessorBinder(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = SymbolRegistry.JavaPropertyDeclaration;
			// The type is set first because it is the key this property is registered under.
			this.env.defineVariable(this.type, this);
		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame binding = PairFrame.nil;
			
			// No variables are bound, so success returns PairFrame.nil itself as the result.
			if (!	AMHelper.isType(SymbolRegistry.JavaSinglePropDeclaration, exp, env, globals)){
				return KStream.theEmptyStream;
			}
			result = binding;
			return result;
		}
	}
	[Serializable]
	public class EnvironmentInitializer : Property
	{

		public EnvironmentInitializer(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = SymbolRegistry.VbDeclaration;
			this.env.defineVariable(this.type, this);
		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame binding = PairFrame.nil;
			
			// This tests for the symbol that ItemAccessorBinder registers under.
			if (!	AMHelper.isType(SymbolRegistry.JavaPropertyDeclaration, exp, env, globals)){
				return KStream.theEmptyStream;
			}
			result = binding;
			return result;
		}
	}
}
