/*
 * Interns the symbols that the graphics-disposal closures use as frame keys and as names of
 * runtime functions looked up in the environment. The bind methods store arguments under ref,
 * code, statement and get-graphics-expr, and the builders read them back with lookupVariable, so a
 * renamed symbol must change on both sides.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HsbqijdtEjtqptbm_mtq {
[System.Serializable]
public class GraphicsDisposalSymbols
{
	public static SymbolAtom ApplyUsingToGraphicsSymbol = SymbolTable.getSymbol("apply-using-to-graphics");
	public static SymbolAtom SeqSymbol = SymbolTable.getSymbol(":seq");
	public static SymbolAtom LogEwiSymbol = SymbolTable.getSymbol("log-ewi");
	public static SymbolAtom LogPictureBoxHdcSymbol = SymbolTable.getSymbol("logm-pictureboxhdc");
	public static SymbolAtom StatementSymbol = SymbolTable.getSymbol("statement");
	public static SymbolAtom RefSymbol = SymbolTable.getSymbol("ref");
	public static SymbolAtom GetGraphicsExprSymbol = SymbolTable.getSymbol("get-graphics-expr");
	public static SymbolAtom GraphicsVarNameSymbol = SymbolTable.getSymbol("graphics-var-name");
	public static SymbolAtom GetNewVarNameSymbol = SymbolTable.getSymbol("get-new-var-name");
	public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
	public static SymbolAtom UsingSymbol = SymbolTable.getSymbol(":using");
	public static SymbolAtom DefSymbol = SymbolTable.getSymbol(":def");
	public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
	public static SymbolAtom CaretSymbol = SymbolTable.getSymbol("^");
	public static SymbolAtom SchSymbol = SymbolTable.getSymbol("sch");
	public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
	public static SymbolAtom CallSymbol = SymbolTable.getSymbol(":call");
	public static SymbolAtom DotSymbol = SymbolTable.getSymbol(":dot");
	/// <summary>
	/// apply compares exp with this field by reference, so only the atom getSymbol returns here
	/// counts as a callxoperator caller.
	/// </summary>
	public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
	public static SymbolAtom RegisterRuleSymbol = SymbolTable.getSymbol("register-rule");
	public static SymbolAtom SelectiveRulesManagerSymbol = SymbolTable.getSymbol("*selective-rules-manager*");
	public static SymbolAtom CodeSymbol = SymbolTable.getSymbol("code");
}
}
