/*
 * Holds a table of parser atoms and compound slots as public static fields on one serializable
 * class that has no methods. The StringAtom and IntegerAtom fields are each built once by their
 * initializers when the type is initialized. Their values are Windows Forms tree-view, tree-node,
 * image-list and dock-style member and type names, a few upper-case words, and the integers 0
 * through 4. The Compound fields all start as null, and nothing in this class assigns them, so a
 * reader sees null until other code stores a value. Every field is public, static and not
 * readonly, so there is one shared value per field, and any assignment replaces it for every
 * reader at once.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

#pragma warning disable
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTBdujwfUsffWjfx_Mjcsbsz_drarovel
{
	/// <summary>
	/// The type is marked serializable, but every field is static. Serializers that honour this
	/// attribute store instance fields only, so a serialized instance of this class carries no
	/// field data, and restoring one leaves these shared values unchanged.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// Compound slots start with an explicit null, which is the same as the default for a
		/// reference field. A read before some other code assigns a slot yields null, and calling a
		/// member through it throws NullReferenceException. The fields are public and not readonly,
		/// so a new value is seen by every reader, and this class takes no lock around reads or
		/// writes.
		/// </summary>
		public static Compound m1380 = null;
		public static Compound m1322 = null;
		public static Compound m1320 = null;
		public static Compound m1318 = null;
		public static Compound z11279 = null;
		public static Compound m1274 = null;
		public static Compound m1270 = null;
		public static Compound m1266 = null;
		public static Compound m1262 = null;
		public static Compound m1184 = null;
		public static Compound z11183 = null;
		public static Compound z11117 = null;
		public static Compound z11081 = null;
		public static Compound z11079 = null;
		public static Compound z11077 = null;
		public static Compound z11075 = null;
		public static Compound m928 = null;
		public static Compound m904 = null;
		public static Compound z1891 = null;
		public static Compound m850 = null;
		public static Compound m844 = null;
		public static Compound z1839 = null;
		public static Compound m834 = null;
		public static Compound z1829 = null;
		public static Compound m824 = null;
		public static Compound z1819 = null;
		public static Compound m814 = null;
		public static Compound z1809 = null;
		public static Compound m804 = null;
		public static Compound z1799 = null;
		public static Compound m794 = null;
		public static Compound z1789 = null;
		public static Compound m784 = null;
		public static Compound z1779 = null;
		public static Compound z1775 = null;
		public static Compound m770 = null;
		public static Compound m768 = null;
		public static Compound z1759 = null;
		public static Compound m738 = null;
		public static Compound z1729 = null;
		public static Compound m724 = null;
		public static Compound z1719 = null;
		public static Compound m710 = null;
		public static Compound m688 = null;
		public static Compound z1679 = null;
		public static Compound m674 = null;
		public static Compound z1669 = null;
		public static Compound m664 = null;
		public static Compound z1659 = null;
		public static Compound m654 = null;
		public static Compound m644 = null;
		public static Compound z1639 = null;
		public static Compound m630 = null;
		public static Compound m626 = null;
		public static Compound m622 = null;
		public static Compound m618 = null;
		public static Compound z1615 = null;
		public static Compound z1603 = null;
		public static Compound m592 = null;
		public static Compound m578 = null;
		public static Compound m558 = null;
		public static Compound m556 = null;
		public static Compound m554 = null;
		public static Compound m512 = null;
		public static Compound z1495 = null;
		public static Compound z1429 = null;
		public static Compound z1397 = null;
		public static Compound z1391 = null;
		public static Compound z1365 = null;
		public static Compound z1347 = null;
		public static Compound z1345 = null;
		public static Compound z1343 = null;
		public static Compound m304 = null;
		public static Compound m298 = null;
		public static Compound z1293 = null;
		public static Compound m288 = null;
		public static Compound z1283 = null;
		public static Compound m278 = null;
		public static Compound z1273 = null;
		public static Compound m268 = null;
		public static Compound z1263 = null;
		public static Compound m258 = null;
		public static Compound z1253 = null;
		public static Compound z1245 = null;
		public static Compound m240 = null;
		public static Compound m232 = null;
		public static Compound m230 = null;
		public static Compound z1211 = null;
		public static Compound m192 = null;
		public static Compound m176 = null;
		public static Compound z1161 = null;
		public static Compound z1149 = null;
		public static Compound z1143 = null;
		public static Compound z1141 = null;
		public static Compound z1139 = null;
		public static Compound m134 = null;
		public static Compound z1127 = null;
		public static Compound z1115 = null;
		public static Compound z1109 = null;
		public static Compound z1105 = null;
		public static Compound m88 = null;
		public static Compound z173 = null;
		public static Compound z167 = null;
		public static Compound m62 = null;
		public static Compound z157 = null;
		public static Compound m50 = null;
		public static Compound z147 = null;
		public static Compound z143 = null;
		/// <summary>
		/// From here on, each atom is created by its initializer, in declaration order, during type
		/// initialization, and every reader of a field gets that same object. A StringAtom built
		/// elsewhere from equal text is a different object, so it is never reference-equal to
		/// these.
		/// </summary>
		public static StringAtom z11379 = new StringAtom("mapped");
		/// <summary>
		/// Full type names such as this one are plain text, so the compiler does not check them;
		/// renaming or moving the type would leave this string unchanged.
		/// </summary>
		public static StringAtom z11317 = new StringAtom("System.Drawing.Image");
		public static StringAtom m1278 = new StringAtom("Remove");
		public static StringAtom m1116 = new StringAtom("Images");
		/// <summary>
		/// Upper-case words like this one are kept exactly as written. An atom made from a
		/// differently cased spelling is a separate object with different text.
		/// </summary>
		public static StringAtom m1080 = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom m1074 = new StringAtom("System.Windows.Forms.ImageList");
		public static StringAtom z1903 = new StringAtom("Refresh");
		public static StringAtom m890 = new StringAtom("GetNodeAt");
		public static StringAtom z1869 = new StringAtom("GetVisibleNode");
		public static StringAtom m868 = new StringAtom("TreeViewHelper");
		public static StringAtom z1849 = new StringAtom("VisibleCount");
		public static StringAtom z1843 = new StringAtom("OLEDropMode");
		public static StringAtom m838 = new StringAtom("LineType");
		public static StringAtom z1833 = new StringAtom("Appearance");
		public static StringAtom m828 = new StringAtom("UseImageList");
		public static StringAtom z1823 = new StringAtom("TreeTips");
		public static StringAtom m818 = new StringAtom("TopNode");
		public static StringAtom z1813 = new StringAtom("TabStops");
		public static StringAtom m808 = new StringAtom("SelectedNodes");
		public static StringAtom z1803 = new StringAtom("SelectedNode");
		public static StringAtom m798 = new StringAtom("PictureBackgroundUseMask");
		public static StringAtom z1793 = new StringAtom("PictureBackgroundStyle");
		public static StringAtom m788 = new StringAtom("PictureBackground");
		public static StringAtom z1783 = new StringAtom("NodeSelectionStyle");
		public static StringAtom m774 = new StringAtom("LoadStyleRoot");
		public static StringAtom z1769 = new StringAtom("Constants_BorderStyle");
		public static StringAtom z1767 = new StringAtom("SSActiveTreeView");
		public static StringAtom m758 = new StringAtom("BorderStyle");
		public static StringAtom z1737 = new StringAtom("ShowRootLines");
		public static StringAtom m728 = new StringAtom("Indentation");
		public static StringAtom z1723 = new StringAtom("IndentationStyle");
		public static StringAtom m718 = new StringAtom("ImagesMaskColor");
		public static StringAtom z1709 = new StringAtom("ImageListIndext");
		/// <summary>
		/// Two separate none markers exist, "(none)" here and "&lt;None&gt;" next. They differ in
		/// brackets and in case, so as text they are not interchangeable.
		/// </summary>
		public static StringAtom m700 = new StringAtom("(none)");
		public static StringAtom z1699 = new StringAtom("<None>");
		public static StringAtom z1687 = new StringAtom("ImageList");
		public static StringAtom m678 = new StringAtom("Identation");
		public static StringAtom z1673 = new StringAtom("ImageCount");
		public static StringAtom m668 = new StringAtom("HasPictureBackground");
		public static StringAtom z1663 = new StringAtom("HasMouseIcon");
		public static StringAtom m658 = new StringAtom("HasFont");
		/// <summary>
		/// Dotted text such as this is stored as a single string. Nothing here splits it at the dot
		/// or resolves it to a member.
		/// </summary>
		public static StringAtom z1653 = new StringAtom("Handle.ToInt32");
		public static StringAtom z1643 = new StringAtom("DropHighlight");
		public static StringAtom m638 = new StringAtom("AllowDelete");
		/// <summary>
		/// Dock-style names and the IntegerAtom values 2, 3 and 4 are declared interleaved: Right
		/// sits next to 4, Left next to 3 and Bottom next to 2, while Top and None have no integer
		/// beside them. The adjacency is only textual, because nothing in this class links a name
		/// to a number.
		/// </summary>
		public static StringAtom z1629 = new StringAtom("System.Windows.Forms.DockStyle.Right");
		public static IntegerAtom z1627 = new IntegerAtom(4L);
		public static StringAtom z1625 = new StringAtom("System.Windows.Forms.DockStyle.Left");
		public static IntegerAtom z1623 = new IntegerAtom(3L);
		public static StringAtom z1621 = new StringAtom("System.Windows.Forms.DockStyle.Bottom");
		public static IntegerAtom z1619 = new IntegerAtom(2L);
		public static StringAtom z1617 = new StringAtom("System.Windows.Forms.DockStyle.Top");
		public static StringAtom m614 = new StringAtom("System.Windows.Forms.DockStyle.None");
		public static StringAtom m602 = new StringAtom("Dock");
		public static StringAtom z1553 = new StringAtom("System.Windows.Forms.TreeView");
		/// <summary>
		/// This atom is built from the long literal 1L. Across the class the integer atoms hold 0,
		/// 1, 2, 3 and 4, one shared instance for each value.
		/// </summary>
		public static IntegerAtom z1515 = new IntegerAtom(1L);
		public static StringAtom z1511 = new StringAtom("RemoveAt");
		public static StringAtom m494 = new StringAtom("Clear");
		public static StringAtom m428 = new StringAtom("Add");
		public static StringAtom m396 = new StringAtom("Item");
		public static StringAtom m390 = new StringAtom("Find");
		public static StringAtom m364 = new StringAtom("Count");
		/// <summary>
		/// The tree-node collection type name sits beside the collection member names that follow
		/// (Count, Find, Item, Add, Clear, RemoveAt). They are independent atoms, and only their
		/// order in the source places them together.
		/// </summary>
		public static StringAtom m342 = new StringAtom("System.Windows.Forms.TreeNodeCollection");
		public static StringAtom z1303 = new StringAtom("EnsureVisible");
		public static StringAtom z1297 = new StringAtom("TreeView.TopNode");
		public static StringAtom m292 = new StringAtom("CreateDragImage");
		public static StringAtom z1287 = new StringAtom("Tag");
		public static StringAtom m282 = new StringAtom("Visible");
		public static StringAtom z1277 = new StringAtom("Text");
		public static StringAtom m272 = new StringAtom("TagVariant");
		public static StringAtom z1267 = new StringAtom("Sorted");
		public static StringAtom m262 = new StringAtom("SelectedImageIndex");
		public static StringAtom z1257 = new StringAtom("PrevNode");
		public static StringAtom m252 = new StringAtom("Picture");
		public static StringAtom m244 = new StringAtom("NextNode");
		public static StringAtom z1239 = new StringAtom("LoadStyleChildren");
		public static StringAtom z1231 = new StringAtom("LastNode");
		/// <summary>
		/// The whole expression, spaces and minus sign included, is one string. This class never
		/// evaluates it, so its exact spelling is what every reader receives.
		/// </summary>
		public static StringAtom z1229 = new StringAtom("TreeView.Nodes.Count - 1");
		public static StringAtom m210 = new StringAtom("Index");
		public static StringAtom z1191 = new StringAtom("ImageIndex");
		public static StringAtom z1175 = new StringAtom("ForeColor");
		public static StringAtom m160 = new StringAtom("BackColor");
		public static StringAtom m148 = new StringAtom("NodeFont");
		public static StringAtom m142 = new StringAtom("Parent");
		public static StringAtom m140 = new StringAtom("Nodes");
		public static StringAtom m138 = new StringAtom("TreeView");
		public static StringAtom z1133 = new StringAtom("Level");
		/// <summary>
		/// This is an ordinary string atom with no special handling in this class; its text is
		/// passed on exactly as written.
		/// </summary>
		public static StringAtom m126 = new StringAtom("tempVar");
		public static StringAtom m114 = new StringAtom("ExpandedImage");
		/// <summary>
		/// Unlike the member-name atoms around it, this text has a hyphen and a trailing
		/// exclamation mark, so it cannot equal any C# identifier.
		/// </summary>
		public static StringAtom m110 = new StringAtom("match-case!");
		public static StringAtom m108 = new StringAtom("Expand");
		public static StringAtom m104 = new StringAtom("Collapse");
		/// <summary>
		/// This zero atom and the one atom above are separate instances, each shared by all readers
		/// of its field.
		/// </summary>
		public static IntegerAtom m98 = new IntegerAtom(0L);
		public static StringAtom z187 = new StringAtom("IsExpanded");
		public static StringAtom m72 = new StringAtom("Enabled");
		public static StringAtom m66 = new StringAtom("Name");
		public static StringAtom z161 = new StringAtom("Nodes.Count");
		public static StringAtom m56 = new StringAtom("FirstNode");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC below are upper-case atoms like
		/// DEFAULTPROPERTIES. Their exact text and case are fixed at type initialization, and
		/// changing a spelling changes what every reader sees.
		/// </summary>
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		/// <summary>
		/// The leading underscore and mixed case are part of the stored text. An atom built from a
		/// trimmed or recased form of it would hold different text.
		/// </summary>
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		public static StringAtom m42 = new StringAtom("System.Windows.Forms.TreeNode");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");
	}
}
