/*
 * Holds shared constants for tab-mapping code. SymbolKeys gets runtime symbols by name from
 * SymbolTable when the type is initialized. TabMapCache holds compound slots that start null, next
 * to string atoms with .NET type names, tab alignment values, property names and upper-case keys.
 * Every field is public, static and writable, so all code in the process sees a single copy and
 * any assignment replaces it for everyone. Neither class keeps instance state, and both
 * constructors do nothing.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_Dpotubout_UbcPsjfoubujpo_drarovel
{
	/// <summary>
	/// Each symbol is obtained once from its text in a static initializer. The text passed to
	/// getSymbol, including prefixes such as a colon or ampersand, is all that selects the symbol.
	/// </summary>
	[System.Serializable]
	public class SymbolKeys
	{
		/// <summary>
		/// Has nothing to set up: every member is static, so an instance gives access to nothing
		/// beyond the type itself.
		/// </summary>
		public SymbolKeys()
		{
		}
		/// <summary>
		/// :id and :constructor keep their leading colon in the text passed to getSymbol, so a name
		/// without the colon is a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		/// <summary>
		/// &amp;type carries a leading ampersand, unlike the plain names listed after it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		/// <summary>
		/// map-segment and new-rest keep their hyphens, as do original-structure and
		/// eval-depth-first; the text is passed to getSymbol exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The asterisks and the spelling identation are part of the text given to getSymbol;
		/// changing either one asks for a different symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
	/// <summary>
	/// The Serializable attribute applies to instances, and static fields such as every field here
	/// are not written by serialization, so their values are not carried along by it.
	/// </summary>
	[System.Serializable]
	public class TabMapCache
	{
		/// <summary>
		/// Does nothing, since the class has no instance fields.
		/// </summary>
		public TabMapCache()
		{
		}
		/// <summary>
		/// Every Compound slot starts null and nothing in this class fills it, so any reader has to
		/// test for null before using one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TopAlignmentCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RightAlignmentCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LeftAlignmentCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BottomAlignmentCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TabAlignmentCompound = null;
		/// <summary>
		/// The compound slots here share stems with string atoms further down, such as
		/// VisibleCompound and VisiblePropertyName, but the code itself does not link the two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound VisibleCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PictureMetaCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PictureCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PagesCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PageNavigationCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PageCountCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PageCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ForeColorCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnabledCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlEnabledCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlCountCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TextCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound InheritanceCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveXIntrinsicCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TypeMapsCompound = null;
		/// <summary>
		/// From here to ActiveXTabPageList the fields are named List rather than Compound, but they
		/// have the same Compound type and also start null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BackColorList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DefaultPropertiesList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TabPageList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound VbControlExtenderList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveXTabPageList = null;
		/// <summary>
		/// All four alignment texts begin with a space before System.Windows.Forms.TabAlignment, so
		/// any code that compares or joins them gets that space too.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopAlignmentText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.TabAlignment.Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightAlignmentText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.TabAlignment.Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftAlignmentText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.TabAlignment.Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomAlignmentText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.TabAlignment.Bottom");
		/// <summary>
		/// The bare enum type name, with no leading space, unlike the four alignment values above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabAlignmentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabAlignment");
		/// <summary>
		/// Plain property names follow, one atom each, with no spaces or prefixes. Picture has two
		/// companion atoms, PictureMetaWidthName and PictureMetaHeightName, stored beside
		/// PictureName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisiblePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureMetaWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureMetaWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureMetaHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureMetaHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Picture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PagesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Pages");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageNavigationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageNavigation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Page");
		/// <summary>
		/// ForeColorName and BackColorName are separate atoms from the ones in MapLiterals, even
		/// where the text is the same.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlEnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlEnabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		/// <summary>
		/// DEFAULTPROPERTIES, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all upper case.
		/// VbControlExtenderKey instead is mixed case, with a leading underscore and an inner one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// A full .NET type name, System.Windows.Forms.TabPage, with no leading space, unlike the
		/// alignment texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabPageTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabPage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// A separate StringAtom made from an empty literal at type initialization; like every atom
		/// here, it is one shared instance that any code can reassign.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
