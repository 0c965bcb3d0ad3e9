/*
 * Turns one call argument into a rewritten expression. apply binds the single argument to ESymbol
 * through BindDataSourceArgument, adjoins that frame onto the closure's environment, and builds
 * the result from the StandardFieldOptions and SegmentSymbol functions found there.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.Maps
{
[System.Serializable]
public class SSDataWidgets_B_SSDBGrid_DataSourse : ClosureAtom
{
	public SSDataWidgets_B_SSDBGrid_DataSourse (Environment env) : base(env)
	{
	} //closure of function
	
	public override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
		Environment denv = null;

		Flowable m = (Flowable) BindDataSourceArgument (args, denv, globals);
		// Any argument count other than one reaches this throw, for example () or (a b).
		if (KStream.theEmptyStream == m)
		{
			throw new Exception ("Map out the language");
		}
		denv = env.adjoin ((Frame) m.getHead ());

		// The segment list is created on first use and kept in UpgradeMappings.z15439, so later
		// calls reuse it. The function that StandardFieldOptions returns is applied to a
		// one-element list of the bound argument.
		return denv.lookupVariable (SymbolCatalog.StandardFieldOptions).apply (
				denv.lookupVariable (SymbolCatalog.SegmentSymbol).apply ((UpgradeMappings.z15439
														?? (UpgradeMappings.z15439 = new Compound (UpgradeMappings.m5438, Compound.nil))),
						null, globals).crossAppend (Compound.nil), null,
				globals).apply (
				denv.lookupVariable (SymbolCatalog.ESymbol).crossCons (Compound.nil),
				null, globals);
	}

	public Flowable BindDataSourceArgument (Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;

		// Only a one-element list passes this test, and its sole element becomes the value of
		// ESymbol.
		if (!((exp == Compound.nil)
				|| (!(exp.cdr == Compound.nil))))
		{
			cframe = cframe.addBinding (new Binding (SymbolCatalog.ESymbol,
					(Flowable) exp.car));

			return cframe;
		}
		else
		{
			return (KStream.theEmptyStream);
		}
	} //inline body of BindDataSourceArgument
	
} // class SSDataWidgets_B_SSDBGrid_DataSourse
}//namespace Zenletia.VBUpgrade.Maps
