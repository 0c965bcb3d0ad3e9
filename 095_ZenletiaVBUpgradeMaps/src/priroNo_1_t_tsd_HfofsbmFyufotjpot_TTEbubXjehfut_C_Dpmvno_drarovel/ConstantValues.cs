/*
 * Defines one shared pool of s-expression atoms and Compound slots, all held in public static
 * fields, so other code can reference a fixed atom by field instead of building a new one. The
 * StringAtom fields wrap literal texts of three kinds: short member names such as "Width",
 * "Caption" or "Locked"; dotted member paths such as "DisplayLayout.Appearance.BackColor"; and
 * fully qualified enum member or type names, including System.Windows.Forms.CharacterCasing
 * members. A few IntegerAtom and CharacterAtom fields hold small fixed numbers and single
 * characters. Each Compound field named MappingEntry is declared null, and the class never assigns
 * it anything else. All of this state is static, so it is shared by every reader in the process.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    ///<summary>
    ///S-expressions for migrating the vb program.
    ///</summary>
    [Serializable()]
    public class ConstantValues {
        /// <summary>
        /// The Compound slots named MappingEntry are interleaved with the atoms all the way down
        /// the class. Each has an explicit null initializer, which is the same value a static
        /// reference field would get by default. They are neither readonly nor const, so any code
        /// can assign one, and that assignment replaces the value for every reader at once. A read
        /// that happens before such an assignment returns null, so a caller must either check for
        /// null or be sure the assignment has already run.
        /// </summary>
        public static Compound MappingEntry001 = null;
        /// <summary>
        /// Each StringAtom is created by a static field initializer. The runtime runs these
        /// initializers before the first access to any static field of the class, so all readers
        /// share this one instance rather than getting a fresh atom on each use. None of these
        /// initializers reads another field, so the order in which they are declared does not
        /// change any value.
        /// </summary>
        public static StringAtom ValueListItemsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueListItems");
        public static Compound MappingEntry002 = null;
        public static StringAtom AddItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
        public static Compound MappingEntry003 = null;
        public static Compound MappingEntry004 = null;
        /// <summary>
        /// This text contains a tilde between "VB" and the member name, unlike the plain names
        /// around it. Code that builds or compares this text must include that character exactly as
        /// written here.
        /// </summary>
        public static StringAtom TwipsToPixelsXKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
        public static StringAtom WidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
        public static Compound MappingEntry005 = null;
        public static Compound MappingEntry006 = null;
        public static StringAtom TagKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
        public static Compound MappingEntry007 = null;
        public static Compound MappingEntry008 = null;
        /// <summary>
        /// Fields ending in Name hold one complete dotted path as a single string, not as separate
        /// atoms for each segment. This field and the ones on the following lines cover the
        /// column-style members Button, DropDown, CheckBox, EditButton and Edit. The Style key on
        /// the line further down sits near them in the class.
        /// </summary>
        public static StringAtom ButtonColumnStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.Button");
        public static Compound MappingEntry009 = null;
        public static Compound MappingEntry010 = null;
        public static StringAtom DropDownColumnStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown");
        public static StringAtom CheckBoxColumnStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox");
        public static Compound MappingEntry011 = null;
        public static Compound MappingEntry012 = null;
        public static StringAtom EditButtonColumnStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton");
        public static StringAtom EditColumnStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.Edit");
        public static Compound MappingEntry013 = null;
        public static Compound MappingEntry014 = null;
        /// <summary>
        /// "Style" and "Format" are both plain, undotted member names, in the same form as keys
        /// such as "Width" and "Tag".
        /// </summary>
        public static StringAtom StyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
        public static StringAtom FormatKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Format");
        public static Compound MappingEntry015 = null;
        public static Compound MappingEntry016 = null;
        /// <summary>
        /// The field name mentions a handle, but the atom carries only the text "DropDownHwn". The
        /// field name is not part of the atom's value.
        /// </summary>
        public static StringAtom DropDownHandleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownHwn");
        public static Compound MappingEntry017 = null;
        public static Compound MappingEntry018 = null;
        /// <summary>
        /// The stored text ends in the plural "Appearances". The paths declared later use the
        /// singular "Appearance." followed by ForeColor, BackColor or FontData, so these are
        /// separate, distinct strings.
        /// </summary>
        public static StringAtom DisplayLayoutAppearancesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearances");
        public static Compound MappingEntry019 = null;
        /// <summary>
        /// Two button-display member names, OnCellActivate and Always, come directly before the
        /// "ButtonDisplayStyle" key. Both are stored with the full dotted prefix of their enum.
        /// </summary>
        public static StringAtom OnCellActivateButtonStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate");
        public static StringAtom AlwaysButtonStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always");
        public static StringAtom ButtonDisplayStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonDisplayStyle");
        public static Compound MappingEntry020 = null;
        public static Compound MappingEntry021 = null;
        public static Compound MappingEntry022 = null;
        /// <summary>
        /// "CellValue" and "Text" are further plain member names. Like every other atom here, each
        /// is a separate instance with its own text.
        /// </summary>
        public static StringAtom CellValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellValue");
        public static Compound MappingEntry023 = null;
        public static Compound MappingEntry024 = null;
        public static Compound MappingEntry025 = null;
        public static StringAtom TextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        public static Compound MappingEntry026 = null;
        public static Compound MappingEntry027 = null;
        public static Compound MappingEntry028 = null;
        public static Compound MappingEntry029 = null;
        public static Compound MappingEntry030 = null;
        public static StringAtom HiddenKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Hidden");
        public static Compound MappingEntry031 = null;
        public static Compound MappingEntry032 = null;
        /// <summary>
        /// The mask group is a single mask-mode member name, IncludeBoth, stored as a full dotted
        /// path, followed by the undotted keys "MaskDisplayMode" and "MaskInput".
        /// </summary>
        public static StringAtom IncludeBothMaskModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth");
        public static StringAtom MaskDisplayModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaskDisplayMode");
        public static StringAtom MaskInputKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaskInput");
        public static Compound MappingEntry033 = null;
        /// <summary>
        /// Both "typeof" and "GetType" are kept, each with its casing exactly as written. The
        /// lowercase keyword spelling and the method-style spelling are therefore different atoms.
        /// </summary>
        public static StringAtom TypeofKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
        public static StringAtom GetTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
        /// <summary>
        /// These texts begin with an underscore: here "_UltraDataColumn", and later
        /// "_UltraGridColumn", "_UltraGridBand", "_appearanceItem" and "_StockProps". The
        /// underscore is part of the stored string.
        /// </summary>
        public static StringAtom UltraDataColumnKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_UltraDataColumn");
        public static StringAtom DataTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
        public static Compound MappingEntry034 = null;
        public static StringAtom VertScrollBarKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VertScrollBar");
        public static Compound MappingEntry035 = null;
        public static Compound MappingEntry036 = null;
        /// <summary>
        /// Three activation member names come before the "CellActivation" key that is declared a
        /// few lines below. Declaring a key after its values has no effect, because no initializer
        /// refers to another field.
        /// </summary>
        public static StringAtom ActivateOnlyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Activation.ActivateOnly");
        public static StringAtom NoEditActivationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Activation.NoEdit");
        public static StringAtom AllowEditActivationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Activation.AllowEdit");
        public static Compound MappingEntry037 = null;
        public static StringAtom CellActivationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellActivation");
        public static Compound MappingEntry038 = null;
        public static Compound MappingEntry039 = null;
        public static StringAtom LockedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locked");
        /// <summary>
        /// These are the only System.Windows.Forms names in the class: the CharacterCasing members
        /// Lower, Upper and Normal. They are followed by the keys "CharacterCasing" and "Case",
        /// which are declared as two separate atoms.
        /// </summary>
        public static StringAtom LowerCaseCasingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Lower");
        public static StringAtom UpperCaseCasingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Upper");
        public static StringAtom NormalCasingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Normal");
        public static Compound MappingEntry040 = null;
        public static Compound MappingEntry041 = null;
        public static StringAtom CharacterCasingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CharacterCasing");
        public static StringAtom CaseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Case");
        public static Compound MappingEntry042 = null;
        public static Compound MappingEntry043 = null;
        /// <summary>
        /// "MaxLength" and "FieldLen" are declared as a neighbouring pair of plain keys, each with
        /// its own atom.
        /// </summary>
        public static StringAtom MaxLengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxLength");
        public static StringAtom FieldLenKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldLen");
        public static Compound MappingEntry044 = null;
        public static Compound MappingEntry045 = null;
        public static StringAtom CaptionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        public static Compound MappingEntry046 = null;
        /// <summary>
        /// Two header colour keys and a dotted header alignment path come first, followed by the
        /// Default member of the horizontal-alignment enum. The Right, Left and Center members of
        /// that same enum, and its type name, appear further down.
        /// </summary>
        public static StringAtom HeadForeColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadForeColor");
        public static StringAtom HeadBackColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadBackColor");
        public static StringAtom HeaderTextHAlignPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Header.Appearance.TextHAlign");
        public static StringAtom HAlignDefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Default");
        /// <summary>
        /// MappingEntry048 is declared before MappingEntry047. The numeric suffixes do not follow
        /// declaration order anywhere in the class. Because each entry is set to null on its own,
        /// without reading any other field, swapping the order of these lines changes nothing.
        /// </summary>
        public static Compound MappingEntry048 = null;
        public static Compound MappingEntry047 = null;
        public static StringAtom HeaderKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Header");
        public static Compound MappingEntry049 = null;
        public static Compound MappingEntry050 = null;
        public static StringAtom CaptionAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignment");
        public static Compound MappingEntry051 = null;
        public static Compound MappingEntry052 = null;
        public static Compound MappingEntry053 = null;
        public static StringAtom TextHAlignKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextHAlign");
        public static Compound MappingEntry054 = null;
        public static Compound MappingEntry055 = null;
        /// <summary>
        /// "CellAppearance" and "Alignment" are plain keys. A dotted form such as
        /// "Header.Appearance.TextHAlign" is stored as its own atom and is not built from these.
        /// </summary>
        public static StringAtom CellAppearanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellAppearance");
        public static StringAtom AlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
        public static Compound MappingEntry056 = null;
        public static StringAtom UltraGridColumnKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_UltraGridColumn");
        public static Compound MappingEntry057 = null;
        public static StringAtom ItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        /// <summary>
        /// A fully qualified type name, with no member part, is stored the same way as the enum
        /// member names: as one StringAtom containing the whole dotted text.
        /// </summary>
        public static StringAtom UltraGridColumnTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridColumn");
        public static Compound MappingEntry058 = null;
        /// <summary>
        /// These scrollbar texts leave out the leading namespace segments that the full forms
        /// declared further down include. As a result, the short and the full spellings of
        /// Automatic, Both, Vertical, Horizontal and None exist as separate atoms with different
        /// text.
        /// </summary>
        public static StringAtom ScrollbarsAutomaticName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Automatic");
        public static StringAtom ScrollbarsBothName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Both");
        public static Compound MappingEntry059 = null;
        public static StringAtom ScrollbarsVerticalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Vertical");
        public static StringAtom ScrollbarsHorizontalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Horizontal");
        public static Compound MappingEntry060 = null;
        public static StringAtom ScrollbarsNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.None");
        public static Compound MappingEntry061 = null;
        public static Compound MappingEntry062 = null;
        /// <summary>
        /// The scrollbar enum type name is kept apart from its member names. The border-style and
        /// tab-navigation groups that follow use the same pattern: one atom for the type and one
        /// atom for each member.
        /// </summary>
        public static StringAtom ScrollbarsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars");
        public static StringAtom SolidBorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.Solid");
        public static Compound MappingEntry063 = null;
        public static Compound MappingEntry064 = null;
        public static StringAtom NoneBorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.None");
        public static Compound MappingEntry065 = null;
        public static StringAtom UIElementBorderStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle");
        public static Compound MappingEntry066 = null;
        public static StringAtom NextControlNavigationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextControl");
        public static StringAtom NextCellNavigationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextCell");
        public static StringAtom TabNavigationTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation");
        public static Compound MappingEntry067 = null;
        public static Compound MappingEntry068 = null;
        public static Compound MappingEntry069 = null;
        /// <summary>
        /// The text is stored exactly as written, including its lowercase leading letters. The
        /// field name drops those letters, but they remain part of the value.
        /// </summary>
        public static StringAtom ColCapAlignUseColumnAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignUseColumnAlignment");
        public static Compound MappingEntry070 = null;
        public static Compound MappingEntry071 = null;
        public static Compound MappingEntry072 = null;
        public static Compound MappingEntry073 = null;
        public static Compound MappingEntry074 = null;
        public static Compound MappingEntry075 = null;
        /// <summary>
        /// Right, Left and Center of the horizontal-alignment enum are declared here, next to the
        /// bare type name. Default is declared earlier, near the header colour keys.
        /// </summary>
        public static StringAtom HAlignRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Right");
        public static Compound MappingEntry076 = null;
        public static StringAtom HAlignLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Left");
        public static StringAtom HAlignCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Center");
        public static StringAtom HAlignTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign");
        public static Compound MappingEntry077 = null;
        public static Compound MappingEntry078 = null;
        public static Compound MappingEntry079 = null;
        public static Compound MappingEntry080 = null;
        /// <summary>
        /// The four record-navigation names "MovePrevious", "MoveNext", "MoveLast" and "MoveFirst"
        /// are plain method names with no dotted prefix. They contrast with the dotted combo-action
        /// names declared later, which carry a full prefix.
        /// </summary>
        public static StringAtom MovePreviousName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
        public static StringAtom MoveNextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
        public static Compound MappingEntry081 = null;
        public static Compound MappingEntry082 = null;
        public static StringAtom MoveLastName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
        public static StringAtom MoveFirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
        public static Compound MappingEntry083 = null;
        public static Compound MappingEntry084 = null;
        public static StringAtom CellsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cells");
        public static Compound MappingEntry085 = null;
        public static Compound MappingEntry086 = null;
        public static StringAtom AddNewKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
        public static Compound MappingEntry087 = null;
        /// <summary>
        /// The row type name sits next to the "Cells" and "AddNew" keys. The cell type name is
        /// declared much further down.
        /// </summary>
        public static StringAtom UltraGridRowTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridRow");
        public static Compound MappingEntry088 = null;
        public static Compound MappingEntry089 = null;
        public static Compound MappingEntry090 = null;
        public static Compound MappingEntry091 = null;
        public static Compound MappingEntry092 = null;
        public static Compound MappingEntry093 = null;
        /// <summary>
        /// "tmpRow" starts with a lowercase letter, unlike the member keys around it. Its casing is
        /// preserved exactly as written.
        /// </summary>
        public static StringAtom TmpRowKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tmpRow");
        /// <summary>
        /// MappingEntry097 through 107 are declared before 096, 094 and 095. The numeric suffix is
        /// not a position, and code that reads these fields by name is unaffected by where they are
        /// declared.
        /// </summary>
        public static Compound MappingEntry097 = null;
        public static Compound MappingEntry098 = null;
        public static Compound MappingEntry099 = null;
        public static Compound MappingEntry100 = null;
        public static Compound MappingEntry101 = null;
        public static Compound MappingEntry102 = null;
        public static Compound MappingEntry103 = null;
        public static Compound MappingEntry104 = null;
        public static Compound MappingEntry105 = null;
        public static Compound MappingEntry106 = null;
        public static Compound MappingEntry107 = null;
        public static Compound MappingEntry096 = null;
        public static Compound MappingEntry094 = null;
        public static Compound MappingEntry095 = null;
        public static Compound MappingEntry108 = null;
        public static StringAtom VisibleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        public static StringAtom NameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Compound MappingEntry109 = null;
        /// <summary>
        /// This text contains a dot followed by a method name, "Handle.ToInt32", with no
        /// parentheses. It is one atom, not a path made of two separate atoms.
        /// </summary>
        public static StringAtom HandleToInt32Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
        public static Compound MappingEntry110 = null;
        public static Compound MappingEntry111 = null;
        public static Compound MappingEntry112 = null;
        public static StringAtom FontKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
        public static Compound MappingEntry113 = null;
        public static Compound MappingEntry114 = null;
        /// <summary>
        /// The two DisplayLayout appearance colour paths, ForeColor here and BackColor a few lines
        /// down, are each complete dotted texts. They share no atom with the standalone "ForeColor"
        /// and "BackColor" keys declared later.
        /// </summary>
        public static StringAtom DisplayLayoutAppearanceForeColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearance.ForeColor");
        public static Compound MappingEntry115 = null;
        public static Compound MappingEntry116 = null;
        public static StringAtom DisplayLayoutAppearanceBackColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearance.BackColor");
        public static Compound MappingEntry117 = null;
        public static Compound MappingEntry118 = null;
        public static StringAtom UltraDropDownTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraDropDown");
        public static Compound MappingEntry119 = null;
        public static Compound MappingEntry120 = null;
        /// <summary>
        /// The stored text is "UseExtractRowCount". A separate atom with the text
        /// "UseExactRowCount" is declared further down, and the two are distinct values.
        /// </summary>
        public static StringAtom UseExtractRowCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseExtractRowCount");
        public static Compound MappingEntry121 = null;
        /// <summary>
        /// "Selected.Rows" is another dotted path kept as one string. "Rebind" that follows it is a
        /// plain name.
        /// </summary>
        public static StringAtom SelectedRowsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Selected.Rows");
        public static StringAtom RebindKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");
        public static Compound MappingEntry122 = null;
        public static Compound MappingEntry123 = null;
        public static Compound MappingEntry124 = null;
        /// <summary>
        /// These four combo-action member names, PrevRow, NextRow, LastRow and FirstRow, carry the
        /// full dotted enum prefix. CloseDropdown and Dropdown of the same enum are declared
        /// further down, next to the "PerformAction" key.
        /// </summary>
        public static StringAtom PrevRowActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow");
        public static StringAtom NextRowActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow");
        public static StringAtom LastRowActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow");
        public static StringAtom FirstRowActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow");
        public static Compound MappingEntry125 = null;
        public static Compound MappingEntry126 = null;
        public static Compound MappingEntry127 = null;
        /// <summary>
        /// "MinDropDownItems" here and "MaxDropDownItems" further down are separate plain keys,
        /// with "IsItemInList" declared between them.
        /// </summary>
        public static StringAtom MinDropDownItemsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinDropDownItems");
        public static Compound MappingEntry128 = null;
        public static Compound MappingEntry129 = null;
        public static Compound MappingEntry130 = null;
        public static Compound MappingEntry131 = null;
        public static Compound MappingEntry132 = null;
        public static Compound MappingEntry133 = null;
        public static Compound MappingEntry134 = null;
        public static Compound MappingEntry135 = null;
        public static Compound MappingEntry136 = null;
        public static Compound MappingEntry137 = null;
        public static StringAtom IsItemInListKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsItemInList");
        public static Compound MappingEntry138 = null;
        public static StringAtom MaxDropDownItemsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDropDownItems");
        public static Compound MappingEntry139 = null;
        public static Compound MappingEntry140 = null;
        /// <summary>
        /// Both FontData paths end in the same member, but they differ in their middle segments:
        /// one goes through Override.HeaderAppearance and the other goes straight through
        /// Appearance.
        /// </summary>
        public static StringAtom HeaderAppearanceFontDataPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.HeaderAppearance.FontData");
        public static StringAtom AppearanceFontDataPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearance.FontData");
        public static Compound MappingEntry141 = null;
        public static Compound MappingEntry142 = null;
        public static Compound MappingEntry143 = null;
        public static StringAtom FieldSeparatorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldSeparator");
        public static Compound MappingEntry144 = null;
        /// <summary>
        /// Four row colour paths are kept: BackColor and ForeColor for normal rows, and ForeColor
        /// and BackColor for alternate rows. The alternate BackColor path is the one declared last,
        /// after several MappingEntry fields.
        /// </summary>
        public static StringAtom RowAppearanceBackColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAppearance.BackColor");
        public static StringAtom RowAppearanceForeColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAppearance.ForeColor");
        public static StringAtom RowAlternateAppearanceForeColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAlternateAppearance.ForeColor");
        public static Compound MappingEntry145 = null;
        public static Compound MappingEntry146 = null;
        public static Compound MappingEntry147 = null;
        public static Compound MappingEntry148 = null;
        public static Compound MappingEntry149 = null;
        public static StringAtom RowAlternateAppearanceBackColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAlternateAppearance.BackColor");
        /// <summary>
        /// A dotted refresh member name is stored next to the plain "Refresh" key.
        /// </summary>
        public static StringAtom ReloadDataActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData");
        public static StringAtom RefreshKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        public static Compound MappingEntry150 = null;
        public static StringAtom ColHeadersVisibleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColHeadersVisible");
        public static StringAtom UltraGridBandKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_UltraGridBand");
        public static StringAtom ForeColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        /// <summary>
        /// "Appearance" is stored twice: once as the bare key on this line, and once inside the
        /// fully qualified type name on the next line. These are two different atoms with different
        /// text.
        /// </summary>
        public static StringAtom AppearanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");
        public static StringAtom AppearanceTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.Appearance");
        public static Compound MappingEntry152 = null;
        public static StringAtom AppearanceItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_appearanceItem");
        public static StringAtom BackColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        public static Compound MappingEntry153 = null;
        public static Compound MappingEntry154 = null;
        public static Compound MappingEntry155 = null;
        /// <summary>
        /// The DefaultableBoolean False and True member names are stored as full dotted texts. No
        /// plain boolean atoms are declared in the class.
        /// </summary>
        public static StringAtom DefaultableBooleanFalseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.DefaultableBoolean.False");
        public static StringAtom DefaultableBooleanTrueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.DefaultableBoolean.True");
        public static Compound MappingEntry151 = null;
        public static Compound MappingEntry156 = null;
        public static Compound MappingEntry157 = null;
        public static StringAtom AllowNullKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowNull");
        public static Compound MappingEntry158 = null;
        public static Compound MappingEntry159 = null;
        /// <summary>
        /// The full scrollbar names repeat the five members declared earlier in shorter form.
        /// Integer atoms holding 4 and 3 are placed among them. Apart from their position and field
        /// names, nothing in the class links an integer atom to a particular name.
        /// </summary>
        public static StringAtom ScrollbarsAutomaticFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Automatic");
        public static IntegerAtom ScrollbarsAutomaticValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
        public static StringAtom ScrollbarsBothFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Both");
        public static IntegerAtom ScrollbarsVerticalValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
        public static StringAtom ScrollbarsVerticalFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Vertical");
        public static StringAtom ScrollbarsHorizontalFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal");
        public static StringAtom ScrollbarsNoneFullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.None");
        public static StringAtom ScrollbarsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scrollbars");
        public static Compound MappingEntry160 = null;
        /// <summary>
        /// DropDownList and DropDown of the combo-style enum are declared with full prefixes, and
        /// the plain "DropDownStyle" key follows a line later.
        /// </summary>
        public static StringAtom DropDownListStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList");
        public static Compound MappingEntry161 = null;
        public static StringAtom DropDownStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown");
        public static Compound MappingEntry162 = null;
        public static StringAtom DropDownStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownStyle");
        public static Compound MappingEntry163 = null;
        public static Compound MappingEntry164 = null;
        /// <summary>
        /// "match-case!" is hyphenated and ends with an exclamation mark, unlike the member-name
        /// texts around it. It is stored exactly as written.
        /// </summary>
        public static StringAtom MatchCaseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        public static StringAtom CloseDropdownActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown");
        public static StringAtom DropdownActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown");
        public static StringAtom PerformActionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PerformAction");
        public static Compound MappingEntry165 = null;
        public static Compound MappingEntry166 = null;
        public static Compound MappingEntry167 = null;
        public static Compound MappingEntry168 = null;
        /// <summary>
        /// Two adjacent atoms hold "DroppedDown" and "DropppedDown". They differ by one letter and
        /// are separate values.
        /// </summary>
        public static StringAtom DroppedDownKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DroppedDown");
        public static StringAtom DropppedDownKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropppedDown");
        public static StringAtom UseExactRowCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseExactRowCount");
        /// <summary>
        /// A run of unrelated plain keys begins here: "BevelColorFace", "_StockProps", "DoClick",
        /// "DataField", "ListAutoValidate" and "PromptInclude". There are no MappingEntry fields
        /// between them.
        /// </summary>
        public static StringAtom BevelColorFaceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFace");
        public static StringAtom StockPropsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_StockProps");
        public static StringAtom DoClickKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoClick");
        public static StringAtom DataFieldKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataField");
        public static StringAtom ListAutoValidateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListAutoValidate");
        public static StringAtom PromptIncludeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PromptInclude");
        public static Compound MappingEntry169 = null;
        public static Compound MappingEntry170 = null;
        public static StringAtom MaskKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mask");
        public static Compound MappingEntry171 = null;
        public static Compound MappingEntry172 = null;
        public static StringAtom ListAutoPositionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListAutoPosition");
        public static Compound MappingEntry173 = null;
        public static Compound MappingEntry174 = null;
        public static StringAtom GroupHeadersKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GroupHeaders");
        public static Compound MappingEntry175 = null;
        public static Compound MappingEntry176 = null;
        public static Compound MappingEntry177 = null;
        /// <summary>
        /// Both the separate segments "Count" and "Columns" and the joined path "Columns.Count" are
        /// kept as their own atoms. The joined path is one string, not a pair built from the two
        /// segment atoms.
        /// </summary>
        public static StringAtom CountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static StringAtom ColumnsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
        public static StringAtom ColumnsCountPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns.Count");
        public static Compound MappingEntry178 = null;
        public static Compound MappingEntry179 = null;
        public static Compound MappingEntry180 = null;
        /// <summary>
        /// "ActiveRow" and "ActiveRow.Index" follow the same pattern as the Columns keys: a single
        /// segment and the dotted path that starts with it, each as its own atom.
        /// </summary>
        public static StringAtom BandsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bands");
        public static Compound MappingEntry181 = null;
        public static StringAtom ActiveRowKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveRow");
        public static StringAtom ActiveRowIndexPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveRow.Index");
        public static Compound MappingEntry182 = null;
        public static Compound MappingEntry183 = null;
        /// <summary>
        /// Two full Override paths, AllowDelete here and AllowAddNew further down, sit beside the
        /// separate segment keys "Override" and "DisplayLayout".
        /// </summary>
        public static StringAtom AllowDeleteOverridePath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.AllowDelete");
        public static StringAtom DefaultRowHeightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultRowHeight");
        public static StringAtom OverrideKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Override");
        public static StringAtom DisplayLayoutKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout");
        public static Compound MappingEntry184 = null;
        public static Compound MappingEntry185 = null;
        public static Compound MappingEntry186 = null;
        public static Compound MappingEntry187 = null;
        public static Compound MappingEntry188 = null;
        public static Compound MappingEntry189 = null;
        public static Compound MappingEntry190 = null;
        public static Compound MappingEntry191 = null;
        public static Compound MappingEntry192 = null;
        public static Compound MappingEntry193 = null;
        public static Compound MappingEntry194 = null;
        public static Compound MappingEntry195 = null;
        /// <summary>
        /// "SelectionStart" and "SelectionLength" are declared together here. The shorter
        /// "SelStart" and "SelLength" are declared near the end of the class as separate atoms.
        /// </summary>
        public static StringAtom SelectionStartKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
        public static StringAtom SelectionLengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
        public static Compound MappingEntry197 = null;
        public static Compound MappingEntry198 = null;
        public static Compound MappingEntry199 = null;
        /// <summary>
        /// MappingEntry202 is declared between 199 and 200, which is another place where
        /// declaration order and numeric suffix differ.
        /// </summary>
        public static Compound MappingEntry202 = null;
        public static Compound MappingEntry200 = null;
        public static Compound MappingEntry201 = null;
        public static Compound MappingEntry203 = null;
        public static StringAtom AllowAddNewOverridePath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.AllowAddNew");
        /// <summary>
        /// TwoValue holds the integer 2. Together with OneValue, ZeroValue and MinusOneValue below,
        /// it is one of the small fixed IntegerAtom fields, each created once and shared.
        /// </summary>
        public static IntegerAtom TwoValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
        public static StringAtom RecordsetKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
        public static StringAtom DataModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMode");
        public static StringAtom DataFieldToDisplayKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFieldToDisplay");
        public static StringAtom DisplayMemberKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayMember");
        /// <summary>
        /// The atom's text is "DataFiledList". Its value is that text, whatever the field name
        /// suggests.
        /// </summary>
        public static StringAtom DataFieldListKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFiledList");
        /// <summary>
        /// These texts contain unbalanced parentheses. Because each is built directly with the
        /// StringAtom constructor rather than read by a parser, the parenthesis is an ordinary
        /// character inside the string and does not open or close any list.
        /// </summary>
        public static StringAtom ClosingParenNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")Name");
        public static StringAtom ClosingParenDataFieldKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")DataField");
        public static StringAtom ColumnsOpenParenKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns(");
        public static IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        public static StringAtom ColumnsCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsCount");
        public static StringAtom ValueMemberKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueMember");
        /// <summary>
        /// MinusOneValue holds -1 and ZeroValue holds 0. Together with OneValue and TwoValue, the
        /// integer atoms in the class are -1, 0, 1, 2, 3 and 4.
        /// </summary>
        public static IntegerAtom MinusOneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);
        public static IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        public static StringAtom DropDownWidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownWidth");
        /// <summary>
        /// These are the only two CharacterAtom fields. The C# literal '\\' is a single backslash
        /// character (code 92); the doubled backslash is only the escape needed in source. So
        /// BackslashCharacter holds one character, just as TCharacter holds the one letter 't'.
        /// </summary>
        public static CharacterAtom TCharacter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
        public static CharacterAtom BackslashCharacter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('\\');
        public static Compound MappingEntry196 = null;
        /// <summary>
        /// "vbTab", "Split" and "Rows" are plain names stored with their casing as written. The
        /// "vbTab" text begins with a lowercase prefix.
        /// </summary>
        public static StringAtom VbTabKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbTab");
        public static StringAtom SplitKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Split");
        public static StringAtom RowsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
        public static StringAtom UltraDataSourceTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataSource");
        public static StringAtom DataSourceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
        public static StringAtom CTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
        /// <summary>
        /// "DEFAULTPROPERTIES" is written entirely in capitals, as are "TYPEMAPS", "INHERITANCE"
        /// and "ACTIVEXTOINTRINSIC" further down. This sets them apart from the mixed-case member
        /// names used elsewhere.
        /// </summary>
        public static StringAtom DefaultPropertiesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
        public static StringAtom UltraComboTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraCombo");
        public static StringAtom ClearKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        public static StringAtom AddKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        public static StringAtom AppearancesCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.AppearancesCollection");
        /// <summary>
        /// MappingEntry204 through 214 form the longest unbroken run of Compound slots in this part
        /// of the class, with no atoms between them.
        /// </summary>
        public static Compound MappingEntry204 = null;
        public static Compound MappingEntry205 = null;
        public static Compound MappingEntry206 = null;
        public static Compound MappingEntry207 = null;
        public static Compound MappingEntry208 = null;
        public static Compound MappingEntry209 = null;
        public static Compound MappingEntry210 = null;
        public static Compound MappingEntry211 = null;
        public static Compound MappingEntry212 = null;
        public static Compound MappingEntry213 = null;
        public static Compound MappingEntry214 = null;
        /// <summary>
        /// "RemoveAll", "Remove" and, a few lines below, "Insert" are plain names, together with
        /// "Clear" and "Add" declared just above them.
        /// </summary>
        public static StringAtom RemoveAllKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAll");
        public static StringAtom RemoveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
        /// <summary>
        /// MappingEntry216 precedes 215, and 218 precedes 217. As with the earlier reorderings,
        /// each is an independent null initializer, so their order has no effect.
        /// </summary>
        public static Compound MappingEntry216 = null;
        public static Compound MappingEntry215 = null;
        public static Compound MappingEntry218 = null;
        public static StringAtom InsertKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
        public static Compound MappingEntry217 = null;
        /// <summary>
        /// "ValueList" is stored as a plain key and also as a fully qualified type name on the
        /// following line, giving two atoms with different text.
        /// </summary>
        public static StringAtom HeadStyleSetKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadStyleSet");
        public static StringAtom ValueListKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueList");
        public static StringAtom ValueListTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ValueList");
        public static Compound MappingEntry219 = null;
        public static Compound MappingEntry220 = null;
        public static Compound MappingEntry221 = null;
        public static Compound MappingEntry222 = null;
        public static Compound MappingEntry224 = null;
        public static Compound MappingEntry223 = null;
        public static StringAtom ColumnsCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");
        public static Compound MappingEntry225 = null;
        public static StringAtom ValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        /// <summary>
        /// "SelStart" and "SelLength" are the shorter counterparts of the SelectionStart and
        /// SelectionLength atoms declared earlier. Each of the four is a separate value.
        /// </summary>
        public static StringAtom SelStartKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");
        public static Compound MappingEntry226 = null;
        public static StringAtom SelLengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
        public static StringAtom UltraGridCellTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
        public static Compound MappingEntry227 = null;
        public static Compound MappingEntry228 = null;
        public static Compound MappingEntry229 = null;
        public static Compound MappingEntry230 = null;
        /// <summary>
        /// Three AllowColSwapping members are declared with full dotted prefixes: WithinGroup,
        /// NotAllowed and Default. The bare enum type name comes after them, in the field called
        /// AllowColSwappingKeyName.
        /// </summary>
        public static StringAtom AllowColSwappingWithinGroupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
        public static Compound MappingEntry231 = null;
        public static StringAtom AllowColSwappingNotAllowedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
        public static StringAtom AllowColSwappingDefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
        public static StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// The text "_VbControlExtender_Intrinsic" contains underscores both at the start and
        /// inside. It is stored exactly as written, like the other underscore-prefixed texts.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static StringAtom AllowColSwappingKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
        public static StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Compound MappingEntry232 = null;
        public static StringAtom EmptyStringKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// MappingEntry233 and MappingEntry234 are the last declared fields. Like every Compound
        /// slot in the class, they hold null until some assignment replaces them.
        /// </summary>
        public static Compound MappingEntry233 = null;
        public static Compound MappingEntry234 = null;
    }
}
