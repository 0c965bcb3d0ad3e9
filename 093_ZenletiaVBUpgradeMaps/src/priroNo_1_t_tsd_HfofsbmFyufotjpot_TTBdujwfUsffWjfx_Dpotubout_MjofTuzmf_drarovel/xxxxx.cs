/*
 * Holds a fixed set of s-expression atoms as public static fields of one class, for mapping an
 * ActiveX tree-view control and its constants onto the Windows Forms TreeView, TreeNode and
 * TreeNodeCollection types. The atoms carry member names, type names, upper-case keywords and a
 * few small integers. The Compound fields start as null, and nothing in this class assigns them.
 * No method here reads or combines the fields, so any rule about call order lies with the code
 * that reads them. Every field is public, static and writable, so a value stored in one is shared
 * by all readers in the process.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTBdujwfUsffWjfx_Dpotubout_MjofTuzmf_drarovel
{
	/// <summary>
	/// Static fields are not part of an instance's serialized state, and the class declares no
	/// instance fields, so a serialized instance carries none of these atoms.
	/// </summary>
	[System.Serializable]
	public class xxxxx
	{
		/// <summary>
		/// The constructor does nothing, because every value lives in static fields. The runtime
		/// initializes those once, before first use, not once per instance.
		/// </summary>
		public xxxxx()
		{
		}
		/// <summary>
		/// Each Compound field starts as null, so a reader that dereferences one before it is
		/// assigned gets a NullReferenceException. None of these fields is readonly, so one
		/// assignment replaces the value for every reader at once.
		/// </summary>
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
		/// Each StringAtom wraps the exact text passed to its constructor, so spelling, case and
		/// punctuation such as dots, brackets or a trailing exclamation mark pass through
		/// unchanged.
		/// </summary>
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
		/// <summary>
		/// The prefixed constant-group name and the bare property name in m758 are kept as two
		/// separate atoms, so neither text stands in for the other.
		/// </summary>
		public static StringAtom z1769 = new StringAtom("Constants_BorderStyle");
		public static StringAtom z1767 = new StringAtom("SSActiveTreeView");
		public static StringAtom m758 = new StringAtom("BorderStyle");
		public static StringAtom z1737 = new StringAtom("ShowRootLines");
		public static StringAtom m728 = new StringAtom("Indentation");
		public static StringAtom z1723 = new StringAtom("IndentationStyle");
		public static StringAtom m718 = new StringAtom("ImagesMaskColor");
		public static StringAtom z1709 = new StringAtom("ImageListIndext");
		/// <summary>
		/// Two different spellings of an empty choice, "(none)" and "&lt;None&gt;", are each held
		/// by their own atom, and their strings compare unequal.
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
		/// A dotted member path is stored whole as one atom. The text is never split or evaluated
		/// here.
		/// </summary>
		public static StringAtom z1653 = new StringAtom("Handle.ToInt32");
		public static StringAtom z1643 = new StringAtom("DropHighlight");
		public static StringAtom m638 = new StringAtom("AllowDelete");
		/// <summary>
		/// Integer atoms 4, 3 and 2 are interleaved with the DockStyle name atoms. Each is built
		/// from a long literal, and the L suffix makes the constructor argument a 64-bit value.
		/// </summary>
		public static StringAtom z1629 = new StringAtom("System.Windows.Forms.DockStyle.Right");
		public static IntegerAtom z1627 = new IntegerAtom(4L);
		public static StringAtom z1625 = new StringAtom("System.Windows.Forms.DockStyle.Left");
		public static IntegerAtom z1623 = new IntegerAtom(3L);
		public static StringAtom z1621 = new StringAtom("System.Windows.Forms.DockStyle.Bottom");
		public static IntegerAtom z1619 = new IntegerAtom(2L);
		public static StringAtom z1617 = new StringAtom("System.Windows.Forms.DockStyle.Top");
		/// <summary>
		/// The None member of DockStyle appears here with no integer atom declared right after it.
		/// The zero atom is m98, further down.
		/// </summary>
		public static StringAtom m614 = new StringAtom("System.Windows.Forms.DockStyle.None");
		public static StringAtom m602 = new StringAtom("Dock");
		/// <summary>
		/// Fully qualified Windows Forms type names keep their namespace in the text, so this
		/// string differs from the short "TreeView" held by m138.
		/// </summary>
		public static StringAtom z1553 = new StringAtom("System.Windows.Forms.TreeView");
		/// <summary>
		/// z1515 holds 1 and m98 holds 0; together with z1619, z1623 and z1627 they are the only
		/// integer atoms in the class.
		/// </summary>
		public static IntegerAtom z1515 = new IntegerAtom(1L);
		/// <summary>
		/// RemoveAt, Clear, Add, Item, Find and Count name members of the TreeNodeCollection type
		/// in m342. Item is the metadata name of its indexer.
		/// </summary>
		public static StringAtom z1511 = new StringAtom("RemoveAt");
		public static StringAtom m494 = new StringAtom("Clear");
		public static StringAtom m428 = new StringAtom("Add");
		public static StringAtom m396 = new StringAtom("Item");
		public static StringAtom m390 = new StringAtom("Find");
		public static StringAtom m364 = new StringAtom("Count");
		public static StringAtom m342 = new StringAtom("System.Windows.Forms.TreeNodeCollection");
		/// <summary>
		/// EnsureVisible, like Expand and Collapse further down, is a TreeNode method name in
		/// Windows Forms. Methods and properties are mixed in one list, and nothing marks which is
		/// which.
		/// </summary>
		public static StringAtom z1303 = new StringAtom("EnsureVisible");
		/// <summary>
		/// This text joins a type and a property with a dot. It is a different string from the bare
		/// "TopNode" in m818.
		/// </summary>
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
		/// A whole expression, including spaces and the subtraction, is stored as one string atom;
		/// nothing in this class evaluates it.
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
		public static StringAtom m126 = new StringAtom("tempVar");
		public static StringAtom m114 = new StringAtom("ExpandedImage");
		public static StringAtom m110 = new StringAtom("match-case!");
		public static StringAtom m108 = new StringAtom("Expand");
		public static StringAtom m104 = new StringAtom("Collapse");
		/// <summary>
		/// The zero integer atom is a single shared instance, so any holder of m98 sees the same
		/// object, unless some code reassigns the field.
		/// </summary>
		public static IntegerAtom m98 = new IntegerAtom(0L);
		public static StringAtom z187 = new StringAtom("IsExpanded");
		public static StringAtom m72 = new StringAtom("Enabled");
		public static StringAtom m66 = new StringAtom("Name");
		/// <summary>
		/// Like z1653, this holds a dotted path as one string, distinct from the bare "Nodes" in
		/// m140 and "Count" in m364.
		/// </summary>
		public static StringAtom z161 = new StringAtom("Nodes.Count");
		public static StringAtom m56 = new StringAtom("FirstNode");
		/// <summary>
		/// These two upper-case keyword atoms sit beside the type-name atoms and are plain strings
		/// like the rest.
		/// </summary>
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		/// <summary>
		/// This is the only TreeNode type name held with its namespace. The bare member names above
		/// are unqualified.
		/// </summary>
		public static StringAtom m42 = new StringAtom("System.Windows.Forms.TreeNode");
		/// <summary>
		/// z141 and m6 are built from identical text yet are distinct objects, so a reference
		/// comparison tells them apart while a comparison of their text does not.
		/// </summary>
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("ACTIVEXTOINTRINSIC");
	}
}
