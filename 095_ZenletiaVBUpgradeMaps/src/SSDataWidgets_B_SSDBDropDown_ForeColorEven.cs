/*
 * Calling this closure with a single argument binds that argument to EMarker and extends the
 * closure's own environment with that frame. MapColorProp receives the Segment result for a
 * one-element list holding OverrideRowAlternateForeColor. The function it returns is applied to a
 * list containing the argument, and that result is what apply returns.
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
	public  class SSDataWidgets_B_SSDBDropDown_ForeColorEven : ClosureAtom
	{
		
		public SSDataWidgets_B_SSDBDropDown_ForeColorEven(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment env = null;
			Flowable frame = BuildForeColorEvenFrame(args, env, globals);
			// A wrong argument count reaches here as the empty stream, never as a frame, and is
			// reported by throwing.
			if ((object) (frame) == (object) (KStream.theEmptyStream))
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Frame)(frame.getHead()));
			// The OverrideRowAlternateForeColor list is created once and then cached in a static
			// field on UltraGridSexpressionLibrary for every later call.
			return ((env.lookupVariable(SymbolCatalog.MapColorPropSymbol)).apply((((env.lookupVariable(SymbolCatalog.SegmentSymbol)).apply((((UltraGridSexpressionLibrary.GridMappingCompound29 != null)?UltraGridSexpressionLibrary.GridMappingCompound29:((UltraGridSexpressionLibrary.GridMappingCompound29 = new Compound(UltraGridSexpressionLibrary.OverrideRowAlternateForeColor, Compound.nil))))), null, globals)).crossAppend(Compound.nil)), null, globals)).apply((env.lookupVariable(SymbolCatalog.EMarkerSymbol)).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BuildForeColorEvenFrame(Compound exp,Environment env,Globals globals)
		{
			Frame f = PairFrame.nil;
			// The condition is true only for a one-element list: (x) binds EMarker to x, while ()
			// and (x y) take the else branch.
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
