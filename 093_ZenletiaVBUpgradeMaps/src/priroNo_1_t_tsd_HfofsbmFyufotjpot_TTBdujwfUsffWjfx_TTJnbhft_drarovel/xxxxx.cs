/*
 * Declares one serializable class that holds only public static s-expression values from the
 * Zenletia Kablok parser; it has no methods. The Compound fields have no initializer, so each
 * stays null until other code assigns it. The StringAtom and IntegerAtom fields are built from
 * literals when the type initializes. The literals include Windows Forms type names such as
 * TreeView, TreeNode, TreeNodeCollection and ImageList, member names such as Nodes, FirstNode,
 * Expand and EnsureVisible, SSActiveTreeView names, and upper-case words such as TYPEMAPS and
 * INHERITANCE. Because no field is readonly, any code can replace an atom, and every later reader
 * then sees the new value.
 */
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTBdujwfUsffWjfx_TTJnbhft_drarovel;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTBdujwfUsffWjfx_TTJnbhft_drarovel {
    /// <summary>
    /// The attribute applies to instance state only, and this class declares no instance fields, so
    /// none of the static atoms or compounds is written when an instance is serialized.
    /// </summary>
    [System.Serializable()]
    public class xxxxx {
        
        /// <summary>
        /// None of these Compound fields has an initializer, so each reads as null until some code
        /// assigns it. Anything that walks them must handle null or run only after they are set.
        /// </summary>
        public static Compound m1184;
        
        /// <summary>
        /// Fields prefixed with m and z are mixed together in this list and are not sorted by their
        /// numeric suffix.
        /// </summary>
        public static Compound z11183;
        
        public static Compound z11117;
        
        public static Compound z11081;
        
        public static Compound z11079;
        
        public static Compound z11077;
        
        public static Compound z11075;
        
        public static Compound m928;
        
        public static Compound m904;
        
        public static Compound z1891;
        
        public static Compound m850;
        
        public static Compound m844;
        
        public static Compound z1839;
        
        public static Compound m834;
        
        public static Compound z1829;
        
        public static Compound m824;
        
        public static Compound z1819;
        
        public static Compound m814;
        
        public static Compound z1809;
        
        public static Compound m804;
        
        public static Compound z1799;
        
        public static Compound m794;
        
        public static Compound z1789;
        
        public static Compound m784;
        
        public static Compound z1779;
        
        public static Compound z1775;
        
        public static Compound m770;
        
        public static Compound m768;
        
        public static Compound z1759;
        
        public static Compound m738;
        
        public static Compound z1729;
        
        public static Compound m724;
        
        public static Compound z1719;
        
        public static Compound m710;
        
        public static Compound m688;
        
        public static Compound z1679;
        
        public static Compound m674;
        
        public static Compound z1669;
        
        public static Compound m664;
        
        public static Compound z1659;
        
        public static Compound m654;
        
        public static Compound m644;
        
        public static Compound z1639;
        
        public static Compound m630;
        
        public static Compound m626;
        
        public static Compound m622;
        
        public static Compound m618;
        
        public static Compound z1615;
        
        public static Compound z1603;
        
        public static Compound m592;
        
        public static Compound m578;
        
        public static Compound m558;
        
        public static Compound m556;
        
        public static Compound m554;
        
        public static Compound m512;
        
        public static Compound z1495;
        
        public static Compound z1429;
        
        public static Compound z1397;
        
        public static Compound z1391;
        
        public static Compound z1365;
        
        public static Compound z1347;
        
        public static Compound z1345;
        
        public static Compound z1343;
        
        public static Compound m304;
        
        public static Compound m298;
        
        public static Compound z1293;
        
        public static Compound m288;
        
        public static Compound z1283;
        
        public static Compound m278;
        
        public static Compound z1273;
        
        public static Compound m268;
        
        public static Compound z1263;
        
        public static Compound m258;
        
        public static Compound z1253;
        
        public static Compound z1245;
        
        public static Compound m240;
        
        public static Compound m232;
        
        public static Compound m230;
        
        public static Compound z1211;
        
        public static Compound m192;
        
        public static Compound m176;
        
        public static Compound z1161;
        
        public static Compound z1149;
        
        public static Compound z1143;
        
        public static Compound z1141;
        
        public static Compound z1139;
        
        public static Compound m134;
        
        public static Compound z1127;
        
        public static Compound z1115;
        
        public static Compound z1109;
        
        public static Compound z1105;
        
        public static Compound m88;
        
        public static Compound z173;
        
        public static Compound z167;
        
        public static Compound m62;
        
        public static Compound z157;
        
        public static Compound m50;
        
        public static Compound z147;
        
        public static Compound z143;
        
        /// <summary>
        /// These atom initializers run when the type is initialized, so every atom already holds
        /// its literal by the time any of them is first read. Each is a separate object, and its
        /// text must match exactly wherever it is compared.
        /// </summary>
        public static StringAtom m1116 = new StringAtom("Images");
        
        /// <summary>
        /// DEFAULTPROPERTIES is one of the upper-case words, together with TYPEMAPS, INHERITANCE
        /// and ACTIVEXTOINTRINSIC below. All of them sit in the same flat list as the member-name
        /// atoms.
        /// </summary>
        public static StringAtom m1080 = new StringAtom("DEFAULTPROPERTIES");
        
        /// <summary>
        /// The full namespace-qualified .NET type name is stored as one string, not split at its
        /// dots.
        /// </summary>
        public static StringAtom m1074 = new StringAtom("System.Windows.Forms.ImageList");
        
        public static StringAtom z1903 = new StringAtom("Refresh");
        
        public static StringAtom m890 = new StringAtom("GetNodeAt");
        
        public static StringAtom z1869 = new StringAtom("GetVisibleNode");
        
        /// <summary>
        /// TreeViewHelper appears here only as text. The class does not reference any type by that
        /// name.
        /// </summary>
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
        
        /// <summary>
        /// SSActiveTreeView and Constants_BorderStyle sit next to the plain BorderStyle atom but
        /// are separate strings, so each one matches only its own exact text.
        /// </summary>
        public static StringAtom z1767 = new StringAtom("SSActiveTreeView");
        
        public static StringAtom m758 = new StringAtom("BorderStyle");
        
        public static StringAtom z1737 = new StringAtom("ShowRootLines");
        
        public static StringAtom m728 = new StringAtom("Indentation");
        
        public static StringAtom z1723 = new StringAtom("IndentationStyle");
        
        public static StringAtom m718 = new StringAtom("ImagesMaskColor");
        
        /// <summary>
        /// The text is stored exactly as spelled, ImageListIndext, so a lookup must use that same
        /// spelling to match.
        /// </summary>
        public static StringAtom z1709 = new StringAtom("ImageListIndext");
        
        /// <summary>
        /// (none) and &lt;None&gt; differ in brackets and case, so they are two distinct strings
        /// that do not compare equal.
        /// </summary>
        public static StringAtom m700 = new StringAtom("(none)");
        
        public static StringAtom z1699 = new StringAtom("<None>");
        
        public static StringAtom z1687 = new StringAtom("ImageList");
        
        /// <summary>
        /// Identation and Indentation (declared above) are different strings, so something that
        /// matches one does not match the other.
        /// </summary>
        public static StringAtom m678 = new StringAtom("Identation");
        
        public static StringAtom z1673 = new StringAtom("ImageCount");
        
        public static StringAtom m668 = new StringAtom("HasPictureBackground");
        
        public static StringAtom z1663 = new StringAtom("HasMouseIcon");
        
        public static StringAtom m658 = new StringAtom("HasFont");
        
        /// <summary>
        /// A dotted call chain is kept as a single string, the same way as TreeView.TopNode and
        /// Nodes.Count further down.
        /// </summary>
        public static StringAtom z1653 = new StringAtom("Handle.ToInt32");
        
        public static StringAtom z1643 = new StringAtom("DropHighlight");
        
        public static StringAtom m638 = new StringAtom("AllowDelete");
        
        public static StringAtom z1629 = new StringAtom("System.Windows.Forms.DockStyle.Right");
        
        /// <summary>
        /// The integer atoms 4, 3 and 2 each sit next to the Right, Left and Bottom dock names.
        /// Nothing in this class links them, so any pairing between a number and a name exists only
        /// in the code that reads them.
        /// </summary>
        public static IntegerAtom z1627 = new IntegerAtom(4);
        
        public static StringAtom z1625 = new StringAtom("System.Windows.Forms.DockStyle.Left");
        
        public static IntegerAtom z1623 = new IntegerAtom(3);
        
        public static StringAtom z1621 = new StringAtom("System.Windows.Forms.DockStyle.Bottom");
        
        public static IntegerAtom z1619 = new IntegerAtom(2);
        
        public static StringAtom z1617 = new StringAtom("System.Windows.Forms.DockStyle.Top");
        
        /// <summary>
        /// DockStyle.None and DockStyle.Top have no integer atom beside them. The atoms holding 0
        /// and 1 are declared elsewhere in this list.
        /// </summary>
        public static StringAtom m614 = new StringAtom("System.Windows.Forms.DockStyle.None");
        
        public static StringAtom m602 = new StringAtom("Dock");
        
        public static StringAtom z1553 = new StringAtom("System.Windows.Forms.TreeView");
        
        /// <summary>
        /// The value 1 is stored as an IntegerAtom rather than a raw int, so it can be used
        /// wherever the parser expects an atom.
        /// </summary>
        public static IntegerAtom z1515 = new IntegerAtom(1);
        
        public static StringAtom z1511 = new StringAtom("RemoveAt");
        
        public static StringAtom m494 = new StringAtom("Clear");
        
        public static StringAtom m428 = new StringAtom("Add");
        
        public static StringAtom m396 = new StringAtom("Item");
        
        public static StringAtom m390 = new StringAtom("Find");
        
        public static StringAtom m364 = new StringAtom("Count");
        
        /// <summary>
        /// The collection type name is stored in full, like the TreeView and TreeNode names, next
        /// to the member names Count, Find, Item, Add, Clear and RemoveAt.
        /// </summary>
        public static StringAtom m342 = new StringAtom("System.Windows.Forms.TreeNodeCollection");
        
        public static StringAtom z1303 = new StringAtom("EnsureVisible");
        
        /// <summary>
        /// The qualified text TreeView.TopNode is distinct from the bare TopNode atom declared
        /// earlier.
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
        /// The whole expression text, including the spaces and the minus sign, is one string.
        /// Nothing here parses or evaluates it.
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
        /// tempVar is stored as an ordinary StringAtom, the same as the member names.
        /// </summary>
        public static StringAtom m126 = new StringAtom("tempVar");
        
        public static StringAtom m114 = new StringAtom("ExpandedImage");
        
        /// <summary>
        /// This is the only literal ending in an exclamation mark. It is still an ordinary
        /// StringAtom, and nothing here treats it differently.
        /// </summary>
        public static StringAtom m110 = new StringAtom("match-case!");
        
        public static StringAtom m108 = new StringAtom("Expand");
        
        public static StringAtom m104 = new StringAtom("Collapse");
        
        /// <summary>
        /// The value 0 is stored as an IntegerAtom, like the 1 to 4 atoms above.
        /// </summary>
        public static IntegerAtom m98 = new IntegerAtom(0);
        
        /// <summary>
        /// IsExpanded sits near Expand, Collapse and ExpandedImage, but each is a separate string.
        /// </summary>
        public static StringAtom z187 = new StringAtom("IsExpanded");
        
        public static StringAtom m72 = new StringAtom("Enabled");
        
        public static StringAtom m66 = new StringAtom("Name");
        
        /// <summary>
        /// Nodes.Count keeps its dot as part of the text, unlike the plain Count atom.
        /// </summary>
        public static StringAtom z161 = new StringAtom("Nodes.Count");
        
        public static StringAtom m56 = new StringAtom("FirstNode");
        
        public static StringAtom m48 = new StringAtom("TYPEMAPS");
        
        /// <summary>
        /// The leading underscore is part of the stored text.
        /// </summary>
        public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
        
        public static StringAtom m44 = new StringAtom("INHERITANCE");
        
        /// <summary>
        /// TreeNode is stored with its full namespace, the same as the TreeView, TreeNodeCollection
        /// and ImageList type names above.
        /// </summary>
        public static StringAtom m42 = new StringAtom("System.Windows.Forms.TreeNode");
        
        /// <summary>
        /// ACTIVEXTOINTRINSIC is stored in upper case and, like the other atoms, compares only to
        /// this exact text.
        /// </summary>
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        
        public static StringAtom m6 = new StringAtom("");
    }
}
