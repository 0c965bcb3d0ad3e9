/*
 * Declares two holders of shared static values for the grid-mapping code. SymbolNames fetches a
 * fixed set of named symbol atoms from SymbolTable.getSymbol. GridSymbolMaps keeps two groups of
 * static fields. The first is a set of Compound list slots that start out null. The second is a
 * set of StringAtom constants: property keys, upper-case section keys, and fully qualified grid
 * type and enum member names. Neither class has instance state, so callers read every value
 * through the type itself.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.GridSymbols
{
    /// <summary>
    /// All fields are static, and static fields are not serialized. A serialized SymbolNames
    /// instance therefore carries none of these symbols.
    /// </summary>
    [System.Serializable]
    public class SymbolNames
    {
        /// <summary>
        /// The constructor does nothing. No instance is needed to reach any field.
        /// </summary>
        public SymbolNames(){}
        /// <summary>
        /// Each symbol is fetched from SymbolTable.getSymbol while the static fields are
        /// initialized, in declaration order, the first time the type is used. The fields are not
        /// readonly, so an assignment anywhere changes the value for every reader.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The asterisks and the spelling are part of the text passed to getSymbol and are kept
        /// exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
    /// <summary>
    /// Like SymbolNames, this class holds only static fields, so serializing an instance stores
    /// none of these lists or atoms.
    /// </summary>
    [System.Serializable]
    public class GridSymbolMaps
    {
        /// <summary>
        /// The constructor is empty. All members are reached through the type.
        /// </summary>
        public GridSymbolMaps(){}
        /// <summary>
        /// Every Compound slot starts as null and nothing in this class assigns it. A reader gets
        /// null until other code stores a list here, and whatever is stored is then shared by all
        /// users of the type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CellSelectionList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SelectionValueList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SelectionStartList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SelectionLengthList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ColumnSwapList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ColumnSwapDefaultList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CellTypeList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ColumnSwapWithinList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ColumnSwapBlockedList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TypeMapList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound InheritanceList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExtenderList = null;
        /// <summary>
        /// The property keys Value, SelStart and SelLength are built once as new StringAtom objects
        /// at static initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelStartKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelLengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
        /// <summary>
        /// These grid type and enum member names are kept as plain string atoms rather than type
        /// references, so this class needs no reference to the grid assembly to compile.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridCellTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColSwapWithinGroupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColSwapNotAllowedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColSwapDefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
        /// <summary>
        /// The upper-case keys TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC sit beside the type
        /// names. Their exact capitalization is part of each atom's text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// This is the enum type name on its own. The WithinGroup, NotAllowed and Default atoms
        /// above are its members written out in full.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
