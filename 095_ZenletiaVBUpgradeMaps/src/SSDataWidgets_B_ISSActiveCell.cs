/*
 * Turns a call with exactly one argument into an extend call over three epair results. The first
 * pairs ActiveXToIntrinsicKey with UltraGridCellTypeName, the second pairs InheritanceKey with a
 * &type result, and the third pairs TypeMapsKey with a :constructor result. BuildActiveCellFrame
 * checks the argument count and binds the argument, and apply then adjoins that frame to the
 * closure's environment before any lookup. The argument lists for the inner calls are built on
 * first use and kept in static GridColumnMaps fields, so every instance and call after that reuses
 * them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.VBUpgrade.Maps.ColumnSwapping;

namespace Zenletia.VBUpgrade.Maps
{

	[System.Serializable]
	public class SSDataWidgets_B_ISSActiveCell:ClosureAtom
	{
		public SSDataWidgets_B_ISSActiveCell(Environment env):base(env)
		{
		}
		//Applies the program to the given arguments
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// BuildActiveCellFrame does not read its env parameter, so null here has no effect;
			// the real environment is assigned only after the argument check passes.
			Environment environment = null;
			Flowable result = BuildActiveCellFrame(args, environment, globals);
			// The empty-stream sentinel, compared by reference, means the argument list did not
			// hold exactly one element; for example, zero or two arguments land here and the call
			// fails.
			if (result == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			environment = env.adjoin((Frame) result.getHead());
			Flowable extend = environment.lookupVariable(SymbolNames.Extend);
			Flowable cellTypePair = environment.lookupVariable(SymbolNames.EPair);
			// Whatever list is already stored in the static field is used as is; a new one is
			// built and stored only when the field is null.
			Compound cellTypeArgs = GridColumnMaps.ColumnSwapDefaultList;
			if (cellTypeArgs == null)
			{
				cellTypeArgs = new Compound((Sexp) GridColumnMaps.ActiveXToIntrinsicKey, new Compound((Sexp) GridColumnMaps.UltraGridCellTypeName, (Compound) Compound.nil));
				GridColumnMaps.ColumnSwapDefaultList = cellTypeArgs;
			}
			// Produces the first entry for extend, from the list (ActiveXToIntrinsicKey
			// UltraGridCellTypeName).
			Flowable cellType = cellTypePair.apply(cellTypeArgs, (Flowable) null, globals);
			Flowable inheritancePair = environment.lookupVariable(SymbolNames.EPair);
			StringAtom inheritanceKey = GridColumnMaps.InheritanceKey;
			Flowable typeOption = environment.lookupVariable(SymbolNames.TypeKeyword);
			Compound typeArgs = GridColumnMaps.ColumnSwapList;
			if (typeArgs == null)
			{
				typeArgs = new Compound((Sexp) GridColumnMaps.VbControlExtenderIntrinsicName, (Compound) Compound.nil);
				GridColumnMaps.ColumnSwapList = typeArgs;
			}
			// Builds the two-element list (InheritanceKey, result of &type on
			// VbControlExtenderIntrinsicName) with crossCons and applies epair to it.
			Flowable inheritance = inheritancePair.apply(((Sexp) inheritanceKey).crossCons(typeOption.apply(typeArgs, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			Flowable typeMapsPair = environment.lookupVariable(SymbolNames.EPair);
			StringAtom typeMapsKey = GridColumnMaps.TypeMapsKey;
			Flowable constructorOption = environment.lookupVariable(SymbolNames.ConstructorKeyword);
			Compound constructorArgs = GridColumnMaps.SelectionLengthList;
			if (constructorArgs == null)
			{
				constructorArgs = new Compound((Sexp) GridColumnMaps.UltraGridCellTypeName, (Compound) Compound.nil);
				GridColumnMaps.SelectionLengthList = constructorArgs;
			}
			// Builds the two-element list (TypeMapsKey, result of :constructor on
			// UltraGridCellTypeName) the same way and applies epair to it.
			Flowable typeMaps = typeMapsPair.apply(((Sexp) typeMapsKey).crossCons(constructorOption.apply(constructorArgs, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			// Extend receives (cellType inheritance typeMaps) in that order, so swapping the
			// nested crossCons calls changes which entry extend sees in each position.
			return extend.apply(cellType.crossCons(inheritance.crossCons(typeMaps.crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Accepts only a one-element list: the empty list fails, and so does any list whose cdr is
		/// not nil, which means two or more elements. On success it returns a new frame binding X
		/// to the sole element; otherwise it returns the empty stream, and env and globals are not
		/// read.
		/// </summary>
		public Flowable BuildActiveCellFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolNames.X, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
