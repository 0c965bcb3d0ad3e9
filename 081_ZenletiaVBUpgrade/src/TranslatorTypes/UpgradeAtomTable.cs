/*
 * Holds a fixed set of shared s-expression atoms (character, string and integer constants) as
 * public static fields, plus twenty Compound slots, and has no methods. Each atom is created once,
 * in the order written, when the type is first initialized, and every reader of a field gets that
 * same object. Because every field is static, the Serializable attribute carries no data, since an
 * instance has no instance fields to write.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.TranslatorTypes
{
	/// <summary>
	///  Class for the Sexpression representation of terms.
	/// </summary>
	[Serializable()]
	public class UpgradeAtomTable
	{
        /// <summary>
        /// These are CharacterAtom values. The underscore here and the StringAtom Underscore
        /// further down are two separate objects of different atom types, so code comparing atoms
        /// must use the one whose type matches the atom it is checking against.
        /// </summary>
        public static CharacterAtom SuffixCharacter = new CharacterAtom('s') ;
        public static CharacterAtom UnderscoreCharacter = new CharacterAtom('_') ;

        /// <summary>
        /// Dotted names in this block are each one StringAtom holding the whole text.
        /// IifFunctionName, for example, is a single atom for "Microsoft.VisualBasic.IIf" rather
        /// than a namespace atom joined to a name atom, so matching it needs the full string.
        /// </summary>
        public static StringAtom VisualBasicNamespace = new StringAtom("Microsoft.VisualBasic") ;
        public static StringAtom IifFunctionName = new StringAtom("Microsoft.VisualBasic.IIf") ;
        public static StringAtom CompatibilityNamespace = new StringAtom("Microsoft.VisualBasic.Compatibility") ;
        public static StringAtom WebClassLibraryName = new StringAtom("WebClassLibrary") ;
        public static StringAtom WebItemTypeName = new StringAtom("WebClassLibrary.WebItem") ;
        public static StringAtom WebClassDesignTypeName = new StringAtom("WebClassLibrary.WebClassDesign") ;
        public static StringAtom WebClassTypeName = new StringAtom("WebClassLibrary.WebClass") ;
        public static StringAtom DesignWebClassInterfaceName = new StringAtom("WebClassLibrary._IDesignWebClass") ;
        public static StringAtom WebClassInterfaceName = new StringAtom("WebClassLibrary._IWebClass") ;
        public static StringAtom SessionName = new StringAtom("Session") ;
        public static StringAtom ServerName = new StringAtom("Server") ;
        public static StringAtom ResponseName = new StringAtom("Response") ;
        public static StringAtom RequestName = new StringAtom("Request") ;
        public static StringAtom AspTypeLibraryName = new StringAtom("ASPTypeLibrary") ;
        public static StringAtom ApplicationName = new StringAtom("Application") ;
        public static StringAtom PropertyKeyword = new StringAtom("Property") ;
        public static StringAtom ControlName = new StringAtom("Control") ;
        public static StringAtom VbPrefix = new StringAtom("vb") ;
        public static StringAtom DotSeparator = new StringAtom(".") ;
        public static StringAtom HexZeroLiteral = new StringAtom("&H0000000&");
        public static StringAtom BrowserTypeName = new StringAtom("BrowserType") ;
        public static StringAtom MethodKeyword = new StringAtom("Method") ;
        public static StringAtom EventKeyword = new StringAtom("Event") ;
        /// <summary>
        /// UserControlPrefix is stored lowercase with a trailing dot, unlike the mixed-case names
        /// above it. Any text compared or joined with it must follow that exact form.
        /// </summary>
        public static StringAtom UserControlPrefix = new StringAtom("vb.usercontrol.") ;
        public static StringAtom EnumKeyword = new StringAtom("enum") ;

        /// <summary>
        /// Integer atoms are built from long literals, so each holds a 64-bit value. Minus one,
        /// zero, one, two, eight and sixteen are each a single shared instance.
        /// </summary>
        public static IntegerAtom MinusOne = new IntegerAtom(-1L) ;
        public static IntegerAtom Eight = new IntegerAtom(8L) ;
        public static IntegerAtom Two = new IntegerAtom(2L) ;
        public static IntegerAtom One = new IntegerAtom(1L) ;
        public static IntegerAtom Zero = new IntegerAtom(0L) ;
        public static IntegerAtom Sixteen = new IntegerAtom(16L) ;
        /// <summary>
        /// From here the integer atoms ten through fifteen are interleaved with string atoms "F",
        /// "E", "D", "C", "B" and "A", plus "0". Nothing in the class ties a number to its letter
        /// (Fifteen sits beside HexDigitF only by position), so code that pairs them must do the
        /// pairing itself.
        /// </summary>
        public static StringAtom ZeroDigit = new StringAtom("0") ;
        public static IntegerAtom Fifteen = new IntegerAtom(15L) ;
        public static StringAtom HexDigitF = new StringAtom("F") ;
        public static IntegerAtom Fourteen = new IntegerAtom(14L) ;
        public static StringAtom HexDigitE = new StringAtom("E") ;
        public static IntegerAtom Thirteen = new IntegerAtom(13L) ;
        public static StringAtom HexDigitD = new StringAtom("D") ;
        public static IntegerAtom Twelve = new IntegerAtom(12L) ;
        public static StringAtom HexDigitC = new StringAtom("C") ;
        public static IntegerAtom Eleven = new IntegerAtom(11L) ;
        public static StringAtom HexDigitB = new StringAtom("B") ;
        public static IntegerAtom Ten = new IntegerAtom(10L) ;
        public static StringAtom HexDigitA = new StringAtom("A") ;
        public static StringAtom UnderscoreZeroPrefix = new StringAtom("_0") ;

        /// <summary>
        /// RenamesKeyword is stored in uppercase, unlike the other keyword atoms such as "Property"
        /// or "enum". A match against it depends on the case the comparing code uses.
        /// </summary>
        public static StringAtom RenamesKeyword = new StringAtom("RENAMES") ;
        public static StringAtom Underscore = new StringAtom("_") ;
        public static StringAtom ControlExtenderName = new StringAtom("VBControlExtender") ;

        public static StringAtom DataMemberName = new StringAtom("DataMember") ;

        public static StringAtom GetDataMemberName = new StringAtom("getDataMember") ;

        public static StringAtom DataSourceBindingName = new StringAtom("msdatasrc.DataSource") ;

        public static StringAtom CTypeName = new StringAtom("CType") ;

        public static StringAtom ClassGetDataMemberName = new StringAtom("Class_GetDataMember") ;

        /// <summary>
        /// The text of MatchCaseMarker ends in an exclamation mark, which sets it apart from the
        /// identifier-like names around it.
        /// </summary>
        public static StringAtom MatchCaseMarker = new StringAtom("match-case!") ;

        public static StringAtom DataName = new StringAtom("Data") ;

        public static StringAtom RecordsetName = new StringAtom("recordset1") ;

        public static StringAtom EmptyString = new StringAtom("") ;

        /// <summary>
        /// All twenty Compound slots start as null, and nothing in this class assigns them. Code
        /// reading any slot must handle null unless something has stored a Compound there first.
        /// </summary>
        public static Compound PendingCompound01 = null;
        public static Compound PendingCompound02 = null;
        public static Compound PendingCompound03 = null;
        public static Compound PendingCompound04 = null;
        public static Compound PendingCompound05 = null;
        public static Compound PendingCompound06 = null;
        public static Compound PendingCompound07 = null;
        public static Compound PendingCompound08 = null;
        public static Compound PendingCompound09 = null;
        public static Compound PendingCompound10 = null;
        public static Compound PendingCompound11 = null;
        public static Compound PendingCompound12 = null;
        public static Compound PendingCompound13 = null;
        public static Compound PendingCompound14 = null;
        public static Compound PendingCompound15 = null;
        public static Compound PendingCompound16 = null;
        public static Compound PendingCompound17 = null;
        public static Compound PendingCompound18 = null;
        public static Compound PendingCompound19 = null;
        public static Compound PendingCompound20 = null;
    }
}
