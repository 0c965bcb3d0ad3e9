/*
 * Holds one shared set of prebuilt Kablok atoms as public static fields: string atoms for type
 * names, member names and labels, integer atoms, and seven compound slots that start empty. Each
 * atom is built once, when the class's static fields are initialized, and is then read through the
 * class name, so readers share the same instance. None of the fields is readonly, so an assignment
 * anywhere replaces the value for every later reader.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.ExtensibilityRules.ActiveBarConversion {

/// <summary>
/// Every member is static, so the fields are read as BarTypeConstants.Name and no instance is ever
/// needed.
/// </summary>
[System.Serializable()]
public class BarTypeConstants
{
	/// <summary>
	/// TypeText and BandText wrap the plain words "Type" and "Band" in StringAtom so they can be
	/// placed straight into s-expression terms without building a new atom at each use.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BandText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Band");
	/// <summary>
	/// Band type names come paired with integer atoms: the status band with 3 and the popup band
	/// with 2. MenuBandTypeName has a name here but no matching code field, so this class does not
	/// hold any code for it.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusBandTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("fakeType_StatusBand");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom StatusBandTypeCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PopupBandTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("fakeType_PopupBand");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom PopupBandTypeCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuBandTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("fakeType_MenuBand");
	/// <summary>
	/// IntegerOne and IntegerZero are the integer atoms 1 and 0, built once here and shared by
	/// every reader, unless one is reassigned.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerZero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
	/// <summary>
	/// A source type name, stdole.Picture, sits next to target .NET type names such as
	/// System.Drawing.Image. Each name is stored fully qualified, with its namespace, as a single
	/// string atom.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdolePictureTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.Picture");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDrawingImageTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
	/// <summary>
	/// The XtraBars entries that follow are fully qualified type names. The exceptions are AddRange
	/// and LinksPersistInfo, which are bare member names with no namespace.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemLinkCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkCollection");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PopupMenuTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.PopupMenu");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddRangeMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRange");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinksPersistInfoName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LinksPersistInfo");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinkPersistInfoTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.LinkPersistInfo");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarStaticItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarStaticItem");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarEditItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarEditItem");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarButtonItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarButtonItem");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorToolTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_SeparatorTool");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusBarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_StatusBar");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuBarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_MenuBar");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.Bar");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	/// <summary>
	/// The seven CachedCompound slots start as null, and nothing in this class fills them, so any
	/// reader must handle null until other code stores a compound. Because they are shared statics,
	/// a value stored once is seen by every later reader.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound1 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound2 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound3 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound4 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound5 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound6 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound7 = null;
}

}
