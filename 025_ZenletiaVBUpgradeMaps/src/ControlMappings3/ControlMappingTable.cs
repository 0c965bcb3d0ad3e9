/*
 * Declares a fixed set of text atoms and a set of compound slots as public static fields of one
 * class, using the Kablok runtime's s-expression StringAtom and Compound types. Each StringAtom
 * field is created by a static initializer from a string literal, and each Compound field starts
 * as null, so the class performs no lookup, parsing or mapping of its own. No method here reads or
 * writes the fields. Each atom's content is the literal it wraps, never the field name, and
 * several names differ from their text in casing or punctuation. All fields are shared by every
 * user of the type, so an instance holds no state of its own.
 */
using System;
using System.Runtime.CompilerServices;

namespace Zenletia.VBUpgrade.Maps.ControlMappings3
{
	/// <summary>
	/// The class is marked serializable, but every field is static, and static fields are not part
	/// of an instance's serialized state, so serializing an instance records nothing from this
	/// table.
	/// </summary>
	[System.Serializable]
	public class ControlMappingTable
	{
		/// <summary>
		/// The empty constructor allows instantiation, but a new instance shares every field with
		/// all others because each is static. Creating one neither resets the Compound slots to
		/// null nor rebuilds the atoms, since static initializers run once per type, not once per
		/// construction.
		/// </summary>
		public ControlMappingTable(){}

		/// <summary>
		/// Static initializers like this one run in the order written, once, before the first use
		/// of a static field. No static constructor is declared, so the runtime may run them
		/// earlier than that first use, and no atom is created lazily on its own. This text carries
		/// a VB6 prefix that the separate ActiveXToIntrinsic atom lacks, so the two atoms wrap
		/// different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6ActiveXToIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB6ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// These Compound fields are only declared here. Each has an explicit null initializer,
		/// which is the same as the default, and none is readonly, so a reader must handle null
		/// until a Compound has been stored. The numbers in their names are not in sorted order,
		/// and no field here is built from another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping46 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping159 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping64 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping169 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1125 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1127 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1129 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1131 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping138 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping148 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1159 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping172 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping178 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1253 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1255 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1257 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1259 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping266 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1271 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping276 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1281 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping286 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1291 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping296 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1301 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping306 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1311 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping316 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1321 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping326 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping332 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1337 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping342 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1347 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping352 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1357 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1363 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping436 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping438 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping440 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping442 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1449 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1453 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping458 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1463 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping468 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1473 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1479 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1485 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping490 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping528 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping530 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping532 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping534 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping540 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping544 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1549 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping554 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping558 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping562 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1567 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1571 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1609 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1611 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1613 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1615 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1621 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping626 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1631 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping636 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1641 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping646 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1651 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping656 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1661 = null;
		/// <summary>
		/// The field is named VbControlExtender, but its text starts with an uppercase VB. The atom
		/// holds only the literal, so renaming the field leaves its content unchanged, while
		/// editing the literal changes what the atom carries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtender = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBControlExtender");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Holds the fully qualified name of the Windows Forms BorderStyle enumeration as plain
		/// text rather than a reference to the type, so the compiler checks neither the spelling
		/// nor the existence of the name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// Like VB6ACTIVEXTOINTRINSIC, ACTIVEXTOINTRINSIC and TYPEMAPS, this text is all uppercase,
		/// unlike the mixed-case identifiers further down. Nothing in the class folds case, so each
		/// atom keeps exactly the casing written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Inheritance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// This text begins with an underscore and writes Vb in mixed case, so it differs from the
		/// VBControlExtender atom in both casing and the added _Intrinsic suffix. The two are
		/// separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMaps = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// Each of these three texts is the BorderStyleType text plus a dot and one member name.
		/// For example, the type text followed by .None gives this value, and followed by .Fixed3D
		/// gives the last of the three. A typo in any of them would not fail the build.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3D = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		/// <summary>
		/// A dotted two-part name in which the second part adds a one-letter prefix to the first.
		/// In F21CommentFormName, F21PopupCommentName and F21ToolTipName the same part appears on
		/// both sides of the dot. Each is a single string, and nothing here splits it at the dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21TitleBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_TitleBar.cSOLTEZO_TitleBar");
		/// <summary>
		/// From here to Refresh the atoms wrap bare identifiers with no qualifying prefix. Nothing
		/// in their text ties them to the title bar name above; only declaration order groups them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GradientOn = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GradientOn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowClose = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowClose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowMinimize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowMinimize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Caption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarColorLeft = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TitleBarColorLeft");
		/// <summary>
		/// OLE_COLOR is a type name placed among plain member identifiers, between
		/// TitleBarColorLeft and TitleBarColorRight. Any link between these three exists only in
		/// declaration order, not in their text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarColorRight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TitleBarColorRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Refresh = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		/// <summary>
		/// This text also begins F21CommentTypeEnum and every eCommentType member text at the end
		/// of the class. Changing it here does not update those, because each literal stands alone
		/// and must be edited by hand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowToolBar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowToolBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowExitButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowExitButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSaveExitButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowSaveExitButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSaveButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowSaveButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommentType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsDataChanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsDataChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsDataSaved = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsDataSaved");
		/// <summary>
		/// The field names VendorId and SkuId use mixed case, while their texts end in uppercase
		/// ID, as with Sql wrapping SQL. Searching the source for a field name will not find the
		/// spelling the atom actually holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VendorId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VendorID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkuId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkuID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetBoldColumnTitles = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetBoldColumnTitles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Enabled = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		/// <summary>
		/// CommentRecordsTotal and CommentRecords share a leading segment but wrap different
		/// strings. A whole-string comparison tells them apart, but a starts-with test on
		/// CommentRecords would match both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentRecordsTotal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommentRecordsTotal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentRecords = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommentRecords");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadData = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadData");
		/// <summary>
		/// The text keeps an underscore that the field name drops. ReadData and ReadData_ItemVendor
		/// share the ReadData prefix but are separate atoms with separate text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadDataItemVendor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadData_ItemVendor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckIfDirty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckIfDirty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveData = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitializeProps = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitializeProps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearGrid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarsIn = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VarsIn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21PopupCommentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_PopupComment.SOLTEZO_PopupComment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Comment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Font = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		/// <summary>
		/// The field name Sql and its text SQL differ only in case. The atom carries the uppercase
		/// form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Sql = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XPos = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XPos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YPos = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YPos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayPopup = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayPopup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Initialized = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Initialized");
		/// <summary>
		/// The text keeps a lowercase gc even though the field name capitalizes it, and the atom
		/// holds only the text spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetGcVars = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetgcVars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21ToolTipName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_ToolTip.SOLTEZO_ToolTip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastCol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastRow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastRow");
		/// <summary>
		/// The text is the F21CommentFormName text followed by .eCommentType. Each of the nine
		/// atoms after it appends one more dotted segment: this text plus .Vendor gives
		/// F21CommentVendorType, and plus .Vendor_Item gives F21CommentVendorItemType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentTypeEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType");
		/// <summary>
		/// Its text has the same shape as the member atoms below it, with exactly one segment after
		/// eCommentType. It is therefore indistinguishable from them by structure alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentGetCurrentComments = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.GetCurrentComments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentItemMasterType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Item_Master");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentVendorType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor");
		/// <summary>
		/// Vendor and Vendor_Item share the leading segment Vendor, so these two texts differ only
		/// by the _Item suffix. A whole-string comparison treats them as distinct, while a
		/// starts-with test on the Vendor text would match both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentVendorItemType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor_Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentProductType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Product");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentPresentationType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Presentation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentSubCategoryType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.SubCategory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentCategoryType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Category");
		/// <summary>
		/// This is the last of the eCommentType member texts. A new member means writing the full
		/// dotted path again, because no atom here is composed from another at run time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentOfferType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Offer");
	}
}
