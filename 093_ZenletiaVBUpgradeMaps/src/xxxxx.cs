/*
 * Holds a shared pool of values from the s-expression parser: a run of Compound fields that all
 * start as null, followed by string and integer atoms built when the type is initialized. The
 * strings are Windows Forms type names, member names, enum values, expression text and a few
 * uppercase words such as TYPEMAPS and INHERITANCE. Every field is public, static and writable, so
 * every reader gets the same atom instance, and a reassignment anywhere changes the value for all
 * readers. The class has no methods and no instance state.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Serialization attributes act on instance fields only, and every field here is static, so
	/// serializing an instance of this class writes none of these values.
	/// </summary>
	[Serializable]
	public class xxxxx
	{
		#region PREAMBLE

		/// <summary>
		/// Each Compound field in this run starts as null and nothing in this class assigns one, so
		/// code reading these fields must expect null until some assignment has run. The explicit
		/// null adds nothing over the default for a static reference field.
		/// </summary>
		public static Compound m1522 = null;
		public static Compound m1518 = null;
		public static Compound m1514 = null;
		public static Compound z11491 = null;
		public static Compound z11477 = null;
		public static Compound z11475 = null;
		public static Compound z11473 = null;
		public static Compound z11435 = null;
		public static Compound m1430 = null;
		public static Compound m1424 = null;
		public static Compound m1422 = null;
		public static Compound m1420 = null;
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
		/// Static initializers run in textual order during type initialization, so each atom from
		/// here down is built once, no later than the first access to a static field of the class.
		/// Every read then returns that same object. BorderStyle.None and FixedSingle are two of
		/// the values of the Windows Forms BorderStyle enum named two lines below.
		/// </summary>
		public static StringAtom m1434 = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom z11429 = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom z11419 = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom z11379 = new StringAtom("mapped");
		public static StringAtom z11317 = new StringAtom("System.Drawing.Image");
		public static StringAtom m1278 = new StringAtom("Remove");
		public static StringAtom m1116 = new StringAtom("Images");
		public static StringAtom m1080 = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom m1074 = new StringAtom("System.Windows.Forms.ImageList");
		/// <summary>
		/// From here to AllowDelete, some names are members of the Windows Forms TreeView, for
		/// example Refresh, GetNodeAt, VisibleCount, TopNode, SelectedNode and ShowRootLines.
		/// Others, such as SelectedNodes, TreeTips, LineType and PictureBackground, have no member
		/// of that name on it.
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
		public static StringAtom z1769 = new StringAtom("Constants_BorderStyle");
		public static StringAtom z1767 = new StringAtom("SSActiveTreeView");
		public static StringAtom m758 = new StringAtom("BorderStyle");
		public static StringAtom z1737 = new StringAtom("ShowRootLines");
		public static StringAtom m728 = new StringAtom("Indentation");
		public static StringAtom z1723 = new StringAtom("IndentationStyle");
		public static StringAtom m718 = new StringAtom("ImagesMaskColor");
		public static StringAtom z1709 = new StringAtom("ImageListIndext");
		/// <summary>
		/// The texts "(none)" and "&lt;None&gt;" are kept as two separate atoms. A plain text
		/// comparison against one of them does not match the other.
		/// </summary>
		public static StringAtom m700 = new StringAtom("(none)");
		public static StringAtom z1699 = new StringAtom("<None>");
		public static StringAtom z1687 = new StringAtom("ImageList");
		public static StringAtom m678 = new StringAtom("Identation");
		public static StringAtom z1673 = new StringAtom("ImageCount");
		public static StringAtom m668 = new StringAtom("HasPictureBackground");
		public static StringAtom z1663 = new StringAtom("HasMouseIcon");
		public static StringAtom m658 = new StringAtom("HasFont");
		public static StringAtom z1653 = new StringAtom("Handle.ToInt32");
		public static StringAtom z1643 = new StringAtom("DropHighlight");
		public static StringAtom m638 = new StringAtom("AllowDelete");
		/// <summary>
		/// In System.Windows.Forms.DockStyle, Right is 4, Left is 3 and Bottom is 2, the same
		/// numbers as the integer atoms declared right after each of those names. Top (1) and None
		/// (0) have no integer atom beside them, although z1515 and m98 further down hold 1 and 0.
		/// </summary>
		public static StringAtom z1629 = new StringAtom("System.Windows.Forms.DockStyle.Right");
		/// <summary>
		/// Integer atoms are given long literals such as 4L.
		/// </summary>
		public static IntegerAtom z1627 = new IntegerAtom(4L);
		public static StringAtom z1625 = new StringAtom("System.Windows.Forms.DockStyle.Left");
		public static IntegerAtom z1623 = new IntegerAtom(3L);
		public static StringAtom z1621 = new StringAtom("System.Windows.Forms.DockStyle.Bottom");
		public static IntegerAtom z1619 = new IntegerAtom(2L);
		public static StringAtom z1617 = new StringAtom("System.Windows.Forms.DockStyle.Top");
		public static StringAtom m614 = new StringAtom("System.Windows.Forms.DockStyle.None");
		public static StringAtom m602 = new StringAtom("Dock");
		/// <summary>
		/// Type names such as TreeView, TreeNodeCollection, TreeNode, ImageList and Image are
		/// stored with their full namespace, while member names such as Count and Add are stored
		/// bare. A text comparison against either kind only matches text written in the same form.
		/// </summary>
		public static StringAtom z1553 = new StringAtom("System.Windows.Forms.TreeView");
		public static IntegerAtom z1515 = new IntegerAtom(1L);
		/// <summary>
		/// RemoveAt, Clear, Add, Item, Find and Count are all member names of the Windows Forms
		/// TreeNodeCollection, the type named a few lines below.
		/// </summary>
		public static StringAtom z1511 = new StringAtom("RemoveAt");
		public static StringAtom m494 = new StringAtom("Clear");
		public static StringAtom m428 = new StringAtom("Add");
		public static StringAtom m396 = new StringAtom("Item");
		public static StringAtom m390 = new StringAtom("Find");
		public static StringAtom m364 = new StringAtom("Count");
		public static StringAtom m342 = new StringAtom("System.Windows.Forms.TreeNodeCollection");
		public static StringAtom z1303 = new StringAtom("EnsureVisible");
		public static StringAtom z1297 = new StringAtom("TreeView.TopNode");
		public static StringAtom m292 = new StringAtom("CreateDragImage");
		/// <summary>
		/// Many names from here down are members of the Windows Forms TreeNode, for example Tag,
		/// Text, NextNode, PrevNode, LastNode, Index, Parent, Nodes, Level, IsExpanded, Expand,
		/// Collapse and EnsureVisible. Others, such as TagVariant, ExpandedImage and
		/// CreateDragImage, have no member of that name on TreeNode.
		/// </summary>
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
		/// Some atoms hold expression text rather than a single identifier, such as
		/// "TreeView.Nodes.Count - 1" here, "Handle.ToInt32" and "TreeView.TopNode" above, and
		/// "Nodes.Count" below. Their values contain dots, spaces or an operator.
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
		/// <summary>
		/// Unlike the .NET names around it, this atom is lowercase, hyphenated and ends with an
		/// exclamation mark.
		/// </summary>
		public static StringAtom m110 = new StringAtom("match-case!");
		public static StringAtom m108 = new StringAtom("Expand");
		public static StringAtom m104 = new StringAtom("Collapse");
		/// <summary>
		/// m98 and z1515 are the only integer atoms outside the DockStyle run, holding 0 and 1.
		/// </summary>
		public static IntegerAtom m98 = new IntegerAtom(0L);
		public static StringAtom z187 = new StringAtom("IsExpanded");
		public static StringAtom m72 = new StringAtom("Enabled");
		public static StringAtom m66 = new StringAtom("Name");
		public static StringAtom z161 = new StringAtom("Nodes.Count");
		public static StringAtom m56 = new StringAtom("FirstNode");
		/// <summary>
		/// TYPEMAPS, INHERITANCE, ACTIVEXTOINTRINSIC and DEFAULTPROPERTIES are uppercase words that
		/// are not .NET type or member names, which sets them apart from the other string atoms.
		/// </summary>
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		public static StringAtom m42 = new StringAtom("System.Windows.Forms.TreeNode");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");

		#endregion
	}
}
