/*
 * Handles the even-row variant of the ForeColor mapping, with the same flow as the plain ForeColor
 * closure. BindEvenColorArgument checks that there is exactly one argument and binds it to E.
 * apply extends the captured environment with that frame and passes a segment of
 * ForeColorEvenLiteral, plus the bound E, through MapColorProp. A wrong argument count throws.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// A class that defines a closure using a Kablok expression
	/// </summary>
	/// <seealso cref="ClosureAtom">
	/// </seealso>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_ForeColorEven:ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_ForeColorEven(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable fbs = BindEvenColorArgument(args, env, globals);
			// An empty stream means the argument list did not hold exactly one element, so there
			// is no frame to adjoin.
			if (fbs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Frame) fbs.getHead());
			// Built once from ForeColorEvenLiteral and cached in UpgradeMappings, so every later
			// call reuses this list.
			Compound colorArgs = UpgradeMappings.ForeColorEvenLiteralArgs;
			if (colorArgs == null)
			{
				colorArgs = new Compound((Sexp) UpgradeMappings.ForeColorEvenLiteral, (Compound) Compound.nil);
				UpgradeMappings.ForeColorEvenLiteralArgs = colorArgs;
			}
			// SegmentSymbol's function is applied to (ForeColorEvenLiteral), and its crossAppend
			// result goes to MapColorProp's function. The value returned is then applied to a
			// one-element list holding the bound E.
			Flowable result = env.lookupVariable(SymbolCatalog.MapColorProp).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(colorArgs, null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
			return result;
		}
		
		
		
		public Flowable BindEvenColorArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Zero arguments (nil) or more than one (a non-nil tail) fail. For example, (a) binds
			// E to a and (a b) returns the empty stream.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ESymbol, (Flowable) exp.car));
			return cframe;
		}
	}
}
