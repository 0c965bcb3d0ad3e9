/*
 * Sets up a rule environment for the Kablok runtime. initialize calls LoadDefinitions, which binds
 * *deff-identation* to an empty string atom and binds eval-depth-first twice, first to a z1581
 * object built with 0 and then to one built with 1. LoadDefinitions then applies whatever function
 * is bound to segment with an empty argument list and returns that result. initialize forces the
 * result and binds &ruby-object to a z1581 object built with 3. ComboBoxToolsSymbols supplies the
 * SymbolAtom keys for these bindings, and ActiveToolBarsTypeNames supplies StringAtom constants,
 * one of which is the empty string value.
 */
using System;
using Zenletia.VBUpgrade;
using Zenletia.VBUpgrade.ExtensibilityRules;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.ComponentModel.Design;

namespace Zenletia.VBUpgrade.ExtensibilityRules.ComboBoxTools
{
    /// <summary>
    /// Marked serializable, but it declares no instance fields of its own, so any serialized state
    /// comes from FileBase.
    /// </summary>
    [Serializable()]
    public class ComboBoxToolsRulesFile : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Entry point: env receives every binding made here, and globals is handed unchanged to
        /// each z1581 constructor and to the segment call.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // LoadDefinitions runs first, so its bindings and its segment call happen before
            // &ruby-object is defined. Its returned stream is forced at once. The define result is
            // cast to Sexp, and if defineVariable returned anything else the cast would throw
            // InvalidCastException.
            LoadDefinitions(env,globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ComboBoxToolsSymbols.RubyObjectKeyword,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new z1581(3, env, globals)))).forceAllSolutions();
            // Every path that reaches this line returns the constant 1. Failures in the calls
            // above show up as exceptions, not through this value.
            return 1;
        }

        /// <summary>
        /// Runs a fixed sequence of statements against env. The Compound.nil lines only force the
        /// empty compound and make no defineVariable call. The define lines add bindings, and the
        /// final line applies segment. Because the defines come before the lookup, segment runs
        /// with them already in env. The Flowable returned here is not forced inside this method;
        /// initialize forces it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoadDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ComboBoxToolsSymbols.DeffIdentation,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ActiveToolBarsTypeNames.EmptyString))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ComboBoxToolsSymbols.EvalDepthFirst,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new z1581(0, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(ComboBoxToolsSymbols.EvalDepthFirst,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new z1581(1, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            // Reads segment's binding from env at this moment and applies it with the empty
            // compound as the argument list, null as the second argument and globals passed
            // through. Whatever that function returns becomes this method's result.
            return env.lookupVariable(ComboBoxToolsSymbols.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
        }
        
        /// <summary>
        /// Parameterless constructor. Instances hold no state of their own, so all the work happens
        /// in initialize.
        /// </summary>
        public ComboBoxToolsRulesFile()
        {
        }
    }

    /// <summary>
    /// Symbol keys for the bindings in this file. The fields are public static and not readonly, so
    /// reassigning one changes the key that any later defineVariable or lookupVariable here uses.
    /// </summary>
    [Serializable()]
    public class ComboBoxToolsSymbols
    {
        /// <summary>
        /// Each field is set once by a static initializer that passes the quoted name to
        /// SymbolTable.getSymbol. The quoted text is the name the rule code uses. Renaming a C#
        /// field leaves behaviour as it is, while changing the string changes which symbol is bound
        /// or looked up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComboBoxPropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("combobox-prop-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComboBoxToolS2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("combobox-tool-s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComboBoxPropProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("combobox-prop-props");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComboBoxToolS1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("combobox-tool-s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComboBoxToolName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("combobox-tool-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComboBoxToolType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("combobox-tool-type");
        /// <summary>
        /// initialize stores z1581(3, env, globals) under this key, only after LoadDefinitions and
        /// its forcing have finished.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyObjectKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ruby-object");
        /// <summary>
        /// This is the only key in this document that is read back rather than defined. Its binding
        /// in env when LoadDefinitions reaches its last line decides what LoadDefinitions returns.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        /// <summary>
        /// LoadDefinitions binds this key twice in a row, first to z1581(0, ...) and then to
        /// z1581(1, ...). Which value a later lookup sees depends on how the environment handles a
        /// repeated definition of the same symbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// Bound once, in LoadDefinitions, to ActiveToolBarsTypeNames.EmptyString before
        /// eval-depth-first is defined.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
        
        /// <summary>
        /// Instances carry nothing. Every member is static and is read through the type.
        /// </summary>
        public ComboBoxToolsSymbols()
        {
        }
    }

    /// <summary>
    /// StringAtom constants. Each field is created with new in a static initializer, so each one is
    /// its own atom instance, built when the class is first used.
    /// </summary>
    [Serializable()]
    public class ActiveToolBarsTypeNames
    {
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IssComboBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ISSComboBox");
        /// <summary>
        /// Its text equals the next field's text with the prefix "ActiveToolBars." added. Nothing
        /// in this code derives one from the other, so editing one leaves the other unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FakeComboBoxFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveToolBars.fakeType_ComboBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FakeComboBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("fakeType_ComboBox");
        /// <summary>
        /// LoadDefinitions binds this atom as the value of *deff-identation*. Replacing this field
        /// before LoadDefinitions runs changes that binding.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

        /// <summary>
        /// Parameterless constructor. All members are static, so creating an instance has no effect
        /// on them.
        /// </summary>
        public ActiveToolBarsTypeNames()
        {
        }
    }
}
