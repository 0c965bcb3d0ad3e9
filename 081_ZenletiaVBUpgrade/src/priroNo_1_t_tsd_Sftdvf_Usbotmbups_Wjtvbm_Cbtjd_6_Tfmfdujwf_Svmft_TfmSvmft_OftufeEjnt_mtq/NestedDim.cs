/*
 * Binds a set of Lisp-style symbol atoms and one name string, then installs a rule into a runtime
 * environment when initialize is called. RuleSymbols and NestedDimNames are static holders. Their
 * fields are created once, through the symbol table and the StringAtom constructor, when each
 * class is first used. NestedDimRuleLoader.initialize defines the rule symbol three times, with
 * match closures numbered 0 to 2. It then passes the "NestedDim" name and a fourth closure to the
 * register-rule operation of the rules manager found in the same environment, forcing each step to
 * completion before the next begins.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OftufeEjnt_mtq;
using Zenletia.Kablok.Runtime.evaluator.environments;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OftufeEjnt_mtq {
    /// <summary>
    /// Each field holds the atom that SymbolTable.getSymbol returns for its text; initialize below
    /// reads three of them, RulesManagerSymbol, RegisterRuleSymbol and NestedDimRuleSymbol.
    /// </summary>
    [System.Serializable]
    public class RuleSymbols 
	
	{
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// Looked up in the environment passed to initialize, so a value must already be bound to
        /// this name there before the loader runs; register-rule is sent to that value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RulesManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
        /// <summary>
        /// Given to MUtils.the_sexecuting as the operation name, together with the rules-manager
        /// value, when initialize registers the rule.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterRuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchesKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catches");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":try");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignInitSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("assign-init");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarUsedInCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-used-in-code?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment12Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s12");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment11Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s11");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefListKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
        /// <summary>
        /// The name that all three closure definitions in initialize are bound under, in the order
        /// 0, 1, 2; how a repeated definition of the same symbol combines with earlier ones depends
        /// on defineVariable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NestedDimRuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selective-rule-nesteddim");
    }

    [System.Serializable]
    public class NestedDimNames 
	
	{
	    /// <summary>
	    /// Placed first in the argument list handed to register-rule, ahead of closure 3.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NestedDimText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NestedDim");
    }

    /// <summary>
    /// Keeps no state of its own between calls; initialize reads only the static atoms above and
    /// its two arguments.
    /// </summary>
    [System.Serializable]
    public class NestedDimRuleLoader : Zenletia.Kablok.Runtime.utils.FileBase 	{
        /// <summary>
        /// Each defineVariable result is cast to Sexp and forceAllSolutions is called on it at
        /// once. So closure 0's definition is forced before closure 1 is defined, and closure 1's
        /// before closure 2, and registration runs only after all three. All four closures get the
        /// same env and globals.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
		                      Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.NestedDimRuleSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure(0,env,globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.NestedDimRuleSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure(1,env,globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.NestedDimRuleSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure(2,env,globals))).forceAllSolutions();
            // The argument list is built right to left: MatchClosure(3) is crossConsed onto nil,
            // giving a one-element list, then the "NestedDim" string atom is crossConsed in front,
            // giving ("NestedDim" closure-3). That list is applied with null as the second
            // argument and globals as the third, and the result is forced like the definitions
            // above.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.RegisterRuleSymbol, env.lookupVariable(RuleSymbols.RulesManagerSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)NestedDimNames.NestedDimText).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new MatchClosure(3,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Every normal return yields the constant 1; the value does not vary with what was
            // defined or registered.
            return 1;

		}
	}
}
