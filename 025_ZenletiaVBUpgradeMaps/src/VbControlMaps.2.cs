/*
 * Provides a process-wide table of parser values: 92 public static Compound slots and 68 public
 * static StringAtom values built from fixed texts. The class has no methods, so callers read and
 * write these fields directly through the type, and every field is state shared by all code in the
 * application domain. The StringAtom initializers run once, in textual order, no later than the
 * first access to a static field, and each produces one instance that every reader then shares. No
 * Compound slot is given a value in this class, so each reads as null until other code assigns it,
 * and readers must handle that case.
 */
namespace Zenletia.VBUpgrade.Maps {
    #pragma warning disable 1591
    #region VbControlMaps
    /// <summary>
    /// The attribute lets formatters that honor it serialize instances, but those serializers write
    /// instance fields only. Every field here is static, so a serialized instance carries none of
    /// these values and deserializing one restores none of them.
    /// </summary>
    [global::System.SerializableAttribute()]
    public class VbControlMaps {
        /// <summary>
        /// The empty constructor gives instances no state of their own. All data lives in the
        /// static fields, so creating an instance neither fills nor resets the Compound slots.
        /// </summary>
        public VbControlMaps() {
        }
        /// <summary>
        /// First of 92 slots, numbered 01 through 92, each typed as Compound and explicitly set to
        /// null, the same default a static reference field gets anyway. Each is public, static and
        /// not readonly, so any code can assign it and every later reader sees the new value. This
        /// class gives concurrent writers and readers no coordination.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound01 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound02 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound03 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound04 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound05 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound06 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound07 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound08 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound09 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound10 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound11 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound12 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound13 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound14 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound15 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound16 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound17 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound18 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound19 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound20 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound21 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound22 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound23 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound24 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound25 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound26 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound27 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound28 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound29 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound30 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound31 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound32 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound33 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound34 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound35 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound36 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound37 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound38 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound39 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound40 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound41 = null;
        /// <summary>
        /// The slots carry no meaning here beyond their suffix. Zero padding on 01 to 09 gives all
        /// 92 names the same length, so sorting them by name lists them in numeric order.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound42 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound43 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound44 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound45 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound46 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound47 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound48 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound49 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound50 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound51 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound52 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound53 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound54 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound55 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound56 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound57 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound58 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound59 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound60 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound61 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound62 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound63 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound64 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound65 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound66 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound67 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound68 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound69 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound70 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound71 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound72 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound73 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound74 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound75 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound76 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound77 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound78 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound79 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound80 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound81 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound82 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound83 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound84 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound85 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound86 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound87 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound88 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound89 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound90 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound91 = null;
        /// <summary>
        /// Last Compound slot. A caller that walks the slots by number must stop at 92, because
        /// this class declares no higher suffix.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound92 = null;
        /// <summary>
        /// The text comes from a verbatim literal and is stored exactly as written, with no escape
        /// processing. It equals FieldTypesEnumName's text followed by '.ftCheckBox', so it is that
        /// atom's three segments plus one final member segment.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldTypeCheckBoxName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftCheckBox");
        /// <summary>
        /// Same shape as the check-box atom: FieldTypesEnumName's text plus '.ftTextBox'. These
        /// member paths are separate literals and do not follow a change to the parent text, so all
        /// three must be edited together to stay consistent.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldTypeTextBoxName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftTextBox");
        /// <summary>
        /// The three-segment parent path that the two atoms above extend. Its first two segments
        /// repeat the same identifier.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldTypesEnumName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES");
        /// <summary>
        /// First of nine member paths. Each extends CommentTypeEnumName's text with one more
        /// segment, here '.Offer'; the category atom below, for example, is that same prefix
        /// followed by '.Category'.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeOfferPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Offer");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeCategoryPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Category");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeSubCategoryPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.SubCategory");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypePresentationPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Presentation");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeProductPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Product");
        /// <summary>
        /// The member segment 'Vendor_Item' keeps its underscore. This text differs from the next
        /// atom's only by the '_Item' suffix, so matching on a prefix instead of the whole text
        /// would confuse the two.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeVendorItemPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor_Item");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeVendorPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor");
        /// <summary>
        /// The segment 'Item_Master' also keeps its underscore exactly as written.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeItemMasterPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Item_Master");
        /// <summary>
        /// Last of the nine member paths. The nine final segments are all distinct, so each whole
        /// text is unique within the group.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeGetCurrentCommentsPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.GetCurrentComments");
        /// <summary>
        /// Parent path for the nine atoms above. Its first two segments equal the whole text of
        /// CommentTypeFormName, so its text is that text plus '.eCommentType'.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeEnumName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType");
        /// <summary>
        /// Single-segment identifier texts start here. LastRowName and LastColName form a pair
        /// whose texts differ only in their last three letters.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastRowName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"LastRow");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastColName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"LastCol");
        /// <summary>
        /// A two-segment path whose two segments are identical. The popup-comment and comment-form
        /// atoms further down share this repeated shape, while the title-bar atom's second segment
        /// adds a leading 'c'.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_ToolTip.SOLTEZO_ToolTip");
        /// <summary>
        /// The text uses a lowercase 'g' in 'SetgcVars', where the field name capitalizes it. Code
        /// that compares texts by exact case must use the spelling in the literal, not the field
        /// name.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetGcVarsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SetgcVars");
        /// <summary>
        /// 'Initialized' and 'InitializeProps', a few fields down, share their first ten characters
        /// and first differ at the eleventh. Only a whole-text comparison separates them reliably.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitializedName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Initialized");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayPopupName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayPopup");
        /// <summary>
        /// YPosName is declared before XPosName. Declaration order affects only the order of static
        /// initialization, not either value.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YPosName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"YPos");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XPosName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"XPos");
        /// <summary>
        /// The text is 'SQL' in capitals, while the field name writes 'Sql'.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SQL");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Font");
        /// <summary>
        /// 'Comment' is a leading substring of several other texts in this class, such as
        /// 'CommentRecords' and 'CommentType', so only whole-text comparison tells them apart.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Comment");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PopupCommentTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_PopupComment.SOLTEZO_PopupComment");
        /// <summary>
        /// 'VarsIn' is a plain identifier text with no dotted segments, like the other single-word
        /// atoms around it.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarsInName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VarsIn");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearGridName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ClearGrid");
        /// <summary>
        /// See the note on 'Initialized'. This text begins with the same ten characters and
        /// continues with 'Props'.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitializePropsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"InitializeProps");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveDataName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SaveData");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckIfDirtyName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CheckIfDirty");
        /// <summary>
        /// 'ReadData', in the next field, is a leading substring of this text
        /// 'ReadData_ItemVendor'. The longer atom is declared first, which changes neither value.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadDataItemVendorName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ReadData_ItemVendor");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadDataName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ReadData");
        /// <summary>
        /// 'CommentRecords' is a prefix of 'CommentRecordsTotal' in the next field, another pair
        /// that needs whole-text comparison.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentRecordsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CommentRecords");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentRecordsTotalName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CommentRecordsTotal");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Enabled");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetBoldColumnTitlesName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SetBoldColumnTitles");
        /// <summary>
        /// The SkuID and VendorID texts end in uppercase 'ID', while their field names use 'Id'.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkuIdName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SkuID");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VendorIdName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VendorID");
        /// <summary>
        /// IsDataSaved and IsDataChanged share the 'IsData' prefix and differ only in the final
        /// word.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsDataSavedName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"IsDataSaved");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsDataChangedName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"IsDataChanged");
        /// <summary>
        /// The text is the bare 'CommentType', not the dotted path held by CommentTypeEnumName. The
        /// two atoms are independent literals, and neither is derived from the other.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CommentType");
        /// <summary>
        /// There are three button-flag texts: 'ShowSaveButton', 'ShowSaveExitButton' and
        /// 'ShowExitButton'. The first is not a prefix of the second, because 'Exit' sits between
        /// 'Save' and 'Button'.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSaveButtonName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowSaveButton");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSaveExitButtonName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowSaveExitButton");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowExitButtonName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowExitButton");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowToolBarName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowToolBar");
        /// <summary>
        /// Despite 'Form' in the field name, the text holds no such segment. It is the repeated
        /// two-segment path, which equals exactly the first two segments of CommentTypeEnumName's
        /// text.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeFormName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Refresh");
        /// <summary>
        /// The text 'BorderStyle' is only the last segment of BorderStyleEnumName's dotted text,
        /// not the full path.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"BorderStyle");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"BackColor");
        /// <summary>
        /// TitleBarColorRight and TitleBarColorLeft are declared apart, with OleColorName between
        /// them. Declaration order affects only initialization order.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarColorRightName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TitleBarColorRight");
        /// <summary>
        /// 'OLE_COLOR' keeps its capitals and underscore exactly as given.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColorName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"OLE_COLOR");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarColorLeftName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TitleBarColorLeft");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Caption");
        /// <summary>
        /// ShowMinimize and ShowClose follow the same 'Show' prefix pattern as the button flags
        /// above, so each needs whole-text comparison against them.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowMinimizeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowMinimize");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowCloseName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowClose");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GradientOnName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"GradientOn");
        /// <summary>
        /// Two segments, where the second is the first with a leading 'c'. This differs from the
        /// repeated-segment paths elsewhere in this class.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarControlTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_TitleBar.cSOLTEZO_TitleBar");
        /// <summary>
        /// First of three member paths on System.Windows.Forms.BorderStyle, each equal to
        /// BorderStyleEnumName's text plus one segment. Together Fixed3D, FixedSingle and None
        /// cover every member that enum defines.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3DName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.BorderStyle.Fixed3D");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.BorderStyle.FixedSingle");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.BorderStyle.None");
        /// <summary>
        /// Uppercase single-word keys begin here: 'TYPEMAPS', 'INHERITANCE', 'ACTIVEXTOINTRINSIC'
        /// and 'VB6ACTIVEXTOINTRINSIC'.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TYPEMAPS");
        /// <summary>
        /// The text '_VbControlExtender_Intrinsic' has a leading underscore and writes 'Vb' in
        /// mixed case, while VbControlExtenderName's text is 'VBControlExtender'. Ordinal
        /// comparisons treat these two spellings of the stem as different.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"_VbControlExtender_Intrinsic");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"INHERITANCE");
        /// <summary>
        /// Parent text for the three border-style member atoms above, though it is declared after
        /// them. None of these initializers reads another field, so the order has no effect on any
        /// value.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleEnumName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.BorderStyle");
        /// <summary>
        /// 'ACTIVEXTOINTRINSIC' is the trailing part of 'VB6ACTIVEXTOINTRINSIC' two fields below,
        /// so a suffix match would hit both.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ACTIVEXTOINTRINSIC");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VBControlExtender");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6ActiveXToIntrinsicName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VB6ACTIVEXTOINTRINSIC");
        /// <summary>
        /// Last initializer in the class, so this atom is constructed after every other atom. Like
        /// the rest, it is public and not readonly, so an assignment anywhere replaces it for all
        /// later readers.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlaceholderAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"");
    }
    #endregion
}
    #pragma warning restore 1591
