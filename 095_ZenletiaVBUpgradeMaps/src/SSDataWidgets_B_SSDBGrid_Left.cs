/*
 * Maps the Left property through StandardFieldOptions. apply requires exactly one argument and
 * binds it as E in a frame adjoined to the closure environment. It then applies
 * StandardFieldOptions to the segment built from the cached Left name list, and applies the result
 * of that call to a one-element list holding E.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_Left : ClosureAtom
	{
		
		public SSDataWidgets_B_SSDBGrid_Left(Environment env) : 
				base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable expr4 = this.BindLeftArg(args, env, globals);
			if (expr4 == KStream.theEmptyStream)
			{
				// Zero or several arguments have no mapping and raise an exception.
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Frame) expr4.getHead());
			Flowable expr1 = env.lookupVariable(SymbolCatalog.StandardFieldOptions);
			Flowable expr2 = env.lookupVariable(SymbolCatalog.SegmentSymbol);
			// The name list is created on first use and stored in UpgradeMappings for later calls.
			Compound tempVar = UpgradeMappings.LeftNameList;
			Compound expr3;
			if (tempVar != null)
			{
				expr3 = tempVar;
			}
			else
			{
				expr3 = new Compound(UpgradeMappings.LeftName, (Compound) Compound.nil);
				UpgradeMappings.LeftNameList = expr3;
			}
			return expr1.apply(expr2.apply(expr3, null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
		}
		
		public  Flowable BindLeftArg(Compound exp, Environment env, Globals globals)
		{
			Frame pframe = PairFrame.nil;
			// Passes only for exactly one argument: (v) binds E to v, while () or (v w) return the
			// empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				pframe = pframe.addBinding(new Binding(SymbolCatalog.ESymbol, exp.car));
				return pframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
