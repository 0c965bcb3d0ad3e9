/*
 * Maps a one-argument call onto a foreground-color mapping. The closure binds its sole argument to
 * e and adjoins that frame to its environment. It then calls map-color-prop with the
 * Appearance.ForeColor path and applies the result to the bound value.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser;
	using ListBarSymbols;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	[Serializable()]
	public class ListBar_ISSListItem_ForeColor : ClosureAtom
	{
		public ListBar_ISSListItem_ForeColor(Environment env) : base (env) {}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			Flowable newExp;
			
			newExp = BindArgument(args, newEnv, globals);
			// A call with no arguments or with more than one gets the empty stream and throws
			// here. For example, (x) binds e to x, while () or (x y) throws.
			if (newExp == KStream.theEmptyStream) { throw new Exception("Map out the language");}
			newEnv = env.adjoin((Frame)(newExp.getHead()));
			// Two chained applies: the result of the first is itself applied to a one-element list
			// holding e's value.
			return newEnv.lookupVariable(SymbolNames.MapColorProp).apply(((Sexp)PropertyPaths.AppearanceForeColorPath).crossAppend(Compound.nil), null, globals).apply(newEnv.lookupVariable(SymbolNames.ArgumentSymbol).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindArgument(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				newFrame = newFrame.addBinding(new Binding(SymbolNames.ArgumentSymbol, exp.car));
				return newFrame;
			}
			return KStream.theEmptyStream;
		}
	}
}
