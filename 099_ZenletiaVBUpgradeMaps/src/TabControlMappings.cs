/*
 * Holds a fixed vocabulary of parser atoms and a table of compound-expression slots as public
 * static fields of one class, with no methods that act on them. Ninety-seven Compound fields start
 * out null. Each remaining field wraps one literal in a StringAtom or IntegerAtom when the class
 * is first initialized. The literals are member names, dotted member paths, full type names,
 * marker words and four alignment text/number pairs, so other code can refer to one shared atom
 * instead of building a new one. Every field is static and none is readonly, so all readers see
 * the same objects, and an assignment to any field replaces it for every user of the class.
 */
#pragma warning disable 1591

namespace Zenletia.VBUpgrade.Maps {

using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// Serializing an instance carries no data from these fields, because standard .NET
	/// serialization covers instance fields only and every field here is static.
	/// </summary>
	[Serializable]
	public class TabControlMappings
	{
		/// <summary>
		/// The constructor sets nothing and an instance has no state of its own; the atoms and
		/// compounds are reached through the class name.
		/// </summary>
		public TabControlMappings()
		{
		}
		/// <summary>
		/// The compound slots run from 01 to 97 without gaps, and each is set to null here. Nothing
		/// in this class fills them, so reading one before other code has assigned it yields null,
		/// and dereferencing that value throws NullReferenceException.
		/// </summary>
		public static Compound TabMappingCompound01 = null;
		public static Compound TabMappingCompound02 = null;
		public static Compound TabMappingCompound03 = null;
		public static Compound TabMappingCompound04 = null;
		public static Compound TabMappingCompound05 = null;
		public static Compound TabMappingCompound06 = null;
		public static Compound TabMappingCompound07 = null;
		public static Compound TabMappingCompound08 = null;
		public static Compound TabMappingCompound09 = null;
		public static Compound TabMappingCompound10 = null;
		public static Compound TabMappingCompound11 = null;
		public static Compound TabMappingCompound12 = null;
		public static Compound TabMappingCompound13 = null;
		public static Compound TabMappingCompound14 = null;
		public static Compound TabMappingCompound15 = null;
		public static Compound TabMappingCompound16 = null;
		public static Compound TabMappingCompound17 = null;
		public static Compound TabMappingCompound18 = null;
		public static Compound TabMappingCompound19 = null;
		public static Compound TabMappingCompound20 = null;
		public static Compound TabMappingCompound21 = null;
		public static Compound TabMappingCompound22 = null;
		public static Compound TabMappingCompound23 = null;
		public static Compound TabMappingCompound24 = null;
		public static Compound TabMappingCompound25 = null;
		public static Compound TabMappingCompound26 = null;
		public static Compound TabMappingCompound27 = null;
		public static Compound TabMappingCompound28 = null;
		public static Compound TabMappingCompound29 = null;
		public static Compound TabMappingCompound30 = null;
		public static Compound TabMappingCompound31 = null;
		public static Compound TabMappingCompound32 = null;
		public static Compound TabMappingCompound33 = null;
		public static Compound TabMappingCompound34 = null;
		public static Compound TabMappingCompound35 = null;
		public static Compound TabMappingCompound36 = null;
		public static Compound TabMappingCompound37 = null;
		public static Compound TabMappingCompound38 = null;
		public static Compound TabMappingCompound39 = null;
		public static Compound TabMappingCompound40 = null;
		public static Compound TabMappingCompound41 = null;
		public static Compound TabMappingCompound42 = null;
		public static Compound TabMappingCompound43 = null;
		public static Compound TabMappingCompound44 = null;
		public static Compound TabMappingCompound45 = null;
		public static Compound TabMappingCompound46 = null;
		public static Compound TabMappingCompound47 = null;
		public static Compound TabMappingCompound48 = null;
		public static Compound TabMappingCompound49 = null;
		public static Compound TabMappingCompound50 = null;
		public static Compound TabMappingCompound51 = null;
		public static Compound TabMappingCompound52 = null;
		public static Compound TabMappingCompound53 = null;
		public static Compound TabMappingCompound54 = null;
		public static Compound TabMappingCompound55 = null;
		public static Compound TabMappingCompound56 = null;
		public static Compound TabMappingCompound57 = null;
		public static Compound TabMappingCompound58 = null;
		public static Compound TabMappingCompound59 = null;
		public static Compound TabMappingCompound60 = null;
		public static Compound TabMappingCompound61 = null;
		public static Compound TabMappingCompound62 = null;
		public static Compound TabMappingCompound63 = null;
		public static Compound TabMappingCompound64 = null;
		public static Compound TabMappingCompound65 = null;
		public static Compound TabMappingCompound66 = null;
		public static Compound TabMappingCompound67 = null;
		public static Compound TabMappingCompound68 = null;
		public static Compound TabMappingCompound69 = null;
		public static Compound TabMappingCompound70 = null;
		public static Compound TabMappingCompound71 = null;
		public static Compound TabMappingCompound72 = null;
		public static Compound TabMappingCompound73 = null;
		public static Compound TabMappingCompound74 = null;
		public static Compound TabMappingCompound75 = null;
		public static Compound TabMappingCompound76 = null;
		public static Compound TabMappingCompound77 = null;
		public static Compound TabMappingCompound78 = null;
		public static Compound TabMappingCompound79 = null;
		public static Compound TabMappingCompound80 = null;
		public static Compound TabMappingCompound81 = null;
		public static Compound TabMappingCompound82 = null;
		public static Compound TabMappingCompound83 = null;
		public static Compound TabMappingCompound84 = null;
		public static Compound TabMappingCompound85 = null;
		public static Compound TabMappingCompound86 = null;
		public static Compound TabMappingCompound87 = null;
		public static Compound TabMappingCompound88 = null;
		public static Compound TabMappingCompound89 = null;
		public static Compound TabMappingCompound90 = null;
		public static Compound TabMappingCompound91 = null;
		public static Compound TabMappingCompound92 = null;
		public static Compound TabMappingCompound93 = null;
		public static Compound TabMappingCompound94 = null;
		public static Compound TabMappingCompound95 = null;
		public static Compound TabMappingCompound96 = null;
		public static Compound TabMappingCompound97 = null;
		/// <summary>
		/// From here on, static initializers create the fields in declaration order, once per
		/// application domain, before the class's static fields are first used. Most are bare
		/// member names held as plain text, such as Refresh or TabsPerRow, with no type or owner
		/// attached; the atom's text is its only link to the member it names.
		/// </summary>
		public static StringAtom RefreshMemberName = new StringAtom("Refresh");
		public static StringAtom TabVisibleLastMemberName = new StringAtom("TabVisibleLast");
		public static StringAtom TabsPerRowMemberName = new StringAtom("TabsPerRow");
		public static StringAtom Tabs3DMemberName = new StringAtom("Tabs3D");
		public static StringAtom TabsNumMemberName = new StringAtom("TabsNum");
		public static StringAtom TabShapeMemberName = new StringAtom("TabShape");
		/// <summary>
		/// Unlike the member names, this text contains a hyphen, which no C# identifier can, and it
		/// ends in an exclamation mark, so it reads as a marker word rather than a member name.
		/// </summary>
		public static StringAtom MatchCaseMarker = new StringAtom("match-case!");
		/// <summary>
		/// The four alignment entries come in pairs, a short text atom followed by an integer atom:
		/// Top with 0, Bottom with 1, Left with 2 and Right with 3. These numbers match the member
		/// values of System.Windows.Forms.TabAlignment, so each pair ties the short name to the
		/// number that enum uses. The pairs are declared in the order Top, Right, Left, Bottom, so
		/// the values do not ascend by position.
		/// </summary>
		public static StringAtom TabAlignmentTopText = new StringAtom("TabAlignment.Top");
		public static IntegerAtom TabAlignmentTopValue = new IntegerAtom(0);
		public static StringAtom TabAlignmentRightText = new StringAtom("TabAlignment.Right");
		public static IntegerAtom TabAlignmentRightValue = new IntegerAtom(3);
		public static StringAtom TabAlignmentLeftText = new StringAtom("TabAlignment.Left");
		public static IntegerAtom TabAlignmentLeftValue = new IntegerAtom(2);
		public static StringAtom TabAlignmentBottomText = new StringAtom("TabAlignment.Bottom");
		public static IntegerAtom TabAlignmentBottomValue = new IntegerAtom(1);
		public static StringAtom AlignmentMemberName = new StringAtom("Alignment");
		/// <summary>
		/// Only the Fixed member of TabSizeMode has a text atom here; no other size mode is spelled
		/// out in this class.
		/// </summary>
		public static StringAtom TabSizeModeFixedText = new StringAtom("TabSizeMode.Fixed");
		public static StringAtom SizeModeMemberName = new StringAtom("SizeMode");
		public static StringAtom TabIndexMemberName = new StringAtom("TabIndex");
		/// <summary>
		/// ItemSize.Width and ItemSize.Height are dotted paths into a member, not single names.
		/// They sit beside System.Drawing.Size and ItemSize, the type and the member that hold both
		/// parts. No atom holds Width or Height alone, so matching one of these paths by text needs
		/// the whole dotted string.
		/// </summary>
		public static StringAtom ItemSizeWidthMemberName = new StringAtom("ItemSize.Width");
		public static StringAtom SystemDrawingSizeTypeName = new StringAtom("System.Drawing.Size");
		public static StringAtom ItemSizeMemberName = new StringAtom("ItemSize");
		public static StringAtom ItemSizeHeightMemberName = new StringAtom("ItemSize.Height");
		public static StringAtom TabForeColorDefaultMemberName = new StringAtom("TabForeColorDefault");
		public static StringAtom TabEnabledMemberName = new StringAtom("TabEnabled");
		public static StringAtom TabCutSizeMemberName = new StringAtom("TabCutSize");
		public static StringAtom TabCountMemberName = new StringAtom("TabCount");
		public static StringAtom TabPagesMemberName = new StringAtom("TabPages");
		public static StringAtom TabBackColorDefaultMemberName = new StringAtom("TabBackColorDefault");
		public static StringAtom SelectedIndexMemberName = new StringAtom("SelectedIndex");
		public static StringAtom TabMemberName = new StringAtom("Tab");
		public static StringAtom RingWidthMemberName = new StringAtom("RingWidth");
		public static StringAtom RingSizeMemberName = new StringAtom("RingSize");
		public static StringAtom RingSeparatorMemberName = new StringAtom("RingSeparator");
		public static StringAtom RingMarginBottomMemberName = new StringAtom("RingMarginBottom");
		public static StringAtom RingMarginTopMemberName = new StringAtom("RingMarginTop");
		public static StringAtom RingHoleMarginMemberName = new StringAtom("RingHoleMargin");
		public static StringAtom RingGroupsMemberName = new StringAtom("RingGroups");
		public static StringAtom RingCountMemberName = new StringAtom("RingCount");
		public static StringAtom ShowFocusRectMemberName = new StringAtom("ShowFocusRect");
		public static StringAtom RedrawMemberName = new StringAtom("Redraw");
		public static StringAtom PageTabHeightMemberName = new StringAtom("PageTabHeight");
		public static StringAtom PageTabOrientationMemberName = new StringAtom("PageTabOrientation");
		public static StringAtom PageFontMemberName = new StringAtom("PageFont");
		public static StringAtom PageAnimationFramesMemberName = new StringAtom("PageAnimationframes");
		public static StringAtom PageAlignmentPictureMemberName = new StringAtom("PageAlignmentPicture");
		public static StringAtom PageAlignmentCaptionMemberName = new StringAtom("PageAlignmentCaption");
		/// <summary>
		/// Handle.ToInt32 names a method on a member rather than a property. SelectedTab.Text
		/// further down is another dotted path, and like the ItemSize paths each is stored as one
		/// string.
		/// </summary>
		public static StringAtom HandleToInt32MemberName = new StringAtom("Handle.ToInt32");
		public static StringAtom HelpContextIdMemberName = new StringAtom("HelpContextID");
		public static StringAtom GutterWidthMemberName = new StringAtom("GutterWidth");
		public static StringAtom CoverMarginYMemberName = new StringAtom("CoverMarginY");
		public static StringAtom CoverMarginXMemberName = new StringAtom("CoverMarginX");
		public static StringAtom CoverAllowCloseMemberName = new StringAtom("CoverAllowClose");
		public static StringAtom SelectedTabTextMemberName = new StringAtom("SelectedTab.Text");
		public static StringAtom BevelColorOutlineMemberName = new StringAtom("BevelColorOutline");
		public static StringAtom BevelColorHighlightMemberName = new StringAtom("BevelColorHighlight");
		public static StringAtom BevelColorFaceMemberName = new StringAtom("BevelColorFace");
		public static StringAtom AlignmentPictureMemberName = new StringAtom("AlignmentPicture");
		public static StringAtom AlignmentCaptionMemberName = new StringAtom("AlignmentCaption");
		public static StringAtom ActualTtoMemberName = new StringAtom("ActualTTO");
		public static StringAtom ActiveTabPictureMemberName = new StringAtom("ActiveTabPicture");
		public static StringAtom ActiveTabFontMemberName = new StringAtom("ActiveTabFont");
		public static StringAtom ActivePagePictureMemberName = new StringAtom("ActivePagePicture");
		public static StringAtom ActivePageFontMemberName = new StringAtom("ActivePageFont");
		/// <summary>
		/// Full type names start here, and TabControl's nested TabPageCollection, TabPage and
		/// TabAlignment follow further down. Each is written with its complete namespace, so this
		/// atom's text differs from the short name TabControl.
		/// </summary>
		public static StringAtom TabControlTypeName = new StringAtom("System.Windows.Forms.TabControl");
		/// <summary>
		/// This is one of two lowercase marker words, the other being match-case! above; the
		/// upper-case markers are grouped further down.
		/// </summary>
		public static StringAtom MappedMarker = new StringAtom("mapped");
		public static StringAtom ItemMemberName = new StringAtom("Item");
		public static StringAtom TabPageCollectionTypeName = new StringAtom("System.Windows.Forms.TabControl.TabPageCollection");
		/// <summary>
		/// This is the only type name in the class whose namespace is not under System, and the
		/// CLASSNOTSUPPORTED marker follows it directly.
		/// </summary>
		public static StringAtom SsNotebookTypeName = new StringAtom("SSDesignerWidgetsTabs.SSNotebook");
		public static StringAtom ClassNotSupportedMarker = new StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// These four full TabAlignment member names begin with a space character. Each text is
		/// therefore one character longer than the namespace-qualified name: "
		/// System.Windows.Forms.TabAlignment.Top" is 38 characters, while the name without the
		/// space is 37. A comparison against the bare qualified name differs by that leading space.
		/// </summary>
		public static StringAtom LeadingSpaceTabAlignmentTopText = new StringAtom(" System.Windows.Forms.TabAlignment.Top");
		public static StringAtom LeadingSpaceTabAlignmentRightText = new StringAtom(" System.Windows.Forms.TabAlignment.Right");
		public static StringAtom LeadingSpaceTabAlignmentLeftText = new StringAtom(" System.Windows.Forms.TabAlignment.Left");
		public static StringAtom LeadingSpaceTabAlignmentBottomText = new StringAtom(" System.Windows.Forms.TabAlignment.Bottom");
		/// <summary>
		/// The enum type name itself has no leading space, unlike the four member names just above
		/// it.
		/// </summary>
		public static StringAtom TabAlignmentTypeName = new StringAtom("System.Windows.Forms.TabAlignment");
		public static StringAtom VisibleMemberName = new StringAtom("Visible");
		public static StringAtom PictureMetaWidthMemberName = new StringAtom("PictureMetaWidth");
		public static StringAtom PictureMetaHeightMemberName = new StringAtom("PictureMetaHeight");
		public static StringAtom PictureMemberName = new StringAtom("Picture");
		public static StringAtom PagesMemberName = new StringAtom("Pages");
		public static StringAtom PageNavigationMemberName = new StringAtom("PageNavigation");
		public static StringAtom PageCountMemberName = new StringAtom("PageCount");
		public static StringAtom PageMemberName = new StringAtom("Page");
		public static StringAtom ForeColorMemberName = new StringAtom("ForeColor");
		/// <summary>
		/// Enabled and ControlEnabled are kept as separate atoms, so text matching treats them as
		/// distinct names even though one contains the other.
		/// </summary>
		public static StringAtom EnabledMemberName = new StringAtom("Enabled");
		public static StringAtom ControlEnabledMemberName = new StringAtom("ControlEnabled");
		public static StringAtom ControlCountMemberName = new StringAtom("ControlCount");
		public static StringAtom TextMemberName = new StringAtom("Text");
		public static StringAtom BackColorMemberName = new StringAtom("BackColor");
		public static StringAtom CaptionMemberName = new StringAtom("Caption");
		/// <summary>
		/// The upper-case marker words run from here down to ACTIVEXTOINTRINSIC. The TabPage type
		/// name sits between INHERITANCE and that last marker, and _VbControlExtender_Intrinsic
		/// starts with an underscore and mixes case.
		/// </summary>
		public static StringAtom DefaultPropertiesMarker = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom TypeMapsMarker = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicMarker = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceMarker = new StringAtom("INHERITANCE");
		/// <summary>
		/// TabPage is the page type held by TabPageCollection above; its atom sits among the
		/// markers rather than with the other full type names.
		/// </summary>
		public static StringAtom TabPageTypeName = new StringAtom("System.Windows.Forms.TabPage");
		public static StringAtom ActiveXToIntrinsicMarker = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom PlaceholderAtom = new StringAtom("");
	}
}
#pragma warning restore 1591
