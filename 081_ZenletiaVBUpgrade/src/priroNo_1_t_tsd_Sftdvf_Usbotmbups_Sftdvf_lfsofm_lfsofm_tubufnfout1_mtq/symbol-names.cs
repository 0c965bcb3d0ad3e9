/*
 * Holds the symbol atoms shared by the statement types and closures in this namespace, plus one
 * shared string atom. Each field is filled once through SymbolTable.getSymbol when the class is
 * first used. Other code compares incoming expressions against these fields and uses them as keys
 * for binding and lookup.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout1_mtq
{

[System.Serializable]
public class SymbolNames
{
    public static SymbolAtom RStatementSymbol = SymbolTable.getSymbol("r-statement");
    public static SymbolAtom ChangeDriveSymbol = SymbolTable.getSymbol(":io+file+chdrive");
    public static SymbolAtom ChangeDriveClosureSymbol = SymbolTable.getSymbol(":io+file+chdrive->");
    public static SymbolAtom DriveSymbol = SymbolTable.getSymbol("drive");
    public static SymbolAtom ChangeDirectorySymbol = SymbolTable.getSymbol(":io+file+changedirectory");
    public static SymbolAtom ChangeDirectoryClosureSymbol = SymbolTable.getSymbol(":io+file+changedirectory->");
    public static SymbolAtom ResToSymbol = SymbolTable.getSymbol("res-to");
    public static SymbolAtom DirSymbol = SymbolTable.getSymbol("dir");
    public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
    /// <summary>
    /// apply methods test exp against this symbol to choose between returning the empty stream and
    /// the symbol-or-exception fallback.
    /// </summary>
    public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
    public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
    public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
    public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
    public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
    public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
    /// <summary>
    /// The variable the closures bind and read for their single argument is named x.
    /// </summary>
    public static SymbolAtom ArgumentSymbol = SymbolTable.getSymbol("x");
    public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
    public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
    public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
    public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
}

[System.Serializable]
public class EmptyStrings
{
    /// <summary>
    /// A single shared StringAtom instance is reused wherever this field is referenced, instead of
    /// a new atom each time.
    /// </summary>
    public static StringAtom EmptyString = new StringAtom("");
}

}
