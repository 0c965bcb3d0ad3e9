/*
 * Holds a fixed table of shared S-expression atoms and rule slots as public static fields of one
 * class, with no methods. The string atoms wrap fully qualified Windows Forms and System.Drawing
 * type and enum member names, bare property, event and method names, Threed check-box constants
 * and a few plain-word markers. The integer atoms wrap 0 through 15 and 99. The 242 Compound slots
 * start out null and nothing here fills them. Each value is built once by a static field
 * initializer when the type is first used, and every reader then shares that same object.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Uisffe_Mjcsbsz_drarovel
{
    /// <summary>
    /// Serialization covers instance fields only, and the class declares none, so a serialized
    /// instance carries none of these atoms or slots. Each process gets its static values from the
    /// initializers instead.
    /// </summary>
    [System.Serializable()]
    public class xxxxx
    {
        /// <summary>
        /// Does nothing, because all state is static. Fields are reached through the class name, as
        /// in xxxxx.ClickEventName, and an instance adds no data of its own.
        /// </summary>
        public xxxxx()
        {
        }

        /// <summary>
        /// CompoundRule001 through CompoundRule242 all start null, and no line here assigns one. A
        /// read that finds no Compound stored gets null, and calling a member on it throws
        /// NullReferenceException. The fields are static and not readonly, so storing a Compound
        /// into a slot replaces it for every reader in the process. The number exists only in the
        /// name: nothing here indexes the slots as an array, so each slot must be referenced by its
        /// exact name.
        /// </summary>
        public static Compound CompoundRule001 = null;

        public static Compound CompoundRule002 = null;

        public static Compound CompoundRule003 = null;

        public static Compound CompoundRule004 = null;

        public static Compound CompoundRule005 = null;

        public static Compound CompoundRule006 = null;

        public static Compound CompoundRule007 = null;

        public static Compound CompoundRule008 = null;

        public static Compound CompoundRule009 = null;

        public static Compound CompoundRule010 = null;

        public static Compound CompoundRule011 = null;

        public static Compound CompoundRule012 = null;

        public static Compound CompoundRule013 = null;

        public static Compound CompoundRule014 = null;

        public static Compound CompoundRule015 = null;

        public static Compound CompoundRule016 = null;

        public static Compound CompoundRule017 = null;

        public static Compound CompoundRule018 = null;

        public static Compound CompoundRule019 = null;

        public static Compound CompoundRule020 = null;

        public static Compound CompoundRule021 = null;

        public static Compound CompoundRule022 = null;

        public static Compound CompoundRule023 = null;

        public static Compound CompoundRule024 = null;

        public static Compound CompoundRule025 = null;

        public static Compound CompoundRule026 = null;

        public static Compound CompoundRule027 = null;

        public static Compound CompoundRule028 = null;

        public static Compound CompoundRule029 = null;

        public static Compound CompoundRule030 = null;

        public static Compound CompoundRule031 = null;

        public static Compound CompoundRule032 = null;

        public static Compound CompoundRule033 = null;

        public static Compound CompoundRule034 = null;

        public static Compound CompoundRule035 = null;

        public static Compound CompoundRule036 = null;

        public static Compound CompoundRule037 = null;

        public static Compound CompoundRule038 = null;

        public static Compound CompoundRule039 = null;

        public static Compound CompoundRule040 = null;

        public static Compound CompoundRule041 = null;

        public static Compound CompoundRule042 = null;

        public static Compound CompoundRule043 = null;

        public static Compound CompoundRule044 = null;

        public static Compound CompoundRule045 = null;

        public static Compound CompoundRule046 = null;

        public static Compound CompoundRule047 = null;

        public static Compound CompoundRule048 = null;

        public static Compound CompoundRule049 = null;

        public static Compound CompoundRule050 = null;

        public static Compound CompoundRule051 = null;

        public static Compound CompoundRule052 = null;

        public static Compound CompoundRule053 = null;

        public static Compound CompoundRule054 = null;

        public static Compound CompoundRule055 = null;

        public static Compound CompoundRule056 = null;

        public static Compound CompoundRule057 = null;

        public static Compound CompoundRule058 = null;

        public static Compound CompoundRule059 = null;

        public static Compound CompoundRule060 = null;

        public static Compound CompoundRule061 = null;

        public static Compound CompoundRule062 = null;

        public static Compound CompoundRule063 = null;

        public static Compound CompoundRule064 = null;

        public static Compound CompoundRule065 = null;

        public static Compound CompoundRule066 = null;

        public static Compound CompoundRule067 = null;

        public static Compound CompoundRule068 = null;

        public static Compound CompoundRule069 = null;

        public static Compound CompoundRule070 = null;

        public static Compound CompoundRule071 = null;

        public static Compound CompoundRule072 = null;

        public static Compound CompoundRule073 = null;

        public static Compound CompoundRule074 = null;

        public static Compound CompoundRule075 = null;

        public static Compound CompoundRule076 = null;

        public static Compound CompoundRule077 = null;

        public static Compound CompoundRule078 = null;

        public static Compound CompoundRule079 = null;

        public static Compound CompoundRule080 = null;

        public static Compound CompoundRule081 = null;

        public static Compound CompoundRule082 = null;

        public static Compound CompoundRule083 = null;

        public static Compound CompoundRule084 = null;

        public static Compound CompoundRule085 = null;

        public static Compound CompoundRule086 = null;

        public static Compound CompoundRule087 = null;

        public static Compound CompoundRule088 = null;

        public static Compound CompoundRule089 = null;

        public static Compound CompoundRule090 = null;

        public static Compound CompoundRule091 = null;

        public static Compound CompoundRule092 = null;

        public static Compound CompoundRule093 = null;

        public static Compound CompoundRule094 = null;

        public static Compound CompoundRule095 = null;

        public static Compound CompoundRule096 = null;

        public static Compound CompoundRule097 = null;

        public static Compound CompoundRule098 = null;

        public static Compound CompoundRule099 = null;

        public static Compound CompoundRule100 = null;

        public static Compound CompoundRule101 = null;

        public static Compound CompoundRule102 = null;

        public static Compound CompoundRule103 = null;

        public static Compound CompoundRule104 = null;

        public static Compound CompoundRule105 = null;

        public static Compound CompoundRule106 = null;

        public static Compound CompoundRule107 = null;

        public static Compound CompoundRule108 = null;

        public static Compound CompoundRule109 = null;

        public static Compound CompoundRule110 = null;

        public static Compound CompoundRule111 = null;

        public static Compound CompoundRule112 = null;

        public static Compound CompoundRule113 = null;

        public static Compound CompoundRule114 = null;

        public static Compound CompoundRule115 = null;

        public static Compound CompoundRule116 = null;

        public static Compound CompoundRule117 = null;

        public static Compound CompoundRule118 = null;

        public static Compound CompoundRule119 = null;

        public static Compound CompoundRule120 = null;

        public static Compound CompoundRule121 = null;

        public static Compound CompoundRule122 = null;

        public static Compound CompoundRule123 = null;

        public static Compound CompoundRule124 = null;

        public static Compound CompoundRule125 = null;

        public static Compound CompoundRule126 = null;

        public static Compound CompoundRule127 = null;

        public static Compound CompoundRule128 = null;

        public static Compound CompoundRule129 = null;

        public static Compound CompoundRule130 = null;

        public static Compound CompoundRule131 = null;

        public static Compound CompoundRule132 = null;

        public static Compound CompoundRule133 = null;

        public static Compound CompoundRule134 = null;

        public static Compound CompoundRule135 = null;

        public static Compound CompoundRule136 = null;

        public static Compound CompoundRule137 = null;

        public static Compound CompoundRule138 = null;

        public static Compound CompoundRule139 = null;

        public static Compound CompoundRule140 = null;

        public static Compound CompoundRule141 = null;

        public static Compound CompoundRule142 = null;

        public static Compound CompoundRule143 = null;

        public static Compound CompoundRule144 = null;

        public static Compound CompoundRule145 = null;

        public static Compound CompoundRule146 = null;

        public static Compound CompoundRule147 = null;

        public static Compound CompoundRule148 = null;

        public static Compound CompoundRule149 = null;

        public static Compound CompoundRule150 = null;

        public static Compound CompoundRule151 = null;

        public static Compound CompoundRule152 = null;

        public static Compound CompoundRule153 = null;

        public static Compound CompoundRule154 = null;

        public static Compound CompoundRule155 = null;

        public static Compound CompoundRule156 = null;

        public static Compound CompoundRule157 = null;

        public static Compound CompoundRule158 = null;

        public static Compound CompoundRule159 = null;

        public static Compound CompoundRule160 = null;

        public static Compound CompoundRule161 = null;

        public static Compound CompoundRule162 = null;

        public static Compound CompoundRule163 = null;

        public static Compound CompoundRule164 = null;

        public static Compound CompoundRule165 = null;

        public static Compound CompoundRule166 = null;

        public static Compound CompoundRule167 = null;

        public static Compound CompoundRule168 = null;

        public static Compound CompoundRule169 = null;

        public static Compound CompoundRule170 = null;

        public static Compound CompoundRule171 = null;

        public static Compound CompoundRule172 = null;

        public static Compound CompoundRule173 = null;

        public static Compound CompoundRule174 = null;

        public static Compound CompoundRule175 = null;

        public static Compound CompoundRule176 = null;

        public static Compound CompoundRule177 = null;

        public static Compound CompoundRule178 = null;

        public static Compound CompoundRule179 = null;

        public static Compound CompoundRule180 = null;

        public static Compound CompoundRule181 = null;

        public static Compound CompoundRule182 = null;

        public static Compound CompoundRule183 = null;

        public static Compound CompoundRule184 = null;

        public static Compound CompoundRule185 = null;

        public static Compound CompoundRule186 = null;

        public static Compound CompoundRule187 = null;

        public static Compound CompoundRule188 = null;

        public static Compound CompoundRule189 = null;

        public static Compound CompoundRule190 = null;

        public static Compound CompoundRule191 = null;

        public static Compound CompoundRule192 = null;

        public static Compound CompoundRule193 = null;

        public static Compound CompoundRule194 = null;

        public static Compound CompoundRule195 = null;

        public static Compound CompoundRule196 = null;

        public static Compound CompoundRule197 = null;

        public static Compound CompoundRule198 = null;

        public static Compound CompoundRule199 = null;

        public static Compound CompoundRule200 = null;

        public static Compound CompoundRule201 = null;

        public static Compound CompoundRule202 = null;

        public static Compound CompoundRule203 = null;

        public static Compound CompoundRule204 = null;

        public static Compound CompoundRule205 = null;

        public static Compound CompoundRule206 = null;

        public static Compound CompoundRule207 = null;

        public static Compound CompoundRule208 = null;

        public static Compound CompoundRule209 = null;

        public static Compound CompoundRule210 = null;

        public static Compound CompoundRule211 = null;

        public static Compound CompoundRule212 = null;

        public static Compound CompoundRule213 = null;

        public static Compound CompoundRule214 = null;

        public static Compound CompoundRule215 = null;

        public static Compound CompoundRule216 = null;

        public static Compound CompoundRule217 = null;

        public static Compound CompoundRule218 = null;

        public static Compound CompoundRule219 = null;

        public static Compound CompoundRule220 = null;

        public static Compound CompoundRule221 = null;

        public static Compound CompoundRule222 = null;

        public static Compound CompoundRule223 = null;

        public static Compound CompoundRule224 = null;

        public static Compound CompoundRule225 = null;

        public static Compound CompoundRule226 = null;

        public static Compound CompoundRule227 = null;

        public static Compound CompoundRule228 = null;

        public static Compound CompoundRule229 = null;

        public static Compound CompoundRule230 = null;

        public static Compound CompoundRule231 = null;

        public static Compound CompoundRule232 = null;

        public static Compound CompoundRule233 = null;

        public static Compound CompoundRule234 = null;

        public static Compound CompoundRule235 = null;

        public static Compound CompoundRule236 = null;

        public static Compound CompoundRule237 = null;

        public static Compound CompoundRule238 = null;

        public static Compound CompoundRule239 = null;

        public static Compound CompoundRule240 = null;

        public static Compound CompoundRule241 = null;

        /// <summary>
        /// The three-digit padding keeps the names in numeric order when sorted as text:
        /// CompoundRule099 sorts before CompoundRule100, whereas CompoundRule99 would sort after
        /// CompoundRule100. A slot added after this one would follow the same pattern as
        /// CompoundRule243.
        /// </summary>
        public static Compound CompoundRule242 = null;

        /// <summary>
        /// The initializers from here down run in textual order when the type is first used. None
        /// of them reads another field, so moving a declaration does not change any value. These
        /// fields are not readonly either, so assigning a new atom to one changes what every later
        /// reader sees.
        /// </summary>
        public static StringAtom MappedMarker = new StringAtom("mapped");

        /// <summary>
        /// Event names are held bare, with no control or type prefix, so the same atom serves
        /// whatever object the name is attached to.
        /// </summary>
        public static StringAtom KeyDownEventName = new StringAtom("KeyDown");

        public static StringAtom ClickEventName = new StringAtom("Click");

        /// <summary>
        /// Begins with a dot, unlike ImagePropertyName. Joining a name such as "cmdOk" with this
        /// text gives "cmdOk.Image", while the plain property atom gives just "Image".
        /// PictureSuffix and PictureBackgroundSuffix follow the same leading-dot form.
        /// </summary>
        public static StringAtom ImageSuffix = new StringAtom(".Image");

        public static StringAtom ImagePropertyName = new StringAtom("Image");

        /// <summary>
        /// Type names here carry their full namespace, as in System.Windows.Forms.RadioButton, so
        /// the text names the type without relying on any imported namespace.
        /// </summary>
        public static StringAtom RadioButtonTypeName = new StringAtom("System.Windows.Forms.RadioButton");

        public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");

        /// <summary>
        /// "SSStandard" here and "ssStandard" in SsStandardValue differ only in letter case. They
        /// are separate atoms with separate text, so swapping the two fields changes the text each
        /// user receives.
        /// </summary>
        public static StringAtom SsStandardStyle = new StringAtom("SSStandard");

        public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");

        /// <summary>
        /// ImageLayoutTypeName and ContentAlignmentTypeName name the enum types whose member values
        /// appear further down as separate fully qualified atoms.
        /// </summary>
        public static StringAtom ImageLayoutTypeName = new StringAtom("System.Windows.Forms.ImageLayout");

        public static StringAtom ContentAlignmentTypeName = new StringAtom("System.Drawing.ContentAlignment");

        /// <summary>
        /// The dotted three-part path is held as one atom rather than being split into a type and a
        /// member. Anything needing just "Value" must take it from this text.
        /// </summary>
        public static StringAtom SsCheckValueName = new StringAtom("Threed.SSCheck.Value");

        public static StringAtom CheckStateTypeName = new StringAtom("System.Windows.Forms.CheckState");

        /// <summary>
        /// Each of the three CheckState values is immediately followed by a Threed check-box
        /// constant: Indeterminate then ssCBGrayed, Checked then ssCBChecked, Unchecked then
        /// ssCBUnchecked. Together the three CheckState entries cover every member of
        /// System.Windows.Forms.CheckState.
        /// </summary>
        public static StringAtom CheckStateIndeterminateValue = new StringAtom("System.Windows.Forms.CheckState.Indeterminate");

        public static StringAtom SsCbGrayedValue = new StringAtom("Threed.Constants_CheckBoxValue.ssCBGrayed");

        public static StringAtom CheckStateCheckedValue = new StringAtom("System.Windows.Forms.CheckState.Checked");

        public static StringAtom SsCbCheckedValue = new StringAtom("Threed.Constants_CheckBoxValue.ssCBChecked");

        public static StringAtom CheckStateUncheckedValue = new StringAtom("System.Windows.Forms.CheckState.Unchecked");

        public static StringAtom SsCbUncheckedValue = new StringAtom("Threed.Constants_CheckBoxValue.ssCBUnchecked");

        /// <summary>
        /// "CheckState" and "Checked" are two distinct property names, each with its own atom.
        /// Neither is derived from the other, and CheckStateTypeName holds the fully qualified enum
        /// type name rather than either of them.
        /// </summary>
        public static StringAtom CheckStatePropertyName = new StringAtom("CheckState");

        public static StringAtom CheckedPropertyName = new StringAtom("Checked");

        /// <summary>
        /// These two values use a lowercase "ss" prefix, like the Threed constants above, but they
        /// are held without any enum type path in front.
        /// </summary>
        public static StringAtom SsWrappedValue = new StringAtom("ssWrapped");

        public static StringAtom SsStandardValue = new StringAtom("ssStandard");

        public static StringAtom CheckAlignPropertyName = new StringAtom("CheckAlign");

        public static StringAtom CheckBoxTypeName = new StringAtom("System.Windows.Forms.CheckBox");

        /// <summary>
        /// Method names are held without parentheses or arguments, so "Refresh" and "ToString" are
        /// just the identifiers.
        /// </summary>
        public static StringAtom RefreshMethodName = new StringAtom("Refresh");

        public static StringAtom ToStringMethodName = new StringAtom("ToString");

        /// <summary>
        /// "Tag" here and "TagVariant" in TagVariantPropertyName further down are distinct texts,
        /// so each needs its own atom.
        /// </summary>
        public static StringAtom TagPropertyName = new StringAtom("Tag");

        public static StringAtom IndexPropertyName = new StringAtom("Index");

        public static StringAtom RoundedCornersPropertyName = new StringAtom("RoundedCorners");

        public static StringAtom PictureUseMaskPropertyName = new StringAtom("PictureUseMask");

        public static StringAtom PictureMaskColorPropertyName = new StringAtom("PictureMaskColor");

        /// <summary>
        /// A bare interface name with no namespace, unlike the fully qualified Windows Forms type
        /// names around it. The text is used exactly as written.
        /// </summary>
        public static StringAtom IPictureDispTypeName = new StringAtom("IPictureDisp");

        /// <summary>
        /// Carries the same leading dot as ImageSuffix, so it is meant to be appended after a
        /// preceding name rather than stand alone.
        /// </summary>
        public static StringAtom PictureSuffix = new StringAtom(".Picture");

        public static StringAtom OutlinePropertyName = new StringAtom("Outline");

        public static StringAtom MarqueeStylePropertyName = new StringAtom("MarqueeStyle");

        public static StringAtom MarqueeDirectionPropertyName = new StringAtom("MarqueeDirection");

        public static StringAtom MarqueeDelayPropertyName = new StringAtom("MarqueeDelay");

        public static StringAtom FloodShowPctPropertyName = new StringAtom("FloodShowPct");

        public static StringAtom FloodPercentPropertyName = new StringAtom("FloodPercent");

        public static StringAtom FloodColorPropertyName = new StringAtom("FloodColor");

        /// <summary>
        /// Like the other property names in this block, the text has no type prefix. "Font",
        /// "DataField" and "DragIcon" are stored exactly as spelled.
        /// </summary>
        public static StringAtom FontPropertyName = new StringAtom("Font");

        public static StringAtom DataFieldPropertyName = new StringAtom("DataField");

        public static StringAtom DragIconPropertyName = new StringAtom("DragIcon");

        /// <summary>
        /// "CaptionStyle" and "Caption" are separate atoms even though one text begins with the
        /// other. "_Caption" is yet another atom, declared later as ObjectCaptionPropertyName.
        /// </summary>
        public static StringAtom CaptionStylePropertyName = new StringAtom("CaptionStyle");

        public static StringAtom CaptionPropertyName = new StringAtom("Caption");

        public static StringAtom BorderWidthPropertyName = new StringAtom("BorderWidth");

        public static StringAtom BevelWidthPropertyName = new StringAtom("BevelWidth");

        /// <summary>
        /// The three BorderStyle values cover every member of System.Windows.Forms.BorderStyle:
        /// FixedSingle, Fixed3D and None. The type name itself is in BorderStyleTypeName.
        /// </summary>
        public static StringAtom BorderStyleFixedSingleValue = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");

        public static StringAtom BorderStyleFixed3DValue = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");

        public static StringAtom BorderStyleNoneValue = new StringAtom("System.Windows.Forms.BorderStyle.None");

        /// <summary>
        /// Same text as the last segment of BorderStyleTypeName, but a separate, shorter atom
        /// holding only the property name.
        /// </summary>
        public static StringAtom BorderStylePropertyName = new StringAtom("BorderStyle");

        public static StringAtom BevelInnerPropertyName = new StringAtom("BevelInner");

        public static StringAtom BackStylePropertyName = new StringAtom("BackStyle");

        public static StringAtom BackColorPropertyName = new StringAtom("BackColor");

        public static StringAtom AutoSizePropertyName = new StringAtom("AutoSize");

        public static StringAtom TextAlignPropertyName = new StringAtom("TextAlign");

        public static StringAtom AlignmentPropertyName = new StringAtom("Alignment");

        /// <summary>
        /// These nine values cover every member of System.Drawing.ContentAlignment. They are
        /// grouped by column (center, then right, then left) and run from bottom to top within each
        /// column.
        /// </summary>
        public static StringAtom ContentAlignmentBottomCenterValue = new StringAtom("System.Drawing.ContentAlignment.BottomCenter");

        public static StringAtom ContentAlignmentMiddleCenterValue = new StringAtom("System.Drawing.ContentAlignment.MiddleCenter");

        public static StringAtom ContentAlignmentTopCenterValue = new StringAtom("System.Drawing.ContentAlignment.TopCenter");

        public static StringAtom ContentAlignmentBottomRightValue = new StringAtom("System.Drawing.ContentAlignment.BottomRight");

        public static StringAtom ContentAlignmentMiddleRightValue = new StringAtom("System.Drawing.ContentAlignment.MiddleRight");

        public static StringAtom ContentAlignmentTopRightValue = new StringAtom("System.Drawing.ContentAlignment.TopRight");

        public static StringAtom ContentAlignmentBottomLeftValue = new StringAtom("System.Drawing.ContentAlignment.BottomLeft");

        public static StringAtom ContentAlignmentMiddleLeftValue = new StringAtom("System.Drawing.ContentAlignment.MiddleLeft");

        public static StringAtom ContentAlignmentTopLeftValue = new StringAtom("System.Drawing.ContentAlignment.TopLeft");

        /// <summary>
        /// The DockStyle values are listed Right, Left, Bottom, Top, then None. Each holds the full
        /// System.Windows.Forms.DockStyle path, while DockPropertyName holds just "Dock".
        /// </summary>
        public static StringAtom DockStyleRightValue = new StringAtom("System.Windows.Forms.DockStyle.Right");

        public static StringAtom DockStyleLeftValue = new StringAtom("System.Windows.Forms.DockStyle.Left");

        public static StringAtom DockStyleBottomValue = new StringAtom("System.Windows.Forms.DockStyle.Bottom");

        public static StringAtom DockStyleTopValue = new StringAtom("System.Windows.Forms.DockStyle.Top");

        public static StringAtom DockStyleNoneValue = new StringAtom("System.Windows.Forms.DockStyle.None");

        public static StringAtom DockPropertyName = new StringAtom("Dock");

        /// <summary>
        /// The texts in this group start with an underscore that the field names drop. For example,
        /// VersionPropertyName holds "_Version", so code must use the atom's text, not the field
        /// name.
        /// </summary>
        public static StringAtom VersionPropertyName = new StringAtom("_Version");

        public static StringAtom ExtentYPropertyName = new StringAtom("_ExtentY");

        public static StringAtom ExtentXPropertyName = new StringAtom("_ExtentX");

        /// <summary>
        /// Holds "_Caption", which is different from CaptionPropertyName's "Caption". Using one in
        /// place of the other yields a different name.
        /// </summary>
        public static StringAtom ObjectCaptionPropertyName = new StringAtom("_Caption");

        public static StringAtom TagVariantPropertyName = new StringAtom("TagVariant");

        /// <summary>
        /// Fully qualified like the other control type names here, and kept separate from
        /// GroupBoxTypeName, declared further down.
        /// </summary>
        public static StringAtom PanelTypeName = new StringAtom("System.Windows.Forms.Panel");

        public static StringAtom VisiblePropertyName = new StringAtom("Visible");

        public static StringAtom TabIndexPropertyName = new StringAtom("TabIndex");

        /// <summary>
        /// "PictureFrames" is a plain property name. It shares no atom with PictureSuffix or
        /// PictureBackgroundSuffix despite the common start.
        /// </summary>
        public static StringAtom PictureFramesPropertyName = new StringAtom("PictureFrames");

        /// <summary>
        /// These three ImageLayout values pair with ImageLayoutTypeName above and
        /// BackgroundImageLayoutPropertyName below. Each holds the full
        /// System.Windows.Forms.ImageLayout path.
        /// </summary>
        public static StringAtom ImageLayoutTileValue = new StringAtom("System.Windows.Forms.ImageLayout.Tile");

        public static StringAtom ImageLayoutStretchValue = new StringAtom("System.Windows.Forms.ImageLayout.Stretch");

        public static StringAtom ImageLayoutCenterValue = new StringAtom("System.Windows.Forms.ImageLayout.Center");

        public static StringAtom BackgroundImageLayoutPropertyName = new StringAtom("BackgroundImageLayout");

        /// <summary>
        /// Lives in System.Drawing rather than System.Windows.Forms, like the ContentAlignment
        /// values, so its namespace prefix differs from most of the other type names.
        /// </summary>
        public static StringAtom DrawingImageTypeName = new StringAtom("System.Drawing.Image");

        /// <summary>
        /// A third leading-dot suffix, alongside ImageSuffix and PictureSuffix. Appended to a name
        /// such as "frmMain", it gives "frmMain.PictureBackground".
        /// </summary>
        public static StringAtom PictureBackgroundSuffix = new StringAtom(".PictureBackground");

        /// <summary>
        /// "GetObject", the lowercase "resources" and "CType" are kept with their exact letter
        /// case. Any text comparison or output built from these atoms depends on that spelling.
        /// </summary>
        public static StringAtom GetObjectMethodName = new StringAtom("GetObject");

        public static StringAtom ResourcesName = new StringAtom("resources");

        public static StringAtom CTypeName = new StringAtom("CType");

        public static StringAtom BackgroundImagePropertyName = new StringAtom("BackgroundImage");

        /// <summary>
        /// Contains a hyphen and ends with "!", so unlike the other names here it is not a valid C#
        /// identifier. The text must be kept exactly as written.
        /// </summary>
        public static StringAtom MatchCaseOption = new StringAtom("match-case!");

        public static StringAtom CcCustomValue = new StringAtom("ccCustom");

        /// <summary>
        /// The integer atoms Cursor0Value through Cursor15Value and Cursor99Value each hold the
        /// number in their name. They are declared from 99 down to 0, interleaved with
        /// System.Windows.Forms.Cursors member names, but no code here ties a particular number to
        /// a particular name.
        /// </summary>
        public static IntegerAtom Cursor99Value = new IntegerAtom(99);

        public static IntegerAtom Cursor15Value = new IntegerAtom(15);

        /// <summary>
        /// System.Windows.Forms.Cursors is a class of static Cursor properties, not an enum. Each
        /// of these atoms therefore names a property path, not an enum member.
        /// </summary>
        public static StringAtom CursorsHelpValue = new StringAtom("System.Windows.Forms.Cursors.Help");

        public static IntegerAtom Cursor14Value = new IntegerAtom(14);

        public static StringAtom CursorsAppStartingValue = new StringAtom("System.Windows.Forms.Cursors.AppStarting");

        public static IntegerAtom Cursor13Value = new IntegerAtom(13);

        public static StringAtom CursorsNoValue = new StringAtom("System.Windows.Forms.Cursors.No");

        public static IntegerAtom Cursor12Value = new IntegerAtom(12);

        public static StringAtom CursorsWaitCursorValue = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");

        public static IntegerAtom Cursor11Value = new IntegerAtom(11);

        public static StringAtom CursorsUpArrowValue = new StringAtom("System.Windows.Forms.Cursors.UpArrow");

        public static IntegerAtom Cursor10Value = new IntegerAtom(10);

        public static StringAtom CursorsSizeWEValue = new StringAtom("System.Windows.Forms.Cursors.SizeWE");

        public static IntegerAtom Cursor9Value = new IntegerAtom(9);

        public static StringAtom CursorsSizeNWSEValue = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");

        public static IntegerAtom Cursor8Value = new IntegerAtom(8);

        public static StringAtom CursorsSizeNSValue = new StringAtom("System.Windows.Forms.Cursors.SizeNS");

        public static IntegerAtom Cursor7Value = new IntegerAtom(7);

        public static StringAtom CursorsSizeNESWValue = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");

        public static IntegerAtom Cursor6Value = new IntegerAtom(6);

        public static StringAtom CursorsSizeAllValue = new StringAtom("System.Windows.Forms.Cursors.SizeAll");

        public static IntegerAtom Cursor5Value = new IntegerAtom(5);

        public static IntegerAtom Cursor4Value = new IntegerAtom(4);

        public static StringAtom CursorsIBeamValue = new StringAtom("System.Windows.Forms.Cursors.IBeam");

        public static IntegerAtom Cursor3Value = new IntegerAtom(3);

        public static StringAtom CursorsCrossValue = new StringAtom("System.Windows.Forms.Cursors.Cross");

        public static IntegerAtom Cursor2Value = new IntegerAtom(2);

        public static StringAtom CursorsArrowValue = new StringAtom("System.Windows.Forms.Cursors.Arrow");

        public static IntegerAtom Cursor1Value = new IntegerAtom(1);

        public static StringAtom CursorsDefaultValue = new StringAtom("System.Windows.Forms.Cursors.Default");

        public static IntegerAtom Cursor0Value = new IntegerAtom(0);

        /// <summary>
        /// "Cursor" matches the last segment of CursorTypeName but is a separate atom holding only
        /// the property name.
        /// </summary>
        public static StringAtom CursorPropertyName = new StringAtom("Cursor");

        /// <summary>
        /// Two members joined by a dot are held in one atom, so "Handle.ToInt32" is a member path
        /// rather than a single identifier.
        /// </summary>
        public static StringAtom HandleToInt32MethodName = new StringAtom("Handle.ToInt32");

        public static StringAtom ForeColorPropertyName = new StringAtom("ForeColor");

        public static StringAtom EnabledPropertyName = new StringAtom("Enabled");

        public static StringAtom ParentPropertyName = new StringAtom("Parent");

        /// <summary>
        /// "Text" is a separate atom from both CaptionPropertyName and ObjectCaptionPropertyName.
        /// The three texts differ, so none can stand in for another.
        /// </summary>
        public static StringAtom TextPropertyName = new StringAtom("Text");

        public static StringAtom GroupBoxTypeName = new StringAtom("System.Windows.Forms.GroupBox");

        /// <summary>
        /// The four FlatStyle values cover every member of System.Windows.Forms.FlatStyle: Flat,
        /// Popup, Standard and System. FlatStyleTypeName, declared below them, holds the type name
        /// alone.
        /// </summary>
        public static StringAtom FlatStyleFlatValue = new StringAtom("System.Windows.Forms.FlatStyle.Flat");

        public static StringAtom FlatStylePopupValue = new StringAtom("System.Windows.Forms.FlatStyle.Popup");

        public static StringAtom FlatStyleStandardValue = new StringAtom("System.Windows.Forms.FlatStyle.Standard");

        public static StringAtom FlatStyleSystemValue = new StringAtom("System.Windows.Forms.FlatStyle.System");

        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all-caps plain words, unlike the dotted
        /// .NET names elsewhere. Together with the lowercase "mapped" at the top, they are the
        /// marker atoms in this table.
        /// </summary>
        public static StringAtom TypeMapsMarker = new StringAtom("TYPEMAPS");

        /// <summary>
        /// The leading underscore is part of the text and must be kept, as with the other
        /// underscore-prefixed names above.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");

        public static StringAtom InheritanceMarker = new StringAtom("INHERITANCE");

        public static StringAtom FlatStyleTypeName = new StringAtom("System.Windows.Forms.FlatStyle");

        public static StringAtom ActiveXToIntrinsicMarker = new StringAtom("ACTIVEXTOINTRINSIC");

        public static StringAtom EmptyStringValue = new StringAtom("");
    }
}
