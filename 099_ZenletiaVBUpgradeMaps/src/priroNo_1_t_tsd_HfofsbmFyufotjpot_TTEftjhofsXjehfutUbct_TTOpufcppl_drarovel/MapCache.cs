/*
 * A static store of string atoms and Compound slots for the map closures in this namespace. The
 * StringAtom fields are created once when the class is initialized and hold control, property and
 * type names, a few upper-case keys, and the CLASSNOTSUPPORTED marker. The Compound fields start
 * null. SSDesignerWidgetsTabs_SSNotebook.apply fills CachedFrameArgs on its first call and reuses
 * it afterwards. Every member is static, so a single copy is shared by all callers.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_TTOpufcppl_drarovel
{
	/// <summary>
	/// Serialization covers only instance fields, and this class has none, so neither the cached
	/// lists nor the atoms travel with serialized data.
	/// </summary>
	[System.Serializable]
	public class MapCache
	{
		/// <summary>
		/// Does nothing; creating an instance gives access to no extra state.
		/// </summary>
		public MapCache()
		{
		}

		/// <summary>
		/// Holds null until the first SSNotebook apply stores (CLASSNOTSUPPORTED
		/// SSDesignerWidgetsTabs.SSNotebook) here. Setting it back to null makes the next call
		/// rebuild the list from the two atoms.
		/// </summary>
		public static Compound CachedFrameArgs = null;
		public static Compound CachedCompoundM190 = null;
		public static Compound CachedCompoundZ1185 = null;
		public static Compound CachedCompoundM180 = null;
		public static Compound CachedCompoundZ1175 = null;
		public static Compound CachedCompoundZ1169 = null;
		public static Compound CachedCompoundZ1167 = null;
		public static Compound CachedCompoundZ1165 = null;
		public static Compound CachedCompoundM126 = null;
		public static Compound CachedCompoundZ1121 = null;
		public static Compound CachedCompoundM116 = null;
		public static Compound CachedCompoundZ1111 = null;
		public static Compound CachedCompoundM106 = null;
		public static Compound CachedCompoundZ1101 = null;
		public static Compound CachedCompoundM96 = null;
		public static Compound CachedCompoundZ191 = null;
		public static Compound CachedCompoundM86 = null;
		public static Compound CachedCompoundZ181 = null;
		public static Compound CachedCompoundM76 = null;
		public static Compound CachedCompoundZ171 = null;
		public static Compound CachedCompoundM66 = null;
		public static Compound CachedCompoundM60 = null;
		public static Compound CachedCompoundZ153 = null;
		public static Compound CachedCompoundM50 = null;
		public static Compound CachedCompoundZ147 = null;
		public static Compound CachedCompoundZ143 = null;
		/// <summary>
		/// These fields are public, static and not readonly, so assigning one replaces the value
		/// for every reader from then on. ControlClassName is the second element of the cached
		/// CLASSNOTSUPPORTED list.
		/// </summary>
		public static StringAtom ControlClassName = new StringAtom("SSDesignerWidgetsTabs.SSNotebook");
		/// <summary>
		/// apply casts this atom to Sexp and puts it at the head of the cached list, ahead of
		/// ControlClassName.
		/// </summary>
		public static StringAtom ClassNotSupportedText = new StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// Each of the four alignment texts starts with a space. This one therefore differs from
		/// TabAlignmentTypeName followed by ".Top" by that leading character.
		/// </summary>
		public static StringAtom TabAlignmentTopText = new StringAtom(" System.Windows.Forms.TabAlignment.Top");
		public static StringAtom TabAlignmentRightText = new StringAtom(" System.Windows.Forms.TabAlignment.Right");
		public static StringAtom TabAlignmentLeftText = new StringAtom(" System.Windows.Forms.TabAlignment.Left");
		public static StringAtom TabAlignmentBottomText = new StringAtom(" System.Windows.Forms.TabAlignment.Bottom");
		public static StringAtom TabAlignmentTypeName = new StringAtom("System.Windows.Forms.TabAlignment");
		public static StringAtom VisiblePropertyName = new StringAtom("Visible");
		public static StringAtom PictureMetaWidthName = new StringAtom("PictureMetaWidth");
		public static StringAtom PictureMetaHeightName = new StringAtom("PictureMetaHeight");
		public static StringAtom PictureName = new StringAtom("Picture");
		public static StringAtom PagesName = new StringAtom("Pages");
		public static StringAtom PageNavigationName = new StringAtom("PageNavigation");
		public static StringAtom PageCountName = new StringAtom("PageCount");
		public static StringAtom PageName = new StringAtom("Page");
		public static StringAtom ForeColorName = new StringAtom("ForeColor");
		public static StringAtom EnabledName = new StringAtom("Enabled");
		public static StringAtom ControlEnabledName = new StringAtom("ControlEnabled");
		public static StringAtom ControlCountName = new StringAtom("ControlCount");
		public static StringAtom TextName = new StringAtom("Text");
		public static StringAtom BackColorName = new StringAtom("BackColor");
		public static StringAtom CaptionName = new StringAtom("Caption");
		public static StringAtom DefaultPropertiesKey = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom TabPageTypeName = new StringAtom("System.Windows.Forms.TabPage");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyText = new StringAtom("");
	}
}
