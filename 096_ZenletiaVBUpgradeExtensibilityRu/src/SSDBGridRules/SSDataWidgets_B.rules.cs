/*
 * Holds a shared table of prebuilt s-expression atoms (string, integer, float and character) that
 * name the legacy grid and combo types, their replacement grid, combo, drop-down and data-source
 * types, property and member names, assembly names and fixed numbers. Every member is a public
 * static field, so one set of instances is shared by all code in the process, and initializers run
 * in textual order the first time the type is touched. Twenty-two compound slots sit at the end,
 * each null until some code assigns it.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.VBUpgrade.ExtensibilityRules.SSDBGridRules
{
	/// <summary>
	/// The class has no instance fields, so a serialized instance carries no data; the static atoms
	/// are not part of any serialized state.
	/// </summary>
	[Serializable]
	public class GridLayoutTokens 
	{
		/// <summary>
		/// Creating an instance adds nothing, because all state lives in static fields that are
		/// reachable without one.
		/// </summary>
		public GridLayoutTokens()
		{
		}

        /// <summary>
        /// These fields are not readonly, so any caller can replace an atom and every later reader
        /// sees the replacement.
        /// </summary>
        public static StringAtom VisiblePositionToken = new StringAtom("VisiblePosition");
        public static StringAtom HeaderToken = new StringAtom("Header");
        /// <summary>
        /// Replacement type names are kept as full dotted names inside a single StringAtom, not
        /// split into namespace parts.
        /// </summary>
        public static StringAtom UltraDataColumnTypeName = new StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataColumn");
        public static StringAtom UltraGridColumnTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridColumn");
        public static StringAtom AddToken = new StringAtom("Add");
        public static StringAtom BandsSerializerToken = new StringAtom("BandsSerializer");
        public static IntegerAtom MinusOneValue = new IntegerAtom(-1);
        public static StringAtom UltraGridBandTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridBand");
        public static StringAtom UltraColumnVariableName = new StringAtom("_UltraColumn");
        public static StringAtom UltraGridBandVariableName = new StringAtom("_UltraGridBand");
        /// <summary>
        /// The parenthesis is part of the text of this token, and of the Name-close and
        /// Columns-open tokens below, so an exact match needs the bracket as well.
        /// </summary>
        public static StringAtom DataFieldToken = new StringAtom(")DataField");
        public static StringAtom DataModeToken = new StringAtom("DataMode");
        public static StringAtom UltraDataSourceVariableName = new StringAtom("_UltraDataSource");
        public static StringAtom NameCloseToken = new StringAtom(")Name");
        public static StringAtom ColumnsOpenToken = new StringAtom("Columns(");
        public static StringAtom DataSourceToken = new StringAtom("DataSource");
        public static StringAtom UseBindingSourceToken = new StringAtom("UseBindingSource");
        public static StringAtom AddRangeToken = new StringAtom("AddRange");
        public static StringAtom BandToken = new StringAtom("Band");
        public static StringAtom ComponentsToken = new StringAtom("components");
        public static StringAtom UltraDataSourceTypeName = new StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataSource");
        public static StringAtom UltraDataColumnVariableName = new StringAtom("_UltraDataColumn");
        public static StringAtom ColumnsCountToken = new StringAtom("ColumnsCount");
        /// <summary>
        /// These two name the source control types, in their project-qualified form, that the
        /// replacement type names above stand against.
        /// </summary>
        public static StringAtom SSDBComboTypeName = new StringAtom("SSDataWidgets_B.SSDBCombo");
        public static StringAtom SSDBGridTypeName = new StringAtom("SSDataWidgets_B.SSDBGrid");
        public static StringAtom ActiveRowCellsToken = new StringAtom("ActiveRow.Cells");
        /// <summary>
        /// Numbers are held as IntegerAtom instances, so the same atom objects are reused wherever
        /// these values appear in built expressions instead of being allocated again.
        /// </summary>
        public static IntegerAtom SeventeenValue = new IntegerAtom(17);
        public static IntegerAtom ElevenValue = new IntegerAtom(11);
        public static IntegerAtom EightValue = new IntegerAtom(8);
        public static IntegerAtom SevenValue = new IntegerAtom(7);
        public static IntegerAtom SixValue = new IntegerAtom(6);
        public static IntegerAtom FiveValue = new IntegerAtom(5);
        public static IntegerAtom FourValue = new IntegerAtom(4);
        public static IntegerAtom ThreeValue = new IntegerAtom(3);
        public static IntegerAtom TwoValue = new IntegerAtom(2);
        /// <summary>
        /// This value is a FloatAtom rather than an IntegerAtom, so it is a different atom kind
        /// from the integer constants beside it even though it is a whole number.
        /// </summary>
        public static FloatAtom TwentySixValue = new FloatAtom(26.000000);
        /// <summary>
        /// The tilde is kept inside the string, so this token is one atom, not two names.
        /// </summary>
        public static StringAtom TwipsToPixelsXToken = new StringAtom("VB~TwipsToPixelsX");
        public static StringAtom AlignmentToken = new StringAtom("Alignment");
        /// <summary>
        /// The trailing exclamation mark belongs to the token text.
        /// </summary>
        public static StringAtom MatchCaseToken = new StringAtom("match-case!");
        public static StringAtom RightToken = new StringAtom("Right");
        /// <summary>
        /// The angle-bracket, caret and pipe characters are CharacterAtom values rather than
        /// one-character strings, so they are a different atom kind from the StringAtom tokens.
        /// </summary>
        public static CharacterAtom GreaterThanChar = new CharacterAtom('>');
        public static StringAtom CenterToken = new StringAtom("Center");
        public static CharacterAtom CaretChar = new CharacterAtom('^');
        public static StringAtom LeftToken = new StringAtom("Left");
        public static CharacterAtom LessThanChar = new CharacterAtom('<');
        public static IntegerAtom TwentyFiveValue = new IntegerAtom(25);
        public static StringAtom WidthToken = new StringAtom("Width");
        public static StringAtom NameToken = new StringAtom("Name");
        public static StringAtom CaptionToken = new StringAtom("Caption");
        public static CharacterAtom PipeChar = new CharacterAtom('|');
        public static IntegerAtom OneValue = new IntegerAtom(1);
        public static StringAtom FormatStringToken = new StringAtom("FormatString");
        public static StringAtom DSToken = new StringAtom("DS");
        public static StringAtom TildeAToken = new StringAtom("~a");
        public static StringAtom ColumnsToken = new StringAtom("Columns");
        public static IntegerAtom ZeroValue = new IntegerAtom(0);
        public static StringAtom BandsToken = new StringAtom("Bands");
        public static StringAtom DisplayLayoutToken = new StringAtom("DisplayLayout");
        public static StringAtom InitializeComponentToken = new StringAtom("InitializeComponent");
        public static StringAtom UltraDropDownTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraDropDown");
        public static StringAtom UltraComboTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraCombo");
        public static StringAtom UltraGridTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGrid");
        /// <summary>
        /// This namespace name and the assembly names below are full dotted strings, one StringAtom
        /// each.
        /// </summary>
        public static StringAtom SystemLinqNamespaceToken = new StringAtom("System.Linq");
        public static StringAtom InfragisticsWinVersionToken = new StringAtom("Infragistics4.Win.v12.2");
        public static StringAtom UltraGridAssemblyToken = new StringAtom("Infragistics4.Win.UltraWinGrid.v12.2");
        public static StringAtom UltraEditorsAssemblyToken = new StringAtom("Infragistics4.Win.UltraWinEditors.v12.2");
        public static StringAtom UltraDataSourceAssemblyToken = new StringAtom("Infragistics4.Win.UltraWinDataSource.v12.2");
        public static StringAtom SharedAssemblyToken = new StringAtom("Infragistics4.Shared.v12.2");
        /// <summary>
        /// The whole dotted property path is one string, not a chain of separate member tokens.
        /// </summary>
        public static StringAtom FontDataPathToken = new StringAtom("DisplayLayout.Appearance.FontData");
        public static StringAtom EmptyStringToken = new StringAtom("");
        /// <summary>
        /// Each compound slot stays null until something assigns it, so any reader must allow for
        /// null before building on it.
        /// </summary>
        public static Compound CompoundSlot01 = null;
        public static Compound CompoundSlot02 = null;
        public static Compound CompoundSlot03 = null;
        public static Compound CompoundSlot04 = null;
        public static Compound CompoundSlot05 = null;
        public static Compound CompoundSlot06 = null;
        public static Compound CompoundSlot07 = null;
        public static Compound CompoundSlot08 = null;
        public static Compound CompoundSlot09 = null;
        public static Compound CompoundSlot10 = null;
        public static Compound CompoundSlot11 = null;
        public static Compound CompoundSlot12 = null;
        public static Compound CompoundSlot13 = null;
        public static Compound CompoundSlot14 = null;
        public static Compound CompoundSlot15 = null;
        public static Compound CompoundSlot16 = null;
        public static Compound CompoundSlot17 = null;
        public static Compound CompoundSlot18 = null;
        public static Compound CompoundSlot19 = null;
        public static Compound CompoundSlot20 = null;
        public static Compound CompoundSlot21 = null;
        public static Compound CompoundSlot22 = null;
    }
}
