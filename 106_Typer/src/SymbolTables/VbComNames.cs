/*
 * Holds one shared set of prebuilt parser atoms: qualified COM class names, Visual Basic type
 * names, ASP object names, member and attribute names, single characters and small integer values,
 * all as public static fields. Other code reads these fields directly instead of building a new
 * StringAtom, IntegerAtom or CharacterAtom each time it needs a name or value. Every field is
 * initialized in textual order the first time the class is touched. None is readonly, so a
 * reassignment anywhere is seen by every reader. The class has no instance state and no methods.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
using IntegerAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom;
using CharacterAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom;
namespace Typer.SymbolTables {
    /// <summary>
    /// The attribute marks instances as serializable, but static fields are not part of an
    /// instance's serialized data, so serializing an instance carries none of these values.
    /// </summary>
    [System.Serializable()]
	public class VbComNames {
		/// <summary>
		/// The empty public constructor creates an object with no fields of its own; every value
		/// below is reached through the class name, not through an instance.
		/// </summary>
		public VbComNames() {
		}
		/// <summary>
		/// Qualified names use the form library, dot, class. A comparison against an atom from
		/// parsed input matches only when that input uses the same spelling.
		/// </summary>
		public static StringAtom FormClassName = new StringAtom("VB.Form");
		public static StringAtom ControlClassName = new StringAtom("VB.Control");
		public static StringAtom DaoRecordsetName = new StringAtom("DAO.Recordset");
		public static StringAtom AdodbRecordsetName = new StringAtom("ADODB.Recordset");
		/// <summary>
		/// Each recordset has two atoms, one for the dotted name and one with an underscore after
		/// the dot, so a lookup can be written against either spelling.
		/// </summary>
		public static StringAtom DaoInterfaceRecordsetName = new StringAtom("DAO._Recordset");
		public static StringAtom AdodbInterfaceRecordsetName = new StringAtom("ADODB._Recordset");
		public static StringAtom AdodbFieldName = new StringAtom("ADODB.Field");
		public static StringAtom DaoFieldName = new StringAtom("DAO.Field");
		/// <summary>
		/// The negative one is stored as a long literal, as is every IntegerAtom here, so all
		/// numeric atoms are built from 64-bit values.
		/// </summary>
		public static IntegerAtom MinusOneInteger = new IntegerAtom(-1L);
		/// <summary>
		/// Single-character atoms are kept separately from the string atoms, so a check can test
		/// one character without building a one-character string.
		/// </summary>
		public static CharacterAtom CharUpperA = new CharacterAtom('A');
		public static CharacterAtom CharLowerA = new CharacterAtom('a');
		public static CharacterAtom CharLowerY = new CharacterAtom('y');
		public static CharacterAtom CharLowerE = new CharacterAtom('e');
		public static CharacterAtom CharLowerC = new CharacterAtom('c');
		public static CharacterAtom CharLowerI = new CharacterAtom('i');
		/// <summary>
		/// The open paren, comma and close paren are kept together as separate character atoms for
		/// code that works on argument lists one character at a time.
		/// </summary>
		public static CharacterAtom OpenParenChar = new CharacterAtom('(');
		public static CharacterAtom CommaChar = new CharacterAtom(',');
		public static CharacterAtom CloseParenChar = new CharacterAtom(')');
		/// <summary>
		/// Base type names are stored exactly as written, with the first letter capitalized;
		/// nothing here changes their case.
		/// </summary>
		public static StringAtom VariantTypeName = new StringAtom("Variant");
		public static StringAtom ObjectTypeName = new StringAtom("Object");
		public static StringAtom ByteTypeName = new StringAtom("Byte");
		public static StringAtom SingleTypeName = new StringAtom("Single");
		public static StringAtom DecimalTypeName = new StringAtom("Decimal");
		/// <summary>
		/// A trailing '?' marks the nullable form of a type. Integer, Currency, Date, Long and
		/// Boolean each have a nullable atom and a plain atom. Variant, Object, Byte, Single,
		/// Decimal, Double and String have only the plain form.
		/// </summary>
		public static StringAtom NullableIntegerTypeName = new StringAtom("Integer?");
		public static StringAtom IntegerTypeName = new StringAtom("Integer");
		public static StringAtom NullableCurrencyTypeName = new StringAtom("Currency?");
		public static StringAtom CurrencyTypeName = new StringAtom("Currency");
		public static StringAtom NullableDateTypeName = new StringAtom("Date?");
		public static StringAtom DateTypeName = new StringAtom("Date");
		public static StringAtom NullableLongTypeName = new StringAtom("Long?");
		public static StringAtom LongTypeName = new StringAtom("Long");
		public static StringAtom NullableBooleanTypeName = new StringAtom("Boolean?");
		public static StringAtom BooleanTypeName = new StringAtom("Boolean");
		public static StringAtom DoubleTypeName = new StringAtom("Double");
		public static StringAtom StringTypeName = new StringAtom("String");
		/// <summary>
		/// This value is a prefix. Code that builds a name from it appends text after it, so
		/// changing it changes every name built that way.
		/// </summary>
		public static StringAtom MainSubPrefix = new StringAtom("PRIDALIN_MainSub_");
		/// <summary>
		/// The six ASP intrinsic names Session, Server, ScriptingContext, Response, Request and
		/// Application are bare names, while AspTypeLibraryName holds the library that qualifies
		/// them.
		/// </summary>
		public static StringAtom SessionObjectName = new StringAtom("Session");
		public static StringAtom ServerObjectName = new StringAtom("Server");
		public static StringAtom ScriptingContextName = new StringAtom("ScriptingContext");
		public static StringAtom ResponseObjectName = new StringAtom("Response");
		public static StringAtom RequestObjectName = new StringAtom("Request");
		public static StringAtom ApplicationObjectName = new StringAtom("Application");
		public static StringAtom AspTypeLibraryName = new StringAtom("ASPTypeLibrary");
		/// <summary>
		/// The two-character marker begins with a tilde, as do TildeAMarker and
		/// ControlArrayVirtualName below.
		/// </summary>
		public static StringAtom TildeSMarker = new StringAtom("~S");
		/// <summary>
		/// The range -32768 to 32767 is the 16-bit signed range. ShortOverflowInteger holds 32768,
		/// the first value above that range, as a boundary value rather than as the maximum.
		/// </summary>
		public static IntegerAtom MinShortInteger = new IntegerAtom(-32768L);
		public static IntegerAtom ShortOverflowInteger = new IntegerAtom(32768L);
		/// <summary>
		/// Both 32-bit bounds have magnitude 2147483647. The lower one is therefore one above
		/// Int32.MinValue, which is -2147483648.
		/// </summary>
		public static IntegerAtom MinIntegerValue = new IntegerAtom(-2147483647L);
		public static IntegerAtom MaxIntegerValue = new IntegerAtom(2147483647L);
		public static CharacterAtom CharLowerS = new CharacterAtom('s');
		public static CharacterAtom CharLowerL = new CharacterAtom('l');
		public static CharacterAtom CharLowerR = new CharacterAtom('r');
		public static CharacterAtom CharLowerT = new CharacterAtom('t');
		public static CharacterAtom CharLowerN = new CharacterAtom('n');
		public static CharacterAtom CharLowerO = new CharacterAtom('o');
		public static CharacterAtom CharUpperC = new CharacterAtom('C');
		/// <summary>
		/// These five atoms hold fully qualified dotted paths of object-creation calls, each ending
		/// in CreateObject or CreateInstance. A match needs the whole path, not only its last
		/// segment.
		/// </summary>
		public static StringAtom AspCreateObjectName = new StringAtom("ASPTypeLibrary.Server.CreateObject");
		public static StringAtom ComSvcsAppServerCreateInstanceName = new StringAtom("COMSVCSLib.AppServer.GetObjectContext.CreateInstance");
		public static StringAtom ComSvcsObjectContextCreateInstanceName = new StringAtom("COMSVCSLib.ObjectContext.CreateInstance");
		public static StringAtom VbScriptGlobalCreateObjectName = new StringAtom("VBScript_Global.GlobalObj.CreateObject");
		public static StringAtom VbaInteractionCreateObjectName = new StringAtom("VBA.Interaction.CreateObject");
		/// <summary>
		/// This is a plain message string stored as an atom, as are ReportDisabledMessage and
		/// ReportSaveErrorPrefix, so it can be passed wherever an atom is expected.
		/// </summary>
		public static StringAtom ClassNameErrorMessage = new StringAtom("Could not get the name of a class");
		/// <summary>
		/// The stdole entries are library-qualified type names in upper case after the dot. A
		/// comparison that ignores case is not implied by anything here.
		/// </summary>
		public static StringAtom OleYSizeHimetricName = new StringAtom("stdole.OLE_YSIZE_HIMETRIC");
		public static StringAtom OleXSizeHimetricName = new StringAtom("stdole.OLE_XSIZE_HIMETRIC");
		public static StringAtom VbaCollectionName = new StringAtom("VBA.Collection");
		/// <summary>
		/// The single dot is stored as a StringAtom, while PeriodChar holds the same character as a
		/// CharacterAtom, so each can be used where its own atom kind is needed.
		/// </summary>
		public static StringAtom DotSeparator = new StringAtom(".");
		public static StringAtom OleTriStateName = new StringAtom("stdole.OLE_TRISTATE");
		public static StringAtom OleOptExclusiveName = new StringAtom("stdole.OLE_OPTEXCLUSIVE");
		public static StringAtom OleHandleName = new StringAtom("stdole.OLE_HANDLE");
		public static StringAtom OleColorName = new StringAtom("stdole.OLE_COLOR");
		public static StringAtom OleCancelBoolName = new StringAtom("stdole.OLE_CANCELBOOL");
		/// <summary>
		/// The names LBound, UBound and Index use the capitalization of the built-in names they
		/// spell.
		/// </summary>
		public static StringAtom LowerBoundName = new StringAtom("LBound");
		public static StringAtom UpperBoundName = new StringAtom("UBound");
		public static StringAtom IndexName = new StringAtom("Index");
		/// <summary>
		/// Attribute keys beginning with '@' sit apart from the plain key "name", which has no
		/// prefix.
		/// </summary>
		public static StringAtom NameAttributeName = new StringAtom("name");
		public static StringAtom ControlTypeAttributeName = new StringAtom("@control_type");
		/// <summary>
		/// The name joins a tilde prefix, a dot and an '@' segment into one string. It is matched
		/// as a single atom and not split here.
		/// </summary>
		public static StringAtom ControlArrayVirtualName = new StringAtom("~virtual.@ControlArray");
		/// <summary>
		/// Item, Remove, Count and Add are bare member names with no owning class attached.
		/// </summary>
		public static StringAtom ItemMemberName = new StringAtom("Item");
		public static StringAtom RemoveMemberName = new StringAtom("Remove");
		public static StringAtom CountMemberName = new StringAtom("Count");
		public static StringAtom AddMemberName = new StringAtom("Add");
		public static StringAtom KeyTypeAttributeName = new StringAtom("@key_type");
		public static StringAtom ElementTypeAttributeName = new StringAtom("@element_type");
		public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
		/// <summary>
		/// The extension keeps its leading dot, so it can be appended directly to a base file name.
		/// </summary>
		public static StringAtom AstExtensionName = new StringAtom(".ast");
		/// <summary>
		/// The empty string is shared as one atom, so each use refers to the same instance.
		/// </summary>
		public static StringAtom EmptyString = new StringAtom("");
		public static StringAtom ReportDisabledMessage = new StringAtom("Report temporarily disabled");
		/// <summary>
		/// This prefix ends with a space, so text appended to it is separated from the prefix.
		/// </summary>
		public static StringAtom ReportSaveErrorPrefix = new StringAtom(">>>Typer error saving report ");
		public static StringAtom IdName = new StringAtom("ID");
		/// <summary>
		/// The small integers 0 to 3 are defined apart from each other, with ZeroInteger further
		/// down, and each is an independent atom instance.
		/// </summary>
		public static IntegerAtom ThreeInteger = new IntegerAtom(3L);
		public static IntegerAtom TwoInteger = new IntegerAtom(2L);
		public static IntegerAtom OneInteger = new IntegerAtom(1L);
		/// <summary>
		/// The trailing '!' is part of the stored string.
		/// </summary>
		public static StringAtom MatchCaseFlagName = new StringAtom("match-case!");
		public static CharacterAtom CaretChar = new CharacterAtom('^');
		public static CharacterAtom PeriodChar = new CharacterAtom('.');
		/// <summary>
		/// Library names such as VBRUN, VBA, VB and stdole are bare, without the dot and member
		/// that the qualified names above carry.
		/// </summary>
		public static StringAtom VbRunName = new StringAtom("VBRUN");
		public static StringAtom VbaName = new StringAtom("VBA");
		public static StringAtom VbName = new StringAtom("VB");
		public static StringAtom StdoleName = new StringAtom("stdole");
		public static StringAtom CtlPrefix = new StringAtom("Ctl");
		/// <summary>
		/// Tab, space and newline are each a separate CharacterAtom. The newline is the single '\n'
		/// character, with no carriage return.
		/// </summary>
		public static CharacterAtom TabChar = new CharacterAtom('\t');
		public static IntegerAtom ZeroInteger = new IntegerAtom(0L);
		public static CharacterAtom SpaceChar = new CharacterAtom(' ');
		public static CharacterAtom NewlineChar = new CharacterAtom('\n');
		/// <summary>
		/// This marker sits beside TildeSMarker above and differs from it only in its second
		/// character.
		/// </summary>
		public static StringAtom TildeAMarker = new StringAtom("~A");
		/// <summary>
		/// These thirty-four Compound fields start as null, and nothing in this class assigns them.
		/// A reader gets null unless other code has stored a value first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot01 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot02 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot03 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot04 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot05 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot06 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot07 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot08 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot09 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot18 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot19 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot20 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot26 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot28 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot30 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot31 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot32 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot33 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundSlot34 = null;
	}
}
