/*
 * Holds shared string atoms for member names and Windows Forms type names, plus Compound slots
 * that start as null for lists built on first use. Every field is public, static and not readonly,
 * so each value is created once when the class is initialized and is shared by all map closures in
 * the process. Reassigning a field changes what every reader sees. The ListCount map reads
 * ItemsName and CountName, wraps each in a one-element Compound, stores that in ItemsList or
 * CountList, and reuses it on later calls.
 */
namespace Zenletia.VBUpgrade.Maps.SymbolStore
{
	/// <summary>
	/// Serializable does not carry these values: .NET serialization stores instance fields, and
	/// this class has only static ones.
	/// </summary>
	[System.Serializable()]
	public class CachedValues
	{
		
		/// <summary>
		/// Text atom that becomes the :id argument for the final Count step of the ListCount
		/// rewrite.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		/// <summary>
		/// Null until the ListCount map first runs. It then holds the list ("Count") built from
		/// CountName, and later runs reuse it because the null check finds a stored value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CountList = null;
		/// <summary>
		/// Text atom that becomes the :id argument for the Items step. ItemsList caches its
		/// one-element list under the same null-check rule as CountList.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ItemsList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sorted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstantsDisplayStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Constants_DisplayStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveToolBarsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveToolBars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayStyle");
		/// <summary>
		/// Like every numbered CachedList field, this starts as null, so a reader must test for
		/// null and build the list before use, as the ListCount map does for its two lists.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList1 = null;
		/// <summary>
		/// ForeColor, Size, Visible, ToolTipText and Text are member names of the Windows Forms
		/// ToolStripItem class. Each is held once and shared by every map that reads it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolTipText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList2 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList3 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList4 = null;
		/// <summary>
		/// Windows Forms type names are held as full dotted text in StringAtoms, not as Type
		/// objects, so creating these fields loads nothing from the Windows Forms assembly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripSeparatorType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList5 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList6 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripTextBoxType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripTextBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList7 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList8 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripMenuItemType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripMenuItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList9 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripLabelType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripLabel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripComboBoxType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripComboBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripButtonType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripDropDownButtonType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripDropDownButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList18 = null;
		/// <summary>
		/// In Windows Forms, ToolStripItem is the common base class of the separator, text box,
		/// menu item, label, combo box, button and drop-down button types named above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList19 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList20 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList26 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList28 = null;
		/// <summary>
		/// "E" is a capitalized text atom. SymbolAtoms separately holds a lower-case e, and that
		/// one is a SymbolAtom rather than a StringAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("E");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
		/// <summary>
		/// Keys, Forms, Windows and System are the single parts of the dotted name in KeysTypeName,
		/// stored apart from that full name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeysName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Keys");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Forms");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeysTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Keys");
		/// <summary>
		/// The three display style values are full enum member paths under
		/// ToolStripItemDisplayStyle, whose type name is also kept on its own in
		/// ToolStripItemDisplayStyleType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemDisplayStyleTextValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageAndTextValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.Image");
		/// <summary>
		/// TYPEMAPS and ACTIVEXTOINTRINSIC are plain upper-case text atoms, unlike the entries in
		/// SymbolAtoms, which come from SymbolTable.getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemDisplayStyleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList30 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList31 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList32 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList33 = null;
	}
	
}
