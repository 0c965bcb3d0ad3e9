/*
 * Holds the shared static symbols and string atoms that the tool-bar mapping closures use to build
 * their expressions. ToolBarSymbols supplies the SymbolAtom keys that closures look up in their
 * environment or bind in a new frame. ToolBarLiterals supplies the string atoms placed into the
 * built lists, plus static Compound slots that start null and are filled by closures on first use.
 * The fields are static and set by their initializers when the type is first used, so every
 * closure reads the same object from a given field.
 */
using System;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Maps.ToolBarMappings {
  /// <summary>
  /// Each symbol comes from SymbolTable.getSymbol with the exact text shown; the closures pass
  /// these fields to lookupVariable or to new Binding, so changing a text changes which environment
  /// entry they name.
  /// </summary>
  [System.Serializable]
	public class ToolBarSymbols {
    /// <summary>
    /// Looked up by ActiveToolBars_ISSToolBar_Name and applied to an empty list; the result becomes
    /// the type element of its standard-map list.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTypeSymbol = SymbolTable.getSymbol(@"&string");
    /// <summary>
    /// The one symbol that is both bound by a frame builder and read back by an apply:
    /// BindFirstArgument and BuildExpressionFrame store the caller's argument under it, and
    /// lookupVariable retrieves it from the adjoined frame.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = SymbolTable.getSymbol(@"--expr");
    /// <summary>
    /// Looked up by ActiveToolBars_ISSToolBar and applied twice, once for each entry of the list
    /// given to extend.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = SymbolTable.getSymbol(@"epair");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol(@"callxoperator");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = SymbolTable.getSymbol(@"rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = SymbolTable.getSymbol(@"functor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = SymbolTable.getSymbol(@"new-rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = SymbolTable.getSymbol(@"x");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = SymbolTable.getSymbol(@"result");
    /// <summary>
    /// Counterpart of the &amp;string symbol for the Visible closure, which applies it to an empty
    /// list to get the type element.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanTypeSymbol = SymbolTable.getSymbol(@"&boolean");
    /// <summary>
    /// Function called by the Name, Size, Visible and Location closures with a list that starts
    /// with the bound argument and a property name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardMapSymbol = SymbolTable.getSymbol("standard-map");
    /// <summary>
    /// Applied by ActiveToolBars_ISSToolBar to the cached one-element list holding the ToolStrip
    /// type name; its result follows TYPEMAPS in the second epair list.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(@":constructor");
    /// <summary>
    /// Outermost function of the ActiveToolBars_ISSToolBar result; it receives the list of two
    /// epair results.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefIndentationSymbol = SymbolTable.getSymbol(@"*deff-identation*");
	}
  /// <summary>
  /// String atoms are created with new rather than taken from a table, so each field holds its own
  /// instance; the closures put these instances straight into the lists they build.
  /// </summary>
  [System.Serializable]
	public class ToolBarLiterals {
    /// <summary>
    /// Single name segments; several of the full names below, such as System.Windows.Forms.Keys,
    /// contain them joined by dots.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlPart = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Control");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeysPart = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Keys");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsPart = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Forms");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsPart = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Windows");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemPart = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System");
    /// <summary>
    /// Three member names of ToolStripItemDisplayStyle written as fully qualified strings; the type
    /// name itself appears further down.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemDisplayStyleTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.ToolStripItemDisplayStyle.Text");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemDisplayStyleImageAndTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemDisplayStyleImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.ToolStripItemDisplayStyle.Image");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeysTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.Keys");
    /// <summary>
    /// First element of CachedCompound02 in ActiveToolBars_ISSToolBar, placed before the ToolStrip
    /// type name in that list.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ACTIVEXTOINTRINSIC");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemDisplayStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.ToolStripItemDisplayStyle");
    /// <summary>
    /// Property name that ActiveToolBars_ISSToolBar_Name puts second in its standard-map list,
    /// after the bound argument.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Name");
    /// <summary>
    /// Fully qualified names of ToolStrip item types: separator, text box, menu item, label, combo
    /// box, button, drop-down button, and the ToolStripItem base class.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripSeparatorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.ToolStripSeparator");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripTextBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.ToolStripTextBox");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripMenuItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.ToolStripMenuItem");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripLabelTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.ToolStripLabel");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripComboBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.ToolStripComboBox");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripButtonTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.ToolStripButton");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripDropDownButtonTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.ToolStripDropDownButton");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.ToolStripItem");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SingleLetterE = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"E");
    /// <summary>
    /// Property names as string atoms, in the same form as the Name, Size, Visible and Location
    /// atoms that the closures pass to standard-map.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ToolTipText");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Text");
    /// <summary>
    /// Used by ActiveToolBars_ISSToolBar_Size as the second and last element of its standard-map
    /// list.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Size");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Enabled");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AutoSize");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstantsDisplayStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Constants_DisplayStyle");
    /// <summary>
    /// Used by ActiveToolBars_ISSToolBar_Visible between the bound argument and the &amp;boolean
    /// result.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Visible");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Sorted");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayStyle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ForeColor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Count");
    /// <summary>
    /// Used by ActiveToolBars_ISSToolBar_Location as the second and last element of its list.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Location");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Items");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveToolBarsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ActiveToolBars");
    /// <summary>
    /// Type name shared by both cached lists of ActiveToolBars_ISSToolBar: alone in
    /// CachedCompound01 and second in CachedCompound02.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.ToolStrip");
    /// <summary>
    /// List slots that stay null until a closure stores into them. ActiveToolBars_ISSToolBar sets
    /// CachedCompound01 to (System.Windows.Forms.ToolStrip) and CachedCompound02 to
    /// (ACTIVEXTOINTRINSIC System.Windows.Forms.ToolStrip). Once a slot is set, later calls reuse
    /// the stored list instead of building a new one.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound01 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound02 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound03 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound04 = null;
    /// <summary>
    /// Declaration order does not follow the numbering; since each slot starts null, the order has
    /// no effect on initialization.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound06 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound07 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound05 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound08 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound09 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound10 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound11 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound12 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound13 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound14 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound15 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound16 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound17 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound18 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound19 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound20 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound21 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound22 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound23 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound24 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound25 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound26 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound27 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound28 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound29 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound30 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound31 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound32 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound33 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound34 = null;
    /// <summary>
    /// Like CachedCompound05, this slot is declared out of numeric order. Code refers to each slot
    /// by its field name, so the position among the declarations does not matter as long as names
    /// stay unique.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound37 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound35 = null;
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound36 = null;
    /// <summary>
    /// Declared after the Compound slots, but read inside apply, after all static initializers of
    /// the type have run; ActiveToolBars_ISSToolBar puts it first in the list given to its second
    /// epair call.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
	}
}
