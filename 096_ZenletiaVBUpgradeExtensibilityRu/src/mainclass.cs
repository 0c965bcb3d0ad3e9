/*
 * Starts a Kablok runtime program from the command line and prepares its user environment before
 * any rules run. Main turns the process arguments into a list of string atoms and passes it to
 * mainmethod. mainmethod creates the globals and environment when neither exists yet, binds the
 * argument list, runs two initializer objects and evaluates the main segment. It then makes a
 * fixed series of variable definitions, each forced before the next starts. The environment and
 * globals are the state shared by every step and are passed explicitly to each initializer and
 * flowable. SymbolNames and LiteralAtoms hold static atoms that all of these steps read.
 */
using System;

namespace Zenletia.VBUpgrade.ExtensibilityRules
{

    /// <summary>
    /// Holds the symbol atoms that mainclass binds, defines and looks up, each obtained once
    /// through SymbolTable.getSymbol. Because the fields are static, the Serializable attribute
    /// does not carry them: standard .NET serialization writes only instance fields, so a
    /// serialized SymbolNames object has no state of its own.
    /// </summary>
    [System.Serializable]
    
    public class SymbolNames
    {
        /// <summary>
        /// The constructor does nothing; all useful members are static, so code reads them through
        /// the type name and never needs an instance.
        /// </summary>
        public SymbolNames() {}
        /// <summary>
        /// Static field initializers run before any of these fields is first read, so every use in
        /// mainclass sees a symbol already fetched from the table. The fields are public and
        /// writable, so reassigning one changes which symbol every later call binds or looks up.
        /// This one names the binding that holds the command-line argument segment.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommandLineArgumentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*command-line-arguments*");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeOfSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-type-of?");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GridSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("grid");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColumnSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetGridFromColumnSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ssdbgrid-get-grid-from-column");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropDigitSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-digit");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToNumberSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->number");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        /// <summary>
        /// mainmethod defines this symbol three times in a row, with flowables built from indexes
        /// 3, 0 and 1, so changing the order of those calls changes the order in which the
        /// definitions are forced.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DesignPropertyNameToRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("design-property-name->ref");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        /// <summary>
        /// EvaluateMainSegment defines this symbol twice, first with depth step 0 and then with
        /// depth step 1.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// Bound once to the EmptyString atom by EvaluateMainSegment before the two depth-step
        /// definitions are made.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }

    /// <summary>
    /// Holds string and character atoms that are built once when the type is first used and then
    /// shared by every reader. As with SymbolNames, the fields are static, so the Serializable
    /// attribute does not carry their values.
    /// </summary>
    [System.Serializable]
    public class LiteralAtoms
    {
        /// <summary>
        /// Empty constructor; every member is static, so an instance adds nothing.
        /// </summary>
        public LiteralAtoms() {}
        /// <summary>
        /// Each StringAtom is a single shared instance, so any code that changes one of these
        /// objects in place changes it for every later reader.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Grid");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LayoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Layout");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompoundOne = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompoundTwo = null;
        /// <summary>
        /// Character atoms are also single shared instances created once, in the same way as the
        /// string atoms above.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterC = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('C');
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterM = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('m');
        /// <summary>
        /// The widget type names come in pairs, one for each of the two library prefixes, and each
        /// member of a pair is a separate atom.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownBTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDataWidgets_B.SSDBDropDown");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownATypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDataWidgets_A.SSDBDropDown");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDataWidgets_B.SSDBCombo");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboATypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDataWidgets_A.SSDBCombo");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterY = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('y');
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterL = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('l');
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompoundThree = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterE = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridBTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDataWidgets_B.SSDBGrid");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridATypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDataWidgets_A.SSDBGrid");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleSetsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StyleSets");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterS = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('s');
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterUpperB = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('B');
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompoundFour = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterU = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('u');
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterT = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterO = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('o');
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterN = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('n');
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom OpenParenChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('(');
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CloseParenChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(')');
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptSetBTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDataWidgets_B.SSDBOptSet");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptSetATypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDataWidgets_A.SSDBOptSet");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompoundFive = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompoundSix = null;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Buttons");
        /// <summary>
        /// The only atom in this class that mainclass reads; EvaluateMainSegment binds it as the
        /// initial value of the indentation symbol.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
    /// <summary>
    /// Entry point class: Main builds the argument list, and mainmethod drives the initialization
    /// and evaluation sequence using the globals and env fields inherited from MainBase.
    /// </summary>
    [System.Serializable]
    public class mainclass : Zenletia.Kablok.Runtime.utils.MainBase
    {
        /// <summary>
        /// Gets its result from the last definition in the sequence, forced after every earlier
        /// step has finished. Each earlier step is forced and its result discarded, so a step that
        /// yields no solution does not stop the ones after it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable mainmethod(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom arguments)
        {
            // Setup happens only when both inherited fields are null. If exactly one is null, the
            // block is skipped and the code below runs with that null field. On a second call,
            // after setup, the argument binding is not added again, and the initializers run again
            // against the existing environment.
            if (globals == null && env == null)
            {
                // A new Globals is reinitialized before its user environment is read, so env
                // refers to the environment that exists after reinitialization.
                globals = new Zenletia.Kablok.Runtime.evaluator.Globals();
                globals.reinitializeKablok();
                env = globals.THE_USER_ENVIRONMENT;
                // The argument segment is bound only in this first-time path, so any rules
                // evaluated later can read the arguments through this symbol.
                env.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.CommandLineArgumentsSymbol,arguments));
            }
            // Both initializers receive the same env and globals and run in this order before the
            // main segment is evaluated. Whatever bindings they add are in place by the time
            // EvaluateMainSegment looks up the segment symbol.
            new Zenletia.VBUpgrade.ExtensibilityRules.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Svmft_ttecdpncp_svmft_mtq.BindingRuleFile().initialize(env, globals);
            new Zenletia.VBUpgrade.ExtensibilityRules.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Svmft_TTECHsje_Svmft_mtq.CatalogInitializer().initialize(env, globals);
            // The flowable returned by EvaluateMainSegment is forced here, so the segment
            // application completes before any of the definitions below are made.
            EvaluateMainSegment(env, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // The first of five definitions, each forced before the next starts: three for the
            // design-property symbol, with step indexes 3, 0 and 1, and then two for the
            // grid-from-column symbol, with indexes 2 and 3. A DepthStepFlowable and a
            // DefineStepFlowable given the same index are different objects, so index 3 occurs
            // twice here with different meanings.
            env.defineVariable(SymbolNames.DesignPropertyNameToRefSymbol,new DepthStepFlowable(3, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolNames.DesignPropertyNameToRefSymbol,new DefineStepFlowable(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolNames.DesignPropertyNameToRefSymbol,new DefineStepFlowable(1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolNames.GetGridFromColumnSymbol,new DefineStepFlowable(2, env, globals)).forceAllSolutions();
            // Only this final definition's forced result is returned to the caller; Main ignores
            // it.
            return env.defineVariable(SymbolNames.GetGridFromColumnSymbol,new DefineStepFlowable(3, env, globals)).forceAllSolutions();
        }
        /// <summary>
        /// Makes the indentation and depth-step definitions against the given environment, then
        /// applies the value bound to the segment symbol and returns that application's flowable
        /// without forcing it. The caller, mainmethod, forces it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMainSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // Binds the indentation symbol to the shared EmptyString atom before the depth-step
            // definitions, so that this binding already exists while those definitions are made.
            env.defineVariable(SymbolNames.DeffIdentationSymbol,LiteralAtoms.EmptyString).forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // The two depth-step definitions use indexes 0 and 1 and are forced in that order;
            // mainmethod later uses a DepthStepFlowable with index 3.
            env.defineVariable(SymbolNames.EvalDepthFirstSymbol,new DepthStepFlowable(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolNames.EvalDepthFirstSymbol,new DepthStepFlowable(1, env, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // The segment symbol must have a binding in env by now, since lookupVariable is called
            // on it and apply is called on the result. It is applied to an empty argument list,
            // nil, with null as the second argument, using the shared globals.
            return env.lookupVariable(SymbolNames.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        /// <summary>
        /// Process entry point. It converts the string arguments into a Kablok list, wraps the list
        /// in a segment and runs a new mainclass instance.
        /// </summary>
        static public int Main( String[] args )
        {
            // Accumulation starts from the empty list, so with no arguments the loop does not run
            // and nil itself is reversed and wrapped.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound listArgs = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            for (int i = 0; i < args.Length; i++)
            {
                // Each argument is pushed onto the front of the list, which leaves the list in
                // reverse order. For example, args "a", "b" first give (a), then (b a).
                listArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(args[i]), listArgs);
            }
            // Reversing restores the command-line order, so in the example (b a) becomes (a b) and
            // the first argument comes first.
            listArgs = listArgs.reverse();
            // The segment is built from the argument list and nil. A fresh instance is used, so
            // its inherited globals and env fields take the first-time setup path in mainmethod,
            // unless MainBase gives them values.
            new mainclass().mainmethod(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(listArgs, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            // The exit code is 0 whatever the evaluation produced; the Flowable returned by
            // mainmethod is discarded.
            return 0;
        }
    }
}
