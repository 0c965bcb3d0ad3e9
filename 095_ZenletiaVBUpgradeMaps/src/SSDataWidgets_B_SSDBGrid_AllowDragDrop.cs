/*
 * Turns one call argument into a rewritten expression. apply asks BindDragDropArgument to bind the
 * single argument to ESymbol, adjoins that frame onto the closure's environment, and then builds
 * the result from the StandardFieldOptions, SegmentSymbol and BooleanModifier functions looked up
 * there.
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
public class SSDataWidgets_B_SSDBGrid_AllowDragDrop : ClosureAtom
{
	public SSDataWidgets_B_SSDBGrid_AllowDragDrop (Environment env) : base(env)
	{
	} //closure of function
	
	public override Flowable apply (Compound args, Flowable exp, Globals globals)
	{               
		Environment denv = null;

		Flowable m = (Flowable) BindDragDropArgument (args, denv, globals);
		// BindDragDropArgument yields the empty stream for any argument count other than one, so a
		// call with (a) goes on, while () or (a b) throws here.
		if (KStream.theEmptyStream == m)
		{
			throw new Exception ("Map out the language");
		}
		denv = env.adjoin ((Frame) m.getHead ());

		// The value that StandardFieldOptions returns is itself applied to a one-element list
		// holding the bound argument. The inner segment list joins UpgradeMappings.z15443 with the
		// result of calling BooleanModifier on no arguments.
		return denv.lookupVariable (SymbolCatalog.StandardFieldOptions).apply (
				denv.lookupVariable (SymbolCatalog.SegmentSymbol).apply (
						((Sexp) (UpgradeMappings.z15443)).crossCons (
								denv.lookupVariable (SymbolCatalog.BooleanModifier).apply (
										Compound.nil, null, globals)
										.crossCons (Compound.nil)), null,
						globals).crossAppend (Compound.nil), null, globals)
				.apply (denv.lookupVariable (SymbolCatalog.ESymbol)
						.crossCons (Compound.nil), null, globals);
	}

	public Flowable BindDragDropArgument (Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;

		// This is true only for a list of exactly one element: nil fails the first test, and a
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
	} //inline body of BindDragDropArgument

	
} // class SSDataWidgets_B_SSDBGrid_AllowDragDrop
}//namespace Zenletia.VBUpgrade.Maps
