/*
 * Registers a code-rewriting rule set in an interpreter environment. The Keywords and Atoms tables
 * supply the symbols and string atoms, and RemoveCopyArray.initialize makes the bindings.
 * initialize runs DefineGlobals first, then binds remove-copy-array to relation, match and rule
 * closures in a fixed order, and finally hands a title and one more rule closure to register-rule.
 * Each Flowable a definition returns is forced with forceAllSolutions before the next step, so the
 * statement order is the order in which bindings are made.
 */
using System;
using System.Linq;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DpqzBssbz_mtq
{
    [Serializable]
    public partial class Keywords
    {
        #region Tables of symbols and strings.

        /// <summary>
        /// Each symbol is fetched by name from SymbolTable when Keywords is initialised. The fields
        /// are public, static and not readonly, so reassigning one changes what every later reader,
        /// including RemoveCopyArray, receives.
        /// </summary>
        public static SymbolAtom RegisterRule = SymbolTable.getSymbol("register-rule");
        public static SymbolAtom SymbolTableVariable = SymbolTable.getSymbol("*symbol-table*");
        public static SymbolAtom IsLocalVar = SymbolTable.getSymbol("is-local-var?");
        public static SymbolAtom SelectiveRulesManager = SymbolTable.getSymbol("*selective-rules-manager*");
        public static SymbolAtom UseRule = SymbolTable.getSymbol("use-rule");
        public static SymbolAtom PostStats = SymbolTable.getSymbol("post-stats");
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        public static SymbolAtom Statements = SymbolTable.getSymbol("statements");
        public static SymbolAtom VbSubDecl = SymbolTable.getSymbol(":vb-sub-decl");
        public static SymbolAtom PreStats = SymbolTable.getSymbol("pre-stats");
        public static SymbolAtom BlockWithCopyArray = SymbolTable.getSymbol("block-with-copy-array");
        public static SymbolAtom Elements = SymbolTable.getSymbol("elements");
        public static SymbolAtom Cast = SymbolTable.getSymbol(":cast");
        public static SymbolAtom FromType = SymbolTable.getSymbol("from-type");
        public static SymbolAtom ToType = SymbolTable.getSymbol("to-type");
        public static SymbolAtom Sch1 = SymbolTable.getSymbol("sch1");
        public static SymbolAtom Seq = SymbolTable.getSymbol(":seq");
        public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
        public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
        public static SymbolAtom Sch2 = SymbolTable.getSymbol("sch2");
        public static SymbolAtom Call = SymbolTable.getSymbol(":call");
        public static SymbolAtom ArrayHelperDeepCopyRef = SymbolTable.getSymbol("r-arrayhelper-deepcopy-ref");
        public static SymbolAtom Sch3 = SymbolTable.getSymbol("sch3");
        public static SymbolAtom Caret = SymbolTable.getSymbol("^");
        public static SymbolAtom VarName = SymbolTable.getSymbol("var-name");
        public static SymbolAtom Code = SymbolTable.getSymbol("code");
        public static SymbolAtom RemoveCopyArraySymbol = SymbolTable.getSymbol("remove-copy-array");
        public static SymbolAtom Dot = SymbolTable.getSymbol(":dot");
        public static SymbolAtom Id = SymbolTable.getSymbol(":id");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
        #endregion
    }

    [Serializable]
    public partial class Atoms
    {
        /// <summary>
        /// This title is the first element of the two-item list passed to register-rule at the end
        /// of initialize.
        /// </summary>
        public static StringAtom RemoveCopyArrayTitle = new StringAtom("Remove Copy Array");
        public static StringAtom Sub = new StringAtom("sub");
        public static StringAtom DeepCopy = new StringAtom("DeepCopy");
        public static StringAtom ArraysHelperType = new StringAtom("UpgradeHelpers.Helpers.ArraysHelper");
        public static StringAtom ArraysHelperDeepCopy = new StringAtom("ArraysHelper.DeepCopy");
        /// <summary>
        /// DefineGlobals binds this atom to *deff-identation* as its starting value.
        /// </summary>
        public static StringAtom Empty = new StringAtom("");
    }

    [Serializable]
    public class RemoveCopyArray : FileBase
    {
        /// <summary>
        /// Before any remove-copy-array binding is made, the globals are defined and the two
        /// property objects are created and forced. The method returns the constant 1.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // DefineGlobals hands back its last Flowable unforced, so forcing it here completes
            // the segment call before remove-copy-array is bound.
            DefineGlobals(env, globals).forceAllSolutions();
            ((Sexp)new SingleSymbolProperty(env, globals)).forceAllSolutions();
            ((Sexp)new ConsListProperty(env, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(Keywords.RemoveCopyArraySymbol, new RelationClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Keywords.RemoveCopyArraySymbol, new MatchClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Keywords.RemoveCopyArraySymbol, new MatchClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Keywords.RemoveCopyArraySymbol, new MatchClosure(3, env, globals))).forceAllSolutions();
            // Binds rule closures 0 and 1, and the next line binds closure 2, so rule closures
            // bind in the order 0, 1, 2.
            DefineRemoveCopyArrayRules(env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(Keywords.RemoveCopyArraySymbol, new RuleClosure(2, env, globals))).forceAllSolutions();
            // The argument list is built from the right: RuleClosure(3) is consed onto nil, and
            // then the title is consed in front, giving ("Remove Copy Array" rule-3). Forcing the
            // result finishes registration before initialize returns.
            MUtils.the_sexecuting(Keywords.RegisterRule, env.lookupVariable(Keywords.SelectiveRulesManager)).apply(((Sexp)Atoms.RemoveCopyArrayTitle).crossCons(((Sexp)new RuleClosure(3, env, globals)).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            return 1;
        }


        /// <summary>
        /// Closure 0's definition is forced here, but closure 1's Flowable is returned unforced, so
        /// callers must force it as initialize does.
        /// </summary>
        public Flowable DefineRemoveCopyArrayRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Keywords.RemoveCopyArraySymbol, new RuleClosure(0, env, globals))).forceAllSolutions();
            return env.defineVariable(Keywords.RemoveCopyArraySymbol, new RuleClosure(1, env, globals));
        }
        #region Auxiliary methods for handling closures

        /// <summary>
        /// Binds *deff-identation* to the empty string atom and eval-depth-first to relation
        /// closures 0 and 1, forcing each binding in turn.
        /// </summary>
        public Flowable DefineGlobals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Keywords.DeffIdentation, Atoms.Empty)).forceAllSolutions();
            ((Sexp)env.defineVariable(Keywords.EvalDepthFirst, new RelationClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Keywords.EvalDepthFirst, new RelationClosure(1, env, globals))).forceAllSolutions();
            // Applies whatever env holds under segment to an empty list with a null second
            // argument. No step here binds segment, so it must already be bound.
            return env.lookupVariable(Keywords.Segment).apply(Compound.nil, null, globals);
        }
        #endregion
    }
}
