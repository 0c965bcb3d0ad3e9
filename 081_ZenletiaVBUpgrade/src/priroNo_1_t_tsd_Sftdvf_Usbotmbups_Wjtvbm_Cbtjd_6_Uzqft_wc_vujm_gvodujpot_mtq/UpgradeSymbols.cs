/*
 * Holds a process-wide table of parser atoms (integers, characters, strings and one float) and a
 * set of Compound slots that start out null. Each value is built once, in declaration order, when
 * the class is first initialized, and is then shared through public static fields. Nothing in the
 * class computes with or reads these values; they only name literals such as target tags, type and
 * member names, tilde-prefixed markers and diagnostic message prefixes, so other code can refer to
 * one shared atom instead of building a new one each time. No field is readonly, so any code can
 * replace a value, and every later reader sees the replacement.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    
    
    /// <summary>
    /// The attribute only affects instance state, and every field below is static, so serializing
    /// an instance of this class carries none of these atoms with it.
    /// </summary>
    [Serializable()]
    public class UpgradeSymbols {
        
        /// <summary>
        /// All fields are public, static and writable, and their initializers run once at type
        /// initialization. Assigning a new atom to any of them changes the value for every caller
        /// in the process, so treat them as constants unless a change is meant to be global.
        /// </summary>
        public static IntegerAtom MaxIntegerLimit = new IntegerAtom(100000000);
        
        /// <summary>
        /// Each Compound slot is declared without a value and stays null until some code assigns
        /// it. Reading a slot before that yields null, so callers must either check for null or be
        /// sure the slot was filled first.
        /// </summary>
        public static Compound CompoundSlot01 = null;
        
        /// <summary>
        /// These integer atoms are interleaved with the Compound slots and step down from 1100
        /// toward 400. The declaration order matters only for initialization order, since no
        /// initializer here refers to another field.
        /// </summary>
        public static IntegerAtom Code1100 = new IntegerAtom(1100);
        
        public static Compound CompoundSlot02 = null;
        
        public static IntegerAtom Code1000 = new IntegerAtom(1000);
        
        public static Compound CompoundSlot03 = null;
        
        public static IntegerAtom Code900 = new IntegerAtom(900);
        
        public static Compound CompoundSlot04 = null;
        
        public static IntegerAtom Code800 = new IntegerAtom(800);
        
        public static Compound CompoundSlot05 = null;
        
        public static IntegerAtom Code600 = new IntegerAtom(600);
        
        public static Compound CompoundSlot06 = null;
        
        public static IntegerAtom Code500 = new IntegerAtom(500);
        
        /// <summary>
        /// The target tags write version numbers with underscores instead of dots, so each tag is
        /// one identifier-like token. Their exact spelling and case are the whole value, so any
        /// code that compares against them has to match it.
        /// </summary>
        public static StringAtom NetFramework472Tag = new StringAtom("NET_Framework_472");
        
        public static Compound CompoundSlot07 = null;
        
        public static IntegerAtom Code400 = new IntegerAtom(400);
        
        public static StringAtom NetFramework47Tag = new StringAtom("NET_Framework_47");
        
        public static StringAtom Net8Tag = new StringAtom("NET_8");
        
        public static StringAtom Net7Tag = new StringAtom("NET_7");
        
        public static StringAtom Net6Tag = new StringAtom("NET_6");
        
        public static StringAtom Net5Tag = new StringAtom("NET_5");
        
        public static StringAtom NetCore31Tag = new StringAtom("NET_Core_31");
        
        public static StringAtom NetFramework48Tag = new StringAtom("NET_Framework_48");
        
        /// <summary>
        /// Unlike the other target tags, this one is all lowercase and carries no version part.
        /// </summary>
        public static StringAtom UnknownTargetTag = new StringAtom("unknown");
        
        public static Compound CompoundSlot08 = null;
        
        /// <summary>
        /// Several markers in this class begin with a tilde, the same character held by TildeChar.
        /// Keeping that prefix intact keeps them recognisable as one family wherever they are
        /// tested.
        /// </summary>
        public static StringAtom UnresolvedRefMarker = new StringAtom("~unresolved-ref");
        
        /// <summary>
        /// This message ends in a colon and a space, so text appended to it reads as a label
        /// followed by the offending expression. The other message prefixes below follow the same
        /// pattern.
        /// </summary>
        public static StringAtom GetRefUnexpectedMessage = new StringAtom("Unexpected expression received at get-ref: ");
        
        public static Compound CompoundSlot09 = null;
        
        public static Compound CompoundSlot10 = null;
        
        /// <summary>
        /// This message and the enum message below each sit just before the keyword atom whose case
        /// it reports, "type" and "enum" in turn.
        /// </summary>
        public static StringAtom StandardMapTypeMessage = new StringAtom("Received type in standard-map. Type map should be used instead: ");
        
        public static StringAtom TypeKeyword = new StringAtom("type");
        
        public static StringAtom StandardMapEnumMessage = new StringAtom("Received enum in standard-map. Static map should be used instead: ");
        
        public static StringAtom EnumKeyword = new StringAtom("enum");
        
        /// <summary>
        /// Like "type" and "enum", these keywords are lowercase single words, so matching them
        /// against other text must use the same casing.
        /// </summary>
        public static StringAtom FieldKeyword = new StringAtom("field");
        
        public static StringAtom FunctionKeyword = new StringAtom("function");
        
        /// <summary>
        /// An all-uppercase code atom, set apart from the lowercase keywords around it.
        /// </summary>
        public static StringAtom ClassNotSupportedCode = new StringAtom("CLASSNOTSUPPORTED");
        
        /// <summary>
        /// The DbType names are stored as plain text, not as System.Data.DbType values. The
        /// compiler therefore never checks them, and a typo here only shows up wherever the text is
        /// matched or emitted.
        /// </summary>
        public static StringAtom DbTypeObject = new StringAtom("System.Data.DbType.Object");
        
        public static StringAtom DbTypeByte = new StringAtom("System.Data.DbType.Byte");
        
        public static Compound CompoundSlot11 = null;
        
        public static StringAtom DbTypeDateTime = new StringAtom("System.Data.DbType.DateTime");
        
        public static StringAtom DbTypeCurrency = new StringAtom("System.Data.DbType.Currency");
        
        public static Compound CompoundSlot12 = null;
        
        public static StringAtom DbTypeSingle = new StringAtom("System.Data.DbType.Single");
        
        public static StringAtom DbTypeDouble = new StringAtom("System.Data.DbType.Double");
        
        public static Compound CompoundSlot13 = null;
        
        public static Compound CompoundSlot14 = null;
        
        public static StringAtom DbTypeBoolean = new StringAtom("System.Data.DbType.Boolean");
        
        public static StringAtom DbTypeString = new StringAtom("System.Data.DbType.String");
        
        public static Compound CompoundSlot15 = null;
        
        public static StringAtom DbTypeInt64 = new StringAtom("System.Data.DbType.Int64");
        
        public static StringAtom DbTypeInt32 = new StringAtom("System.Data.DbType.Int32");
        
        public static Compound CompoundSlot16 = null;
        
        public static Compound CompoundSlot17 = null;
        
        public static Compound CompoundSlot18 = null;
        
        /// <summary>
        /// A single character atom, separate from the tilde-prefixed string markers. Code that
        /// looks at one character needs this form, while code that looks at whole names needs the
        /// string markers.
        /// </summary>
        public static CharacterAtom TildeChar = new CharacterAtom('~');
        
        public static StringAtom MdiFormControlName = new StringAtom("VB.MDIForm");
        
        /// <summary>
        /// The ten digit characters are declared from nine down to zero, one atom per digit. Their
        /// order has no effect on their values.
        /// </summary>
        public static CharacterAtom Digit9Char = new CharacterAtom('9');
        
        public static CharacterAtom Digit8Char = new CharacterAtom('8');
        
        public static CharacterAtom Digit7Char = new CharacterAtom('7');
        
        public static CharacterAtom Digit6Char = new CharacterAtom('6');
        
        public static CharacterAtom Digit5Char = new CharacterAtom('5');
        
        public static CharacterAtom Digit4Char = new CharacterAtom('4');
        
        public static CharacterAtom Digit3Char = new CharacterAtom('3');
        
        public static CharacterAtom Digit2Char = new CharacterAtom('2');
        
        public static CharacterAtom Digit1Char = new CharacterAtom('1');
        
        public static CharacterAtom Digit0Char = new CharacterAtom('0');
        
        /// <summary>
        /// This two-character suffix pairs an underscore with the at sign that AtChar holds alone.
        /// The at sign also starts ControlArrayName and AtUserControlName further down.
        /// </summary>
        public static StringAtom UnderscoreAtSuffix = new StringAtom("_@");
        
        public static CharacterAtom AtChar = new CharacterAtom('@');
        
        public static StringAtom VbaConstantsNamespace = new StringAtom("VBA.Constants");
        
        public static Compound CompoundSlot19 = null;
        
        /// <summary>
        /// This text has the form of an explicit interface member name, with the interface's full
        /// name before the method name, unlike the bare GetEnumeratorName declared later.
        /// </summary>
        public static StringAtom IEnumerableGetEnumeratorName = new StringAtom("System.Collections.IEnumerable.GetEnumerator");
        
        public static Compound CompoundSlot20 = null;
        
        public static StringAtom IEnumeratorTypeName = new StringAtom("System.Collections.IEnumerator");
        
        public static IntegerAtom Code1067 = new IntegerAtom(1067);
        
        public static Compound CompoundSlot21 = null;
        
        public static Compound CompoundSlot22 = null;
        
        public static StringAtom IEnumerableTypeName = new StringAtom("System.Collections.IEnumerable");
        
        public static Compound CompoundSlot23 = null;
        
        public static StringAtom IUnknownName = new StringAtom("IUnknown");
        
        public static Compound CompoundSlot24 = null;
        
        public static StringAtom IEnumVariantName = new StringAtom("IEnumVARIANT");
        
        /// <summary>
        /// A negative integer atom placed just before the VB_UserMemId name. Its value is kept
        /// exactly as written and is not derived from anything in this class.
        /// </summary>
        public static IntegerAtom CodeMinus4 = new IntegerAtom(-4);
        
        public static StringAtom VbUserMemIdName = new StringAtom("VB_UserMemId");
        
        public static Compound CompoundSlot25 = null;
        
        public static StringAtom ValuesGetEnumeratorName = new StringAtom("Values.GetEnumerator");
        
        public static Compound CompoundSlot26 = null;
        
        /// <summary>
        /// Three related spellings appear in this class: this one with a leading underscore,
        /// NewEnumName without it, and the separate characters declared below. Changing one does
        /// not update the others.
        /// </summary>
        public static StringAtom NewEnumUnderscoreName = new StringAtom("_NewEnum");
        
        public static Compound CompoundSlot27 = null;
        
        public static StringAtom UpgradeStubsIUnknownName = new StringAtom("UpgradeStubs.VB_IUnknown");
        
        public static StringAtom IEnumeratorName = new StringAtom("IEnumerator");
        
        public static Compound CompoundSlot28 = null;
        
        public static IntegerAtom Code2068 = new IntegerAtom(2068);
        
        /// <summary>
        /// These seven character atoms, read from the last declared to the first, give the same
        /// letters as NewEnumName. Each letter is a separate atom, and so is each case of the same
        /// letter, as with lower and upper e and n.
        /// </summary>
        public static CharacterAtom LowerMChar = new CharacterAtom('m');
        
        public static CharacterAtom LowerUChar = new CharacterAtom('u');
        
        public static CharacterAtom LowerNChar = new CharacterAtom('n');
        
        public static CharacterAtom UpperEChar = new CharacterAtom('E');
        
        public static CharacterAtom LowerWChar = new CharacterAtom('w');
        
        public static CharacterAtom LowerEChar = new CharacterAtom('e');
        
        public static CharacterAtom UpperNChar = new CharacterAtom('N');
        
        public static Compound CompoundSlot29 = null;
        
        public static StringAtom NewEnumName = new StringAtom("NewEnum");
        
        public static StringAtom GetEnumeratorName = new StringAtom("GetEnumerator");
        
        public static StringAtom MultiExtendedName = new StringAtom("MultiExtended");
        
        public static Compound CompoundSlot30 = null;
        
        public static StringAtom MultiSimpleName = new StringAtom("MultiSimple");
        
        public static StringAtom OneName = new StringAtom("One");
        
        public static StringAtom SelectionModeEnumName = new StringAtom("SelectionModeEnum");
        
        public static Compound CompoundSlot31 = null;
        
        public static Compound CompoundSlot32 = null;
        
        public static Compound CompoundSlot33 = null;
        
        /// <summary>
        /// Framework type names are held as full namespace-qualified text. Nothing here loads or
        /// resolves the types, so a renamed type has to be updated in this text by hand.
        /// </summary>
        public static StringAtom PanelTypeName = new StringAtom("System.Windows.Forms.Panel");
        
        public static StringAtom InitializeComponentName = new StringAtom("InitializeComponent");
        
        public static StringAtom LabelTypeName = new StringAtom("System.Windows.Forms.Label");
        
        public static Compound CompoundSlot34 = null;
        
        public static StringAtom TrueDbGridTypeName = new StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
        
        public static StringAtom DisplayColumnsName = new StringAtom("DisplayColumns");
        
        public static Compound CompoundSlot35 = null;
        
        public static StringAtom SplitsName = new StringAtom("Splits");
        
        public static Compound CompoundSlot36 = null;
        
        public static StringAtom C1DisplayColumnTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn");
        
        public static Compound CompoundSlot37 = null;
        
        public static StringAtom VisibleName = new StringAtom("Visible");
        
        public static Compound CompoundSlot38 = null;
        
        public static StringAtom DataGridViewColumnTypeName = new StringAtom("System.Windows.Forms.DataGridViewColumn");
        
        public static Compound CompoundSlot39 = null;
        
        /// <summary>
        /// A short lowercase keyword, unlike the capitalized member names around it such as Count,
        /// Table and Columns.
        /// </summary>
        public static StringAtom ColumnKeyword = new StringAtom("col");
        
        public static Compound CompoundSlot40 = null;
        
        public static StringAtom CountName = new StringAtom("Count");
        
        public static StringAtom TableName = new StringAtom("Table");
        
        public static Compound CompoundSlot41 = null;
        
        public static StringAtom SetDataBindingName = new StringAtom("SetDataBinding");
        
        public static StringAtom GetTableName = new StringAtom("GetTable");
        
        public static Compound CompoundSlot42 = null;
        
        public static StringAtom RecordsetName = new StringAtom("Recordset");
        
        public static Compound CompoundSlot43 = null;
        
        public static StringAtom TablesName = new StringAtom("Tables");
        
        public static StringAtom ClearName = new StringAtom("Clear");
        
        public static Compound CompoundSlot44 = null;
        
        public static StringAtom ColumnsName = new StringAtom("Columns");
        
        public static Compound CompoundSlot45 = null;
        
        public static Compound CompoundSlot46 = null;
        
        public static Compound CompoundSlot47 = null;
        
        public static StringAtom DataSourceName = new StringAtom("DataSource");
        
        public static Compound CompoundSlot48 = null;
        
        /// <summary>
        /// The data access names below mix dotted type names and differ in letter case, for example
        /// RecordSet against Recordset. They are stored exactly as written, so a comparison that is
        /// sensitive to case will treat them as different.
        /// </summary>
        public static StringAtom VbDataNamespace = new StringAtom("VB.Data");
        
        public static StringAtom MsrdcProgId = new StringAtom("MSRDC.MSRDC");
        
        public static StringAtom AdodcTypeName = new StringAtom("MSAdodcLib.Adodc");
        
        public static StringAtom RdoResultsetTypeName = new StringAtom("RDO._rdoResultset");
        
        public static StringAtom RdoResultsetName = new StringAtom("RDO.rdoResultset");
        
        public static Compound CompoundSlot49 = null;
        
        public static StringAtom DaoRecordSetName = new StringAtom("DAO.RecordSet");
        
        public static Compound CompoundSlot51 = null;
        
        public static StringAtom AdodcRecordsetName = new StringAtom("MSAdodcLib.Adodc.Recordset");
        
        public static StringAtom AdorRecordSetName = new StringAtom("ADOR.RecordSet");
        
        public static StringAtom AdodbRecordSetName = new StringAtom("ADODB.RecordSet");
        
        /// <summary>
        /// Another run of single letters, declared one atom per character and ending with the plus
        /// sign. As with the earlier letters, upper and lower case are separate atoms.
        /// </summary>
        public static CharacterAtom LowerFChar = new CharacterAtom('f');
        
        public static CharacterAtom LowerIChar = new CharacterAtom('i');
        
        public static CharacterAtom LowerHChar = new CharacterAtom('h');
        
        public static CharacterAtom UpperSChar = new CharacterAtom('S');
        
        public static CharacterAtom LowerLChar = new CharacterAtom('l');
        
        public static CharacterAtom LowerRChar = new CharacterAtom('r');
        
        public static CharacterAtom LowerTChar = new CharacterAtom('t');
        
        public static CharacterAtom UpperCChar = new CharacterAtom('C');
        
        public static CharacterAtom PlusChar = new CharacterAtom('+');
        
        public static StringAtom ShortcutName = new StringAtom("Shortcut");
        
        public static Compound CompoundSlot50 = null;
        
        public static StringAtom VbListItemName = new StringAtom("VBListItem");
        
        public static StringAtom ObjectArrayName = new StringAtom("Object[]");
        
        public static StringAtom ScaleName = new StringAtom("Scale");
        
        /// <summary>
        /// These two markers put the tilde between the prefix and the conversion name instead of at
        /// the start, so a test for a leading tilde would not match them.
        /// </summary>
        public static StringAtom TwipsToPixelsMarker = new StringAtom("VB~TwipsToPixels");
        
        public static StringAtom PixelsToTwipsMarker = new StringAtom("VB~PixelsToTwips");
        
        public static StringAtom TwipsScaleModeName = new StringAtom("VBRUN.ScaleModeConstants.vbTwips");
        
        public static StringAtom PixelsScaleModeName = new StringAtom("VBRUN.ScaleModeConstants.vbPixels");
        
        /// <summary>
        /// The template strings all begin with four greater-than signs and a space, followed by a
        /// parenthesized form. They are literal text, and nothing in this class parses or expands
        /// them.
        /// </summary>
        public static StringAtom MapTwipsTemplate = new StringAtom(">>>> (map-Twips twips)");
        
        public static StringAtom MapVerticalTwipsTemplate = new StringAtom(">>>> (map-Vertical-Twips twips)");
        
        public static IntegerAtom Code1440 = new IntegerAtom(1440);
        
        public static StringAtom MapHorizontalTwipsTemplate = new StringAtom(">>>> (map-Horizontal-Twips twips)");
        
        /// <summary>
        /// The only FloatAtom in the class. It holds a double value, while the integer atoms around
        /// it hold whole numbers.
        /// </summary>
        public static FloatAtom TwipFactorFloat = new FloatAtom(0.56692913385826771);
        
        public static IntegerAtom Code96 = new IntegerAtom(96);
        
        public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
        
        public static StringAtom UserControlName = new StringAtom("UserControl");
        
        public static StringAtom VbUserControlName = new StringAtom("VB.UserControl");
        
        public static Compound CompoundSlot52 = null;
        
        public static StringAtom VbFormName = new StringAtom("VB.Form");
        
        /// <summary>
        /// The shorter form of UnresolvedRefMarker. A test that only checks whether text starts
        /// with this marker would also accept the longer "~unresolved-ref".
        /// </summary>
        public static StringAtom UnresolvedMarker = new StringAtom("~unresolved");
        
        public static StringAtom DeclareMarker = new StringAtom("_DECLARE_");
        
        public static StringAtom ArrayName = new StringAtom("Array");
        
        public static StringAtom StdolePictureName = new StringAtom("stdole.StdPicture");
        
        public static StringAtom StdolePictureIconName = new StringAtom("stdole.PictureIcon");
        
        public static StringAtom StdolePictureTypeName = new StringAtom("stdole.Picture");
        
        /// <summary>
        /// Combines the tilde prefix and the word "virtual" with the exact text of
        /// ControlArrayName, so the two must change together to stay consistent.
        /// </summary>
        public static StringAtom VirtualControlArrayMarker = new StringAtom("~virtual.@ControlArray");
        
        public static StringAtom ControlArrayName = new StringAtom("@ControlArray");
        
        public static StringAtom StdPictureName = new StringAtom("StdPicture");
        
        public static StringAtom DrawingPointTypeName = new StringAtom("System.Drawing.Point");
        
        public static StringAtom LocationName = new StringAtom("Location");
        
        public static Compound CompoundSlot55 = null;
        
        public static Compound CompoundSlot56 = null;
        
        public static Compound CompoundSlot53 = null;
        
        public static Compound CompoundSlot54 = null;
        
        public static Compound CompoundSlot57 = null;
        
        public static StringAtom EnumNameMarker = new StringAtom("~enum-name");
        
        /// <summary>
        /// This message and the ones after it quote the rule name "-&gt;res" inside the text. The
        /// quotes are escaped in the literal but stored as plain apostrophes.
        /// </summary>
        public static StringAtom UnexpectedEnumTypeMessage = new StringAtom("Unexpected type enum in: \'->res\' special rule");
        
        public static StringAtom NotRefCompleteNameMarker = new StringAtom("~not-a-ref-complete-name");
        
        /// <summary>
        /// This text and the next message contain the literal sequence "~A". Nothing in this class
        /// fills it in, so any code that formats the message has to supply the value itself.
        /// </summary>
        public static StringAtom UntranslatedStructureMessage = new StringAtom("<untranslated-structure-in-to-res: ~A>");
        
        public static StringAtom UnexpectedStructureMessage = new StringAtom("Unexpected structure in ->res: ~A");
        
        public static StringAtom ModuleUnderscoreName = new StringAtom("_Module");
        
        public static Compound CompoundSlot58 = null;
        
        public static Compound CompoundSlot59 = null;
        
        public static StringAtom DataEnvironmentUnderscoreName = new StringAtom("DataEnvironment_");
        
        public static StringAtom DataEnvironmentName = new StringAtom("DataEnvironment");
        
        public static StringAtom DeRuntimeObjectsName = new StringAtom("DERuntimeObjects");
        
        public static StringAtom AtUserControlName = new StringAtom("@UserControl");
        
        public static StringAtom UnderscoreString = new StringAtom("_");
        
        /// <summary>
        /// Begins with a dot, so appending it to a name gives a member-access form, much as
        /// DotString and DotChar supply the dot on its own.
        /// </summary>
        public static StringAtom DefaultOptionalValueSuffix = new StringAtom(".DefaultOptionalValue");
        
        public static Compound CompoundSlot60 = null;
        
        public static Compound CompoundSlot61 = null;
        
        public static Compound CompoundSlot62 = null;
        
        /// <summary>
        /// Ends with an exclamation mark, which is part of the stored text and must be matched
        /// along with the rest.
        /// </summary>
        public static StringAtom MatchCaseMarker = new StringAtom("match-case!");
        
        public static Compound CompoundSlot63 = null;
        
        public static StringAtom DotString = new StringAtom(".");
        
        public static StringAtom MdiFormName = new StringAtom("MDIForm");
        
        public static StringAtom FormName = new StringAtom("Form");
        
        /// <summary>
        /// Small integer atoms from 8 down to 3. The values 2, 1, 0 and -1 are declared separately
        /// near the end of the class.
        /// </summary>
        public static IntegerAtom Code8 = new IntegerAtom(8);
        
        public static IntegerAtom Code7 = new IntegerAtom(7);
        
        public static IntegerAtom Code6 = new IntegerAtom(6);
        
        public static IntegerAtom Code5 = new IntegerAtom(5);
        
        public static IntegerAtom Code4 = new IntegerAtom(4);
        
        public static IntegerAtom Code3 = new IntegerAtom(3);
        
        /// <summary>
        /// A pair of tilde-prefixed markers that differ only in their last word, Id against Type.
        /// </summary>
        public static StringAtom ErrorIdMarker = new StringAtom("~ErrorId");
        
        public static StringAtom ErrorTypeMarker = new StringAtom("~ErrorType");
        
        public static StringAtom ComplexNameToTypeMessage = new StringAtom("Unexpected expression received in \'complete-name->type\': ");
        
        /// <summary>
        /// The character form of the dot. DotString above holds the same symbol as a one-character
        /// string atom, and the two are different atom types.
        /// </summary>
        public static CharacterAtom DotChar = new CharacterAtom('.');
        
        public static StringAtom RescueTypeMessage = new StringAtom("Unexpected expression received in rescue-type->expression: ");
        
        /// <summary>
        /// The brackets are stored as one-character strings rather than as character atoms, so code
        /// that needs them as characters must convert them.
        /// </summary>
        public static StringAtom CloseBracketString = new StringAtom("]");
        
        public static StringAtom OpenBracketString = new StringAtom("[");
        
        /// <summary>
        /// Together with the atoms after it, these give shared atoms for -1, 0, 1 and 2, declared
        /// out of numeric order. Each is still a separate object created once.
        /// </summary>
        public static IntegerAtom CodeMinus1 = new IntegerAtom(-1);
        
        public static IntegerAtom Code2 = new IntegerAtom(2);
        
        public static IntegerAtom Code0 = new IntegerAtom(0);
        
        public static IntegerAtom Code1 = new IntegerAtom(1);
        
        /// <summary>
        /// The last Compound slot. Like every other slot, it is null until something assigns it.
        /// </summary>
        public static Compound CompoundSlot64 = null;
        
        public static StringAtom BlankText = new StringAtom("");
    }
}
