/*
 * Builds a fixed set of shared s-expression atoms from literal text and whole numbers, and
 * declares a larger set of s-expression compound slots that start out null. The text values name
 * Windows Forms tree types, their properties and methods, and a few upper-case words such as
 * TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC. The class has no methods, so no call order has to
 * be kept. Its state is held in public static fields, built once when the type is initialized and
 * then read or replaced by any code that can see the class. No field's initializer reads another
 * field, so the fields do not depend on one another.
 */
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTBdujwfUsffWjfx_TTUsff_drarovel;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTBdujwfUsffWjfx_TTUsff_drarovel {
    /// <summary>
    /// The attribute marks the type for runtime serialization, but that kind of serialization saves
    /// instance fields only. Every field here is static, so a serialized instance carries none of
    /// these atoms. A deserialized instance sees whatever the static fields hold in the process
    /// that reads it.
    /// </summary>
    [System.Serializable]
    public class xxxxx {
        /// <summary>
        /// Compound fields like this one start as null, and nothing in this class assigns them
        /// again. They hold null until some assignment replaces them, and reading a member through
        /// one of them before then throws a NullReferenceException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m928 = null;

        /// <summary>
        /// C# runs static field initializers once per type, in the order they are written, before
        /// the first static member is used. No initializer here reads another field, so moving a
        /// declaration up or down changes no value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1903 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m904 = null;

        /// <summary>
        /// The explicit null is the same value the runtime gives any static reference field by
        /// default. Removing it would not change the starting value; it only states that value
        /// openly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1891 = null;

        /// <summary>
        /// Method and property names such as this one and Refresh are held as plain text. The
        /// compiler does not bind them to any TreeView member, so if the text and a real member
        /// name differ, nothing reports it at build time.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m890 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNodeAt");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m850 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1869 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetVisibleNode");

        /// <summary>
        /// A string literal reaches the StringAtom constructor exactly as written, with upper and
        /// lower case kept. C# does not trim or otherwise change literal text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TreeViewHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m844 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1839 = null;

        /// <summary>
        /// These fields are not readonly. Assigning a new atom to one replaces the object that
        /// every later reader sees in the same application domain, and that change affects every
        /// consumer of the field, not one copy.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleCount");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1843 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDropMode");

        /// <summary>
        /// Being public as well as static, each field can be read and written from any assembly
        /// that references this type. The declared type of the field is the only thing that limits
        /// what can be stored in it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m838 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m834 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1829 = null;

        /// <summary>
        /// The runtime runs type initialization under a lock, so a thread that touches the class
        /// during another thread's first access waits for the initializers to finish. It does not
        /// see half-built atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1833 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m828 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseImageList");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m824 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1819 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1823 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TreeTips");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m818 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TopNode");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m814 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1809 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1813 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabStops");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m808 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedNodes");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m804 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1803 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedNode");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m798 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureBackgroundUseMask");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m794 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1789 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1793 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureBackgroundStyle");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m788 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureBackground");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m784 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1779 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1783 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NodeSelectionStyle");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1775 = null;

        /// <summary>
        /// Atoms whose text shares a prefix, such as this one and the LoadStyleChildren atom
        /// further down, are separate objects with separate text. Nothing in this class relates one
        /// to the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m774 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadStyleRoot");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1769 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Constants_BorderStyle");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1767 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSActiveTreeView");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m770 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m768 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1737 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowRootLines");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m738 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1729 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m728 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Indentation");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1723 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndentationStyle");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m724 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1719 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m718 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImagesMaskColor");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageListIndext");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m710 = null;

        /// <summary>
        /// This text and the next atom's text spell a similar word in different ways: round
        /// brackets with lower case here, angle brackets with a capital letter there. An ordinal
        /// string comparison treats the two as different values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m700 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("(none)");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1699 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("<None>");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageList");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m688 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m678 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Identation");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1679 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1673 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageCount");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m674 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1669 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m668 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasPictureBackground");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m664 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1659 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1663 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasMouseIcon");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m658 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasFont");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m654 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m644 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1639 = null;

        /// <summary>
        /// The dot and the method name are characters inside one string literal. C# does not read
        /// them as a member access, and no conversion is performed here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1653 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1643 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropHighlight");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m630 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m638 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDelete");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m626 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m622 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m618 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1615 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1603 = null;

        /// <summary>
        /// Enum member names are stored as fully qualified text, not as
        /// System.Windows.Forms.DockStyle values. Because of that, this type needs no reference to
        /// Windows Forms to compile, and the text is not checked against the real enum.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1629 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Right");

        /// <summary>
        /// The L suffix makes the literal a long, so the IntegerAtom constructor receives a 64-bit
        /// value. For example, 4L is the number 4 typed as Int64 rather than as Int32.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1627 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Left");

        /// <summary>
        /// Each IntegerAtom is its own object, built from its own literal. Another field that holds
        /// a different number does not share or affect this instance.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1623 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1621 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Bottom");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1619 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1617 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Top");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m614 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.None");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m602 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dock");

        /// <summary>
        /// The full type name is text only. Changing it changes what the atom carries, but the
        /// compiler never checks it against System.Windows.Forms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TreeView");

        /// <summary>
        /// This atom is built from 1L in the same way as the other integer atoms. It is the only
        /// field in the class built from that number.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1515 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);

        /// <summary>
        /// Collection member names, such as this one and the Clear, Add, Item, Find and Count atoms
        /// below, are stored as bare names without a receiver. The receiver type appears only as
        /// separate text in the TreeNodeCollection atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1511 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m494 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m512 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1495 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m428 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");

        /// <summary>
        /// Like the other type-name atoms, this text keeps its namespace prefix. An atom built from
        /// the short name alone would hold different text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m342 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TreeNodeCollection");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1303 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnsureVisible");

        /// <summary>
        /// The receiver and the property name sit together in one literal, so this atom's text
        /// differs from the bare TopNode atom declared earlier. The two are separate values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1297 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TreeView.TopNode");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m292 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateDragImage");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1287 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1277 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m272 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TagVariant");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1267 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sorted");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedImageIndex");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrevNode");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Picture");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m244 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextNode");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1239 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadStyleChildren");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1231 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastNode");

        /// <summary>
        /// The subtraction appears only inside the string literal, so C# computes nothing here. The
        /// atom is built from the whole text, spaces and the minus sign included. For example, the
        /// text keeps its " - 1" rather than becoming a number.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1229 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TreeView.Nodes.Count - 1");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m592 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m578 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m558 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m556 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m554 = null;

        /// <summary>
        /// Index and the atoms that follow are built from single words. Each literal becomes its
        /// own StringAtom object, independent of any atom whose text contains the same word as a
        /// substring.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageIndex");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m160 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m148 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NodeFont");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m142 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m140 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nodes");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m138 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TreeView");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Level");

        /// <summary>
        /// The text is stored with its lower-case first letter. The atom receives that exact
        /// spelling and does not check it against any identifier.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempVar");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m114 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExpandedImage");

        /// <summary>
        /// The hyphen and the exclamation mark are ordinary characters in a C# string literal, so
        /// no escaping is needed. The constructor receives the full eleven-character text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m108 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Expand");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m304 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m298 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m104 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Collapse");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1293 = null;

        /// <summary>
        /// Built from 0L, this atom has a 64-bit value like every other integer atom here. Its zero
        /// value comes from the literal alone; no default is involved.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m98 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m288 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1283 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m278 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1273 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m268 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1263 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m258 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1253 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1245 = null;

        /// <summary>
        /// This run of compound slots is declared in no particular grouping. Setting any one of
        /// them leaves the others untouched, and none of them is derived from the atoms declared
        /// above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m240 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m232 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m230 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1211 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1429 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1397 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1391 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1365 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1347 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1345 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1343 = null;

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

        /// <summary>
        /// Like every Compound field in the class, this slot is null after type initialization.
        /// Code that reads it must expect null unless an assignment has already stored a compound
        /// in it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m88 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsExpanded");

        /// <summary>
        /// A null compound slot and an assigned one look the same to a caller until it is read.
        /// Checking for null is the only way to tell them apart, because the class keeps no flag
        /// for which slots have been filled.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z173 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z167 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m72 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m62 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z157 = null;

        /// <summary>
        /// The dotted text is one literal. C# does not evaluate it as a property chain, so the atom
        /// holds the characters and no count.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nodes.Count");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m56 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstNode");

        /// <summary>
        /// Upper-case words such as this one and INHERITANCE are stored exactly as cased. If their
        /// text is compared with the default string.Equals, which is ordinal and case-sensitive,
        /// the spelling and case must match exactly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

        /// <summary>
        /// The leading underscore belongs to the literal text. The constructor receives it
        /// unchanged, together with the rest of the characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

        /// <summary>
        /// This type name is text in the same way as the TreeView and TreeNodeCollection names
        /// above. Changing it changes only the string stored in this one atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TreeNode");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

        /// <summary>
        /// This is the last initializer in the order the declarations are written, so it runs after
        /// every other atom has been built. No other initializer reads it, so that timing affects
        /// nothing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
