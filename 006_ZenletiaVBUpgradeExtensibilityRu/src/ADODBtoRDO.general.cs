/*
 * Registers rule steps with a Kablok evaluation environment and a selective rules manager.
 * RuleSymbols and RuleStrings hold interned symbols and literal atoms as static fields, so every
 * call shares them. SqlErrorRuleFile.initialize binds numbered RuleStep instances to symbols in
 * the given environment. It then registers step 3 with the manager found in that environment and
 * adds a priority entry that names the registered rule. The priority list is built on the first
 * call and cached in a RuleStrings field for later calls.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_TfmSvmft_TrmFsspsUsbotgpsnbujpo_mtq {
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    
    [System.Serializable]
    public class RuleSymbols {
        public static SymbolAtom AddPrioritySymbol = SymbolTable.getSymbol("add-priority");
        public static SymbolAtom SubSymbol = SymbolTable.getSymbol("sub");
        public static SymbolAtom RegisterRuleSymbol = SymbolTable.getSymbol("register-rule");
        /// <summary>
        /// initialize reads this variable from env for both manager calls, so it has to be bound
        /// before initialize runs.
        /// </summary>
        public static SymbolAtom SelectiveRulesManagerSymbol = SymbolTable.getSymbol("*selective-rules-manager*");
        public static SymbolAtom UseRuleSymbol = SymbolTable.getSymbol("use-rule");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom FuncallSymbol = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom IdReferenceSymbol = SymbolTable.getSymbol("r-id-reference");
        public static SymbolAtom UpgradeTodoSymbol = SymbolTable.getSymbol(":upgrade-todo");
        public static SymbolAtom AfterTryCodeSymbol = SymbolTable.getSymbol("after-try-code");
        public static SymbolAtom CatchSegment2Symbol = SymbolTable.getSymbol("catch-segment2");
        public static SymbolAtom AfterCatchCodeSymbol = SymbolTable.getSymbol("after-catch-code");
        public static SymbolAtom ForEachBodySymbol = SymbolTable.getSymbol("for-each-body");
        public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
        public static SymbolAtom DotSymbol = SymbolTable.getSymbol(":dot");
        public static SymbolAtom ErrorVarSymbol = SymbolTable.getSymbol("error-var");
        public static SymbolAtom ForElemSymbol = SymbolTable.getSymbol(":for-elem");
        public static SymbolAtom ForEachSymbol = SymbolTable.getSymbol(":for-each");
        public static SymbolAtom BeforeCatchCodeSymbol = SymbolTable.getSymbol("bef-catch-code");
        public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom ExceptionSymbol = SymbolTable.getSymbol(":exception");
        public static SymbolAtom CatchSymbol = SymbolTable.getSymbol(":catch");
        public static SymbolAtom CatchSegment1Symbol = SymbolTable.getSymbol("catch-segment1");
        public static SymbolAtom CatchesSymbol = SymbolTable.getSymbol(":catches");
        public static SymbolAtom TryCodeSymbol = SymbolTable.getSymbol("try-code");
        public static SymbolAtom TrySymbol = SymbolTable.getSymbol(":try");
        public static SymbolAtom BeforeTryCodeSymbol = SymbolTable.getSymbol("bef-try-code");
        public static SymbolAtom SeqSymbol = SymbolTable.getSymbol(":seq");
        public static SymbolAtom HeaderS2Symbol = SymbolTable.getSymbol("header-s2");
        public static SymbolAtom HeaderS1Symbol = SymbolTable.getSymbol("header-s1");
        public static SymbolAtom FunNameSymbol = SymbolTable.getSymbol("fun-name");
        public static SymbolAtom FunTypeSymbol = SymbolTable.getSymbol("fun-type");
        public static SymbolAtom ModifiersSymbol = SymbolTable.getSymbol("modifiers");
        public static SymbolAtom VbSubDeclSymbol = SymbolTable.getSymbol(":vb-sub-decl");
        public static SymbolAtom GenerateNewNameSymbol = SymbolTable.getSymbol("generate-new-name");
        public static SymbolAtom SqlErrorTransformationSymbol = SymbolTable.getSymbol("sqlerrortransformation");
        public static SymbolAtom NewExceptionNameSymbol = SymbolTable.getSymbol("new-exception-name");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
    }

    [System.Serializable]
    public class RuleStrings {
        public static StringAtom SqlExceptionTypeText = new StringAtom("System.Data.SqlClient.SqlException");
        public static StringAtom SqlErrorTypeText = new StringAtom("System.Data.SqlClient.SqlError");
        public static StringAtom AdodbConnectionText = new StringAtom("ADODB.Connection");
        public static StringAtom AdodbConnectionStubText = new StringAtom("UpgradeStubs.ADODB_Connection");
        public static IntegerAtom ErrorCodeValue = new IntegerAtom(2064L);
        public static StringAtom SqlExceptionVarText = new StringAtom("sqlException");
        public static StringAtom PropertyText = new StringAtom("property");
        public static StringAtom GetErrorsText = new StringAtom("getErrors");
        public static StringAtom ErrorsText = new StringAtom("Errors");
        public static Compound CachedCompound5 = null;
        public static Compound CachedCompound4 = null;
        public static Compound CachedCompound3 = null;
        public static Compound CachedCompound2 = null;
        public static Compound CachedCompound1 = null;
        /// <summary>
        /// This stays null until the first initialize call builds the priority list. Later calls
        /// reuse that same Compound instead of building a new one.
        /// </summary>
        public static Compound OnErrorToTryCatchForm = null;
        public static StringAtom OnErrorToTryCatchText = new StringAtom("On Error To Try Catch");
        /// <summary>
        /// This text is both the name step 3 is registered under and the second entry of the
        /// priority list, so the two uses must keep identical text.
        /// </summary>
        public static StringAtom ConnectionErrorsForEachText = new StringAtom("ConnectionErrorsForEach");
        public static StringAtom SubText = new StringAtom("sub");
    }

    [System.Serializable]
    public class SqlErrorRuleFile : FileBase {
        /// <summary>
        /// Each RuleStep gets the same env and globals and differs only by its index, 0 to 3. Every
        /// statement passes its result to forceAllSolutions before the next statement starts.
        /// </summary>
        public int initialize(Environment env, Globals globals) {
            env.defineVariable(RuleSymbols.SqlErrorTransformationSymbol, new RuleStep(0, env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.SqlErrorTransformationSymbol, new RuleStep(1, env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.UpgradeTodoSymbol, new RuleStep(2, env, globals)).forceAllSolutions();
            // This builds the two-element list ("ConnectionErrorsForEach" step 3) with crossCons
            // ending in nil. It then applies the manager's register-rule to that list, passing
            // null and globals.
            MUtils.the_sexecuting(RuleSymbols.RegisterRuleSymbol, env.lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol)).apply(RuleStrings.ConnectionErrorsForEachText.crossCons(new RuleStep(3, env, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            // The add-priority callable is fetched from the manager here but is only applied after
            // the cached list is ready.
            Flowable addPriority = MUtils.the_sexecuting(RuleSymbols.AddPrioritySymbol, env.lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol));
            Compound priorityArgs = RuleStrings.OnErrorToTryCatchForm;
            // For example, the first run finds null, builds ("On Error To Try Catch"
            // "ConnectionErrorsForEach") and stores it. A second run skips this block and passes
            // the stored list.
            if (priorityArgs == null) {
                priorityArgs = new Compound(RuleStrings.OnErrorToTryCatchText, new Compound(RuleStrings.ConnectionErrorsForEachText, (Compound)Compound.nil));
                RuleStrings.OnErrorToTryCatchForm = priorityArgs;
            }
            // The priority entry refers to the rule registered above by the same string, and it is
            // applied only after that registration has been forced.
            addPriority.apply(priorityArgs, null, globals).forceAllSolutions();
            // The method always returns 1, since it has no other return path.
            return 1;
        }
    }
}
