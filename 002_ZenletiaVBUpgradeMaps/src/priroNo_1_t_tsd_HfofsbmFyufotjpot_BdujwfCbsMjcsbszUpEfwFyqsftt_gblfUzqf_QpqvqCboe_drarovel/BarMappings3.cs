/*
 * Holds a fixed set of shared parser values for one group of bar mappings: eighty-three Compound
 * slots that are declared here but given no value, followed by string and integer atoms built once
 * from literal text. The atoms come from static field initializers, which the language runs in the
 * order written when the class is initialized; none of them reads another field, so their order
 * changes no value. There are no methods and every field is public and static, so other code reads
 * the atoms and sets or reads the Compound slots directly through the class name.
 */
using System;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BdujwfCbsMjcsbszUpEfwFyqsftt_gblfUzqf_QpqvqCboe_drarovel
{
	/// <summary>
	/// Serialization under this attribute records instance fields only. The class declares no
	/// instance fields, so a serialized instance carries none of the Compound slots or atoms below;
	/// they live with the type, not with any object.
	/// </summary>
	[Serializable()]
	public class BarMappings3
	{
		/// <summary>
		/// The Compound slots from 01 to 83 have no initializer, so each starts as null when the
		/// type is initialized. Code that reads one before some other code assigns it gets null,
		/// and a member access on it then throws NullReferenceException. The fields are not
		/// readonly, so an assignment replaces the value for every reader in the process.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound01;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound02;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound03;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound04;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound05;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound06;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound07;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound08;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound09;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound10;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound11;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound12;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound13;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound14;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound15;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound16;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound17;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound18;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound19;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound20;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound21;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound22;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound23;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound24;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound25;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound26;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound27;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound28;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound29;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound30;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound31;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound32;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound33;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound34;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound35;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound36;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound37;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound38;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound39;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound40;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound41;
		/// <summary>
		/// The numbering runs without gaps from 01 to 83 and each number appears once. A new slot
		/// added at the end would take the next number, 84, and nothing in this class ties a slot's
		/// number to its content.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound42;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound43;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound44;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound45;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound46;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound47;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound48;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound49;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound50;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound51;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound52;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound53;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound54;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound55;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound56;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound57;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound58;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound59;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound60;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound61;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound62;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound63;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound64;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound65;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound66;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound67;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound68;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound69;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound70;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound71;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound72;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound73;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound74;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound75;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound76;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound77;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound78;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound79;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound80;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound81;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound82;
		/// <summary>
		/// Last Compound slot. The atom fields that follow differ from the slots above because each
		/// is created by its initializer, so none of them is null unless other code replaces it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarMappingCompound83;
		/// <summary>
		/// Each initializer builds exactly one atom object for its field. Every reader of the field
		/// gets that same instance until some code assigns a new one, because the fields are static
		/// and not readonly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingOffsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingOffset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingAreaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingArea");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagVariantName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TagVariant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ManagerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Manager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuCaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MenuCaption");
		/// <summary>
		/// The field name is NameKey and the text is "Name". It is separate from BarNameKey further
		/// down, whose text is "BarName"; code that wants one of these keys must pick the matching
		/// field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowCaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowCaption");
		/// <summary>
		/// The field holds a full namespace-qualified type name, not a bare member name. It shares
		/// its namespace prefix with BarTypeName and BarsTypeName further down, so the three differ
		/// only in their final segment: "PopupMenu", "Bar" and "Bars".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PopupMenuTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.PopupMenu");
		/// <summary>
		/// The text here is kept exactly as written and is used as it stands. It is a different
		/// string from the qualified value in CanDockStyleBottomName on the next line, even though
		/// both field names end in Bottom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockBottomValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddDABottom");
		/// <summary>
		/// This full value ends in ".Bottom" after the BarCanDockStyle type, and the next field
		/// holds only the bare text "CanDockStyle". No field in this class holds the qualified
		/// BarCanDockStyle type name on its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanDockStyleBottomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarCanDockStyle.Bottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanDockStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanDockStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawDragBorderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawDragBorder");
		/// <summary>
		/// This qualified type name uses the same namespace prefix as PopupMenuTypeName and
		/// MenuBarTypeName. Two texts that look alike, such as this one and MenuBarTypeName, differ
		/// only after the last dot, so an edit must change that final segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusBarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_StatusBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayMoreToolsButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayMoreToolsButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuBarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_MenuBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		/// <summary>
		/// The text is the lowercase "picture", while most neighbouring property names start with a
		/// capital, for example "Caption" and "Location". If a consumer compares these texts
		/// case-sensitively, the exact case written here matters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("picture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Location");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tools");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemLinksName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemLinks");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownControl");
		/// <summary>
		/// An IntegerAtom with the value one, written as the long literal 1L. It is one of only two
		/// IntegerAtom fields here; the other is ZeroValue. Every other atom in the class is a
		/// StringAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		/// <summary>
		/// DockRowName, DockColName and OffsetName are plain property texts. They are not the same
		/// strings as DockLineName and DockingOffsetName near the top: "DockRow" is not "DockLine",
		/// and "Offset" is not "DockingOffset".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OffsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Offset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingAreaTypesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingAreaTypes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowQuickCustomizationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowQuickCustomization");
		/// <summary>
		/// An IntegerAtom with the value zero, written as the long literal 0L. Its field sits
		/// between two string fields, and because no initializer reads another field, its position
		/// changes nothing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockColName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseWholeRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseWholeRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionsBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OptionsBar");
		/// <summary>
		/// The qualified text ends in "Bar". BarsTypeName, declared later, holds the same text with
		/// one more trailing "s". A one-letter slip when editing either field would silently turn
		/// it into the other's value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.Bar");
		/// <summary>
		/// "Add" here and "Clear" further down are plain method-name texts. Like every atom in this
		/// class, they are stored as strings; no method is bound or called by this code.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BandsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bands");
		/// <summary>
		/// The texts "First", "Where" and "Count" in this group match method names on
		/// System.Linq.Enumerable, and SystemLinqNamespaceName holds that namespace's name. All of
		/// them are still only StringAtom values here, with no link to the library itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("First");
		/// <summary>
		/// The text is a single underscore. The field name FirstName on the previous line holds
		/// "First", not a personal name. The names in this group describe the text they hold, not a
		/// role.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
		/// <summary>
		/// "EndsWith" matches the name of a string method rather than a System.Linq one. It still
		/// sits in the same run of method-name texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndsWithName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndsWith");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BarName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhereName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Where");
		/// <summary>
		/// The lowercase "bar" is a separate string from "Bar" inside BarTypeName and from
		/// "BarName" in BarNameKey. The three are not interchangeable wherever exact text matters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarLowerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemLinqNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Linq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		/// <summary>
		/// The text begins with an underscore and is kept exactly as written. Its meaning is set by
		/// whatever code reads the field, not by anything in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// "INHERITANCE", "CLASSNOTSUPPORTED", "TYPEMAPS" and "ACTIVEXTOINTRINSIC" are the only
		/// all-uppercase texts in the class. They are spread across the fields rather than grouped,
		/// and each is an ordinary StringAtom like its neighbours.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.Bars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// The animation group lists its member values first and the type name last. Each member
		/// text is AnimationTypeName plus a dot and the member; for example, the text here is the
		/// AnimationTypeName text followed by ".Unfold". A renamed type would need all five strings
		/// changed together.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationUnfoldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationSlideName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Slide");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationRandomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Random");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.None");
		/// <summary>
		/// This type name is the shared prefix of the four member texts above it, without the
		/// trailing dot and member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType");
		/// <summary>
		/// The dock-style group follows the same order: six member values, then the type name. For
		/// example, DockStyleTopName is the BarDockStyleTypeName text followed by ".Top".
		/// Standalone, None, Right, Left, Bottom and Top each appear once.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleStandaloneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
		/// <summary>
		/// This fully qualified BarDockStyle value is a different string from
		/// CanDockStyleBottomName, which uses the BarCanDockStyle type, and from the unqualified
		/// DockBottomValue near the top.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleBottomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleTopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
		/// <summary>
		/// This type name is the common prefix of the six BarDockStyle member texts just above it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle");
		/// <summary>
		/// The paint-style group lists four member values and then its type name. For example,
		/// PaintStyleCaptionName is PaintStyleTypeName plus ".Caption", and
		/// PaintStyleCaptionInMenuName extends that same text with "InMenu".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintStyleCaptionGlyphName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintStyleStandardName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintStyleCaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintStyleCaptionInMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
		/// <summary>
		/// This type name is the prefix shared by the four BarItemPaintStyle member texts above it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
		/// <summary>
		/// The link-alignment group has three member values, Right, Left and Default, each being
		/// LinkAlignmentTypeName plus a dot and the member. Its type name comes two fields later,
		/// with TypeMapsName between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkAlignmentRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkAlignmentLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkAlignmentDefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
		/// <summary>
		/// This uppercase text falls between the link-alignment members and their type name.
		/// Because no initializer depends on another field, moving it would change no value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// This type name is the prefix of the three BarItemLinkAlignment member texts above,
		/// without the trailing dot and member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkAlignmentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
		/// <summary>
		/// Last of the all-uppercase texts in the class. Like the others, it is one shared
		/// StringAtom instance for as long as no code assigns the field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
