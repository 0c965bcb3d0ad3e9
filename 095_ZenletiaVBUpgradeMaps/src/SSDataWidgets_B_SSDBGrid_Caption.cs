/*
 * Turns one call argument into a rewritten expression. apply binds the single argument to ESymbol
 * through BindCaptionArgument, adjoins that frame onto the closure's environment, and builds the
 * result from the StandardFieldOptions and SegmentSymbol functions looked up there.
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
public class SSDataWidgets_B_SSDBGrid_Caption : ClosureAtom
{
	public SSDataWidgets_B_SSDBGrid_Caption (Environment env) : base(env)
	{
	} //closure of function
	
	public override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
		Environment denv = null;

		Flowable m = (Flowable) BindCaptionArgument (args, denv, globals);
		// This throws for an empty argument list or for more than one argument, because
		// BindCaptionArgument returns the empty stream in both cases.
		if (KStream.theEmptyStream == m)
		{
			throw new Exception ("Map out the language");
		}
		denv = env.adjoin ((Frame) m.getHead ());

		// SegmentSymbol receives a one-element list that is built once and cached on
		// UpgradeMappings.m5434. The function that StandardFieldOptions returns is then applied to
		// a list holding the bound argument.
		return denv.lookupVariable (SymbolCatalog.StandardFieldOptions).apply (
				denv.lookupVariable (SymbolCatalog.SegmentSymbol).apply ((UpgradeMappings.m5434
														?? (UpgradeMappings.m5434 = new Compound (UpgradeMappings.z12941, Compound.nil))),
						null, globals).crossAppend (Compound.nil), null,
				globals).apply (
				denv.lookupVariable (SymbolCatalog.ESymbol).crossCons (Compound.nil),
				null, globals);
	}
    public Flowable BindCaptionArgument (Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;

		// This is true only when exp holds exactly one element: nil fails the first test, and a
		// non-nil cdr fails the second.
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
	} //inline body of BindCaptionArgument
	
} // class SSDataWidgets_B_SSDBGrid_Caption
}//namespace Zenletia.VBUpgrade.Maps
