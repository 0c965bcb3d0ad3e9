/*
 * Maps the drop-down's BackColor setting onto the DisplayLayoutAppearanceBackColor segment. apply
 * requires exactly one argument and binds it under EMarkerSymbol. It then hands that value to the
 * color-mapping procedure that MapColorProp returns for the segment. BuildBackColorFrame does the
 * one-argument check and builds the frame before apply does any lookup.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Maps
{
	
	[System.Serializable]
	public class SSDataWidgets_B_SSDBDropDown_BackColor: ClosureAtom {
		public SSDataWidgets_B_SSDBDropDown_BackColor(Environment env): base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = BuildBackColorFrame(args, env, globals);
			
			// Zero or several arguments give the empty stream, so the call stops here with an
			// exception.
			if(tmp == KStream.theEmptyStream) {
				throw new System.Exception("Map out the language");
			}
			else {
				env = this.env.adjoin((Frame) tmp.getHead());
			}
			
			Flowable mapColorProp = env.lookupVariable(SymbolCatalog.MapColorPropSymbol);
			Flowable segment = env.lookupVariable(SymbolCatalog.SegmentSymbol);
			// Built once on first use and stored in a shared static field, so later calls reuse
			// the same list.
			Compound segmentArgs = UltraGridSexpressionLibrary.GridMappingCompound33 ?? (UltraGridSexpressionLibrary.GridMappingCompound33 = new Compound((Sexp) UltraGridSexpressionLibrary.DisplayLayoutAppearanceBackColor, (Compound) Compound.nil));

			// MapColorProp is applied to the segment result with the empty list appended. The
			// procedure it returns is then applied to a one-element list holding the value bound
			// under EMarkerSymbol, which is the caller's argument.
			return mapColorProp.apply(segment.apply(segmentArgs, (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).apply(env.lookupVariable(SymbolCatalog.EMarkerSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		
		public Flowable BuildBackColorFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			// For args (c) this returns a frame binding EMarkerSymbol to c. For () or (a b) it
			// returns the empty stream, which apply turns into an exception.
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(SymbolCatalog.EMarkerSymbol, (Flowable) exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
	}
	
}
