/*
 * Holds, as public static fields, the symbol atoms that the Kablok runtime's SymbolTable.getSymbol
 * returns for a fixed set of names, so C# code in this map can refer to those symbols through
 * named fields instead of looking up the strings itself. Each field is set by its own initializer
 * with one getSymbol call, and the initializers run in the order written when the class is first
 * initialized. The class has no instance members, so every user of the type shares the same
 * fields.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.DevExpressBars3 {
    /// <summary>
    /// Serialization of an instance writes only instance fields; since every field here is static,
    /// a serialized ReservedSymbols carries none of these symbols and they come from the static
    /// initializers, not from the stream.
    /// </summary>
    [Serializable]
    public class ReservedSymbols {
		
		// Symbols definition		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLibraryName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-library-name");
		/// <summary>
		/// The field names are C# spellings chosen for the strings, and the string argument alone
		/// decides which symbol is fetched: &amp;id and :id are distinct names, so AmpersandId and
		/// ColonId are separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentActivebarPopupBandNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-activebar-popup-band-names*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PopupBandName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("popup-band-name");
		/// <summary>
		/// &amp;= and := (ColonAssign below) are likewise two different names, each with its own
		/// field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Instance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		/// The field name need not follow the string: ArrowResult looks up -&gt;res, so when
		/// matching code against a symbol, check the string here, not the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonThis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRescueInstanceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-rescue-instance-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentActivebarToolNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-activebar-tool-names*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// CallXOperator fetches the all-lower-case callxoperator; renaming the field leaves the
		/// looked-up name unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// X holds the symbol for the single-letter name x.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// Changing any string here changes which symbol the field holds for all code that reads
		/// it, while keeping the string and renaming the field only affects C# references.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
 
    	}
}
