/*
 * Gathers constant atoms for the upgrade maps: 42 compound slots left null, and StringAtom texts
 * that name members, properties, Windows Forms border styles and the library.class names of the
 * comment and title bar classes. Every value is created by the static field initializers when the
 * class is first touched. The fields are public, static and writable, so all readers share the
 * same objects. The class runs no logic; it only gives names to values.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using TypeSymbol = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using Id = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_G21_vd_Dpnnfout_drarovel
 {
	#region K-expressions classes	
	[Serializable]
	public class ControlMappings4 {
 		 /// <summary>
 		 /// All 42 ReservedCompound slots start as null and hold no compound until some code
 		 /// assigns one, so anything that reads them must test for null first.
 		 /// </summary>
 		 public static  Compound  ReservedCompound01= null;
 		 public static  Compound  ReservedCompound02= null;
 		 public static  Compound  ReservedCompound03= null;
 		 public static  Compound  ReservedCompound04= null;
 		 public static  Compound  ReservedCompound05= null;
 		 public static  Compound  ReservedCompound06= null;
 		 public static  Compound  ReservedCompound07= null;
 		 public static  Compound  ReservedCompound08= null;
 		 public static  Compound  ReservedCompound09= null;
 		 public static  Compound  ReservedCompound10= null;
 		 public static  Compound  ReservedCompound11= null;
 		 public static  Compound  ReservedCompound12= null;
 		 public static  Compound  ReservedCompound13= null;
 		 public static  Compound  ReservedCompound14= null;
 		 public static  Compound  ReservedCompound15= null;
 		 public static  Compound  ReservedCompound16= null;
 		 public static  Compound  ReservedCompound17= null;
 		 public static  Compound  ReservedCompound18= null;
 		 public static  Compound  ReservedCompound19= null;
 		 public static  Compound  ReservedCompound20= null;
 		 public static  Compound  ReservedCompound21= null;
 		 public static  Compound  ReservedCompound22= null;
 		 public static  Compound  ReservedCompound23= null;
 		 public static  Compound  ReservedCompound24= null;
 		 public static  Compound  ReservedCompound25= null;
 		 public static  Compound  ReservedCompound26= null;
 		 public static  Compound  ReservedCompound27= null;
 		 public static  Compound  ReservedCompound28= null;
 		 public static  Compound  ReservedCompound29= null;
 		 public static  Compound  ReservedCompound30= null;
 		 public static  Compound  ReservedCompound31= null;
 		 public static  Compound  ReservedCompound32= null;
 		 public static  Compound  ReservedCompound33= null;
 		 public static  Compound  ReservedCompound34= null;
 		 public static  Compound  ReservedCompound35= null;
 		 public static  Compound  ReservedCompound36= null;
 		 public static  Compound  ReservedCompound37= null;
 		 public static  Compound  ReservedCompound38= null;
 		 public static  Compound  ReservedCompound39= null;
 		 public static  Compound  ReservedCompound40= null;
 		 public static  Compound  ReservedCompound41= null;
 		 public static  Compound  ReservedCompound42= null;
 		 /// <summary>
 		 /// Each StringAtom wraps its text exactly as written, keeping case and underscores. Each
 		 /// field gets its own atom object, built once during type initialization.
 		 /// </summary>
 		 public static  StringAtom  VarsInName= new StringAtom("VarsIn");
 		 public static  StringAtom  ClearGridName= new StringAtom("ClearGrid");
 		 public static  StringAtom  InitializePropsName= new StringAtom("InitializeProps");
 		 public static  StringAtom  SaveDataName= new StringAtom("SaveData");
 		 public static  StringAtom  CheckIfDirtyName= new StringAtom("CheckIfDirty");
 		 public static  StringAtom  ReadDataItemVendorName= new StringAtom("ReadData_ItemVendor");
 		 public static  StringAtom  ReadDataName= new StringAtom("ReadData");
 		 public static  StringAtom  CommentRecordsName= new StringAtom("CommentRecords");
 		 public static  StringAtom  CommentRecordsTotalName= new StringAtom("CommentRecordsTotal");
 		 /// <summary>
 		 /// From here the texts mix property names such as Enabled, CommentType and the Show flags
 		 /// with method names such as SetBoldColumnTitles. The Name suffix belongs to the field
 		 /// name only and is not part of the text.
 		 /// </summary>
 		 public static  StringAtom  EnabledName= new StringAtom("Enabled");
 		 public static  StringAtom  SetBoldColumnTitlesName= new StringAtom("SetBoldColumnTitles");
 		 /// <summary>
 		 /// SkuIdName and VendorIdName carry the uppercase "ID" of their texts, while the field
 		 /// names use "Id". The atom holds the text, not the field name.
 		 /// </summary>
 		 public static  StringAtom  SkuIdName= new StringAtom("SkuID");
 		 public static  StringAtom  VendorIdName= new StringAtom("VendorID");
 		 public static  StringAtom  IsDataSavedName= new StringAtom("IsDataSaved");
 		 public static  StringAtom  IsDataChangedName= new StringAtom("IsDataChanged");
 		 public static  StringAtom  CommentTypeName= new StringAtom("CommentType");
 		 public static  StringAtom  ShowSaveButtonName= new StringAtom("ShowSaveButton");
 		 public static  StringAtom  ShowSaveExitButtonName= new StringAtom("ShowSaveExitButton");
 		 public static  StringAtom  ShowExitButtonName= new StringAtom("ShowExitButton");
 		 public static  StringAtom  ShowToolBarName= new StringAtom("ShowToolBar");
 		 /// <summary>
 		 /// The class name takes the form library.class. The title bar's class is "cSOLTEZO_TitleBar"
 		 /// with a leading "c", unlike the comment class.
 		 /// </summary>
 		 public static  StringAtom  CommentClassName= new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment");
 		 public static  StringAtom  RefreshName= new StringAtom("Refresh");
 		 public static  StringAtom  BorderStyleName= new StringAtom("BorderStyle");
 		 public static  StringAtom  BackColorName= new StringAtom("BackColor");
 		 public static  StringAtom  TitleBarColorRightName= new StringAtom("TitleBarColorRight");
 		 /// <summary>
 		 /// OLE_COLOR is the COM color type name, placed next to the BackColor and
 		 /// TitleBarColorLeft/Right property names. It is held as a plain string, not as a type.
 		 /// </summary>
 		 public static  StringAtom  OleColorName= new StringAtom("OLE_COLOR");
 		 public static  StringAtom  TitleBarColorLeftName= new StringAtom("TitleBarColorLeft");
 		 public static  StringAtom  CaptionName= new StringAtom("Caption");
 		 public static  StringAtom  ShowMinimizeName= new StringAtom("ShowMinimize");
 		 public static  StringAtom  ShowCloseName= new StringAtom("ShowClose");
 		 public static  StringAtom  GradientOnName= new StringAtom("GradientOn");
 		 public static  StringAtom  TitleBarClassName= new StringAtom("SOLTEZO_TitleBar.cSOLTEZO_TitleBar");
 		 /// <summary>
 		 /// These three texts are the full names of the System.Windows.Forms.BorderStyle values
 		 /// Fixed3D, FixedSingle and None. BorderStyleTypeName below holds the enum's own full
 		 /// name, so each value text is the type text plus a dot and the member name, for example
 		 /// "System.Windows.Forms.BorderStyle" + ".None".
 		 /// </summary>
 		 public static  StringAtom  Fixed3DName= new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
 		 public static  StringAtom  FixedSingleName= new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
 		 public static  StringAtom  NoneBorderStyleName= new StringAtom("System.Windows.Forms.BorderStyle.None");
 		 /// <summary>
 		 /// TYPEMAPS, INHERITANCE, ACTIVEXTOINTRINSIC and VB6ACTIVEXTOINTRINSIC are all uppercase,
 		 /// unlike the mixed-case member names above. Keep their spelling exact when adding to this
 		 /// group.
 		 /// </summary>
 		 public static  StringAtom  TypeMapsName= new StringAtom("TYPEMAPS");
 		 /// <summary>
 		 /// This text differs from VbControlExtenderName by its leading underscore, its _Intrinsic
 		 /// suffix and its "Vb" where the other has "VB".
 		 /// </summary>
 		 public static  StringAtom  VbControlExtenderIntrinsicName= new StringAtom("_VbControlExtender_Intrinsic");
 		 public static  StringAtom  InheritanceName= new StringAtom("INHERITANCE");
 		 public static  StringAtom  BorderStyleTypeName= new StringAtom("System.Windows.Forms.BorderStyle");
 		 public static  StringAtom  ActiveXToIntrinsicName= new StringAtom("ACTIVEXTOINTRINSIC");
 		 public static  StringAtom  VbControlExtenderName= new StringAtom("VBControlExtender");
 		 public static  StringAtom  Vb6ActiveXToIntrinsicName= new StringAtom("VB6ACTIVEXTOINTRINSIC");
 		 public static  StringAtom  EmptyStringAtom= new StringAtom("");
 		/// <summary>
 		/// The constructor does nothing, and an instance carries no data, because every field is
 		/// static.
 		/// </summary>
 		public ControlMappings4() {}// End of class ControlMappings4
 	}
	#endregion K-expressions classes
 }// End of partial namespace
