/*
 * Holds the constant atoms that the map closures pass as arguments. These are StringAtom names of
 * Windows Forms types and members, ActiveX font names and map keys, plus 53 Compound slots that
 * start as null. The menu map reads a slot, builds its list and stores it when the slot is null,
 * and reuses the stored list afterwards, so later calls skip the construction. All fields are
 * public, static and writable, so a value stored by one closure is seen by every other, and
 * nothing here resets them.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade
{
using Zenletia.VBUpgrade.Maps;
namespace Maps.Symbols
{
/// <summary>
/// The class has only static fields, and serialization carries static fields for no instance, so a
/// serialized Literals holds none of these values.
/// </summary>
[System.Serializable()]
public class Literals {
public  Literals () {}

    /// <summary>
    /// This full type name is used twice by the menu map: as the intrinsic paired with
    /// ACTIVEXTOINTRINSIC, and as the sole argument handed to :constructor.
    /// </summary>
    public static StringAtom ToolStripDropDownTypeName = new StringAtom ("System.Windows.Forms.ToolStripDropDown");
    /// <summary>
    /// These are bare member names without any type prefix, unlike the fully qualified type names
    /// held alongside them.
    /// </summary>
    public static StringAtom ShowItemToolTipsName = new StringAtom ("ShowItemToolTips");
    /// <summary>
    /// StdFont and stdole are kept as separate atoms, class name and library name, rather than as
    /// one dotted string.
    /// </summary>
    public static StringAtom StdFontName = new StringAtom ("StdFont");
    public static StringAtom StdoleLibraryName = new StringAtom ("stdole");
    public static StringAtom FontName = new StringAtom ("Font");
    public static StringAtom TopName = new StringAtom ("Top");
    public static StringAtom LeftName = new StringAtom ("Left");
    public static StringAtom BackColorName = new StringAtom ("BackColor");
    public static StringAtom ToolStripItemCollectionTypeName = new StringAtom ("System.Windows.Forms.ToolStripItemCollection");
    public static StringAtom LocationName = new StringAtom ("Location");
    public static StringAtom ToolStripTypeName = new StringAtom ("System.Windows.Forms.ToolStrip");
    public static StringAtom CountName = new StringAtom ("Count");
    public static StringAtom ItemsName = new StringAtom ("Items");
    public static StringAtom SortedName = new StringAtom ("Sorted");
    /// <summary>
    /// Uses an underscore where the qualified names in this class use a dot.
    /// </summary>
    public static StringAtom ConstantsDisplayStyleName = new StringAtom ("Constants_DisplayStyle");
    public static StringAtom ActiveToolBarsName = new StringAtom ("ActiveToolBars");
    public static StringAtom DisplayStyleName = new StringAtom ("DisplayStyle");
    public static StringAtom ForeColorName = new StringAtom ("ForeColor");
    public static StringAtom SizeName = new StringAtom ("Size");
    public static StringAtom VisibleName = new StringAtom ("Visible");
    public static StringAtom ToolTipTextName = new StringAtom ("ToolTipText");
    public static StringAtom TextName = new StringAtom ("Text");
    public static StringAtom NameName = new StringAtom ("Name");
    public static StringAtom EnabledName = new StringAtom ("Enabled");
    public static StringAtom AutoSizeName = new StringAtom ("AutoSize");
    /// <summary>
    /// The ToolStrip item type names from here through ToolStripItemTypeName are all fully
    /// qualified under System.Windows.Forms.
    /// </summary>
    public static StringAtom ToolStripSeparatorTypeName = new StringAtom ("System.Windows.Forms.ToolStripSeparator");
    public static StringAtom ToolStripTextBoxTypeName = new StringAtom ("System.Windows.Forms.ToolStripTextBox");
    public static StringAtom ToolStripMenuItemTypeName = new StringAtom ("System.Windows.Forms.ToolStripMenuItem");
    public static StringAtom ToolStripLabelTypeName = new StringAtom ("System.Windows.Forms.ToolStripLabel");
    public static StringAtom ToolStripComboBoxTypeName = new StringAtom ("System.Windows.Forms.ToolStripComboBox");
    public static StringAtom ToolStripButtonTypeName = new StringAtom ("System.Windows.Forms.ToolStripButton");
    public static StringAtom ToolStripDropDownButtonTypeName = new StringAtom ("System.Windows.Forms.ToolStripDropDownButton");
    public static StringAtom ToolStripItemTypeName = new StringAtom ("System.Windows.Forms.ToolStripItem");
    /// <summary>
    /// E, Control, Keys, Forms, Windows and System are single path segments, while KeysTypeName
    /// below spells System.Windows.Forms.Keys as one string.
    /// </summary>
    public static StringAtom EnumLetterName = new StringAtom ("E");
    public static StringAtom ControlName = new StringAtom ("Control");
    public static StringAtom KeysName = new StringAtom ("Keys");
    public static StringAtom FormsName = new StringAtom ("Forms");
    public static StringAtom WindowsName = new StringAtom ("Windows");
    public static StringAtom SystemName = new StringAtom ("System");
    public static StringAtom KeysTypeName = new StringAtom ("System.Windows.Forms.Keys");
    /// <summary>
    /// Each of these three names ends in an enum member appended to the type name held in
    /// ToolStripItemDisplayStyleTypeName.
    /// </summary>
    public static StringAtom ToolStripItemDisplayStyleTextName = new StringAtom ("System.Windows.Forms.ToolStripItemDisplayStyle.Text");
    public static StringAtom ToolStripItemDisplayStyleImageAndTextName = new StringAtom ("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");
    public static StringAtom ToolStripItemDisplayStyleImageName = new StringAtom ("System.Windows.Forms.ToolStripItemDisplayStyle.Image");
    /// <summary>
    /// The menu map pairs this key, through epair, with the object :constructor returns for
    /// ToolStripDropDown.
    /// </summary>
    public static StringAtom TypeMapsName = new StringAtom ("TYPEMAPS");
    public static StringAtom ToolStripItemDisplayStyleTypeName = new StringAtom ("System.Windows.Forms.ToolStripItemDisplayStyle");
    /// <summary>
    /// The menu map pairs this key, through epair, with the ToolStripDropDown type name, and that
    /// two-element argument list is cached in CachedCompound02.
    /// </summary>
    public static StringAtom ActiveXToIntrinsicName = new StringAtom ("ACTIVEXTOINTRINSIC");
    public static StringAtom EmptyString = new StringAtom ("");
    /// <summary>
    /// Holds ("System.Windows.Forms.ToolStripDropDown") once the menu map has run. Before that it
    /// is null, which is the signal to build it.
    /// </summary>
    public static Compound CachedCompound01 = null;
    /// <summary>
    /// Holds the two-element list (ACTIVEXTOINTRINSIC "System.Windows.Forms.ToolStripDropDown")
    /// after the menu map's first call.
    /// </summary>
    public static Compound CachedCompound02 = null;
    /// <summary>
    /// Stays null until some map stores a list here. A reader must test for null and build the list
    /// itself, as the menu map does for the first two slots.
    /// </summary>
    public static Compound CachedCompound03 = null;
    public static Compound CachedCompound04 = null;
    public static Compound CachedCompound05 = null;
    public static Compound CachedCompound06 = null;
    public static Compound CachedCompound07 = null;
    public static Compound CachedCompound08 = null;
    public static Compound CachedCompound09 = null;
    public static Compound CachedCompound10 = null;
    public static Compound CachedCompound11 = null;
    public static Compound CachedCompound12 = null;
    public static Compound CachedCompound13 = null;
    public static Compound CachedCompound14 = null;
    public static Compound CachedCompound15 = null;
    public static Compound CachedCompound16 = null;
    public static Compound CachedCompound17 = null;
    public static Compound CachedCompound18 = null;
    public static Compound CachedCompound19 = null;
    public static Compound CachedCompound20 = null;
    public static Compound CachedCompound21 = null;
    public static Compound CachedCompound22 = null;
    public static Compound CachedCompound23 = null;
    public static Compound CachedCompound24 = null;
    public static Compound CachedCompound25 = null;
    public static Compound CachedCompound26 = null;
    public static Compound CachedCompound27 = null;
    public static Compound CachedCompound28 = null;
    public static Compound CachedCompound29 = null;
    public static Compound CachedCompound30 = null;
    public static Compound CachedCompound31 = null;
    public static Compound CachedCompound32 = null;
    public static Compound CachedCompound33 = null;
    public static Compound CachedCompound34 = null;
    public static Compound CachedCompound35 = null;
    public static Compound CachedCompound36 = null;
    public static Compound CachedCompound37 = null;
    public static Compound CachedCompound38 = null;
    public static Compound CachedCompound39 = null;
    public static Compound CachedCompound40 = null;
    public static Compound CachedCompound41 = null;
    public static Compound CachedCompound42 = null;
    public static Compound CachedCompound43 = null;
    public static Compound CachedCompound44 = null;
    public static Compound CachedCompound45 = null;
    public static Compound CachedCompound46 = null;
    public static Compound CachedCompound47 = null;
    public static Compound CachedCompound48 = null;
    public static Compound CachedCompound49 = null;
    public static Compound CachedCompound50 = null;
    public static Compound CachedCompound51 = null;
    public static Compound CachedCompound52 = null;
    public static Compound CachedCompound53 = null;
}
}
}
