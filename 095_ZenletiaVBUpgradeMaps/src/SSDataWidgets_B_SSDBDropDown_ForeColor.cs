/*
 * Calling this closure with a single argument binds that argument to EMarker, layered over the
 * environment captured at construction. MapColorProp is called with the Segment result for a
 * one-element list holding DisplayLayoutAppearanceForeColor. The function it returns is then
 * applied to a list containing the bound argument.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel;
	
	[Serializable()]
	public  class SSDataWidgets_B_SSDBDropDown_ForeColor : ClosureAtom
	{
		
		public SSDataWidgets_B_SSDBDropDown_ForeColor(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment env = null;
			Flowable frame = BuildForeColorFrame(args, env, globals);
			// An empty stream here means the argument list was empty or had more than one element,
			// so the mapping stops with an exception.
			if ((object) (frame) == (object) (KStream.theEmptyStream))
			{
				throw new System.Exception("Map out the language");
			}
			// EMarker is bound in the frame adjoined here, which is why the final lookup finds the
			// caller's argument.
			env = this.env.adjoin((Frame)(frame.getHead()));
			return ((env.lookupVariable(SymbolCatalog.MapColorPropSymbol)).apply((((env.lookupVariable(SymbolCatalog.SegmentSymbol)).apply((((UltraGridSexpressionLibrary.GridMappingCompound30 != null)?UltraGridSexpressionLibrary.GridMappingCompound30:((UltraGridSexpressionLibrary.GridMappingCompound30 = new Compound(UltraGridSexpressionLibrary.DisplayLayoutAppearanceForeColor, Compound.nil))))), null, globals)).crossAppend(Compound.nil)), null, globals)).apply((env.lookupVariable(SymbolCatalog.EMarkerSymbol)).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BuildForeColorFrame(Compound exp,Environment env,Globals globals)
		{
			Frame f = PairFrame.nil;
			// For (x) the frame holds EMarker bound to x; () and (x y y) yield the empty stream
			// instead.
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				f = f.addBinding(new Binding(SymbolCatalog.EMarkerSymbol, ((Flowable) exp.car)));
				return f;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
