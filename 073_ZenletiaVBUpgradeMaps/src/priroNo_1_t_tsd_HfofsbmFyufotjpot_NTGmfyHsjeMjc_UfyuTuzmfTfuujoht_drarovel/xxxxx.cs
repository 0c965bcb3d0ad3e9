/*
 * Holds a fixed set of shared string atoms and 56 compound slots, all in static fields. The
 * strings are fully qualified names of enum members and enum types (grid text effects, selection
 * modes, Windows Forms scroll bars, merging, highlighting, border and focus-rectangle styles),
 * along with a few upper-case keywords. Callers read the values through the class itself: creating
 * an instance adds nothing, because the constructor does no work and the class has no instance
 * field. Field initializers build the string atoms when the type initializes. Every compound field
 * stays null until some caller stores a value in it. All fields are public and writable, so a
 * value put in any of them is seen by every reader in the same application domain.
 */
using System;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjc_UfyuTuzmfTfuujoht_drarovel
{
	/// <summary>
	/// The attribute allows runtime serialization of an instance, but serializers of that kind
	/// write instance fields, and this class declares only static ones. A serialized object
	/// therefore carries none of the atoms or compounds below.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// Does no work. An object of this type has no state of its own, so everything reached
		/// through the type is the static data below, whether or not an instance is ever created.
		/// </summary>
		public xxxxx()
		{
		}
		/// <summary>
		/// This block declares 56 compound slots, and each is given null. That matches the default
		/// a static reference field gets anyway, so any read returns null until something assigns
		/// the field, and code that reads one must handle that case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m546=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1541=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m536=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m530=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m528=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m526=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1487=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m482=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1477=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1471=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1469=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1467=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m428=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1423=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m418=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1413=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1407=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1405=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1403=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m364=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1359=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m354=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1349=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m344=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m338=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m336=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m334=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1295=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m290=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1285=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1279=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1277=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1275=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m236=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m226=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1221=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1215=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1213=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1211=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m172=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m162=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m156=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m154=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m152=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1113=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1109=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1103=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z199=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147=null;
		/// <summary>
		/// This is the last compound slot. Like the others it is public, static and not readonly,
		/// so an assignment replaces the value for every reader of the type, not for a single
		/// instance.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143=null;
		/// <summary>
		/// The 41 string atoms begin here. Each is built once by its field initializer, and
		/// initializers run in declaration order. With no static constructor declared, the runtime
		/// may run them at any point before the first static field is read, so no atom can be
		/// counted on to exist before that access.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1545 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m540 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1535 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
		/// <summary>
		/// Holds the enum type name with no member suffix, closing the text-effect group: three
		/// member atoms, then one type atom. Every group from here through the focus-rectangle one
		/// keeps this members-then-type layout.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1525 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
		/// <summary>
		/// The selection-mode group has three member names, Column, Row and Default, with the bare
		/// type name after them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m486 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m476 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m466 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
		/// <summary>
		/// The scroll-bar group has four members (None, Horizontal, Vertical, Both) and then its
		/// type name. Unlike its neighbours, these names come from the platform's
		/// System.Windows.Forms namespace, not the grid namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m402 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars");
		/// <summary>
		/// The merging group has the most members of any group here: five names, RestrictAll
		/// through None. Its type name follows right after them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1363 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m358 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1353 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m348 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1333 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
		/// <summary>
		/// The highlighting group has three members, WithFocus, Always and Never, followed by the
		/// type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m294 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1289 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m284 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m274 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
		/// <summary>
		/// These four border-style names share the short type name BorderStyleEnum with the group
		/// further down. Their full strings differ in namespace, though, so no atom in one group
		/// holds the same text as an atom in the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.Raised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m230 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.Inset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1225 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.Flat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.BorderStyleEnum");
		/// <summary>
		/// The focus-rectangle group has three members, Heavy, Light and None, and ends with its
		/// type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
		/// <summary>
		/// This second border-style group declares its three member atoms before the keyword atoms
		/// and its type-name atom after them. The keywords sit between them only in declaration
		/// order, and nothing in this class links the two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m108 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC, together with the underscore-prefixed
		/// name, are plain string atoms like the rest. Their only shown content is the constructor
		/// string, so changing that text changes the value every reader of the field receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
