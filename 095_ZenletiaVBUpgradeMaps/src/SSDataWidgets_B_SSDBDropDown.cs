/*
 * Builds the mapping description for the drop-down control. It first requires exactly one argument
 * and binds it in a new frame on top of the closure's captured environment. It then runs the
 * reference-registration procedure and asks Extend to combine three pairs made with EPair. The
 * pairs link ActiveXToIntrinsic to the drop-down type name, Inheritance to a type marker for
 * VbControlExtenderIntrinsic, and TypeMaps to a constructor for the drop-down type name.
 * BuildDropDownFrame does the argument check, and apply calls it before any lookup.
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
	public class SSDataWidgets_B_SSDBDropDown: ClosureAtom {
		public SSDataWidgets_B_SSDBDropDown(Environment env): base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = BuildDropDownFrame(args, env, globals);
			
			// An argument list that is not exactly one element long, such as () or (a b), comes
			// back as the empty stream, so the call fails here before any lookup runs.
			if(tmp == KStream.theEmptyStream) {
				throw new System.Exception("Map out the language");
			}
			else {
				// The frame holding the bound argument is adjoined to this.env, the environment
				// the closure was built with, so the lookups below run in an environment that has
				// both the argument and the captured bindings.
				env = this.env.adjoin((Frame) tmp.getHead());
			}
			
			// Called with an empty argument list only for its effect, since its result is dropped;
			// it runs before any of the pairs below are built.
			env.lookupVariable(SymbolCatalog.AddSsdbGridReferencesSymbol).apply((Compound)Compound.nil,(Flowable) null, globals);

			Flowable extend = env.lookupVariable(SymbolCatalog.ExtendSymbol);
			Flowable intrinsicPair = env.lookupVariable(SymbolCatalog.EPairSymbol);
			// The argument list is built on first use and kept in a static field of
			// UltraGridSexpressionLibrary, so later calls reuse the same Compound. The other
			// cached argument lists follow the same pattern.
			Compound intrinsicArgs = UltraGridSexpressionLibrary.GridMappingCompound36 ?? (UltraGridSexpressionLibrary.GridMappingCompound36 = new Compound((Sexp) UltraGridSexpressionLibrary.ActiveXToIntrinsic, new Compound((Sexp) UltraGridSexpressionLibrary.UltraDropDownTypeName, (Compound) Compound.nil)));
			Flowable intrinsic = intrinsicPair.apply(intrinsicArgs, (Flowable) null, globals);

			Flowable inheritancePair = env.lookupVariable(SymbolCatalog.EPairSymbol);
			StringAtom inheritance = UltraGridSexpressionLibrary.Inheritance;
			Flowable typeMarker = env.lookupVariable(SymbolCatalog.TypeMarkerSymbol);
			Compound typeMarkerArgs = UltraGridSexpressionLibrary.GridMappingCompound35 ?? (UltraGridSexpressionLibrary.GridMappingCompound35 = new Compound((Sexp) UltraGridSexpressionLibrary.VbControlExtenderIntrinsic, (Compound) Compound.nil));
			// Conses Inheritance onto a one-element list holding the TypeMarker result for
			// VbControlExtenderIntrinsic, and passes that two-element list to EPair.
			Flowable inheritanceEntry = inheritancePair.apply(((Sexp) inheritance).crossCons(typeMarker.apply(typeMarkerArgs, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);

			Flowable typeMapsPair = env.lookupVariable(SymbolCatalog.EPairSymbol);
			StringAtom typeMaps = UltraGridSexpressionLibrary.TypeMaps;
			Flowable constructor = env.lookupVariable(SymbolCatalog.ConstructorSymbol);
			Compound constructorArgs = UltraGridSexpressionLibrary.GridMappingCompound34 ?? (UltraGridSexpressionLibrary.GridMappingCompound34 = new Compound((Sexp) UltraGridSexpressionLibrary.UltraDropDownTypeName, (Compound) Compound.nil));

			// The TypeMaps pair is built inline here. Extend receives the three-element list of
			// intrinsic, inheritance entry and type-maps entry, in that order, and its result is
			// what apply returns.
			return extend.apply(intrinsic.crossCons(inheritanceEntry.crossCons(typeMapsPair.apply(((Sexp) typeMaps).crossCons(constructor.apply(constructorArgs, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
		}
		
		public Flowable BuildDropDownFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			// True only for a one-element list. For (c) the frame binds XMarkerSymbol to c; for
			// nil or longer lists, the empty stream tells apply that the arguments do not match.
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(SymbolCatalog.XMarkerSymbol, (Flowable) exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
	}
	
}
