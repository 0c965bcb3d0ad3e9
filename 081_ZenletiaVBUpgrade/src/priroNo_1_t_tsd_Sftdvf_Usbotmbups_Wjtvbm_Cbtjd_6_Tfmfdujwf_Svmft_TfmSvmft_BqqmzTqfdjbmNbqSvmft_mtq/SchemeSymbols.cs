/*
 * Holds, as public static SymbolAtom fields, the symbols that the rules in this namespace name,
 * each fetched once from SymbolTable.getSymbol when the type initializes. ListBoxExpressionClosure
 * uses these atoms as variable names for env bindings and lookups. It also compares one of them
 * with the caller's expression by reference, so it depends on getSymbol returning the same atom
 * for the same name. The string in each initializer, not the C# identifier, is what decides which
 * atom a field holds.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq {
[System.Serializable]
public partial class SchemeSymbols {
  /// <summary>
  /// Empty constructor; every member is static, so an instance carries no state.
  /// </summary>
  public SchemeSymbols() {
  }
  /// <summary>
  /// The fields are static but not readonly, so reassigning one would change the atom that every
  /// later reader compares against or looks up.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-statement");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
  /// <summary>
  /// A leading colon makes a separate name: Param holds ':param' while Params holds 'params', and
  /// these are two different atoms.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6ListBoxItemDataSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb6-listbox-itemdata-set");
  /// <summary>
  /// The identifier carries a Symbol suffix, but the interned name is plain 'object'; NameSymbol
  /// and TypeSymbol follow the same pattern with 'name' and 'type'.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value2");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Constructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom New = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj-expression");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Funcall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index-opt");
  /// <summary>
  /// The trailing question mark is part of the interned name, so a lookup of 'empty-segment'
  /// without it would reach a different atom.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithJoker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":with-joker");
  /// <summary>
  /// 'listbox-expression' and the 'listbox' of ListBox are distinct names, as is
  /// ':vb6-listbox-newindex' from ':vb6-listbox-newindex-upgrade-note'.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListBoxExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listbox-expression");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6ListBoxNewIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb6-listbox-newindex");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch2");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats");
  /// <summary>
  /// Assign holds the operator-like name ':=', not a word.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom L = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("l");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
  /// <summary>
  /// ListBox's plain 'listbox' is a different atom from the colon-prefixed ':vb6-listbox-additem'
  /// two lines below.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListBox = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listbox");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6ListBoxAddItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb6-listbox-additem");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Integer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Def = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
  /// <summary>
  /// ListName holds 'listname' as a single word, with no hyphen.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listname");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeDotsToUnderscores = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-dots-to-underscores");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewIndexVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-index-var-name");
  /// <summary>
  /// This name extends ':vb6-listbox-newindex' with a suffix, yet it is interned as a separate atom
  /// with no link to the shorter one.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6ListBoxNewIndexUpgradeNote = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb6-listbox-newindex-upgrade-note");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmNewIndexUnsupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-newindex-unsupported");
  /// <summary>
  /// The ampersand is part of the interned name 'log-&amp;-get-ewi' and must match exactly for the
  /// same atom to come back.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogAndGetEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-&-get-ewi");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRuleNewIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selective-rule-newindex");
  /// <summary>
  /// The surrounding asterisks belong to the name, so '*selective-rules-manager*' and
  /// 'selective-rules-manager' are different atoms.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
  /// <summary>
  /// Minus holds ':-'; as with the other colon operators, the colon is part of the name.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Minus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
  /// <summary>
  /// NotEqual holds ':&lt;&gt;'.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Paren = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren");
  /// <summary>
  /// Plus holds ':+'.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
  /// <summary>
  /// GreaterOrEqual holds ':&gt;='.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterOrEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>=");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
  /// <summary>
  /// Caret holds the single-character name '^'.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
  /// <summary>
  /// ListBoxExpressionClosure id 3 binds its argument under this name and then reads it straight
  /// back.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRuleInstr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selective-rule-instr");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
  /// <summary>
  /// apply compares the caller's expression with this atom by reference. A match means every
  /// matching frame is transformed, and a failed binding yields the empty stream instead of a
  /// fallback.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
  /// <summary>
  /// Bound by label 0 of ListBoxExpressionClosure.call to the whole matched expression.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
  /// <summary>
  /// Bound to the car of the matched list, then evaluated in TransformExpression to get the value
  /// that is applied to the new arguments.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
  /// <summary>
  /// Bound to a SegmentAtom over the matched list's tail; for (f a b) the segment covers (a b).
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
  /// <summary>
  /// Looked up in env and applied to an id 2 closure together with the rest segment.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
  /// <summary>
  /// TransformExpression defines this from map-segment's output and then appends it onto nil to
  /// form the argument list.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
  /// <summary>
  /// ListBoxExpressionClosure binds its sole argument under this name for ids 0 and 2.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
  /// <summary>
  /// Looked up and applied to a two-element list made of an expression and the optimized env, both
  /// in EvalArgument and in TransformExpression.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
  /// <summary>
  /// Defined by EvalArgument and TransformExpression and then read back as their return value.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
  /// <summary>
  /// Applied by id 2 to the one-element list (x), with no environment argument.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
  /// <summary>
  /// The spelling 'identation' and the asterisks are part of the interned name; a lookup has to use
  /// them exactly to reach the same atom.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}

}
