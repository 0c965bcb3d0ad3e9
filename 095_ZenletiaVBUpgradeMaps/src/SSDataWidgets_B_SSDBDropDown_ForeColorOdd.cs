/*
 * Calling this closure with a single argument binds that argument to EMarker in a frame placed
 * over the captured environment. MapColorProp is called on the Segment result for a one-element
 * list holding OverrideRowForeColor. The function it returns is then applied to a list holding the
 * argument.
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
	public  class SSDataWidgets_B_SSDBDropDown_ForeColorOdd : ClosureAtom
	{
		
		public SSDataWidgets_B_SSDBDropDown_ForeColorOdd(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment env = null;
			Flowable frame = BuildForeColorOddFrame(args, env, globals);
			// Zero arguments or more than one produce the empty stream, which is turned into an
			// exception before the environment is extended.
			if ((object) (frame) == (object) (KStream.theEmptyStream))
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Frame)(frame.getHead()));
			// The OverrideRowForeColor list is built lazily and then cached in a static field on
			// UltraGridSexpressionLibrary so later calls reuse it.
			return ((env.lookupVariable(SymbolCatalog.MapColorPropSymbol)).apply((((env.lookupVariable(SymbolCatalog.SegmentSymbol)).apply((((UltraGridSexpressionLibrary.GridMappingCompound28 != null)?UltraGridSexpressionLibrary.GridMappingCompound28:((UltraGridSexpressionLibrary.GridMappingCompound28 = new Compound(UltraGridSexpressionLibrary.OverrideRowForeColor, Compound.nil))))), null, globals)).crossAppend(Compound.nil)), null, globals)).apply((env.lookupVariable(SymbolCatalog.EMarkerSymbol)).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BuildForeColorOddFrame(Compound exp,Environment env,Globals globals)
		{
			Frame f = PairFrame.nil;
			// For (x), EMarker is bound to x; an empty list or a list of two or more returns the
			// empty stream.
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
