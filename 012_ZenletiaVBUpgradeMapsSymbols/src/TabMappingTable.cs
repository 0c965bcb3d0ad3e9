/*
 * Holds a shared pool of parser atoms: mostly string atoms naming Windows Forms tab and control
 * types, control properties and methods, and a few uppercase keys, plus one pipe character atom
 * and one integer atom. It also holds thirty-eight compound slots that start out null. Every
 * member is public, static and reassignable. The atoms are built once, when the type is first
 * initialized, so any change made through a field is seen by every other reader of it.
 */
using Zenletia.VBUpgrade.Maps.Symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.Symbols {

	/// <summary>
	/// Serialization covers instance fields only, and every member here is static, so a serialized
	/// instance carries none of these values.
	/// </summary>
	[System.Serializable]
	public class TabMappingTable {
		/// <summary>
		/// The thirty-eight compound slots start null, and nothing in this class fills them. Code
		/// that reads a slot has to handle null or make sure it was assigned first.
		/// </summary>
		public static Compound CachedCompound01 = null;
		public static Compound CachedCompound02 = null;
		public static Compound CachedCompound03 = null;
		public static Compound CachedCompound04 = null;
		public static Compound CachedCompound05 = null;
		public static Compound CachedCompound06 = null;
		public static Compound CachedCompound07 = null;
		public static Compound CachedCompound08 = null;
		public static Compound CachedCompound09 = null;
		public static Compound CachedCompound10 = null;
		public static Compound CachedCompound11 = null;
		public static Compound CachedCompound12 = null;
		public static Compound CachedCompound13 = null;
		public static Compound CachedCompound14 = null;
		public static Compound CachedCompound15 = null;
		public static Compound CachedCompound16 = null;
		public static Compound CachedCompound17 = null;
		public static Compound CachedCompound18 = null;
		public static Compound CachedCompound19 = null;
		public static Compound CachedCompound20 = null;
		public static Compound CachedCompound21 = null;
		public static Compound CachedCompound22 = null;
		public static Compound CachedCompound23 = null;
		public static Compound CachedCompound24 = null;
		public static Compound CachedCompound25 = null;
		public static Compound CachedCompound26 = null;
		public static Compound CachedCompound27 = null;
		public static Compound CachedCompound28 = null;
		public static Compound CachedCompound29 = null;
		public static Compound CachedCompound30 = null;
		public static Compound CachedCompound31 = null;
		public static Compound CachedCompound32 = null;
		public static Compound CachedCompound33 = null;
		public static Compound CachedCompound34 = null;
		public static Compound CachedCompound35 = null;
		public static Compound CachedCompound36 = null;
		public static Compound CachedCompound37 = null;
		public static Compound CachedCompound38 = null;
		/// <summary>
		/// The single-character separator is kept as a character atom rather than a one-letter
		/// string atom.
		/// </summary>
		public static CharacterAtom PipeSeparator = new CharacterAtom('|');
		public static StringAtom TabPrefix = new StringAtom("_Tab");
		public static StringAtom TabPageTypeFullName = new StringAtom("System.Windows.Forms.TabPage");
		public static StringAtom MatchCaseFlag = new StringAtom("match-case!");
		public static StringAtom TextProperty = new StringAtom("Text");
		public static StringAtom ControlTypeName = new StringAtom("System.Windows.Forms.Control");
		/// <summary>
		/// This type name and the two that follow the AddRange entry share one prefix and are plain
		/// strings. They are kept beside the fully qualified System.Windows.Forms names so that
		/// either spelling is at hand.
		/// </summary>
		public static StringAtom TabControlTypeName = new StringAtom("FakeC1SizerLibC1TabControl");
		public static StringAtom EmptyString = new StringAtom("");
		public static StringAtom TabControlTypeFullName = new StringAtom("System.Windows.Forms.TabControl");
		/// <summary>
		/// This uppercase key and the two others in the pool differ in case from the type and
		/// property names around them. They are still held as ordinary string atoms.
		/// </summary>
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom ExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom AccessibleNameProperty = new StringAtom("AccessibleName");
		public static StringAtom AddRangeMethod = new StringAtom("AddRange");
		public static StringAtom TabPageTypeName = new StringAtom("FakeC1SizerLibC1TabPage");
		public static StringAtom TabIndexTypeName = new StringAtom("FakeC1SizerLibC1TabIndex");
		/// <summary>
		/// These six atoms are the parts of the qualified name System.Windows.Forms.DockStyle.Fill,
		/// one atom per part, plus Dock as the property name. They sit alongside the fully
		/// qualified type names above.
		/// </summary>
		public static StringAtom FillDockValue = new StringAtom("Fill");
		public static StringAtom DockStyleName = new StringAtom("DockStyle");
		public static StringAtom FormsNamespace = new StringAtom("Forms");
		public static StringAtom WindowsNamespace = new StringAtom("Windows");
		public static StringAtom SystemNamespace = new StringAtom("System");
		public static StringAtom DockProperty = new StringAtom("Dock");
		public static StringAtom VisibleProperty = new StringAtom("Visible");
		/// <summary>
		/// Dotted and undotted forms such as TabPage.Visible and TabVisible are separate atoms.
		/// Matching on one does not match the other.
		/// </summary>
		public static StringAtom TabPageVisibleProperty = new StringAtom("TabPage.Visible");
		public static StringAtom TabVisibleProperty = new StringAtom("TabVisible");
		public static StringAtom TabPageEnabledProperty = new StringAtom("TabPage.Enabled");
		public static StringAtom TabEnabledProperty = new StringAtom("TabEnabled");
		public static StringAtom ControlsProperty = new StringAtom("Controls");
		public static StringAtom NameProperty = new StringAtom("Name");
		public static StringAtom CaptionProperty = new StringAtom("Caption");
		public static StringAtom FocusMethod = new StringAtom("Focus");
		public static StringAtom RemoveAtMethod = new StringAtom("RemoveAt");
		public static StringAtom InsertMethod = new StringAtom("Insert");
		public static StringAtom EmptyValue = new StringAtom("Empty");
		public static StringAtom StringTypeName = new StringAtom("String");
		public static StringAtom AddMethod = new StringAtom("Add");
		public static StringAtom TabPagesProperty = new StringAtom("TabPages");
		public static StringAtom ForeColorProperty = new StringAtom("ForeColor");
		public static StringAtom BackColorProperty = new StringAtom("BackColor");
		public static StringAtom TopProperty = new StringAtom("Top");
		public static StringAtom WidthProperty = new StringAtom("Width");
		public static StringAtom LeftProperty = new StringAtom("Left");
		public static StringAtom HeightProperty = new StringAtom("Height");
		public static StringAtom TabStopProperty = new StringAtom("TabStop");
		public static StringAtom TabIndexProperty = new StringAtom("TabIndex");
		public static StringAtom TabCountProperty = new StringAtom("TabCount");
		public static StringAtom EnabledProperty = new StringAtom("Enabled");
		public static StringAtom SelectedIndexProperty = new StringAtom("SelectedIndex");
		/// <summary>
		/// The AccessibleRole.PageTab member of Windows Forms has the numeric value 37. The role is
		/// therefore available both by its full enum name and, on the next line, as an integer atom
		/// built from a long literal.
		/// </summary>
		public static StringAtom PageTabRoleName = new StringAtom("System.Windows.Forms.AccessibleRole.PageTab");
		public static IntegerAtom PageTabRoleValue = new IntegerAtom(37L);
		public static StringAtom AccessibleRoleProperty = new StringAtom("AccessibleRole");
		public static StringAtom AccessibleDescriptionProperty = new StringAtom("AccessibleDescription");
		/// <summary>
		/// Like the other uppercase keys, this entry is plain text. It has no link to the type
		/// atoms declared before it.
		/// </summary>
		public static StringAtom ActiveXIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
	}
}
