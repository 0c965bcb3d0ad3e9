/*
 * Sets up an evaluator environment for rules about the ActiveToolBars library. Two holder classes
 * keep shared static symbol atoms and string atoms. ActiveToolBarsRule uses some of these atoms to
 * bind variables and then runs the procedure bound to 'segment'. initialize first drives
 * CreateSegmentFlowable to completion with forceAllSolutions, so the bindings of
 * '*deff-identation*' and 'eval-depth-first' and the 'segment' call all happen before
 * '&ruby-object' is bound. The atoms are static, so a change to one is seen by every piece of code
 * that reads it.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules.ActiveToolBarsRules
{
    using System;
    using System.Runtime.CompilerServices;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.VBUpgrade;
    using static Zenletia.Kablok.Runtime.parser.SymbolTable;

    /// <summary>
    /// Each field gets its atom from SymbolTable.getSymbol when the class is first used. The fields
    /// are public, static and not readonly, so any code can reassign one, and later readers then
    /// see the new atom.
    /// </summary>
    [Serializable]
    public class ToolBarSymbols
    {
        public static SymbolAtom ActiveToolbarsRest = getSymbol("active-toolbars-rest");
        public static SymbolAtom CreateNewLibraryType = getSymbol("create-new-library-type");
        public static SymbolAtom BaseToolType = getSymbol("base-tool-type");
        public static SymbolAtom ActiveToolbarsName = getSymbol("active-toolbars-name");
        public static SymbolAtom ActiveToolbars1 = getSymbol("active-toolbars-1");
        public static SymbolAtom ActiveToolbars2 = getSymbol("active-toolbars-2");
        public static SymbolAtom ActiveToolbarsCollectionName = getSymbol("active-toolbars-collection-name");
        public static SymbolAtom ActiveToolbarsCollectionType = getSymbol("active-toolbars-collection-type");
        public static SymbolAtom SymbolTableSymbol = getSymbol("*symbol-table*");
        public static SymbolAtom GetCompleteNameSafe = getSymbol("get-complete-name-safe");
        public static SymbolAtom EqualPredicate = getSymbol("equal?");
        public static SymbolAtom ActiveToolbarsType = getSymbol("active-toolbars-type");
        public static SymbolAtom TypeMarker = getSymbol("&type");
        public static SymbolAtom ActiveToolbarsCollection = getSymbol("active-toolbars-collection");
        public static SymbolAtom AtMarker = getSymbol("@");
        public static SymbolAtom RubyObjectMarker = getSymbol("&ruby-object");
        public static SymbolAtom Segment = getSymbol("segment");
        public static SymbolAtom CallXOperator = getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = getSymbol("original-structure");
        public static SymbolAtom Functor = getSymbol("functor");
        public static SymbolAtom Rest = getSymbol("rest");
        public static SymbolAtom MapSegment = getSymbol("map-segment");
        public static SymbolAtom NewRest = getSymbol("new-rest");
        public static SymbolAtom XSymbol = getSymbol("x");
        public static SymbolAtom Eval = getSymbol("eval");
        public static SymbolAtom Result = getSymbol("result");
        public static SymbolAtom EvalDepthFirst = getSymbol("eval-depth-first");
        public static SymbolAtom DeffIdentation = getSymbol("*deff-identation*");
    }

    /// <summary>
    /// Holds string atoms used as type and name values, each built once by the static initializer
    /// and shared by all readers.
    /// </summary>
    [Serializable]
    public class ToolBarTypeNames
    {
        public static StringAtom MenuItemFakeType = new StringAtom("ActiveToolBars.fakeType_MenuItem");
        public static StringAtom SeparatorFakeType = new StringAtom("ActiveToolBars.fakeType_Separator");
        public static StringAtom LabelFakeType = new StringAtom("ActiveToolBars.fakeType_Label");
        public static StringAtom TextBoxFakeType = new StringAtom("ActiveToolBars.fakeType_TextBox");
        public static StringAtom ComboBoxFakeType = new StringAtom("ActiveToolBars.fakeType_ComboBox");
        public static StringAtom DropDownFakeType = new StringAtom("ActiveToolBars.fakeType_DropDown");
        public static StringAtom ButtonFakeType = new StringAtom("ActiveToolBars.fakeType_Button");
        public static StringAtom IssToolType = new StringAtom("ISSTool");
        public static StringAtom IssToolBarsCollectionTypeName = new StringAtom("ActiveToolBars.ISSToolBarsCollection");
        public static StringAtom IssToolBarsCollectionName = new StringAtom("ISSToolBarsCollection");
        public static StringAtom SsActiveToolBarsTypeName = new StringAtom("ActiveToolBars.SSActiveToolBars");
        public static StringAtom SsActiveToolBarsName = new StringAtom("SSActiveToolBars");
        /// <summary>
        /// CreateSegmentFlowable uses this atom as the starting value of '*deff-identation*'.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
        /// <summary>
        /// This is a Compound-typed null for places that need a typed null value.
        /// </summary>
        public static Compound NullCompound = null;
    }

    /// <summary>
    /// Binds the rule's variables into a given environment through initialize, which reports
    /// completion by returning 1.
    /// </summary>
    [Serializable]
    public class ActiveToolBarsRule : FileBase
    {
        /// <summary>
        /// The new modifier hides FileBase's member instead of overriding it, so a call made
        /// through a FileBase-typed reference does not reach this version.
        /// </summary>
        public new int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions drives the Flowable returned by the 'segment' call to completion
            // before either '&ruby-object' binding is made.
            CreateSegmentFlowable(env, globals).forceAllSolutions();
            // '&ruby-object' is defined twice in a row in the same env, first with
            // IndexedFlowable(3) and then with DefaultFlowable(0). Keep this order, because what a
            // later lookup yields depends on how defineVariable handles a second binding of the
            // same symbol.
            env.defineVariable(ToolBarSymbols.RubyObjectMarker, new IndexedFlowable(3, env, globals)).forceAllSolutions();
            env.defineVariable(ToolBarSymbols.RubyObjectMarker, new DefaultFlowable(0, env, globals)).forceAllSolutions();
            return 1;
        }

        /// <summary>
        /// Binds '*deff-identation*' to the empty string atom and 'eval-depth-first' twice. It then
        /// looks up 'segment' in env and applies it, and returns that Flowable unforced. Nothing
        /// here binds 'segment', so it must already be reachable from env when this method runs.
        /// </summary>
        public Flowable CreateSegmentFlowable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the defineVariable and lookupVariable calls below are given env. The
            // Compound.nil calls receive neither env nor globals.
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
            // The value is the shared EmptyString instance, not a new atom, so every environment
            // set up here starts from that same object.
            env.defineVariable(ToolBarSymbols.DeffIdentation, ToolBarTypeNames.EmptyString).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // 'eval-depth-first' is bound twice, with IndexedFlowable index 0 and then index 1,
            // and each binding is forced at once. As with '&ruby-object', changing this order can
            // change which binding later lookups see.
            env.defineVariable(ToolBarSymbols.EvalDepthFirst, new IndexedFlowable(0, env, globals)).forceAllSolutions();
            env.defineVariable(ToolBarSymbols.EvalDepthFirst, new IndexedFlowable(1, env, globals)).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // apply receives Compound.nil as its argument list, null for its second parameter and
            // globals. The result is returned unforced, and initialize is the caller that forces
            // it.
            return env.lookupVariable(ToolBarSymbols.Segment).apply(Compound.nil, null, globals);
        }
    }
}
