/*
 * Holds one shared set of static expression slots and string atoms for list-bar mapping code. The
 * Compound fields start null and stay null until some other code assigns them, so a reader must
 * check for null and build the expression itself on first use. Because these fields are static and
 * public, one assignment is seen by every later reader in the process. The StringAtom fields are
 * built once, when the type is first initialized, and the same instances are handed out on every
 * read.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.ListBarSexpressions
{
	/// <summary>
	/// Serialization carries no state here: the class has no instance fields, and static fields are
	/// not written by the serializer.
	/// </summary>
	[System.Serializable]
	public class ListBarSymbols3
	{

		/// <summary>
		/// The constructor does nothing; every member is static, so no instance is needed to reach
		/// them.
		/// </summary>
		public ListBarSymbols3()
		{
		}
		
		/// <summary>
		/// This cache slot starts null; whichever code first builds its expression stores it here,
		/// so later calls reuse the same Compound instead of allocating a new one.
		/// </summary>
		public static Compound CachedExpression01 = null;
		
		public static Compound CachedExpression02 = null;
		
		public static Compound CachedExpression03 = null;
		
		public static Compound CachedExpression04 = null;
		
		public static Compound CachedExpression05 = null;
		
		public static Compound CachedExpression06 = null;
		
		public static Compound CachedExpression07 = null;
		
		public static Compound CachedExpression08 = null;
		
		public static Compound CachedExpression09 = null;
		
		public static Compound CachedExpression10 = null;
		
		public static Compound CachedExpression11 = null;
		
		public static Compound CachedExpression12 = null;
		
		public static Compound CachedExpression13 = null;
		
		public static Compound CachedExpression14 = null;
		
		public static Compound CachedExpression15 = null;
		
		public static Compound CachedExpression16 = null;
		
		public static Compound CachedExpression17 = null;
		
		public static Compound CachedExpression18 = null;
		
		/// <summary>
		/// These named cache slots also start null and follow the same build-on-first-use rule as
		/// the numbered ones.
		/// </summary>
		public static Compound CountExpression = null;
		
		public static Compound GroupsCollectionExpression = null;
		
		public static Compound VbControlExtenderExpression = null;
		
		public static Compound IntrinsicGroupsExpression = null;
		
		public static Compound CachedExpression19 = null;
		
		public static Compound CachedExpression20 = null;
		
		public static Compound CachedExpression21 = null;
		
		public static Compound CachedExpression22 = null;
		
		public static Compound CachedExpression23 = null;
		
		public static Compound CachedExpression24 = null;
		
		public static Compound CachedExpression25 = null;
		
		public static Compound CachedExpression26 = null;
		
		public static Compound CachedExpression27 = null;
		
		public static Compound CachedExpression28 = null;
		
		public static Compound CachedExpression29 = null;
		
		public static StringAtom ItemsAtom = new StringAtom("Items");
		
		public static StringAtom BackColorPathAtom = new StringAtom("Appearance.BackColor");
		
		public static StringAtom ForeColorPathAtom = new StringAtom("Appearance.ForeColor");
		
		public static StringAtom NameAtom = new StringAtom("Name");
		
		public static StringAtom KeyAtom = new StringAtom("Key");
		
		public static StringAtom TextAtom = new StringAtom("Text");
		
		/// <summary>
		/// Fully qualified type and enum member names are kept as plain text; they are data inside
		/// expressions, not types that this code resolves.
		/// </summary>
		public static StringAtom ListBarGroupTypeAtom = new StringAtom("Infragistics.Win.UltraWinListBar.Group");
		
		public static StringAtom SmallIconsStyleAtom = new StringAtom("Infragistics.Win.UltraWinListBar.Style.SmallIcons");
		
		public static StringAtom LargeIconsStyleAtom = new StringAtom("Infragistics.Win.UltraWinListBar.Style.LargeIcons");
		
		public static StringAtom ListBarStyleAtom = new StringAtom("Infragistics.Win.UltraWinListBar.Style");
		
		public static StringAtom DefaultBorderStyleAtom = new StringAtom("Infragistics.Win.UIElementBorderStyle.Default");
		
		public static StringAtom RaisedBorderStyleAtom = new StringAtom("Infragistics.Win.UIElementBorderStyle.Raised");
		
		public static StringAtom NoneBorderStyleAtom = new StringAtom("Infragistics.Win.UIElementBorderStyle.None");
		
		public static StringAtom InsetBorderStyleAtom = new StringAtom("Infragistics.Win.UIElementBorderStyle.Inset");
		
		public static StringAtom BorderStyleTypeAtom = new StringAtom("Infragistics.Win.UIElementBorderStyle");
		
		public static StringAtom CountAtom = new StringAtom("Count");
		
		public static StringAtom GroupsCollectionAtom = new StringAtom("Infragistics.Win.UltraWinListBar.GroupsCollection");
		
		/// <summary>
		/// A dotted path like this one holds a whole member chain in a single atom rather than one
		/// atom per step.
		/// </summary>
		public static StringAtom LargeImageAddAtom = new StringAtom("LargeImageList.Images.Add");
		
		public static StringAtom IconsLargeAtom = new StringAtom("IconsLarge");
		
		public static StringAtom PictureDispAtom = new StringAtom("IPictureDisp");
		
		public static StringAtom SmallImageAddAtom = new StringAtom("SmallImageList.Images.Add");
		
		public static StringAtom AddAtom = new StringAtom("Add");
		
		public static StringAtom IconsSmallAtom = new StringAtom("IconsSmall");
		
		public static StringAtom ImagesAtom = new StringAtom("Images");
		
		public static StringAtom ImagesCountAtom = new StringAtom("Images.Count");
		
		public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
		
		public static StringAtom VbControlExtenderAtom = new StringAtom("_VbControlExtender_Intrinsic");
		
		public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
		
		public static StringAtom ImageListTypeAtom = new StringAtom("System.Windows.Forms.ImageList");
		
		public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
		
		/// <summary>
		/// Its text comes from another class's field through ToString during type initialization,
		/// so the value is fixed only when this type is first touched.
		/// </summary>
		public static StringAtom EmptyStringAtom = new StringAtom(Zenletia.KInfo.hGrammar.ZenleTiaString.literal18.ToString());
	}
}
