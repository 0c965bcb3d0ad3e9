/*
 * Calling this closure with a single argument binds that argument to EMarker in a new frame over
 * the captured environment. It then makes a two-stage call. LogWasNotUpgradedFunc receives the
 * Segment result for a one-element list holding BevelColorFace, and whatever that returns is
 * applied to a list holding the argument.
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
	public  class SSDataWidgets_B_SSDBDropDown_BevelColorFace : ClosureAtom
	{
		
		public SSDataWidgets_B_SSDBDropDown_BevelColorFace(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment env = null;
			// Any argument count other than one comes back as the empty stream rather than a
			// frame, and the check below turns that into an exception.
			Flowable frame = BuildBevelColorFaceFrame(args, env, globals);
			if ((object) (frame) == (object) (KStream.theEmptyStream))
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Frame)(frame.getHead()));
			// The one-element BevelColorFace list is built on first use and then kept in a static
			// field on UltraGridSexpressionLibrary, so later calls reuse it.
			return ((env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFuncSymbol)).apply((((env.lookupVariable(SymbolCatalog.SegmentSymbol)).apply((((UltraGridSexpressionLibrary.GridMappingCompound27 != null)?UltraGridSexpressionLibrary.GridMappingCompound27:((UltraGridSexpressionLibrary.GridMappingCompound27 = new Compound(UltraGridSexpressionLibrary.BevelColorFace, Compound.nil))))), null, globals)).crossAppend(Compound.nil)), null, globals)).apply((env.lookupVariable(SymbolCatalog.EMarkerSymbol)).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BuildBevelColorFaceFrame(Compound exp,Environment env,Globals globals)
		{
			Frame f = PairFrame.nil;
			// Only a list of exactly one element passes: (x) binds EMarker to x, while () and (x
			// y) both return the empty stream.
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
