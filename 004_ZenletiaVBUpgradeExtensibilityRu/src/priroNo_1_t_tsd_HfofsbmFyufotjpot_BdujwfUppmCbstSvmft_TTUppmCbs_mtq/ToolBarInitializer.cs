/*
 * Holds shared atoms and an initializer that loads definitions into an evaluator environment.
 * ToolBarTypeNames keeps string atoms: fully qualified Windows Forms ToolStrip type names, toolbar
 * type names and member names such as AddRange, Items and DropDownItems. ToolBarSymbols keeps
 * symbols fetched from SymbolTable by name. ToolBarInitializer.initialize first runs DefineGlobals
 * to completion, then binds createaddons and :wfc-object. DefineGlobals binds the indentation
 * variable and eval-depth-first, then applies whatever env holds for segment. Nothing in this file
 * binds segment, so env must already resolve it when DefineGlobals runs.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfUppmCbstSvmft_TTUppmCbs_mtq
{
    /// <summary>
    /// Every member is static, and binary serialization stores only instance fields, so serializing
    /// an instance carries none of these atoms.
    /// </summary>
    [Serializable]
    public class ToolBarTypeNames
    {
        /// <summary>
        /// DefineGlobals uses this atom as the initial value of the *deff-identation* variable.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
        /// <summary>
        /// The ToolStrip names are full namespace-qualified type names held as StringAtom values,
        /// so they can go straight into evaluator data without a conversion step.
        /// </summary>
        public static StringAtom ToolStripTextBoxType = new StringAtom("System.Windows.Forms.ToolStripTextBox");
        public static StringAtom ToolStripMenuItemType = new StringAtom("System.Windows.Forms.ToolStripMenuItem");
        public static StringAtom ToolStripLabelType = new StringAtom("System.Windows.Forms.ToolStripLabel");
        public static StringAtom ToolStripComboBoxType = new StringAtom("System.Windows.Forms.ToolStripComboBox");
        public static StringAtom ToolStripButtonType = new StringAtom("System.Windows.Forms.ToolStripButton");
        public static StringAtom ToolStripDropDownButtonType = new StringAtom("System.Windows.Forms.ToolStripDropDownButton");
        public static StringAtom ToolStripItemType = new StringAtom("System.Windows.Forms.ToolStripItem");
        /// <summary>
        /// Unlike the fields above, these toolbar names are not under System.Windows.Forms and are
        /// kept exactly as written.
        /// </summary>
        public static StringAtom ActiveToolBarTypeName = new StringAtom("ActiveToolBars.ISSToolBar");
        public static StringAtom AddRangeMethodName = new StringAtom("AddRange");
        public static StringAtom FakeMenuItemType = new StringAtom("ActiveToolBars.fakeType_MenuItem");
        public static StringAtom FakeDropDownType = new StringAtom("ActiveToolBars.fakeType_DropDown");
        /// <summary>
        /// Member names are stored bare, without a type prefix, next to the type names they go
        /// with.
        /// </summary>
        public static StringAtom DropDownItemsProp = new StringAtom("DropDownItems");
        public static StringAtom ItemsProp = new StringAtom("Items");
        public static StringAtom ToolStripSeparatorType = new StringAtom("System.Windows.Forms.ToolStripSeparator");
        public static StringAtom ToolStripItemCollectionType = new StringAtom("System.Windows.Forms.ToolStripItemCollection");
        public static StringAtom ToolStripType = new StringAtom("System.Windows.Forms.ToolStrip");
        /// <summary>
        /// Both compounds start as null and are public, non-readonly statics, so any code can
        /// assign them and every reader sees the same value.
        /// </summary>
        public static Compound PendingCompound = null;
        public static Compound DefaultCompound = null;
    }
    
    /// <summary>
    /// This class holds no instance state, so the Serializable attribute on it saves no data.
    /// </summary>
    [Serializable]
    public class ToolBarSymbols
    {
        /// <summary>
        /// Each symbol is fetched from SymbolTable once, when the type's static fields are
        /// initialized, which happens no later than the first access to any of them. After that
        /// every user shares the same SymbolAtom object.
        /// </summary>
        public static SymbolAtom CreateAddons = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("createaddons");
        public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The variable bound under this symbol starts as the empty string atom in DefineGlobals.
        /// </summary>
        public static SymbolAtom DefIndentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
        public static SymbolAtom Segment1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        public static SymbolAtom Segment2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        /// <summary>
        /// The two colon-prefixed names are looked up like any other symbol. :wfc-object is the one
        /// bound in initialize.
        /// </summary>
        public static SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static SymbolAtom WfcObjectKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":wfc-object");
        public static SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
        public static SymbolAtom ToolStripItemArrayValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("toolstripitem-array-values");
        /// <summary>
        /// The constructor does nothing, because every field is static and already set by type
        /// initialization.
        /// </summary>
        public ToolBarSymbols() {}
        /// <summary>
        /// The percent-prefixed names are fetched exactly as spelled, so they must match the
        /// spelling used by whatever code they are compared against.
        /// </summary>
        public static SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
        public static SymbolAtom ThisMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");
        public static SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        public static SymbolAtom NopMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nop");
        public static SymbolAtom Objects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
        public static SymbolAtom SegmentMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");
        public static SymbolAtom ToolStripItemArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("toolstripitem-array");
        public static SymbolAtom NewMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
        public static SymbolAtom ArrayMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");
        public static SymbolAtom DimensionValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dimension-value");
        public static SymbolAtom UserTypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
        public static SymbolAtom CurlyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%curly");
        public static SymbolAtom ItemsPropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("items-prop-name");
        public static SymbolAtom CompleteOldTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-old-type-name");
        public static SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
        public static SymbolAtom ObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-name");
        public static SymbolAtom ParamMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        public static SymbolAtom OldType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-type");
        public static SymbolAtom BarItemsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("baritems-name");
        public static SymbolAtom BarItemsDataBindings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("baritems-data-bindings");
        public static SymbolAtom IsActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex?");
        public static SymbolAtom DataBindings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-bindings");
        public static SymbolAtom ObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type");
        public static SymbolAtom BarItemsObjects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("baritems-objects");
        public static SymbolAtom BandObjectsSegment1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("band-objects-s1");
        public static SymbolAtom BandObjectsRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("band-objects-rest");
        public static SymbolAtom BarItemsRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("baritems-rest");
        public static SymbolAtom BarItemsIsActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("baritems-is-activex?");
    }

    /// <summary>
    /// The class keeps no fields of its own. Its two methods work only through the env and globals
    /// passed to them, so one instance can set up more than one environment.
    /// </summary>
    [Serializable]
    public class ToolBarInitializer : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Returns the Flowable from applying segment without forcing it. The caller decides when
        /// that work runs, and initialize forces it at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineGlobals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                // Each defineVariable result is forced before the next line runs, so the binding
                // is fully made before the following definition or lookup.
                env.defineVariable(ToolBarSymbols.DefIndentation, ToolBarTypeNames.EmptyString).forceAllSolutions();
                Compound.nil.forceAllSolutions();
                // Both lines bind eval-depth-first, with m132 built from selector values 0 and 1.
                // Later lookups see whichever binding defineVariable leaves in env after the
                // second call.
                env.defineVariable(ToolBarSymbols.EvalDepthFirst, new m132(0, env, globals)).forceAllSolutions();
                env.defineVariable(ToolBarSymbols.EvalDepthFirst, new m132(1, env, globals)).forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                Compound.nil.forceAllSolutions();
                // segment is looked up in env at call time, not captured earlier, so any binding
                // of it made before DefineGlobals runs is the one applied. It is called with nil
                // as its argument list and null as the second argument.
                return env.lookupVariable(ToolBarSymbols.Segment).apply(Compound.nil, null, globals);
            }

            /// <summary>
            /// Order matters here. DefineGlobals and the segment application it returns run to
            /// completion first, so anything that code looks up does not yet see the createaddons
            /// or :wfc-object bindings made below. Exceptions from any step propagate unchanged.
            /// </summary>
            public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                DefineGlobals(env, globals).forceAllSolutions();
                // m132 is built here with selector 3, and with 0 and 1 in DefineGlobals, all
                // sharing the same env and globals.
                env.defineVariable(ToolBarSymbols.CreateAddons, new m132(3, env, globals)).forceAllSolutions();
                // This binds under the keyword symbol itself, so the name bound in env includes
                // the leading colon.
                env.defineVariable(ToolBarSymbols.WfcObjectKeyword, new z1169(0, env, globals)).forceAllSolutions();
                // The return value is the constant 1 for every call that does not throw, so it
                // carries no status from the steps above.
                return 1;
            }
    }
}
