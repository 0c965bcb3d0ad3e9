/*
 * Maps a one-argument ForeColor call to a color-property form. apply binds the argument through
 * BindColorArgument and extends the captured environment with that frame. It then calls
 * MapColorProp with a segment built from ForeColorLiteral, and applies the result to the bound
 * argument. Any argument count other than one throws.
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
	public class SSDataWidgets_B_SSDBGrid_ForeColor:ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_ForeColor(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable fbs = BindColorArgument(args, env, globals);
			// When the arity check fails, the binder returns the empty stream instead of a frame.
			if (fbs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Frame) fbs.getHead());
			// The one-element list holding ForeColorLiteral is built on first use and stored back
			// into UpgradeMappings, so later calls share the same list.
			Compound colorArgs = UpgradeMappings.ForeColorLiteralArgs;
			if (colorArgs == null)
			{
				colorArgs = new Compound((Sexp) UpgradeMappings.ForeColorLiteral, (Compound) Compound.nil);
				UpgradeMappings.ForeColorLiteralArgs = colorArgs;
			}
			// Read inside out: SegmentSymbol's function gets (ForeColorLiteral), and
			// MapColorProp's function gets that result after crossAppend. Whatever MapColorProp
			// returns is then applied to a one-element list holding E.
			Flowable result = env.lookupVariable(SymbolCatalog.MapColorProp).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(colorArgs, null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
			return result;
		}
		
		
		
		public Flowable BindColorArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly one argument is accepted: (a) binds E to a, while () or (a b) yield the
			// empty stream.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ESymbol, (Flowable) exp.car));
			return cframe;
		}
	}
}
