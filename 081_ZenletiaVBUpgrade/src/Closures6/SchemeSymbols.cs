/*
 * Holds the symbol atoms that FileModule and FileProcedureClosure use as variable names. Some name
 * procedures that are looked up at call time; others are the argument names the Bind methods put
 * into frames. Each field is set once, in the static initializer, by SymbolTable.getSymbol with a
 * fixed name. The == check in apply matches only an expression holding the exact CallXOperator
 * atom stored here.
 */
using System;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Closures6

{
  [System.SerializableAttribute()]
  public class SchemeSymbols
  {
    /// <summary>
    /// Marker compared by reference against apply's exp argument; a match makes a failed argument
    /// match return the empty stream.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallWithInputFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-with-input-file");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallWithInputFileLocalized = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-with-input-file-localized");
    
    /// <summary>
    /// Frame-local names. the-lambda and file-name are bound by BindFileArguments, filename by
    /// BindFilename and BindFilenameAndEnviron, and environ by BindFilenameAndEnviron. from-port
    /// and res are defined inside LoadFromInputFile.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheLambda = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-lambda");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileNameKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-name");
    
    /// <summary>
    /// Procedure names such as this one and close, null?, segment, load and open-input-file are
    /// resolved with lookupVariable when a body runs. Whatever they are bound to at that moment is
    /// what gets applied.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallWithOutputFileKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-with-output-file");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallWithOutputFileLocalized = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-with-output-file-localized");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("close");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Environ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("environ");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Load = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
    
    /// <summary>
    /// Read as the encoding argument for both open-input-file and call-with-output-file.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefEncoding = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*def-encoding*");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FilenameArgument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filename");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OpenInputFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("open-input-file");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FromPort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("from-port");
    
    /// <summary>
    /// Used twice: as the name FileModule defines, and as the procedure CallLoadMultilingual looks
    /// up and applies.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadMultilingual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-multilingual");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTempPath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-temp-path");
    
    /// <summary>
    /// FileModule binds make-file? to the value found under kablok-make-file?.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KablokMakeFilePredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kablok-make-file?");
    
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeFilePredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-file?");
  }
}
