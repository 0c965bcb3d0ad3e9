/*
 * Holds a shared table of parse values as public static fields. There are 107 Compound slots that
 * start as null and 102 atoms: 97 StringAtoms built from literal text, mostly Windows Forms type
 * and member names, and 5 IntegerAtoms holding 0 through 4. The class has no logic beyond an empty
 * constructor, so every caller reads and writes the same static slots and instances carry nothing
 * of their own. The atoms come into being when the type's static initializers run, before the
 * first static field access. The Compound slots hold null until some code assigns them.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTBdujwfUsffWjfx_TTJnbhf_drarovel
{
	/// <summary>
	/// The Serializable attribute only covers instance fields, and this class declares none.
	/// Serializing an instance therefore writes no Compound or atom values. A deserialized object
	/// sees whatever the static fields hold in the current process, not what they held in the
	/// process that serialized it.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// The constructor is empty, so creating an instance neither resets nor fills any static
		/// slot. Every instance shares every field, so creating more instances cannot give code a
		/// separate set of Compound or atom values.
		/// </summary>
		public xxxxx()
		{
		}

		/// <summary>
		/// Each Compound slot is set explicitly to null, which matches the default for a reference
		/// field. A reader sees null until something assigns the slot, and dereferencing it before
		/// that throws NullReferenceException. The fields are not readonly, so any code can replace
		/// a value at any time and every reader then sees the new one. No lock guards them, so code
		/// that writes them from more than one thread has to order that access itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1322 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1320 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1318 = null;
		/// <summary>
		/// Slot names use an m or z prefix followed by digits, and within each prefix the digits
		/// fall from top to bottom. For example, the m slots run m1322, m1320, m1318 down to m50,
		/// and the z slots run from z11279 down to z143 at the end of this block. That order is the
		/// quickest way to find a slot by name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11279 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1274 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1270 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1266 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1262 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1184 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11183 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11117 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11081 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11079 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11077 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11075 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m928 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m904 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1891 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m850 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m844 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1839 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m834 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1829 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m824 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1819 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m814 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1809 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m804 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m794 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1789 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m784 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1779 = null;
		/// <summary>
		/// Every initializer in this block is the null literal, and none reads another field.
		/// Moving, adding or removing a declaration here therefore changes no other slot's value;
		/// only code that names a slot depends on it existing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1775 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m770 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m768 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m738 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1729 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m724 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1719 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m710 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m688 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1679 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m674 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1669 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m664 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1659 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m654 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m644 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1639 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m630 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m626 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m622 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m618 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1615 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1603 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m592 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m578 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m558 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m556 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m554 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m512 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1495 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1429 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1397 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1391 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1365 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1347 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1345 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1343 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m304 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m298 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1293 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m288 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1283 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m278 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1273 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m268 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1263 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m258 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1253 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1245 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m240 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m232 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m230 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1211 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1161 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1149 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1141 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1139 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m134 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1127 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1115 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1109 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1105 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m88 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z173 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z167 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m62 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z157 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;

		/// <summary>
		/// Each atom is built by its own new expression, so every field holds a distinct object,
		/// created once when the type initializes. This holds even where two texts overlap, as with
		/// "ImageList" and "System.Windows.Forms.ImageList" below. Initializers run in the order
		/// written, but none reads another field, so reordering them changes no value. If a
		/// StringAtom or IntegerAtom constructor threw, the runtime would raise
		/// TypeInitializationException, and every later use of this class in that process would
		/// fail the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z11317 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m1278 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m1116 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Images");
		/// <summary>
		/// DEFAULTPROPERTIES, like TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC further down, is
		/// written in all capitals, unlike the mixed-case member names around it. The atom stores
		/// the text exactly as written, so changing its case changes its value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m1080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		/// <summary>
		/// Full type names such as this one and "System.Drawing.Image" above keep the whole
		/// namespace path in one string. The dots are part of a single atom's text, not separators
		/// between atoms, so renaming one namespace segment means editing the literal itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m1074 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1903 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		/// <summary>
		/// "GetNodeAt", "GetVisibleNode" and "VisibleCount" sit beside "TreeViewHelper" as plain
		/// strings. Nothing in this class ties any of them to a real method or property, or checks
		/// that one exists.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m890 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNodeAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1869 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetVisibleNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TreeViewHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleCount");
		/// <summary>
		/// From here to "AllowDelete" the texts are property-style names such as OLEDropMode,
		/// LineType and PictureBackgroundStyle. The compiler sees only string literals, so a wrong
		/// letter in one still builds and shows up only where that text is used.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1843 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDropMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m838 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1833 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m828 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseImageList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1823 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TreeTips");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m818 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TopNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1813 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabStops");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m808 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedNodes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1803 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m798 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureBackgroundUseMask");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1793 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureBackgroundStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m788 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureBackground");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1783 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NodeSelectionStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m774 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadStyleRoot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1769 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Constants_BorderStyle");
		/// <summary>
		/// "SSActiveTreeView" and "Constants_BorderStyle" are kept beside "BorderStyle" below. Each
		/// is its own atom, and the underscore and mixed case are part of the stored text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1767 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSActiveTreeView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1737 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowRootLines");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m728 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Indentation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1723 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndentationStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m718 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImagesMaskColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageListIndext");
		/// <summary>
		/// "(none)" here and "&lt;None&gt;" on the next line differ in both brackets and case. They
		/// are separate atoms, so text equal to one is never equal to the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m700 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("(none)");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1699 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("<None>");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m678 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Identation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1673 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m668 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasPictureBackground");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1663 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasMouseIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m658 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasFont");
		/// <summary>
		/// "Handle.ToInt32" keeps a member path in one atom, and so do "TreeView.TopNode" and
		/// "Nodes.Count" further down. The same applies to the expression text
		/// "TreeView.Nodes.Count - 1", whose spaces and minus sign are part of the stored string.
		/// The atom holds that text as given; nothing here evaluates the subtraction.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1653 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1643 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropHighlight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m638 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDelete");
		/// <summary>
		/// The five DockStyle texts between here and "Dock" spell out the full
		/// System.Windows.Forms.DockStyle path. The integer atoms declared among them are separate
		/// fields, and nothing in these declarations links any number to any name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1629 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Right");
		/// <summary>
		/// Each IntegerAtom is built from a long literal cast to long, so its input is a 64-bit
		/// value. For example, 4L is 4 regardless of the platform's native integer size.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1627 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)4L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1625 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1623 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)3L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1621 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Bottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1619 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)2L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1617 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m614 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m602 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dock");
		/// <summary>
		/// "System.Windows.Forms.TreeView" names the type in full, as do
		/// "System.Windows.Forms.TreeNodeCollection" and "System.Windows.Forms.TreeNode" further
		/// down. The short "TreeView" later in the list is a separate atom with its own text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TreeView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1515 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)1L);
		/// <summary>
		/// "RemoveAt", "Clear", "Add", "Item", "Find" and "Count" match member names that Windows
		/// Forms collections such as TreeNodeCollection expose. "Item" is the name a C# indexer
		/// carries by default in metadata and in Visual Basic. "Remove" near the top of the atom
		/// list is its own separate atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1511 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m494 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m428 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m342 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TreeNodeCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1303 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnsureVisible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1297 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TreeView.TopNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m292 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateDragImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1287 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1277 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m272 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TagVariant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1267 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sorted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedImageIndex");
		/// <summary>
		/// Several texts in this stretch match members of System.Windows.Forms.TreeNode: FirstNode,
		/// LastNode, NextNode, PrevNode, Parent, Nodes, Level, Index, NodeFont, ImageIndex,
		/// SelectedImageIndex, IsExpanded, Expand, Collapse and EnsureVisible. Others, such as
		/// "Picture", "ExpandedImage" and "TagVariant", are not TreeNode member names. All of them
		/// are stored alike as plain text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrevNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Picture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m244 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1239 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadStyleChildren");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1231 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1229 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TreeView.Nodes.Count - 1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m160 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m148 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NodeFont");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m142 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m140 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nodes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m138 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TreeView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z1133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Level");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempVar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m114 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExpandedImage");
		/// <summary>
		/// "match-case!" contains a hyphen and an exclamation mark, so it is not a valid C# or
		/// Visual Basic identifier. The atom keeps those characters exactly as given.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m108 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Expand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m104 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Collapse");
		/// <summary>
		/// m98 holds 0, z1515 holds 1, and z1619, z1623 and z1627 hold 2, 3 and 4. Each of these
		/// integer values appears in exactly one atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m98 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsExpanded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m72 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m66 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nodes.Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m56 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// "_VbControlExtender_Intrinsic" begins with an underscore and mixes case. As with every
		/// atom here, the exact spelling is the value, so any edit to the literal changes what this
		/// field holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TreeNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom  m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");		
	}	

}
