/*
 * Builds a fixed set of shared atom objects, most of them qualified type names written as
 * "Library.Type" strings, plus two status texts, a relative path, an integer zero and eight
 * compound slots. Every value lives in a public static field, so each atom is created once when
 * the class's static initializers run, and all readers then share that one instance instead of
 * building their own. No field is readonly, so an assignment anywhere in the program replaces the
 * value for every later reader. The eight compound slots start as null, and nothing in this class
 * ever sets them.
 */
using System;

namespace Zenletia.VBUpgrade.Scripting {
	/// <summary>
	/// The attribute makes instances eligible for serialization. The class declares no instance
	/// fields, though, so a serialized instance carries nothing. The static atoms are not part of
	/// instance state and are never written out with it.
	/// </summary>
	[Serializable()]
	public class KnownTypeNames {
		/// <summary>
		/// The empty constructor does no setup. The runtime initializes the static fields when the
		/// type is first used, whether or not an instance is ever created, so callers read them
		/// through the class name.
		/// </summary>
		public KnownTypeNames() {
		}
		/// <summary>
		/// Static field initializers run in the order written, top to bottom, and each calls its
		/// atom constructor once. This atom and every one below is therefore a single shared
		/// object. Code that compares atoms by reference will match only these exact instances, not
		/// a new atom built from an equal string.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "match-case!"  );
		/// <summary>
		/// This one and the next hold plain message texts rather than qualified type names. They
		/// sit in this class only because they are also prebuilt StringAtom objects shared through
		/// static fields.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypesPreProcessedStatus = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Types pre-processed"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PreProcessingStatus = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Pre-processing Basic Skeleton Types"  );
		/// <summary>
		/// The C# literal doubles each backslash, so the stored string holds single backslashes and
		/// forms a relative path two directory levels up. If it is opened as a file, it resolves
		/// against the process's current working directory, not the assembly's location.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BasicSkeletonsInfoPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "..\\..\\Visual Basic 6\\Basic Skeletons\\basic skeletons.info"  );
		/// <summary>
		/// The 0L literal makes the stored value a long. This is the only IntegerAtom in the class;
		/// every other atom is a StringAtom and the rest of the fields are Compound slots.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( 0L );
		/// <summary>
		/// Texts starting with "~virtual." (this one, the next and DataMemberVirtualName) use a
		/// prefix that none of the library-qualified names in this class has. None of them can
		/// therefore equal any other string defined here.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertableObjectVirtualName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "~virtual.@InsertableObject"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineXVirtualName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "~virtual.@LineX"  );
		/// <summary>
		/// From here on most entries follow "Library.Type", with the library before the first dot.
		/// The field name only mirrors the text and is not stored in the atom. Renaming a field
		/// leaves its string unchanged, and editing a string leaves the field name out of step.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrDwgClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DRDWGLib.DrDwg"  );
		/// <summary>
		/// Entries for one library are not kept together: VBA.VbCalendar appears much further down.
		/// A search for all names of one library must cover the whole list, not one block.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaDateTimeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBA.DateTime"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MdiExtendClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MDIEXTENDERLib.MDIExtend"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrPrintingProgressName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CRAXDRT.CRPrintingProgress"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SsRowBufferName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "SSDataWidgets_B.ssRowBuffer"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommonDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MSComDlg.CommonDialog"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VsFlexSaveLoadSettingsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VSFlex7L.SaveLoadSettings"  );
		/// <summary>
		/// The leading underscore is part of the stored text. This entry shares the type part
		/// "SaveLoadSettings" with the previous one but has a different library part, so the two
		/// are distinct atoms and distinct strings.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PridalinVsFlexGridSaveLoadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "_PRIDALIN_VSFlexGrid.SaveLoadSettings"  );
		/// <summary>
		/// The "VB." names are spread through the list (VB.Ole, VB.Screen, VB.UserDocument, VB.App,
		/// VB.Licenses). Others use lower-case "vb." (vb.Global, vb.PropertyPage,
		/// vb.Control.MousePointer), so this library has two prefix spellings.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbOleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VB.Ole"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbScreenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VB.Screen"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbRecordName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ADODB.Record"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbLongPtrName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ADODB.ADO_LONGPTR"  );
		/// <summary>
		/// DataMember here carries the "~virtual." prefix and has no "@". It differs from
		/// VBRUN.DataMembers further down both in prefix and in its missing trailing s.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberVirtualName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "~virtual.DataMember"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetTypeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.RecordsetTypeConstants"  );
		/// <summary>
		/// The four WebClassLibrary names sit together, as do the six TabDlg names after them.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StateManagementName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "WebClassLibrary.StateManagement"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebClassErrorConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "WebClassLibrary.ErrorConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebItemPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "WebClassLibrary.WebItemProperties"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebClassErrorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "WebClassLibrary.WebClassError"  );
		/// <summary>
		/// Several TabDlg type parts recur under VBRUN further down: OLEDropConstants,
		/// DragOverConstants, MousePointerConstants and ClipBoardConstants. Only the library
		/// prefix, and sometimes its case, tells each pair apart.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabDlgOleDropConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "TabDlg.OLEDropConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabDlgErrorConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "TabDlg.ErrorConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabDlgDragOverConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "TabDlg.DragOverConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabDlgMousePointerConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "TabDlg.MousePointerConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabDlgDataObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "TabDlg.DataObject"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabDlgClipBoardConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "TabDlg.ClipBoardConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbCalendarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBA.VbCalendar"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbUserDocumentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VB.UserDocument"  );
		/// <summary>
		/// This starts a long run of names with the upper-case "VBRUN." prefix. Later entries use
		/// "vbrun." and "Vbrun.", so the same library text appears under three spellings. A
		/// case-sensitive comparison treats each spelling as a different name.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.ShapeConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureTypeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.PictureTypeConstants"  );
		/// <summary>
		/// ParentControlsType and ParentControls on the next line share a stem but are separate
		/// strings. A prefix test for "VBRUN.ParentControls" would also match the longer name.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentControlsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.ParentControlsType"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentControlsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.ParentControls"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaletteModeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.PaletteModeConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunOleDropConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.OLEDropConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDragConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.OLEDragConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleContainerConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.OLEContainerConstants"  );
		/// <summary>
		/// The stdole names are interleaved with VBRUN ones rather than grouped: OLE_OPTEXCLUSIVE,
		/// OLE_CANCELBOOL, LoadPictureConstants and IFontEventsDisp appear at separate points in
		/// the list.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdoleOleOptExclusiveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "stdole.OLE_OPTEXCLUSIVE"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdoleOleCancelBoolName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "stdole.OLE_CANCELBOOL"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OldLinkModeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.OldLinkModeConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuControlConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.MenuControlConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LogModeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.LogModeConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadPictureSizeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.LoadPictureSizeConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdoleLoadPictureConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "stdole.LoadPictureConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadPictureColorConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.LoadPictureColorConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.ListBoxConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkModeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.LinkModeConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkErrorConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.LinkErrorConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VB.App"  );
		/// <summary>
		/// The same type part "Licenses" appears under both VBRUN and VB. The two atoms are
		/// distinct, and which one a lookup hits depends only on the library text given.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunLicensesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.Licenses"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLicensesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VB.Licenses"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LicenseInfoName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.LicenseInfo"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdoleFontEventsDispName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "stdole.IFontEventsDisp"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitResultConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.HitResultConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillStyleConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.FillStyleConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventParametersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.EventParameters"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawModeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.DrawModeConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragOverConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.DragOverConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragModeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.DragModeConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.DragConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultCursorTypeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.DefaultCursorTypeConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataValidateConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.DataValidateConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataErrorConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.DataErrorConstants"  );
		/// <summary>
		/// "DataBOFconstants" has a lower-case "c", unlike the "...Constants" spelling elsewhere.
		/// The atom stores it exactly as written, so a match against it must use that spelling
		/// unless the comparison ignores case.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataBofConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.DataBOFconstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataBindingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.DataBinding"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsyncTypeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.AsyncTypeConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsyncStatusCodeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.AsyncStatusCodeConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsyncReadConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.AsyncReadConstants"  );
		/// <summary>
		/// From here the prefix switches to lower-case "vbrun." and mixed-case "Vbrun.". Field
		/// names beginning with Lower mark entries whose library prefix is written all in lower
		/// case.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerEventParameterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vbrun.EventParameter"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventInfoName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vbrun.EventInfo"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerClipBoardConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vbrun.ClipBoardConstants"  );
		/// <summary>
		/// "Vbrun." with only its first letter capitalized is a third spelling of the same library
		/// prefix. It sits next to "vbrun." entries, so nearby lines cannot be assumed to share a
		/// prefix spelling.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ApplicationStartConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Vbrun.ApplicationStartConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedControlsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Vbrun.SelectedControls"  );
		/// <summary>
		/// PropertyBag_VB5 and PropertyBag appear here under "Vbrun." and again under "vbrun."
		/// further down. These are four distinct atoms. Whether two of them count as the same name
		/// depends on how the code that reads them compares strings.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyBagVb5Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Vbrun.PropertyBag_VB5"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyBagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Vbrun.PropertyBag"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HyperlinkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Vbrun.Hyperlink"  );
		/// <summary>
		/// DataObjectFiles appears again under lower-case "vbrun." a few lines down. The two fields
		/// hold strings that differ only in the case of the first letter.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectFilesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Vbrun.DataObjectFiles"  );
		/// <summary>
		/// This entry uses upper-case "VBRUN." while its neighbours use "Vbrun.", so prefix case is
		/// not consistent even within one block.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMembersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.DataMembers"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataBindingsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Vbrun.DataBindings"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GlobalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.Global"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContainedControlsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Vbrun.ContainedControls"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerDataObjectFilesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vbrun.DataObjectFiles"  );
		/// <summary>
		/// The "_VB5" suffix is part of the stored text, so AsyncProperty_VB5 and AsyncProperty on
		/// the next line are separate atoms that share a leading stem.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerAsyncPropertyVb5Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vbrun.AsyncProperty_VB5"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerAsyncPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vbrun.AsyncProperty"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerPropertyBagVb5Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vbrun.PropertyBag_VB5"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerPropertyBagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vbrun.PropertyBag"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbPropertyPageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.PropertyPage"  );
		/// <summary>
		/// Three atoms in the class share the type part MousePointerConstants: TabDlg-qualified,
		/// VBRUN-qualified here, and unqualified on the next line. The unqualified one has no
		/// library prefix, so plain string equality never matches it against either qualified form.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunMousePointerConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VBRUN.MousePointerConstants"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MousePointerConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MousePointerConstants"  );
		/// <summary>
		/// Holds only the bare library word, in lower case, with no dot and no type part. It
		/// differs from each of the three prefix spellings used in the qualified names above.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vbrun"  );
		/// <summary>
		/// Unlike the two-part names above, this text has three dot-separated segments. Code that
		/// splits on the first dot would get "vb" and "Control.MousePointer".
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlMousePointerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "vb.Control.MousePointer"  );
		/// <summary>
		/// These four are .NET type names from System.Windows.Forms and System.Drawing, not Visual
		/// Basic 6 library names. Cursors here and Cursor below differ only by the trailing s, and
		/// SystemColors and Color are likewise separate atoms.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsCursorsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.Cursors"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawingSystemColorsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Drawing.SystemColors"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawingColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Drawing.Color"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.Cursor"  );
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ""  );
		/// <summary>
		/// The eight Compound fields start null, and this class never assigns them. A reader must
		/// handle null until some other code stores a value. Because they are public and static, a
		/// value stored by one caller is seen by every other, and nothing in this class locks them.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundA = null;
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundB = null;
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundC = null;
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundD = null;
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundE = null;
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundF = null;
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundG = null;
		/// <summary>
		/// Like the seven slots above, this stays null until assigned from outside the class. The
		/// explicit null initializer matches the default a static reference field would have
		/// anyway, so removing it would not change behaviour.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundH = null;
	}
}
