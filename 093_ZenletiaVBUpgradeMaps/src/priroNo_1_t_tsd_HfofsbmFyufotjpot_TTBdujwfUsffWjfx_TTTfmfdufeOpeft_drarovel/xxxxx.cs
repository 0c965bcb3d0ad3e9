/*
 * Holds a fixed table of shared s-expression values: 104 Compound fields and 101 atom fields, all
 * public and static, with no methods. The atoms are built once from literal text. Most of them
 * spell Windows Forms type names, such as System.Windows.Forms.TreeView, TreeNode,
 * TreeNodeCollection and ImageList, or names of properties and methods, such as SelectedNodes,
 * NodeSelectionStyle, GetNodeAt and EnsureVisible. A few hold upper-case keys such as TYPEMAPS and
 * INHERITANCE, and five hold small integers. Static fields hold references, so every reader in the
 * process sees the same objects. Nothing here builds, combines or checks the values; other code
 * reads them by field name.
 */
using System;
using System.Runtime.CompilerServices;


using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTBdujwfUsffWjfx_TTTfmfdufeOpeft_drarovel
{
	/// <summary>
	/// The attribute lets an instance of this class pass through .NET serialization. The class
	/// declares only static fields, and that serialization does not write static fields, so a
	/// serialized instance carries none of the values below.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
        /// <summary>
        /// Each Compound field is initialized to null, and no statement in this class assigns one.
        /// Reading any of them straight after type initialization therefore yields null, and code
        /// that walks, prints or compares one must test for null before using it. Declaration order
        /// is not sorted by name, so find a slot by its exact field name rather than by its
        /// position.
        /// </summary>
        public static sexpressions.compounds.Compound z11279 = null;
        public static sexpressions.compounds.Compound m1274 = null;
        public static sexpressions.compounds.Compound m1270 = null;
        public static sexpressions.compounds.Compound m1266 = null;
        public static sexpressions.compounds.Compound m1262 = null;
        public static sexpressions.compounds.Compound m1184 = null;
        public static sexpressions.compounds.Compound z11183 = null;
        public static sexpressions.compounds.Compound z11117 = null;
        public static sexpressions.compounds.Compound z11081 = null;
        public static sexpressions.compounds.Compound z11079 = null;
        public static sexpressions.compounds.Compound z11077 = null;
        public static sexpressions.compounds.Compound z11075 = null;
        public static sexpressions.compounds.Compound m928 = null;
        public static sexpressions.compounds.Compound m904 = null;
        public static sexpressions.compounds.Compound z1891 = null;
        public static sexpressions.compounds.Compound m850 = null;
        public static sexpressions.compounds.Compound m844 = null;
        public static sexpressions.compounds.Compound z1839 = null;
        public static sexpressions.compounds.Compound m834 = null;
        public static sexpressions.compounds.Compound z1829 = null;
        public static sexpressions.compounds.Compound m824 = null;
        public static sexpressions.compounds.Compound z1819 = null;
        public static sexpressions.compounds.Compound m814 = null;
        public static sexpressions.compounds.Compound z1809 = null;
        public static sexpressions.compounds.Compound m804 = null;
        public static sexpressions.compounds.Compound z1799 = null;
        public static sexpressions.compounds.Compound m794 = null;
        public static sexpressions.compounds.Compound z1789 = null;
        public static sexpressions.compounds.Compound m784 = null;
        public static sexpressions.compounds.Compound z1779 = null;
        /// <summary>
        /// z1775 sits between z1779 and m770 like its neighbours. Each slot is an independent
        /// field, so setting one leaves all the others null.
        /// </summary>
        public static sexpressions.compounds.Compound z1775 = null;
        public static sexpressions.compounds.Compound m770 = null;
        public static sexpressions.compounds.Compound m768 = null;
        public static sexpressions.compounds.Compound z1759 = null;
        public static sexpressions.compounds.Compound m738 = null;
        public static sexpressions.compounds.Compound z1729 = null;
        public static sexpressions.compounds.Compound m724 = null;
        public static sexpressions.compounds.Compound z1719 = null;
        public static sexpressions.compounds.Compound m710 = null;
        public static sexpressions.compounds.Compound m688 = null;
        public static sexpressions.compounds.Compound z1679 = null;
        public static sexpressions.compounds.Compound m674 = null;
        public static sexpressions.compounds.Compound z1669 = null;
        public static sexpressions.compounds.Compound m664 = null;
        public static sexpressions.compounds.Compound z1659 = null;
        public static sexpressions.compounds.Compound m654 = null;
        public static sexpressions.compounds.Compound m644 = null;
        public static sexpressions.compounds.Compound z1639 = null;
        public static sexpressions.compounds.Compound m630 = null;
        public static sexpressions.compounds.Compound m626 = null;
        public static sexpressions.compounds.Compound m622 = null;
        public static sexpressions.compounds.Compound m618 = null;
        public static sexpressions.compounds.Compound z1615 = null;
        public static sexpressions.compounds.Compound z1603 = null;
        public static sexpressions.compounds.Compound m592 = null;
        public static sexpressions.compounds.Compound m578 = null;
        public static sexpressions.compounds.Compound m558 = null;
        public static sexpressions.compounds.Compound m556 = null;
        public static sexpressions.compounds.Compound m554 = null;
        public static sexpressions.compounds.Compound m512 = null;
        public static sexpressions.compounds.Compound z1495 = null;
        public static sexpressions.compounds.Compound z1429 = null;
        public static sexpressions.compounds.Compound z1397 = null;
        public static sexpressions.compounds.Compound z1391 = null;
        public static sexpressions.compounds.Compound z1365 = null;
        public static sexpressions.compounds.Compound z1347 = null;
        public static sexpressions.compounds.Compound z1345 = null;
        public static sexpressions.compounds.Compound z1343 = null;
        public static sexpressions.compounds.Compound m304 = null;
        public static sexpressions.compounds.Compound m298 = null;
        public static sexpressions.compounds.Compound z1293 = null;
        public static sexpressions.compounds.Compound m288 = null;
        public static sexpressions.compounds.Compound z1283 = null;
        public static sexpressions.compounds.Compound m278 = null;
        public static sexpressions.compounds.Compound z1273 = null;
        public static sexpressions.compounds.Compound m268 = null;
        public static sexpressions.compounds.Compound z1263 = null;
        public static sexpressions.compounds.Compound m258 = null;
        public static sexpressions.compounds.Compound z1253 = null;
        public static sexpressions.compounds.Compound z1245 = null;
        public static sexpressions.compounds.Compound m240 = null;
        public static sexpressions.compounds.Compound m232 = null;
        public static sexpressions.compounds.Compound m230 = null;
        public static sexpressions.compounds.Compound z1211 = null;
        public static sexpressions.compounds.Compound m192 = null;
        public static sexpressions.compounds.Compound m176 = null;
        /// <summary>
        /// These slots follow the same rule as the ones above: static, public and null until
        /// something outside this class stores a Compound in them.
        /// </summary>
        public static sexpressions.compounds.Compound z1161 = null;
        public static sexpressions.compounds.Compound z1149 = null;
        public static sexpressions.compounds.Compound z1143 = null;
        public static sexpressions.compounds.Compound z1141 = null;
        public static sexpressions.compounds.Compound z1139 = null;
        public static sexpressions.compounds.Compound m134 = null;
        public static sexpressions.compounds.Compound z1127 = null;
        public static sexpressions.compounds.Compound z1115 = null;
        public static sexpressions.compounds.Compound z1109 = null;
        public static sexpressions.compounds.Compound z1105 = null;
        public static sexpressions.compounds.Compound m88 = null;
        public static sexpressions.compounds.Compound z173 = null;
        public static sexpressions.compounds.Compound z167 = null;
        public static sexpressions.compounds.Compound m62 = null;
        public static sexpressions.compounds.Compound z157 = null;
        public static sexpressions.compounds.Compound m50 = null;
        public static sexpressions.compounds.Compound z147 = null;
        /// <summary>
        /// z143 is the last Compound slot. C# runs static field initializers in textual order, so
        /// every Compound is set to null before the first atom below is constructed.
        /// </summary>
        public static sexpressions.compounds.Compound z143 = null;
        /// <summary>
        /// Each atom is constructed once, when the runtime initializes this type on its first use,
        /// and the same object is then handed to every reader. These are ordinary public fields,
        /// not readonly, so a store into one replaces it for every later reader in the process.
        /// </summary>
        public static sexpressions.atoms.StringAtom m1278 = new sexpressions.atoms.StringAtom("Remove");
        public static sexpressions.atoms.StringAtom m1116 = new sexpressions.atoms.StringAtom("Images");
        /// <summary>
        /// DEFAULTPROPERTIES, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are the only all-capital
        /// texts among these atoms. The literal is passed to the constructor exactly as typed, so
        /// the capitals are part of the stored value.
        /// </summary>
        public static sexpressions.atoms.StringAtom m1080 = new sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
        /// <summary>
        /// A full type name with its namespace. m1116 holds just Images and z1687 holds ImageList
        /// with no namespace, so the three atoms carry three different strings.
        /// </summary>
        public static sexpressions.atoms.StringAtom m1074 = new sexpressions.atoms.StringAtom("System.Windows.Forms.ImageList");
        public static sexpressions.atoms.StringAtom z1903 = new sexpressions.atoms.StringAtom("Refresh");
        public static sexpressions.atoms.StringAtom m890 = new sexpressions.atoms.StringAtom("GetNodeAt");
        public static sexpressions.atoms.StringAtom z1869 = new sexpressions.atoms.StringAtom("GetVisibleNode");
        /// <summary>
        /// A bare name with no namespace, unlike the System.Windows.Forms names that appear fully
        /// qualified elsewhere in this table.
        /// </summary>
        public static sexpressions.atoms.StringAtom m868 = new sexpressions.atoms.StringAtom("TreeViewHelper");
        public static sexpressions.atoms.StringAtom z1849 = new sexpressions.atoms.StringAtom("VisibleCount");
        public static sexpressions.atoms.StringAtom z1843 = new sexpressions.atoms.StringAtom("OLEDropMode");
        public static sexpressions.atoms.StringAtom m838 = new sexpressions.atoms.StringAtom("LineType");
        public static sexpressions.atoms.StringAtom z1833 = new sexpressions.atoms.StringAtom("Appearance");
        public static sexpressions.atoms.StringAtom m828 = new sexpressions.atoms.StringAtom("UseImageList");
        public static sexpressions.atoms.StringAtom z1823 = new sexpressions.atoms.StringAtom("TreeTips");
        public static sexpressions.atoms.StringAtom m818 = new sexpressions.atoms.StringAtom("TopNode");
        public static sexpressions.atoms.StringAtom z1813 = new sexpressions.atoms.StringAtom("TabStops");
        public static sexpressions.atoms.StringAtom m808 = new sexpressions.atoms.StringAtom("SelectedNodes");
        public static sexpressions.atoms.StringAtom z1803 = new sexpressions.atoms.StringAtom("SelectedNode");
        public static sexpressions.atoms.StringAtom m798 = new sexpressions.atoms.StringAtom("PictureBackgroundUseMask");
        public static sexpressions.atoms.StringAtom z1793 = new sexpressions.atoms.StringAtom("PictureBackgroundStyle");
        public static sexpressions.atoms.StringAtom m788 = new sexpressions.atoms.StringAtom("PictureBackground");
        public static sexpressions.atoms.StringAtom z1783 = new sexpressions.atoms.StringAtom("NodeSelectionStyle");
        public static sexpressions.atoms.StringAtom m774 = new sexpressions.atoms.StringAtom("LoadStyleRoot");
        public static sexpressions.atoms.StringAtom z1769 = new sexpressions.atoms.StringAtom("Constants_BorderStyle");
        /// <summary>
        /// The only atom with the text SSActiveTreeView. BorderStyle in m758 and
        /// Constants_BorderStyle in z1769 are separate atoms with their own text.
        /// </summary>
        public static sexpressions.atoms.StringAtom z1767 = new sexpressions.atoms.StringAtom("SSActiveTreeView");
        public static sexpressions.atoms.StringAtom m758 = new sexpressions.atoms.StringAtom("BorderStyle");
        public static sexpressions.atoms.StringAtom z1737 = new sexpressions.atoms.StringAtom("ShowRootLines");
        public static sexpressions.atoms.StringAtom m728 = new sexpressions.atoms.StringAtom("Indentation");
        public static sexpressions.atoms.StringAtom z1723 = new sexpressions.atoms.StringAtom("IndentationStyle");
        public static sexpressions.atoms.StringAtom m718 = new sexpressions.atoms.StringAtom("ImagesMaskColor");
        public static sexpressions.atoms.StringAtom z1709 = new sexpressions.atoms.StringAtom("ImageListIndext");
        /// <summary>
        /// (none) here and &lt;None&gt; in z1699 differ in brackets and in the case of the first
        /// letter. As strings they are not equal, so a lookup by exact text finds one and not the
        /// other.
        /// </summary>
        public static sexpressions.atoms.StringAtom m700 = new sexpressions.atoms.StringAtom("(none)");
        public static sexpressions.atoms.StringAtom z1699 = new sexpressions.atoms.StringAtom("<None>");
        public static sexpressions.atoms.StringAtom z1687 = new sexpressions.atoms.StringAtom("ImageList");
        public static sexpressions.atoms.StringAtom m678 = new sexpressions.atoms.StringAtom("Identation");
        public static sexpressions.atoms.StringAtom z1673 = new sexpressions.atoms.StringAtom("ImageCount");
        public static sexpressions.atoms.StringAtom m668 = new sexpressions.atoms.StringAtom("HasPictureBackground");
        public static sexpressions.atoms.StringAtom z1663 = new sexpressions.atoms.StringAtom("HasMouseIcon");
        public static sexpressions.atoms.StringAtom m658 = new sexpressions.atoms.StringAtom("HasFont");
        /// <summary>
        /// The dotted text Handle.ToInt32 is stored as one atom; nothing in this class splits it at
        /// the dot.
        /// </summary>
        public static sexpressions.atoms.StringAtom z1653 = new sexpressions.atoms.StringAtom("Handle.ToInt32");
        public static sexpressions.atoms.StringAtom z1643 = new sexpressions.atoms.StringAtom("DropHighlight");
        public static sexpressions.atoms.StringAtom m638 = new sexpressions.atoms.StringAtom("AllowDelete");
        /// <summary>
        /// The five DockStyle names are declared side by side with integer atoms holding 4, 3 and
        /// 2, in that order from the top. These are None in m614, Top in z1617, Bottom in z1621,
        /// Left in z1625 and Right in z1629. Nothing in this class links a name to a number, so
        /// their placement next to each other is the only relation the code shows.
        /// </summary>
        public static sexpressions.atoms.StringAtom z1629 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Right");
        public static sexpressions.atoms.IntegerAtom z1627 = new sexpressions.atoms.IntegerAtom(4);
        public static sexpressions.atoms.StringAtom z1625 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Left");
        public static sexpressions.atoms.IntegerAtom z1623 = new sexpressions.atoms.IntegerAtom(3);
        public static sexpressions.atoms.StringAtom z1621 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Bottom");
        public static sexpressions.atoms.IntegerAtom z1619 = new sexpressions.atoms.IntegerAtom(2);
        public static sexpressions.atoms.StringAtom z1617 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Top");
        public static sexpressions.atoms.StringAtom m614 = new sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.None");
        public static sexpressions.atoms.StringAtom m602 = new sexpressions.atoms.StringAtom("Dock");
        /// <summary>
        /// The full name of the Windows Forms TreeView type. The bare word TreeView is a separate
        /// atom, m138, further down.
        /// </summary>
        public static sexpressions.atoms.StringAtom z1553 = new sexpressions.atoms.StringAtom("System.Windows.Forms.TreeView");
        /// <summary>
        /// Holds the integer 1. Together with 4, 3 and 2 above and 0 in m98, this makes five
        /// integer atoms in the table, each its own object created at type initialization.
        /// </summary>
        public static sexpressions.atoms.IntegerAtom z1515 = new sexpressions.atoms.IntegerAtom(1);
        public static sexpressions.atoms.StringAtom z1511 = new sexpressions.atoms.StringAtom("RemoveAt");
        public static sexpressions.atoms.StringAtom m494 = new sexpressions.atoms.StringAtom("Clear");
        public static sexpressions.atoms.StringAtom m428 = new sexpressions.atoms.StringAtom("Add");
        public static sexpressions.atoms.StringAtom m396 = new sexpressions.atoms.StringAtom("Item");
        public static sexpressions.atoms.StringAtom m390 = new sexpressions.atoms.StringAtom("Find");
        public static sexpressions.atoms.StringAtom m364 = new sexpressions.atoms.StringAtom("Count");
        /// <summary>
        /// The full name of the node collection type. Count, Find, Item, Add, Clear and RemoveAt
        /// near it are plain member names without a type prefix.
        /// </summary>
        public static sexpressions.atoms.StringAtom m342 = new sexpressions.atoms.StringAtom("System.Windows.Forms.TreeNodeCollection");
        public static sexpressions.atoms.StringAtom z1303 = new sexpressions.atoms.StringAtom("EnsureVisible");
        /// <summary>
        /// The qualifier is part of this text, so TreeView.TopNode here and TopNode in m818 are two
        /// different strings.
        /// </summary>
        public static sexpressions.atoms.StringAtom z1297 = new sexpressions.atoms.StringAtom("TreeView.TopNode");
        public static sexpressions.atoms.StringAtom m292 = new sexpressions.atoms.StringAtom("CreateDragImage");
        public static sexpressions.atoms.StringAtom z1287 = new sexpressions.atoms.StringAtom("Tag");
        public static sexpressions.atoms.StringAtom m282 = new sexpressions.atoms.StringAtom("Visible");
        public static sexpressions.atoms.StringAtom z1277 = new sexpressions.atoms.StringAtom("Text");
        public static sexpressions.atoms.StringAtom m272 = new sexpressions.atoms.StringAtom("TagVariant");
        public static sexpressions.atoms.StringAtom z1267 = new sexpressions.atoms.StringAtom("Sorted");
        public static sexpressions.atoms.StringAtom m262 = new sexpressions.atoms.StringAtom("SelectedImageIndex");
        public static sexpressions.atoms.StringAtom z1257 = new sexpressions.atoms.StringAtom("PrevNode");
        public static sexpressions.atoms.StringAtom m252 = new sexpressions.atoms.StringAtom("Picture");
        public static sexpressions.atoms.StringAtom m244 = new sexpressions.atoms.StringAtom("NextNode");
        public static sexpressions.atoms.StringAtom z1239 = new sexpressions.atoms.StringAtom("LoadStyleChildren");
        public static sexpressions.atoms.StringAtom z1231 = new sexpressions.atoms.StringAtom("LastNode");
        /// <summary>
        /// The text TreeView.Nodes.Count - 1 is stored with its spaces and minus sign as one
        /// ordinary string. The subtraction is never evaluated in this class; only the characters
        /// are kept.
        /// </summary>
        public static sexpressions.atoms.StringAtom z1229 = new sexpressions.atoms.StringAtom("TreeView.Nodes.Count - 1");
        public static sexpressions.atoms.StringAtom m210 = new sexpressions.atoms.StringAtom("Index");
        public static sexpressions.atoms.StringAtom z1191 = new sexpressions.atoms.StringAtom("ImageIndex");
        public static sexpressions.atoms.StringAtom z1175 = new sexpressions.atoms.StringAtom("ForeColor");
        public static sexpressions.atoms.StringAtom m160 = new sexpressions.atoms.StringAtom("BackColor");
        public static sexpressions.atoms.StringAtom m148 = new sexpressions.atoms.StringAtom("NodeFont");
        public static sexpressions.atoms.StringAtom m142 = new sexpressions.atoms.StringAtom("Parent");
        public static sexpressions.atoms.StringAtom m140 = new sexpressions.atoms.StringAtom("Nodes");
        public static sexpressions.atoms.StringAtom m138 = new sexpressions.atoms.StringAtom("TreeView");
        public static sexpressions.atoms.StringAtom z1133 = new sexpressions.atoms.StringAtom("Level");
        public static sexpressions.atoms.StringAtom m126 = new sexpressions.atoms.StringAtom("tempVar");
        public static sexpressions.atoms.StringAtom m114 = new sexpressions.atoms.StringAtom("ExpandedImage");
        /// <summary>
        /// match-case! is stored as a plain StringAtom like every member name around it. Its
        /// trailing exclamation mark is part of the literal and this class gives it no special
        /// handling.
        /// </summary>
        public static sexpressions.atoms.StringAtom m110 = new sexpressions.atoms.StringAtom("match-case!");
        public static sexpressions.atoms.StringAtom m108 = new sexpressions.atoms.StringAtom("Expand");
        public static sexpressions.atoms.StringAtom m104 = new sexpressions.atoms.StringAtom("Collapse");
        /// <summary>
        /// Holds the integer 0, the smallest of the five integer values declared in this table.
        /// </summary>
        public static sexpressions.atoms.IntegerAtom m98 = new sexpressions.atoms.IntegerAtom(0);
        public static sexpressions.atoms.StringAtom z187 = new sexpressions.atoms.StringAtom("IsExpanded");
        public static sexpressions.atoms.StringAtom m72 = new sexpressions.atoms.StringAtom("Enabled");
        public static sexpressions.atoms.StringAtom m66 = new sexpressions.atoms.StringAtom("Name");
        /// <summary>
        /// Nodes.Count keeps the dotted path in one string, while m364 holds Count on its own, so
        /// the two never compare equal as text.
        /// </summary>
        public static sexpressions.atoms.StringAtom z161 = new sexpressions.atoms.StringAtom("Nodes.Count");
        public static sexpressions.atoms.StringAtom m56 = new sexpressions.atoms.StringAtom("FirstNode");
        public static sexpressions.atoms.StringAtom m48 = new sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// The leading underscore and inner underscore are part of the stored text; the literal is
        /// not trimmed or changed when the atom is built.
        /// </summary>
        public static sexpressions.atoms.StringAtom m46 = new sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static sexpressions.atoms.StringAtom m44 = new sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// The full name of the Windows Forms TreeNode type, distinct from the TreeNodeCollection
        /// name in m342.
        /// </summary>
        public static sexpressions.atoms.StringAtom m42 = new sexpressions.atoms.StringAtom("System.Windows.Forms.TreeNode");
        /// <summary>
        /// The last of the four all-capital texts in this table. Like the others, it is an ordinary
        /// StringAtom with no special behaviour here.
        /// </summary>
        public static sexpressions.atoms.StringAtom z141 = new sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// m6 is the last field declared, so under textual-order initialization it is also the last
        /// value created when this type is initialized.
        /// </summary>
        public static sexpressions.atoms.StringAtom m6 = new sexpressions.atoms.StringAtom("");
    }
}
