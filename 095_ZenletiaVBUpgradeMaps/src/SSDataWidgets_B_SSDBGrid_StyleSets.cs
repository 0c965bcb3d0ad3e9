/*
 * Rewrites a grid style-sets reference. apply requires exactly one argument and binds it to
 * ESymbol, throwing when the count differs. The function bound to StandardFieldOptions is applied
 * first to the segment built from StyleSetsLiteral. The value it returns is then applied to a
 * one-element list holding the bound argument.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class SSDataWidgets_B_SSDBGrid_StyleSets:ClosureAtom
	{

		public SSDataWidgets_B_SSDBGrid_StyleSets(Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment cenv = null;

			Flowable e;
			// Setup new environment with given parameters

			if ((e = (BindStyleSetArgs(args, cenv, globals))) == KStream.theEmptyStream)
			{
				// Raised when args is empty or has more than one element.
				throw new Exception("Map out the language");
			}


			// The binding frame extends the closure's own env, because cenv is still null here.
			cenv = env.adjoin((Frame)e.getHead());

			Flowable fieldOptions = cenv.lookupVariable(SymbolCatalog.StandardFieldOptions);
			Flowable segment = cenv.lookupVariable(SymbolCatalog.SegmentSymbol);
			Compound segmentArgs;
			// The segment argument list is created once and stored in
			// UpgradeMappings.StyleSetsArgs, and each later call reuses it.
			if (UpgradeMappings.StyleSetsArgs != null)
			{
				segmentArgs = UpgradeMappings.StyleSetsArgs;
			}
			else
			{
				segmentArgs = new Compound((Sexp)UpgradeMappings.StyleSetsLiteral, (Compound)Compound.nil);
				UpgradeMappings.StyleSetsArgs = segmentArgs;
			}

			// This is a two-stage application. The first argument list is the segment result
			// appended to an empty list, and the second is the ESymbol value consed onto an empty
			// list.
			return fieldOptions.apply(segment.apply(segmentArgs, (Flowable)null, globals).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).apply(cenv.lookupVariable(SymbolCatalog.ESymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);

		}

		public Flowable BindStyleSetArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Anything other than exactly one element yields the empty stream, which apply turns
			// into an exception.
			if ((exp) == Compound.nil || !((exp).cdr == Compound.nil))
			{

				return KStream.theEmptyStream;

			}

			cframe = cframe.addBinding(new Binding(SymbolCatalog.ESymbol, (Flowable)exp.car));



			return cframe;

		}



	}
}
