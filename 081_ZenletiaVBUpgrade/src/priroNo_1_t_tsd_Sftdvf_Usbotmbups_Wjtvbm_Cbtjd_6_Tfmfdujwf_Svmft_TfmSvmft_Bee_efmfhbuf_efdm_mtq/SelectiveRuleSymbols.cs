/*
 * Interns the symbol atoms this rule module names. Each one is fetched once through
 * SymbolTable.getSymbol when the class is initialized and is then read through a static field. The
 * installer uses three of them: the manager variable, the register-rule operator and the name it
 * binds its closures to.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Bee_efmfhbuf_efdm_mtq
{
[Serializable]
public class SelectiveRuleSymbols
{
    public SelectiveRuleSymbols()
    {
    }

    /// <summary>
    /// The installer looks this symbol up in its environment and expects the selective rules
    /// manager to be bound there.
    /// </summary>
    public static SymbolAtom SelectiveRulesManager = SymbolTable.getSymbol("*selective-rules-manager*");
    /// <summary>
    /// This is passed with the manager to MUtils.the_sexecuting to get the operation that registers
    /// a rule.
    /// </summary>
    public static SymbolAtom RegisterRule = SymbolTable.getSymbol("register-rule");
    public static SymbolAtom RModuleDeclaration = SymbolTable.getSymbol("r-module-declaration");
    public static SymbolAtom FirstDecl = SymbolTable.getSymbol("first-decl");
    public static SymbolAtom ClassKeyword = SymbolTable.getSymbol(":class");
    public static SymbolAtom SchemeTag = SymbolTable.getSymbol("sch");
    public static SymbolAtom Caret = SymbolTable.getSymbol("^");
    public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
    public static SymbolAtom StringPredicate = SymbolTable.getSymbol("string?");
    public static SymbolAtom Segment2 = SymbolTable.getSymbol("s2");
    public static SymbolAtom Declarations = SymbolTable.getSymbol("declarations");
    public static SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");
    public static SymbolAtom Properties = SymbolTable.getSymbol("properties");
    public static SymbolAtom Objects = SymbolTable.getSymbol("objects");
    public static SymbolAtom DataBindings = SymbolTable.getSymbol("data-bindings");
    public static SymbolAtom Name = SymbolTable.getSymbol("name");
    public static SymbolAtom Segment1 = SymbolTable.getSymbol("s1");
    public static SymbolAtom WfcObject = SymbolTable.getSymbol(":wfc-object");
    public static SymbolAtom DelegateDecl = SymbolTable.getSymbol("delegate-decl");
    public static SymbolAtom Code = SymbolTable.getSymbol("code");
    /// <summary>
    /// The installer defines this symbol three times in a row, each time with a closure of a
    /// different index.
    /// </summary>
    public static SymbolAtom SelectiveRuleAddDelegateDecl = SymbolTable.getSymbol("selective-rule-add-delegate-decl");
}
}
