/*
 * Holds a fixed set of shared s-expression atoms and compound slots as public static fields of one
 * class. The string atoms hold Windows Forms type and member names for a tree view, its nodes and
 * images, and the border and dock styles. They also hold a few upper-case keyword strings such as
 * TYPEMAPS and INHERITANCE. The integer atoms hold the values 0 through 4. The Compound fields all
 * start as null, and nothing in this class assigns them. Each atom is built once, when the type is
 * first initialized, and that one instance is then shared by every reader.
 */
#pragma warning disable
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTBdujwfUsffWjfx_Dpotubout_CpsefsTuzmf_drarovel
{
    /// <summary>
    /// The attribute affects only instance serialization. Every field in this class is static, so a
    /// serialized instance carries none of these values, and deserializing one neither restores nor
    /// replaces them.
    /// </summary>
    [Serializable()]
    public class xxxxx
    {
        /// <summary>
        /// Each Compound slot is public, static and not readonly, and its initializer sets it to
        /// null. Until some code stores a Compound here, a read returns null, so callers must check
        /// for null before using one. Because there is one copy per application domain, a value
        /// stored by one caller is seen by every other caller, and a later store silently replaces
        /// it for all of them.
        /// </summary>
        static public Compound z11435 = null;
        static public Compound m1430 = null;
        static public Compound m1424 = null;
        static public Compound m1422 = null;
        static public Compound m1420 = null;
        static public Compound m1380 = null;
        static public Compound m1322 = null;
        static public Compound m1320 = null;
        static public Compound m1318 = null;
        static public Compound z11279 = null;
        static public Compound m1274 = null;
        static public Compound m1270 = null;
        static public Compound m1266 = null;
        static public Compound m1262 = null;
        static public Compound m1184 = null;
        static public Compound z11183 = null;
        static public Compound z11117 = null;
        static public Compound z11081 = null;
        static public Compound z11079 = null;
        static public Compound z11077 = null;
        static public Compound z11075 = null;
        static public Compound m928 = null;
        static public Compound m904 = null;
        static public Compound z1891 = null;
        static public Compound m850 = null;
        static public Compound m844 = null;
        static public Compound z1839 = null;
        static public Compound m834 = null;
        static public Compound z1829 = null;
        static public Compound m824 = null;
        static public Compound z1819 = null;
        static public Compound m814 = null;
        static public Compound z1809 = null;
        static public Compound m804 = null;
        static public Compound z1799 = null;
        static public Compound m794 = null;
        static public Compound z1789 = null;
        static public Compound m784 = null;
        static public Compound z1779 = null;
        static public Compound z1775 = null;
        static public Compound m770 = null;
        static public Compound m768 = null;
        static public Compound z1759 = null;
        static public Compound m738 = null;
        static public Compound z1729 = null;
        static public Compound m724 = null;
        static public Compound z1719 = null;
        static public Compound m710 = null;
        static public Compound m688 = null;
        static public Compound z1679 = null;
        static public Compound m674 = null;
        static public Compound z1669 = null;
        static public Compound m664 = null;
        static public Compound z1659 = null;
        static public Compound m654 = null;
        static public Compound m644 = null;
        static public Compound z1639 = null;
        static public Compound m630 = null;
        static public Compound m626 = null;
        static public Compound m622 = null;
        static public Compound m618 = null;
        static public Compound z1615 = null;
        static public Compound z1603 = null;
        static public Compound m592 = null;
        static public Compound m578 = null;
        static public Compound m558 = null;
        static public Compound m556 = null;
        static public Compound m554 = null;
        static public Compound m512 = null;
        static public Compound z1495 = null;
        static public Compound z1429 = null;
        static public Compound z1397 = null;
        static public Compound z1391 = null;
        static public Compound z1365 = null;
        static public Compound z1347 = null;
        static public Compound z1345 = null;
        static public Compound z1343 = null;
        static public Compound m304 = null;
        static public Compound m298 = null;
        static public Compound z1293 = null;
        static public Compound m288 = null;
        static public Compound z1283 = null;
        static public Compound m278 = null;
        static public Compound z1273 = null;
        static public Compound m268 = null;
        static public Compound z1263 = null;
        static public Compound m258 = null;
        static public Compound z1253 = null;
        static public Compound z1245 = null;
        static public Compound m240 = null;
        static public Compound m232 = null;
        static public Compound m230 = null;
        static public Compound z1211 = null;
        static public Compound m192 = null;
        static public Compound m176 = null;
        static public Compound z1161 = null;
        static public Compound z1149 = null;
        static public Compound z1143 = null;
        static public Compound z1141 = null;
        static public Compound z1139 = null;
        static public Compound m134 = null;
        static public Compound z1127 = null;
        static public Compound z1115 = null;
        static public Compound z1109 = null;
        static public Compound z1105 = null;
        static public Compound m88 = null;
        static public Compound z173 = null;
        static public Compound z167 = null;
        static public Compound m62 = null;
        static public Compound z157 = null;
        static public Compound m50 = null;
        static public Compound z147 = null;
        static public Compound z143 = null;
        /// <summary>
        /// The atom fields get their values from static initializers. These run in textual order,
        /// once, when the type is initialized, before any static member is first read. Since the
        /// fields are not readonly, assigning a new atom to one of them changes what every later
        /// reader sees.
        /// </summary>
        static public StringAtom m1434 = new StringAtom("System.Windows.Forms.BorderStyle.None");
        static public StringAtom z11429 = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        /// <summary>
        /// The full enum type name and the two qualified member names above it are separate atoms.
        /// The member strings are complete dotted paths written out in full, not built from this
        /// type name at run time.
        /// </summary>
        static public StringAtom z11419 = new StringAtom("System.Windows.Forms.BorderStyle");
        /// <summary>
        /// Stored verbatim as a lower-case word. No code in this class gives it any meaning beyond
        /// its text.
        /// </summary>
        static public StringAtom z11379 = new StringAtom("mapped");
        static public StringAtom z11317 = new StringAtom("System.Drawing.Image");
        static public StringAtom m1278 = new StringAtom("Remove");
        static public StringAtom m1116 = new StringAtom("Images");
        /// <summary>
        /// This is one of several upper-case keyword strings in the class, along with TYPEMAPS,
        /// INHERITANCE and ACTIVEXTOINTRINSIC further down. Here each is an ordinary string atom;
        /// only the code that compares against them gives them a role.
        /// </summary>
        static public StringAtom m1080 = new StringAtom("DEFAULTPROPERTIES");
        static public StringAtom m1074 = new StringAtom("System.Windows.Forms.ImageList");
        static public StringAtom z1903 = new StringAtom("Refresh");
        static public StringAtom m890 = new StringAtom("GetNodeAt");
        static public StringAtom z1869 = new StringAtom("GetVisibleNode");
        static public StringAtom m868 = new StringAtom("TreeViewHelper");
        static public StringAtom z1849 = new StringAtom("VisibleCount");
        static public StringAtom z1843 = new StringAtom("OLEDropMode");
        static public StringAtom m838 = new StringAtom("LineType");
        static public StringAtom z1833 = new StringAtom("Appearance");
        static public StringAtom m828 = new StringAtom("UseImageList");
        static public StringAtom z1823 = new StringAtom("TreeTips");
        static public StringAtom m818 = new StringAtom("TopNode");
        static public StringAtom z1813 = new StringAtom("TabStops");
        static public StringAtom m808 = new StringAtom("SelectedNodes");
        static public StringAtom z1803 = new StringAtom("SelectedNode");
        static public StringAtom m798 = new StringAtom("PictureBackgroundUseMask");
        static public StringAtom z1793 = new StringAtom("PictureBackgroundStyle");
        static public StringAtom m788 = new StringAtom("PictureBackground");
        static public StringAtom z1783 = new StringAtom("NodeSelectionStyle");
        static public StringAtom m774 = new StringAtom("LoadStyleRoot");
        static public StringAtom z1769 = new StringAtom("Constants_BorderStyle");
        static public StringAtom z1767 = new StringAtom("SSActiveTreeView");
        static public StringAtom m758 = new StringAtom("BorderStyle");
        static public StringAtom z1737 = new StringAtom("ShowRootLines");
        static public StringAtom m728 = new StringAtom("Indentation");
        static public StringAtom z1723 = new StringAtom("IndentationStyle");
        static public StringAtom m718 = new StringAtom("ImagesMaskColor");
        static public StringAtom z1709 = new StringAtom("ImageListIndext");
        /// <summary>
        /// This and the next field are two different strings, so an ordinal comparison treats
        /// "(none)" and "&lt;None&gt;" as distinct values, and each needs its own atom to be
        /// matched.
        /// </summary>
        static public StringAtom m700 = new StringAtom("(none)");
        static public StringAtom z1699 = new StringAtom("<None>");
        static public StringAtom z1687 = new StringAtom("ImageList");
        static public StringAtom m678 = new StringAtom("Identation");
        static public StringAtom z1673 = new StringAtom("ImageCount");
        static public StringAtom m668 = new StringAtom("HasPictureBackground");
        static public StringAtom z1663 = new StringAtom("HasMouseIcon");
        static public StringAtom m658 = new StringAtom("HasFont");
        /// <summary>
        /// The dotted member path is held as a single string, not split into separate atoms for
        /// "Handle" and "ToInt32". Any lookup against it therefore has to compare the whole text.
        /// </summary>
        static public StringAtom z1653 = new StringAtom("Handle.ToInt32");
        static public StringAtom z1643 = new StringAtom("DropHighlight");
        static public StringAtom m638 = new StringAtom("AllowDelete");
        static public StringAtom z1629 = new StringAtom("System.Windows.Forms.DockStyle.Right");
        /// <summary>
        /// The integer atoms are built from long literals, as the L suffix shows, so each
        /// IntegerAtom here receives a 64-bit value. Which string a number sits next to is a matter
        /// of declaration order only; the class gives no link between an integer atom and its
        /// neighbouring string.
        /// </summary>
        static public IntegerAtom z1627 = new IntegerAtom(4L);
        static public StringAtom z1625 = new StringAtom("System.Windows.Forms.DockStyle.Left");
        static public IntegerAtom z1623 = new IntegerAtom(3L);
        static public StringAtom z1621 = new StringAtom("System.Windows.Forms.DockStyle.Bottom");
        static public IntegerAtom z1619 = new IntegerAtom(2L);
        static public StringAtom z1617 = new StringAtom("System.Windows.Forms.DockStyle.Top");
        /// <summary>
        /// The None dock-style string has no integer atom next to it. Integer 0 is declared much
        /// further down, as its own field.
        /// </summary>
        static public StringAtom m614 = new StringAtom("System.Windows.Forms.DockStyle.None");
        static public StringAtom m602 = new StringAtom("Dock");
        static public StringAtom z1553 = new StringAtom("System.Windows.Forms.TreeView");
        /// <summary>
        /// The value 1 is its own atom, placed among the collection member names. Like the other
        /// integer atoms, it is not tied to any string here.
        /// </summary>
        static public IntegerAtom z1515 = new IntegerAtom(1L);
        static public StringAtom z1511 = new StringAtom("RemoveAt");
        static public StringAtom m494 = new StringAtom("Clear");
        static public StringAtom m428 = new StringAtom("Add");
        static public StringAtom m396 = new StringAtom("Item");
        static public StringAtom m390 = new StringAtom("Find");
        static public StringAtom m364 = new StringAtom("Count");
        /// <summary>
        /// The full type name of the node collection is kept apart from its member names below
        /// (Count, Find, Item, Add, Clear, RemoveAt). Each of those is a bare member name with no
        /// type prefix.
        /// </summary>
        static public StringAtom m342 = new StringAtom("System.Windows.Forms.TreeNodeCollection");
        static public StringAtom z1303 = new StringAtom("EnsureVisible");
        /// <summary>
        /// Like the other dotted strings, this path is one atom holding the whole text
        /// "TreeView.TopNode". It is distinct from the plain "TopNode" atom declared earlier.
        /// </summary>
        static public StringAtom z1297 = new StringAtom("TreeView.TopNode");
        static public StringAtom m292 = new StringAtom("CreateDragImage");
        static public StringAtom z1287 = new StringAtom("Tag");
        static public StringAtom m282 = new StringAtom("Visible");
        static public StringAtom z1277 = new StringAtom("Text");
        static public StringAtom m272 = new StringAtom("TagVariant");
        static public StringAtom z1267 = new StringAtom("Sorted");
        static public StringAtom m262 = new StringAtom("SelectedImageIndex");
        static public StringAtom z1257 = new StringAtom("PrevNode");
        static public StringAtom m252 = new StringAtom("Picture");
        static public StringAtom m244 = new StringAtom("NextNode");
        static public StringAtom z1239 = new StringAtom("LoadStyleChildren");
        static public StringAtom z1231 = new StringAtom("LastNode");
        /// <summary>
        /// Holds an arithmetic expression as plain text. Nothing in this class parses or evaluates
        /// it, so to this class the minus sign and the numeral are just characters of the string.
        /// </summary>
        static public StringAtom z1229 = new StringAtom("TreeView.Nodes.Count - 1");
        static public StringAtom m210 = new StringAtom("Index");
        static public StringAtom z1191 = new StringAtom("ImageIndex");
        static public StringAtom z1175 = new StringAtom("ForeColor");
        static public StringAtom m160 = new StringAtom("BackColor");
        static public StringAtom m148 = new StringAtom("NodeFont");
        static public StringAtom m142 = new StringAtom("Parent");
        static public StringAtom m140 = new StringAtom("Nodes");
        static public StringAtom m138 = new StringAtom("TreeView");
        static public StringAtom z1133 = new StringAtom("Level");
        /// <summary>
        /// A plain identifier string, stored exactly like the member-name atoms around it. It
        /// carries no value beyond its text.
        /// </summary>
        static public StringAtom m126 = new StringAtom("tempVar");
        static public StringAtom m114 = new StringAtom("ExpandedImage");
        /// <summary>
        /// The only string in the class that ends with an exclamation mark. It is kept verbatim,
        /// and it matches only input with that exact spelling and case.
        /// </summary>
        static public StringAtom m110 = new StringAtom("match-case!");
        static public StringAtom m108 = new StringAtom("Expand");
        static public StringAtom m104 = new StringAtom("Collapse");
        /// <summary>
        /// Zero is declared as its own integer atom, separate from the larger values near the
        /// dock-style strings. Every reference to it shares this one instance.
        /// </summary>
        static public IntegerAtom m98 = new IntegerAtom(0L);
        static public StringAtom z187 = new StringAtom("IsExpanded");
        static public StringAtom m72 = new StringAtom("Enabled");
        static public StringAtom m66 = new StringAtom("Name");
        /// <summary>
        /// This dotted path and the bare "Count" atom above are different strings. A caller looking
        /// for either form has to use the matching field.
        /// </summary>
        static public StringAtom z161 = new StringAtom("Nodes.Count");
        static public StringAtom m56 = new StringAtom("FirstNode");
        /// <summary>
        /// These upper-case keyword strings and the long type name between them are ordinary string
        /// atoms, like the member names above.
        /// </summary>
        static public StringAtom m48 = new StringAtom("TYPEMAPS");
        static public StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
        static public StringAtom m44 = new StringAtom("INHERITANCE");
        /// <summary>
        /// The full node type name is kept as one atom. It is distinct from the collection type
        /// name and from the bare member names, so each form must be matched through its own field.
        /// </summary>
        static public StringAtom m42 = new StringAtom("System.Windows.Forms.TreeNode");
        static public StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        static public StringAtom m6 = new StringAtom("");
    }
}
