/*
 * Keeps a fixed set of s-expression atoms and empty compound slots as public static fields of one
 * serializable class, so other code can share the same atom instances instead of building new
 * ones. Each StringAtom created here takes a literal: a property or method name, a dotted member
 * chain, a fully qualified type or enum member path from the grid, combo, editor and data-source
 * libraries, or one of a few all-capital words. The 295 numbered Compound fields, and the later
 * compound fields declared with full type names, start as null, and nothing in this class assigns
 * them. All values come from static field initializers, which C# runs in textual order when the
 * type is initialized. Two fields copy atoms out of other mapping classes during that step instead
 * of creating their own.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECPquTfu_drarovel
{
  using System;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  /// <summary>
  /// Marks the class for runtime serialization. Static fields are never part of a serialized object
  /// graph, and the class declares no instance fields, so a serialized UpgradeMappingTable carries
  /// no data. In any process that reads it back, every atom and slot comes only from this type's
  /// own static initializers.
  /// </summary>
  [Serializable()]
  public class UpgradeMappingTable
  {
    /// <summary>
    /// The constructor does nothing. Every member is static, so an instance neither holds nor
    /// changes any part of the table, and all access goes through the type name.
    /// </summary>
    public UpgradeMappingTable()
    {
    }
    /// <summary>
    /// Compound001 through Compound295 form one unbroken run of 295 slots, numbered with
    /// three-digit zero padding. A slot number maps to its field name by padding, so slot 7 is
    /// Compound007 and slot 150 is Compound150. Each slot is public, static and not readonly: any
    /// code may store a compound in it, and every later reader sees that one shared value. Until a
    /// slot is assigned, reading it yields null, so code that walks or matches against a slot has
    /// to handle null before using it.
    /// </summary>
    public static Compound Compound001 = null;
    public static Compound Compound002 = null;
    public static Compound Compound003 = null;
    public static Compound Compound004 = null;
    public static Compound Compound005 = null;
    public static Compound Compound006 = null;
    public static Compound Compound007 = null;
    public static Compound Compound008 = null;
    public static Compound Compound009 = null;
    public static Compound Compound010 = null;
    public static Compound Compound011 = null;
    public static Compound Compound012 = null;
    public static Compound Compound013 = null;
    public static Compound Compound014 = null;
    public static Compound Compound015 = null;
    public static Compound Compound016 = null;
    public static Compound Compound017 = null;
    public static Compound Compound018 = null;
    public static Compound Compound019 = null;
    public static Compound Compound020 = null;
    public static Compound Compound021 = null;
    public static Compound Compound022 = null;
    public static Compound Compound023 = null;
    public static Compound Compound024 = null;
    public static Compound Compound025 = null;
    public static Compound Compound026 = null;
    public static Compound Compound027 = null;
    public static Compound Compound028 = null;
    public static Compound Compound029 = null;
    public static Compound Compound030 = null;
    public static Compound Compound031 = null;
    public static Compound Compound032 = null;
    public static Compound Compound033 = null;
    public static Compound Compound034 = null;
    public static Compound Compound035 = null;
    public static Compound Compound036 = null;
    public static Compound Compound037 = null;
    public static Compound Compound038 = null;
    public static Compound Compound039 = null;
    public static Compound Compound040 = null;
    public static Compound Compound041 = null;
    public static Compound Compound042 = null;
    public static Compound Compound043 = null;
    public static Compound Compound044 = null;
    public static Compound Compound045 = null;
    public static Compound Compound046 = null;
    public static Compound Compound047 = null;
    public static Compound Compound048 = null;
    public static Compound Compound049 = null;
    public static Compound Compound050 = null;
    public static Compound Compound051 = null;
    public static Compound Compound052 = null;
    public static Compound Compound053 = null;
    public static Compound Compound054 = null;
    public static Compound Compound055 = null;
    public static Compound Compound056 = null;
    public static Compound Compound057 = null;
    public static Compound Compound058 = null;
    public static Compound Compound059 = null;
    public static Compound Compound060 = null;
    public static Compound Compound061 = null;
    public static Compound Compound062 = null;
    public static Compound Compound063 = null;
    public static Compound Compound064 = null;
    public static Compound Compound065 = null;
    public static Compound Compound066 = null;
    public static Compound Compound067 = null;
    public static Compound Compound068 = null;
    public static Compound Compound069 = null;
    public static Compound Compound070 = null;
    public static Compound Compound071 = null;
    public static Compound Compound072 = null;
    public static Compound Compound073 = null;
    public static Compound Compound074 = null;
    public static Compound Compound075 = null;
    public static Compound Compound076 = null;
    public static Compound Compound077 = null;
    public static Compound Compound078 = null;
    public static Compound Compound079 = null;
    public static Compound Compound080 = null;
    public static Compound Compound081 = null;
    public static Compound Compound082 = null;
    public static Compound Compound083 = null;
    public static Compound Compound084 = null;
    public static Compound Compound085 = null;
    public static Compound Compound086 = null;
    public static Compound Compound087 = null;
    public static Compound Compound088 = null;
    public static Compound Compound089 = null;
    public static Compound Compound090 = null;
    public static Compound Compound091 = null;
    public static Compound Compound092 = null;
    public static Compound Compound093 = null;
    public static Compound Compound094 = null;
    public static Compound Compound095 = null;
    public static Compound Compound096 = null;
    public static Compound Compound097 = null;
    public static Compound Compound098 = null;
    public static Compound Compound099 = null;
    /// <summary>
    /// Compound100 is where the padding stops adding a leading zero. Names from Compound001 to
    /// Compound099 carry one or two leading zeros, and from here on all three digits are
    /// significant. Ordinal sorting of the names therefore matches numeric order across the whole
    /// run.
    /// </summary>
    public static Compound Compound100 = null;
    public static Compound Compound101 = null;
    public static Compound Compound102 = null;
    public static Compound Compound103 = null;
    public static Compound Compound104 = null;
    public static Compound Compound105 = null;
    public static Compound Compound106 = null;
    public static Compound Compound107 = null;
    public static Compound Compound108 = null;
    public static Compound Compound109 = null;
    public static Compound Compound110 = null;
    public static Compound Compound111 = null;
    public static Compound Compound112 = null;
    public static Compound Compound113 = null;
    public static Compound Compound114 = null;
    public static Compound Compound115 = null;
    public static Compound Compound116 = null;
    public static Compound Compound117 = null;
    public static Compound Compound118 = null;
    public static Compound Compound119 = null;
    public static Compound Compound120 = null;
    public static Compound Compound121 = null;
    public static Compound Compound122 = null;
    public static Compound Compound123 = null;
    public static Compound Compound124 = null;
    public static Compound Compound125 = null;
    public static Compound Compound126 = null;
    public static Compound Compound127 = null;
    public static Compound Compound128 = null;
    public static Compound Compound129 = null;
    public static Compound Compound130 = null;
    public static Compound Compound131 = null;
    public static Compound Compound132 = null;
    public static Compound Compound133 = null;
    public static Compound Compound134 = null;
    public static Compound Compound135 = null;
    public static Compound Compound136 = null;
    public static Compound Compound137 = null;
    public static Compound Compound138 = null;
    public static Compound Compound139 = null;
    public static Compound Compound140 = null;
    public static Compound Compound141 = null;
    public static Compound Compound142 = null;
    public static Compound Compound143 = null;
    public static Compound Compound144 = null;
    public static Compound Compound145 = null;
    public static Compound Compound146 = null;
    public static Compound Compound147 = null;
    public static Compound Compound148 = null;
    public static Compound Compound149 = null;
    public static Compound Compound150 = null;
    public static Compound Compound151 = null;
    public static Compound Compound152 = null;
    public static Compound Compound153 = null;
    public static Compound Compound154 = null;
    public static Compound Compound155 = null;
    public static Compound Compound156 = null;
    public static Compound Compound157 = null;
    public static Compound Compound158 = null;
    public static Compound Compound159 = null;
    public static Compound Compound160 = null;
    public static Compound Compound161 = null;
    public static Compound Compound162 = null;
    public static Compound Compound163 = null;
    public static Compound Compound164 = null;
    public static Compound Compound165 = null;
    public static Compound Compound166 = null;
    public static Compound Compound167 = null;
    public static Compound Compound168 = null;
    public static Compound Compound169 = null;
    public static Compound Compound170 = null;
    public static Compound Compound171 = null;
    public static Compound Compound172 = null;
    public static Compound Compound173 = null;
    public static Compound Compound174 = null;
    public static Compound Compound175 = null;
    public static Compound Compound176 = null;
    public static Compound Compound177 = null;
    public static Compound Compound178 = null;
    public static Compound Compound179 = null;
    public static Compound Compound180 = null;
    public static Compound Compound181 = null;
    public static Compound Compound182 = null;
    public static Compound Compound183 = null;
    public static Compound Compound184 = null;
    public static Compound Compound185 = null;
    public static Compound Compound186 = null;
    public static Compound Compound187 = null;
    public static Compound Compound188 = null;
    public static Compound Compound189 = null;
    public static Compound Compound190 = null;
    public static Compound Compound191 = null;
    public static Compound Compound192 = null;
    public static Compound Compound193 = null;
    public static Compound Compound194 = null;
    public static Compound Compound195 = null;
    public static Compound Compound196 = null;
    public static Compound Compound197 = null;
    public static Compound Compound198 = null;
    public static Compound Compound199 = null;
    public static Compound Compound200 = null;
    public static Compound Compound201 = null;
    public static Compound Compound202 = null;
    public static Compound Compound203 = null;
    public static Compound Compound204 = null;
    public static Compound Compound205 = null;
    public static Compound Compound206 = null;
    public static Compound Compound207 = null;
    public static Compound Compound208 = null;
    public static Compound Compound209 = null;
    public static Compound Compound210 = null;
    public static Compound Compound211 = null;
    public static Compound Compound212 = null;
    public static Compound Compound213 = null;
    public static Compound Compound214 = null;
    public static Compound Compound215 = null;
    public static Compound Compound216 = null;
    public static Compound Compound217 = null;
    public static Compound Compound218 = null;
    public static Compound Compound219 = null;
    public static Compound Compound220 = null;
    public static Compound Compound221 = null;
    public static Compound Compound222 = null;
    public static Compound Compound223 = null;
    public static Compound Compound224 = null;
    public static Compound Compound225 = null;
    public static Compound Compound226 = null;
    public static Compound Compound227 = null;
    public static Compound Compound228 = null;
    public static Compound Compound229 = null;
    public static Compound Compound230 = null;
    public static Compound Compound231 = null;
    public static Compound Compound232 = null;
    public static Compound Compound233 = null;
    public static Compound Compound234 = null;
    public static Compound Compound235 = null;
    public static Compound Compound236 = null;
    public static Compound Compound237 = null;
    public static Compound Compound238 = null;
    public static Compound Compound239 = null;
    public static Compound Compound240 = null;
    public static Compound Compound241 = null;
    public static Compound Compound242 = null;
    public static Compound Compound243 = null;
    public static Compound Compound244 = null;
    public static Compound Compound245 = null;
    public static Compound Compound246 = null;
    public static Compound Compound247 = null;
    public static Compound Compound248 = null;
    public static Compound Compound249 = null;
    public static Compound Compound250 = null;
    public static Compound Compound251 = null;
    public static Compound Compound252 = null;
    public static Compound Compound253 = null;
    public static Compound Compound254 = null;
    public static Compound Compound255 = null;
    public static Compound Compound256 = null;
    public static Compound Compound257 = null;
    public static Compound Compound258 = null;
    public static Compound Compound259 = null;
    public static Compound Compound260 = null;
    public static Compound Compound261 = null;
    public static Compound Compound262 = null;
    public static Compound Compound263 = null;
    public static Compound Compound264 = null;
    public static Compound Compound265 = null;
    public static Compound Compound266 = null;
    public static Compound Compound267 = null;
    public static Compound Compound268 = null;
    public static Compound Compound269 = null;
    public static Compound Compound270 = null;
    public static Compound Compound271 = null;
    public static Compound Compound272 = null;
    public static Compound Compound273 = null;
    public static Compound Compound274 = null;
    public static Compound Compound275 = null;
    public static Compound Compound276 = null;
    public static Compound Compound277 = null;
    public static Compound Compound278 = null;
    public static Compound Compound279 = null;
    public static Compound Compound280 = null;
    public static Compound Compound281 = null;
    public static Compound Compound282 = null;
    public static Compound Compound283 = null;
    public static Compound Compound284 = null;
    public static Compound Compound285 = null;
    public static Compound Compound286 = null;
    public static Compound Compound287 = null;
    public static Compound Compound288 = null;
    public static Compound Compound289 = null;
    public static Compound Compound290 = null;
    public static Compound Compound291 = null;
    public static Compound Compound292 = null;
    public static Compound Compound293 = null;
    public static Compound Compound294 = null;
    /// <summary>
    /// Compound295 is the highest numbered slot, so any generated index above 295 has no matching
    /// field. The string atoms that follow are created, not left null, so from here the
    /// declarations hold live instances as soon as the type is initialized.
    /// </summary>
    public static Compound Compound295 = null;
    /// <summary>
    /// From here each field builds one atom, and the field name mostly follows the atom's text, so
    /// ColOffsetAtom holds "ColOffset". Because each static field holds a single instance, code
    /// that compares atoms by reference sees the same object at every use. A newly constructed atom
    /// with equal text is a separate object. These fields are not readonly either, so an assignment
    /// anywhere replaces the instance that every later reader gets.
    /// </summary>
    public static StringAtom ColOffsetAtom = new StringAtom("ColOffset");
    public static StringAtom TextRightAtom = new StringAtom("TextRight");
    /// <summary>
    /// Four families share the suffixes Right, Left and Bottom: Text, Picture, Button and
    /// ButtonToCol. Each family member is a separate atom with its full text, for example
    /// "ButtonToColLeft", not a prefix atom combined with a suffix atom.
    /// </summary>
    public static StringAtom TextLeftAtom = new StringAtom("TextLeft");
    public static StringAtom TextBottomAtom = new StringAtom("TextBottom");
    public static StringAtom PictureRightAtom = new StringAtom("PictureRight");
    public static StringAtom PictureLeftAtom = new StringAtom("PictureLeft");
    public static StringAtom PictureBottomAtom = new StringAtom("PictureBottom");
    public static StringAtom MnemonicAtom = new StringAtom("Mnemonic");
    public static StringAtom ColumnAtom = new StringAtom("Column");
    public static StringAtom ButtonToColRightAtom = new StringAtom("ButtonToColRight");
    public static StringAtom ButtonToColLeftAtom = new StringAtom("ButtonToColLeft");
    public static StringAtom ButtonToColBottomAtom = new StringAtom("ButtonToColBottom");
    public static StringAtom ButtonRightAtom = new StringAtom("ButtonRight");
    public static StringAtom ButtonLeftAtom = new StringAtom("ButtonLeft");
    public static StringAtom ButtonBottomAtom = new StringAtom("ButtonBottom");
    /// <summary>
    /// The field name ends in "Id", but the text ends in uppercase "ID". Only the text is stored,
    /// so a case-sensitive match has to look for "ButtonBitmapID".
    /// </summary>
    public static StringAtom ButtonBitmapIdAtom = new StringAtom("ButtonBitmapID");
    /// <summary>
    /// CheckStateCheckedAtom holds a full enum member path, while CheckStateAtom holds only the
    /// bare property name. Long dotted texts throughout this class name types or enum members, and
    /// short ones name properties or methods.
    /// </summary>
    public static StringAtom CheckStateCheckedAtom = new StringAtom("System.Windows.Forms.CheckState.Checked");
    public static StringAtom CheckStateAtom = new StringAtom("CheckState");
    public static StringAtom DisplayTextAtom = new StringAtom("DisplayText");
    public static StringAtom DataValueAtom = new StringAtom("DataValue");
    public static StringAtom ButtonsAtom = new StringAtom("Buttons");
    public static StringAtom NumberOfButtonsAtom = new StringAtom("NumberOfButtons");
    public static StringAtom AddRangeAtom = new StringAtom("AddRange");
    /// <summary>
    /// The type path and the identifier text beside it differ in form. "_valueListItem" starts with
    /// an underscore and a lowercase letter. The same underscore prefix appears on "_ExtentY",
    /// "_ExtentX", "_Version", "_UltraDataColumn", "_UltraGridColumn", "_UltraGridBand",
    /// "_appearanceItem" and "_StockProps".
    /// </summary>
    public static StringAtom ValueListItemTypeAtom = new StringAtom("Infragistics.Win.ValueListItem");
    public static StringAtom ValueListItemVariableAtom = new StringAtom("_valueListItem");
    public static StringAtom ItemsAtom = new StringAtom("Items");
    public static StringAtom EnabledAtom = new StringAtom("Enabled");
    public static StringAtom CheckedIndexAtom = new StringAtom("CheckedIndex");
    public static StringAtom TabIndexAtom = new StringAtom("TabIndex");
    /// <summary>
    /// ExtentYAtom, ExtentXAtom and VersionAtom keep their leading underscore in the text. Matching
    /// a name written without the underscore, such as "Version", will not hit VersionAtom.
    /// </summary>
    public static StringAtom ExtentYAtom = new StringAtom("_ExtentY");
    public static StringAtom ExtentXAtom = new StringAtom("_ExtentX");
    public static StringAtom VersionAtom = new StringAtom("_Version");
    public static StringAtom UltraOptionSetTypeAtom = new StringAtom("Infragistics.Win.UltraWinEditors.UltraOptionSet");
    /// <summary>
    /// MappedAtom and NoMapAtom are all lowercase, unlike the capitalised property names around
    /// them. Their texts are "mapped" and "nomap", so neither is a prefix of the other.
    /// </summary>
    public static StringAtom MappedAtom = new StringAtom("mapped");
    public static StringAtom BookmarkAtom = new StringAtom("Bookmark");
    public static StringAtom IndexAtom = new StringAtom("Index");
    public static StringAtom NoMapAtom = new StringAtom("nomap");
    /// <summary>
    /// ColumnStyleTypeAtom holds the type path. The member atoms further down extend it with one
    /// more segment, such as ".Button" or ".Edit".
    /// </summary>
    public static StringAtom ColumnStyleTypeAtom = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle");
    public static StringAtom ValueListItemsAtom = new StringAtom("ValueListItems");
    public static StringAtom AddItemAtom = new StringAtom("AddItem");
    /// <summary>
    /// The text contains a tilde between "VB" and "TwipsToPixelsX". A match has to include that
    /// character, so "TwipsToPixelsX" on its own does not equal this atom.
    /// </summary>
    public static StringAtom TwipsToPixelsXAtom = new StringAtom("VB~TwipsToPixelsX");
    public static StringAtom WidthAtom = new StringAtom("Width");
    public static StringAtom TagAtom = new StringAtom("Tag");
    /// <summary>
    /// Five ColumnStyle members are declared: Button, DropDown, CheckBox, EditButton and Edit. The
    /// text of ColumnStyleEditAtom is a prefix of ColumnStyleEditButtonAtom's text. A StartsWith
    /// test on "...ColumnStyle.Edit" therefore also accepts EditButton, and only exact equality
    /// tells the two apart.
    /// </summary>
    public static StringAtom ColumnStyleButtonAtom = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.Button");
    public static StringAtom ColumnStyleDropDownAtom = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown");
    public static StringAtom ColumnStyleCheckBoxAtom = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox");
    public static StringAtom ColumnStyleEditButtonAtom = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton");
    public static StringAtom ColumnStyleEditAtom = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.Edit");
    public static StringAtom StyleAtom = new StringAtom("Style");
    public static StringAtom FormatAtom = new StringAtom("Format");
    public static StringAtom DropDownHwnAtom = new StringAtom("DropDownHwn");
    /// <summary>
    /// The text uses the plural "Appearances", while DisplayLayoutForeColorAtom and
    /// DisplayLayoutBackColorAtom use the singular "DisplayLayout.Appearance". So this text is not
    /// a prefix of those.
    /// </summary>
    public static StringAtom DisplayLayoutAppearancesAtom = new StringAtom("DisplayLayout.Appearances");
    /// <summary>
    /// ButtonDisplayStyleOnCellActivateAtom and ButtonDisplayStyleAlwaysAtom are enum member paths.
    /// ButtonDisplayStyleAtom next to them holds only the property name.
    /// </summary>
    public static StringAtom ButtonDisplayStyleOnCellActivateAtom = new StringAtom("Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate");
    public static StringAtom ButtonDisplayStyleAlwaysAtom = new StringAtom("Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always");
    public static StringAtom ButtonDisplayStyleAtom = new StringAtom("ButtonDisplayStyle");
    public static StringAtom CellValueAtom = new StringAtom("CellValue");
    public static StringAtom TextAtom = new StringAtom("Text");
    public static StringAtom HiddenAtom = new StringAtom("Hidden");
    /// <summary>
    /// MaskModeIncludeBothAtom is the only mask-mode member declared. MaskDisplayModeAtom and
    /// MaskInputAtom hold property names, and MaskAtom and PromptIncludeAtom further down hold
    /// shorter names in the same area.
    /// </summary>
    public static StringAtom MaskModeIncludeBothAtom = new StringAtom("Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth");
    public static StringAtom MaskDisplayModeAtom = new StringAtom("MaskDisplayMode");
    public static StringAtom MaskInputAtom = new StringAtom("MaskInput");
    /// <summary>
    /// The text "typeof" is all lowercase, while "GetType" beside it is Pascal case. A
    /// case-insensitive comparison is not needed to tell them apart, because the letters also
    /// differ.
    /// </summary>
    public static StringAtom TypeOfAtom = new StringAtom("typeof");
    public static StringAtom GetTypeAtom = new StringAtom("GetType");
    public static StringAtom UltraDataColumnVariableAtom = new StringAtom("_UltraDataColumn");
    public static StringAtom DataTypeAtom = new StringAtom("DataType");
    public static StringAtom VertScrollBarAtom = new StringAtom("VertScrollBar");
    /// <summary>
    /// Three Activation members are declared: ActivateOnly, NoEdit and AllowEdit.
    /// CellActivationAtom holds the property name, and LockedAtom holds the separate "Locked" name.
    /// </summary>
    public static StringAtom ActivationActivateOnlyAtom = new StringAtom("Infragistics.Win.UltraWinGrid.Activation.ActivateOnly");
    public static StringAtom ActivationNoEditAtom = new StringAtom("Infragistics.Win.UltraWinGrid.Activation.NoEdit");
    public static StringAtom ActivationAllowEditAtom = new StringAtom("Infragistics.Win.UltraWinGrid.Activation.AllowEdit");
    public static StringAtom CellActivationAtom = new StringAtom("CellActivation");
    public static StringAtom LockedAtom = new StringAtom("Locked");
    /// <summary>
    /// Three CharacterCasing members from the Windows Forms namespace are declared: Lower, Upper
    /// and Normal. Their texts start with "System.Windows.Forms." rather than with the grid library
    /// namespace used by most other paths.
    /// </summary>
    public static StringAtom CharacterCasingLowerAtom = new StringAtom("System.Windows.Forms.CharacterCasing.Lower");
    public static StringAtom CharacterCasingUpperAtom = new StringAtom("System.Windows.Forms.CharacterCasing.Upper");
    public static StringAtom CharacterCasingNormalAtom = new StringAtom("System.Windows.Forms.CharacterCasing.Normal");
    public static StringAtom CharacterCasingAtom = new StringAtom("CharacterCasing");
    /// <summary>
    /// CaseAtom, MaxLengthAtom and FieldLenAtom are bare names. "MaxLength" and "FieldLen" share no
    /// common prefix, so matching one never matches the other.
    /// </summary>
    public static StringAtom CaseAtom = new StringAtom("Case");
    public static StringAtom MaxLengthAtom = new StringAtom("MaxLength");
    public static StringAtom FieldLenAtom = new StringAtom("FieldLen");
    public static StringAtom CaptionAtom = new StringAtom("Caption");
    public static StringAtom HeadForeColorAtom = new StringAtom("HeadForeColor");
    public static StringAtom HeadBackColorAtom = new StringAtom("HeadBackColor");
    /// <summary>
    /// The whole dotted chain "Header.Appearance.TextHAlign" is held as one atom. HeaderAtom and
    /// TextHAlignAtom hold single segments of it, and there is no atom for the bare segment
    /// "Appearance" in that chain other than AppearanceAtom further down.
    /// </summary>
    public static StringAtom HeaderAppearanceTextHAlignAtom = new StringAtom("Header.Appearance.TextHAlign");
    /// <summary>
    /// HAlignDefaultAtom sits apart from the other HAlign members. Together with Right, Left and
    /// Center further down, four HAlign members are declared, plus the type path in HAlignTypeAtom.
    /// </summary>
    public static StringAtom HAlignDefaultAtom = new StringAtom("Infragistics.Win.HAlign.Default");
    public static StringAtom HeaderAtom = new StringAtom("Header");
    public static StringAtom CaptionAlignmentAtom = new StringAtom("CaptionAlignment");
    public static StringAtom TextHAlignAtom = new StringAtom("TextHAlign");
    public static StringAtom CellAppearanceAtom = new StringAtom("CellAppearance");
    public static StringAtom AlignmentAtom = new StringAtom("Alignment");
    public static StringAtom UltraGridColumnVariableAtom = new StringAtom("_UltraGridColumn");
    public static StringAtom ItemAtom = new StringAtom("Item");
    public static StringAtom UltraGridColumnTypeAtom = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridColumn");
    /// <summary>
    /// These five texts omit the leading "Infragistics.Win." that the matching Scrollbars atoms
    /// further down carry. For example, "UltraWinGrid.Scrollbars.None" is a suffix of
    /// ScrollbarsNoneAtom's text: exact comparison keeps them distinct, while an EndsWith test on
    /// the short form matches both.
    /// </summary>
    public static StringAtom ShortScrollbarsAutomaticAtom = new StringAtom("UltraWinGrid.Scrollbars.Automatic");
    public static StringAtom ShortScrollbarsBothAtom = new StringAtom("UltraWinGrid.Scrollbars.Both");
    public static StringAtom ShortScrollbarsVerticalAtom = new StringAtom("UltraWinGrid.Scrollbars.Vertical");
    public static StringAtom ShortScrollbarsHorizontalAtom = new StringAtom("UltraWinGrid.Scrollbars.Horizontal");
    public static StringAtom ShortScrollbarsNoneAtom = new StringAtom("UltraWinGrid.Scrollbars.None");
    /// <summary>
    /// ScrollbarsTypeAtom is the type path. ScrollbarsAtom further down holds only the property
    /// name "Scrollbars".
    /// </summary>
    public static StringAtom ScrollbarsTypeAtom = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars");
    /// <summary>
    /// Two UIElementBorderStyle members are declared, Solid and None, along with the type path in
    /// BorderStyleTypeAtom.
    /// </summary>
    public static StringAtom BorderStyleSolidAtom = new StringAtom("Infragistics.Win.UIElementBorderStyle.Solid");
    public static StringAtom BorderStyleNoneAtom = new StringAtom("Infragistics.Win.UIElementBorderStyle.None");
    public static StringAtom BorderStyleTypeAtom = new StringAtom("Infragistics.Win.UIElementBorderStyle");
    /// <summary>
    /// Two TabNavigation members are declared, NextControl and NextCell, along with their type
    /// path.
    /// </summary>
    public static StringAtom TabNavigationNextControlAtom = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextControl");
    public static StringAtom TabNavigationNextCellAtom = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextCell");
    public static StringAtom TabNavigationTypeAtom = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation");
    /// <summary>
    /// This text starts with a lowercase "ss" prefix and is not a dotted path. It is the only atom
    /// here in that form.
    /// </summary>
    public static StringAtom ColCapAlignUseColumnAlignmentAtom = new StringAtom("ssColCapAlignUseColumnAlignment");
    public static StringAtom HAlignRightAtom = new StringAtom("Infragistics.Win.HAlign.Right");
    public static StringAtom HAlignLeftAtom = new StringAtom("Infragistics.Win.HAlign.Left");
    public static StringAtom HAlignCenterAtom = new StringAtom("Infragistics.Win.HAlign.Center");
    public static StringAtom HAlignTypeAtom = new StringAtom("Infragistics.Win.HAlign");
    /// <summary>
    /// MovePrevious, MoveNext, MoveLast and MoveFirst are four separate method-name atoms. The
    /// combo row actions PrevRow, NextRow, LastRow and FirstRow further down use different words,
    /// such as "Prev" rather than "Previous".
    /// </summary>
    public static StringAtom MovePreviousAtom = new StringAtom("MovePrevious");
    public static StringAtom MoveNextAtom = new StringAtom("MoveNext");
    public static StringAtom MoveLastAtom = new StringAtom("MoveLast");
    public static StringAtom MoveFirstAtom = new StringAtom("MoveFirst");
    public static StringAtom CellsAtom = new StringAtom("Cells");
    public static StringAtom AddNewAtom = new StringAtom("AddNew");
    /// <summary>
    /// UltraGridRowTypeAtom holds the row type path, and TempRowAtom holds the identifier text
    /// "tmpRow". That text starts lowercase and has no underscore, unlike the other
    /// identifier-style atoms.
    /// </summary>
    public static StringAtom UltraGridRowTypeAtom = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridRow");
    public static StringAtom TempRowAtom = new StringAtom("tmpRow");
    public static StringAtom VisibleAtom = new StringAtom("Visible");
    public static StringAtom NameAtom = new StringAtom("Name");
    /// <summary>
    /// "Handle.ToInt32" is a member chain held as one atom without parentheses. Splitting it at the
    /// dot would give "Handle" and "ToInt32", and neither has an atom of its own here.
    /// </summary>
    public static StringAtom HandleToInt32Atom = new StringAtom("Handle.ToInt32");
    public static StringAtom FontAtom = new StringAtom("Font");
    public static StringAtom DisplayLayoutForeColorAtom = new StringAtom("DisplayLayout.Appearance.ForeColor");
    public static StringAtom DisplayLayoutBackColorAtom = new StringAtom("DisplayLayout.Appearance.BackColor");
    public static StringAtom UltraDropDownTypeAtom = new StringAtom("Infragistics.Win.UltraWinGrid.UltraDropDown");
    /// <summary>
    /// UseExtractRowCountAtom and UseExactRowCountAtom, further down, hold different texts.
    /// "Extract" has an extra "tr", and each atom matches only its own spelling.
    /// </summary>
    public static StringAtom UseExtractRowCountAtom = new StringAtom("UseExtractRowCount");
    /// <summary>
    /// "Selected.Rows" is a two-segment chain kept whole. RowsAtom further down holds only "Rows".
    /// </summary>
    public static StringAtom SelectedRowsAtom = new StringAtom("Selected.Rows");
    public static StringAtom RebindAtom = new StringAtom("Rebind");
    /// <summary>
    /// Four row-moving UltraComboAction members are declared here. CloseDropdown and Dropdown,
    /// further down, complete the six combo actions in this class.
    /// </summary>
    public static StringAtom ComboActionPrevRowAtom = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow");
    public static StringAtom ComboActionNextRowAtom = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow");
    public static StringAtom ComboActionLastRowAtom = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow");
    public static StringAtom ComboActionFirstRowAtom = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow");
    public static StringAtom MinDropDownItemsAtom = new StringAtom("MinDropDownItems");
    public static StringAtom MaxDropDownItemsAtom = new StringAtom("MaxDropDownItems");
    public static StringAtom IsItemInListAtom = new StringAtom("IsItemInList");
    /// <summary>
    /// HeaderFontDataAtom and DisplayLayoutFontDataAtom both end in ".FontData" but have different
    /// prefixes. Only their full texts distinguish them.
    /// </summary>
    public static StringAtom HeaderFontDataAtom = new StringAtom("DisplayLayout.Override.HeaderAppearance.FontData");
    public static StringAtom DisplayLayoutFontDataAtom = new StringAtom("DisplayLayout.Appearance.FontData");
    public static StringAtom FieldSeparatorAtom = new StringAtom("FieldSeparator");
    /// <summary>
    /// The four row colour paths vary on two axes: RowAppearance or RowAlternateAppearance, and
    /// ForeColor or BackColor. This gives exactly four combinations, each as one whole-path atom.
    /// </summary>
    public static StringAtom RowForeColorAtom = new StringAtom("DisplayLayout.Override.RowAppearance.ForeColor");
    public static StringAtom RowAlternateForeColorAtom = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.ForeColor");
    public static StringAtom RowBackColorAtom = new StringAtom("DisplayLayout.Override.RowAppearance.BackColor");
    public static StringAtom RowAlternateBackColorAtom = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.BackColor");
    /// <summary>
    /// RefreshRowReloadDataAtom is the only RefreshRow member declared. RefreshAtom holds the
    /// method name on its own.
    /// </summary>
    public static StringAtom RefreshRowReloadDataAtom = new StringAtom("Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData");
    public static StringAtom RefreshAtom = new StringAtom("Refresh");
    public static StringAtom UltraGridBandVariableAtom = new StringAtom("_UltraGridBand");
    public static StringAtom ColHeadersVisibleAtom = new StringAtom("ColHeadersVisible");
    public static StringAtom ForeColorAtom = new StringAtom("ForeColor");
    public static StringAtom AppearanceAtom = new StringAtom("Appearance");
    /// <summary>
    /// AppearanceTypeAtom holds the type path, AppearanceAtom the bare property name, and
    /// AppearanceItemVariableAtom the underscore identifier "_appearanceItem".
    /// </summary>
    public static StringAtom AppearanceTypeAtom = new StringAtom("Infragistics.Win.Appearance");
    public static StringAtom AppearanceItemVariableAtom = new StringAtom("_appearanceItem");
    public static StringAtom BackColorAtom = new StringAtom("BackColor");
    /// <summary>
    /// Both DefaultableBoolean members, False and True, are declared, and AllowNullAtom holds the
    /// property name beside them. There is no atom for a Default member of that enum.
    /// </summary>
    public static StringAtom DefaultableBooleanFalseAtom = new StringAtom("Infragistics.Win.DefaultableBoolean.False");
    public static StringAtom DefaultableBooleanTrueAtom = new StringAtom("Infragistics.Win.DefaultableBoolean.True");
    public static StringAtom AllowNullAtom = new StringAtom("AllowNull");
    /// <summary>
    /// The full-path Scrollbars members are interleaved with integer atoms: Automatic comes before
    /// FourAtom, and Both comes before ThreeAtom. Textual placement affects only initialization
    /// order. Nothing in this class links any scrollbar atom to any integer atom.
    /// </summary>
    public static StringAtom ScrollbarsAutomaticAtom = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Automatic");
    /// <summary>
    /// FourAtom is an IntegerAtom built from the int literal 4. It is a different atom type from a
    /// StringAtom holding "4", which is not declared here.
    /// </summary>
    public static IntegerAtom FourAtom = new IntegerAtom(4);
    public static StringAtom ScrollbarsBothAtom = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Both");
    public static IntegerAtom ThreeAtom = new IntegerAtom(3);
    public static StringAtom ScrollbarsVerticalAtom = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Vertical");
    public static StringAtom ScrollbarsHorizontalAtom = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal");
    public static StringAtom ScrollbarsNoneAtom = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.None");
    public static StringAtom ScrollbarsAtom = new StringAtom("Scrollbars");
    /// <summary>
    /// Two UltraComboStyle members are declared, DropDownList and DropDown, with DropDownStyleAtom
    /// as the property name. "UltraComboStyle.DropDown" is a prefix of
    /// "UltraComboStyle.DropDownList", so only exact comparison separates them.
    /// </summary>
    public static StringAtom ComboStyleDropDownListAtom = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList");
    public static StringAtom ComboStyleDropDownAtom = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown");
    public static StringAtom DropDownStyleAtom = new StringAtom("DropDownStyle");
    /// <summary>
    /// The text "match-case!" is lowercase, hyphenated and ends in an exclamation mark. It is the
    /// only atom here in that form, and it cannot equal any property name atom.
    /// </summary>
    public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
    /// <summary>
    /// "CloseDropdown" and "Dropdown" use a lowercase d in "down". The ComboStyle and ColumnStyle
    /// atoms spell "DropDown" with a capital D, so case-sensitive comparisons treat these spellings
    /// as different.
    /// </summary>
    public static StringAtom ComboActionCloseDropdownAtom = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown");
    public static StringAtom ComboActionDropdownAtom = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown");
    public static StringAtom PerformActionAtom = new StringAtom("PerformAction");
    /// <summary>
    /// DroppedDownAtom and DropppedDownAtom hold different texts; the second has three p's. Each
    /// matches only its own spelling.
    /// </summary>
    public static StringAtom DroppedDownAtom = new StringAtom("DroppedDown");
    public static StringAtom DropppedDownAtom = new StringAtom("DropppedDown");
    public static StringAtom UseExactRowCountAtom = new StringAtom("UseExactRowCount");
    /// <summary>
    /// BevelColorFace, _StockProps, DoClick, DataField, ListAutoValidate, PromptInclude, Mask,
    /// ListAutoPosition and GroupHeaders are independent single-name atoms. None of them is a
    /// dotted path.
    /// </summary>
    public static StringAtom BevelColorFaceAtom = new StringAtom("BevelColorFace");
    public static StringAtom StockPropsAtom = new StringAtom("_StockProps");
    public static StringAtom DoClickAtom = new StringAtom("DoClick");
    public static StringAtom DataFieldAtom = new StringAtom("DataField");
    public static StringAtom ListAutoValidateAtom = new StringAtom("ListAutoValidate");
    public static StringAtom PromptIncludeAtom = new StringAtom("PromptInclude");
    public static StringAtom MaskAtom = new StringAtom("Mask");
    public static StringAtom ListAutoPositionAtom = new StringAtom("ListAutoPosition");
    public static StringAtom GroupHeadersAtom = new StringAtom("GroupHeaders");
    /// <summary>
    /// CountAtom, ColumnsAtom and ColumnsCountPathAtom relate as parts and whole: "Columns.Count"
    /// joins the texts of ColumnsAtom and CountAtom with a dot. ColumnsCountAtom further down joins
    /// them with no dot, giving "ColumnsCount".
    /// </summary>
    public static StringAtom CountAtom = new StringAtom("Count");
    public static StringAtom ColumnsAtom = new StringAtom("Columns");
    public static StringAtom ColumnsCountPathAtom = new StringAtom("Columns.Count");
    public static StringAtom BandsAtom = new StringAtom("Bands");
    /// <summary>
    /// ActiveRowAtom holds "ActiveRow", and ActiveRowIndexAtom extends it to "ActiveRow.Index". A
    /// StartsWith test on the first also accepts the second.
    /// </summary>
    public static StringAtom ActiveRowAtom = new StringAtom("ActiveRow");
    public static StringAtom ActiveRowIndexAtom = new StringAtom("ActiveRow.Index");
    /// <summary>
    /// AllowDeleteAtom and AllowAddNewAtom hold the whole chain starting "DisplayLayout.Override.".
    /// DisplayLayoutAtom and OverrideAtom hold single segments. Splitting
    /// "DisplayLayout.Override.AllowDelete" at its dots gives three texts, and only the first two
    /// have atoms here.
    /// </summary>
    public static StringAtom AllowDeleteAtom = new StringAtom("DisplayLayout.Override.AllowDelete");
    public static StringAtom DefaultRowHeightAtom = new StringAtom("DefaultRowHeight");
    public static StringAtom OverrideAtom = new StringAtom("Override");
    public static StringAtom DisplayLayoutAtom = new StringAtom("DisplayLayout");
    /// <summary>
    /// SelectionStartAtom and SelectionLengthAtom hold the long names. SelStartAtom and
    /// SelLengthAtom further down hold the short forms, so both spellings exist as separate atoms.
    /// </summary>
    public static StringAtom SelectionStartAtom = new StringAtom("SelectionStart");
    public static StringAtom SelectionLengthAtom = new StringAtom("SelectionLength");
    public static StringAtom AllowAddNewAtom = new StringAtom("DisplayLayout.Override.AllowAddNew");
    /// <summary>
    /// TwoAtom, OneAtom, MinusOneAtom and ZeroAtom are IntegerAtom constants whose values match
    /// their names. Together with ThreeAtom and FourAtom they cover the integers from -1 to 4.
    /// </summary>
    public static IntegerAtom TwoAtom = new IntegerAtom(2);
    public static StringAtom RecordsetAtom = new StringAtom("Recordset");
    public static StringAtom DataModeAtom = new StringAtom("DataMode");
    public static StringAtom DataFieldToDisplayAtom = new StringAtom("DataFieldToDisplay");
    public static StringAtom DisplayMemberAtom = new StringAtom("DisplayMember");
    /// <summary>
    /// The text is spelled "DataFiledList", with "Filed". It matches only that exact spelling, and
    /// it shares the prefix "Data" with DataFieldAtom and DataFieldToDisplayAtom but is equal to
    /// neither.
    /// </summary>
    public static StringAtom DataFiledListAtom = new StringAtom("DataFiledList");
    /// <summary>
    /// CloseParenNameAtom, CloseParenDataFieldAtom and ColumnsOpenParenAtom each hold a fragment
    /// with an unbalanced parenthesis. Placed around an index, "Columns(" then "2" then ")Name"
    /// read "Columns(2)Name". None of them equals a whole property name.
    /// </summary>
    public static StringAtom CloseParenNameAtom = new StringAtom(")Name");
    public static StringAtom CloseParenDataFieldAtom = new StringAtom(")DataField");
    public static StringAtom ColumnsOpenParenAtom = new StringAtom("Columns(");
    public static IntegerAtom OneAtom = new IntegerAtom(1);
    public static StringAtom ColumnsCountAtom = new StringAtom("ColumnsCount");
    public static StringAtom ValueMemberAtom = new StringAtom("ValueMember");
    /// <summary>
    /// MinusOneAtom is built from the negative int literal -1. It is the only negative value among
    /// the integer atoms.
    /// </summary>
    public static IntegerAtom MinusOneAtom = new IntegerAtom(-1);
    public static IntegerAtom ZeroAtom = new IntegerAtom(0);
    public static StringAtom DropDownWidthAtom = new StringAtom("DropDownWidth");
    /// <summary>
    /// LetterTAtom and BackslashAtom are CharacterAtom instances, not one-character string atoms,
    /// so they differ in type from every StringAtom here. The doubled backslash is only C#
    /// escaping: the atom holds a single backslash character.
    /// </summary>
    public static CharacterAtom LetterTAtom = new CharacterAtom('t');
    public static CharacterAtom BackslashAtom = new CharacterAtom('\\');
    /// <summary>
    /// VbTabAtom holds the five letters "vbTab" as text, not a tab character.
    /// </summary>
    public static StringAtom VbTabAtom = new StringAtom("vbTab");
    public static StringAtom SplitAtom = new StringAtom("Split");
    public static StringAtom RowsAtom = new StringAtom("Rows");
    /// <summary>
    /// UltraDataSourceTypeAtom and UltraComboTypeAtom hold type paths. DataSourceAtom and CTypeAtom
    /// hold the bare words "DataSource" and "CType".
    /// </summary>
    public static StringAtom UltraDataSourceTypeAtom = new StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataSource");
    public static StringAtom DataSourceAtom = new StringAtom("DataSource");
    public static StringAtom CTypeAtom = new StringAtom("CType");
    /// <summary>
    /// DefaultPropertiesAtom, TypeMapsAtom, InheritanceAtom and ActiveXToIntrinsicAtom are the only
    /// all-capital texts here. A case-sensitive comparison therefore never confuses them with the
    /// Pascal-case property atoms.
    /// </summary>
    public static StringAtom DefaultPropertiesAtom = new StringAtom("DEFAULTPROPERTIES");
    public static StringAtom UltraComboTypeAtom = new StringAtom("Infragistics.Win.UltraWinGrid.UltraCombo");
    /// <summary>
    /// Clear, Add, RemoveAll, Remove and Insert are separate method-name atoms. "Remove" is a
    /// prefix of "RemoveAll", so a prefix test on RemoveAtom also accepts RemoveAll.
    /// </summary>
    public static StringAtom ClearAtom = new StringAtom("Clear");
    public static StringAtom AddAtom = new StringAtom("Add");
    /// <summary>
    /// AppearancesCollectionTypeAtom, ValueListTypeAtom, ColumnsCollectionTypeAtom and
    /// UltraGridCellTypeAtom hold type paths. ValueListAtom and ValueAtom hold bare names, and
    /// "Value" is a prefix of "ValueList".
    /// </summary>
    public static StringAtom AppearancesCollectionTypeAtom = new StringAtom("Infragistics.Win.AppearancesCollection");
    public static StringAtom RemoveAllAtom = new StringAtom("RemoveAll");
    public static StringAtom RemoveAtom = new StringAtom("Remove");
    public static StringAtom HeadStyleSetAtom = new StringAtom("HeadStyleSet");
    public static StringAtom InsertAtom = new StringAtom("Insert");
    public static StringAtom ValueListTypeAtom = new StringAtom("Infragistics.Win.ValueList");
    public static StringAtom ValueListAtom = new StringAtom("ValueList");
    public static StringAtom ColumnsCollectionTypeAtom = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");
    public static StringAtom ValueAtom = new StringAtom("Value");
    public static StringAtom SelStartAtom = new StringAtom("SelStart");
    public static StringAtom SelLengthAtom = new StringAtom("SelLength");
    public static StringAtom UltraGridCellTypeAtom = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
    /// <summary>
    /// Three AllowColSwapping members are declared: WithinGroup, NotAllowed and Default. Their type
    /// path is in AllowColSwappingTypeAtom further down.
    /// </summary>
    public static StringAtom AllowColSwappingWithinGroupAtom = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
    public static StringAtom AllowColSwappingNotAllowedAtom = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
    public static StringAtom AllowColSwappingDefaultAtom = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
    public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
    /// <summary>
    /// The text has underscores both at the start and in the middle,
    /// "_VbControlExtender_Intrinsic". Only a match on that full text hits it.
    /// </summary>
    public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
    public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
    public static StringAtom AllowColSwappingTypeAtom = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
    public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
    /// <summary>
    /// EmptyAtom is a real atom instance with zero-length text, so it is distinct from a null field
    /// such as an unassigned compound slot.
    /// </summary>
    public static StringAtom EmptyAtom = new StringAtom("");
    /// <summary>
    /// The fully qualified types used from here on are the same Compound and StringAtom types that
    /// the using directives import for the fields above. The Compound fields in this run start
    /// null. Each StringAtom in the run holds text equal to its own field name, for example m4020
    /// holds "m4020".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14021 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4020 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m4020");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4026 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14025 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z14025");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14031 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4030 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m4030");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4036 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14035 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z14035");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14041 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4040 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m4040");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4046 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14045 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z14045");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14051 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4050 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m4050");
    /// <summary>
    /// Reading UpgradeMappings.m502 here makes that class initialize first if it has not already
    /// done so. This field keeps the reference read at that moment, so a later assignment to
    /// UpgradeMappings.m502 does not reach it. If the two classes' static initializers depend on
    /// each other in a cycle, the value read can still be null.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m502 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m502;
    /// <summary>
    /// m3814 creates its own atom with the text "m3814" instead of copying one from another class,
    /// unlike m502 and m1858.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m3814");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3936 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13935 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z13935");
    /// <summary>
    /// m1858 copies GridMappingTable.m1858 by the same rule as m502. GridMappingTable is
    /// initialized on first read if needed, the reference is kept from that moment, and later
    /// changes to the source field are not seen here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1858 = Zenletia.VBUpgrade.Maps.DataWidgetsGrid.GridMappingTable.m1858;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13857 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z13857");
    /// <summary>
    /// The remaining fields continue the same pattern: null compounds alternating with StringAtom
    /// fields whose text repeats the field name, such as z14055 holding "z14055".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4056 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14055 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z14055");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14061 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4060 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m4060");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4066 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14065 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z14065");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14071 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4070 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m4070");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4076 = null;
    /// <summary>
    /// z14075 is the last field initialized. By the time any static field of this class has been
    /// read, every initializer above has run in textual order.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14075 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z14075");
  }
}
