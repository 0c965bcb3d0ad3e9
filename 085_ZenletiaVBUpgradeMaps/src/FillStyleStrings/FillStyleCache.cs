/*
 * Holds shared values for the fill-style mapping closures: string atoms naming upgrade-helper
 * fill-style constants and System.Drawing.Drawing2D.DashStyle members, plus compound slots that
 * cache the one-element argument lists built from those atoms. Each VBRUN_FillStyleConstants
 * closure reads its name atom, wraps it as (name) on its first apply, and stores that list in its
 * matching slot so later calls reuse the same object. Every member is a public static field, so
 * all closures, environments and threads see the same values, and assigning one changes it for
 * every caller.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.VBUpgrade.Maps.FillStyleStrings{
	
	/// <summary>
	/// The attribute applies to instances, while every field here is static, so serializing an
	/// instance carries none of the cached lists or atoms.
	/// </summary>
	[System.SerializableAttribute()]
	
	public class FillStyleCache {
		
		/// <summary>
		/// Null until VBRUN_FillStyleConstants_vbDiagonalCross.apply first runs; from then on it
		/// holds the list (DiagonalCrossFillName) and is passed to :id on every later call.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound DiagonalCrossCompound = null;
		
		/// <summary>
		/// Filled lazily by VBRUN_FillStyleConstants_vbCross.apply with the one-element list around
		/// CrossFillName; setting it back to null makes the next apply rebuild it from the current
		/// atom.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound CrossCompound = null;
		
		/// <summary>
		/// Set on first use by the vbDownwardDiagonal closure to the list holding
		/// DownwardDiagonalFillName.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound DownwardDiagonalCompound = null;
		
		/// <summary>
		/// Set on first use by the vbUpwardDiagonal closure to the list holding
		/// UpwardDiagonalFillName.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound UpwardDiagonalCompound = null;
		
		/// <summary>
		/// Set on first use by the vbVerticalLine closure to the list holding VerticalLineFillName.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound VerticalLineCompound = null;
		
		/// <summary>
		/// Starts null like the slots above and has the same static Compound type, shared by every
		/// reader.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompoundCacheA = null;
		
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompoundCacheB = null;
		
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompoundCacheC = null;
		
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompoundCacheD = null;
		
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompoundCacheE = null;
		
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompoundCacheF = null;
		
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompoundCacheG = null;
		
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompoundCacheH = null;
		
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompoundCacheI = null;
		
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompoundCacheJ = null;
		
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompoundCacheK = null;
		
		/// <summary>
		/// Each name atom is created once, when the type is initialized. A closure builds its
		/// cached list from the atom that is current at its first apply, so reassigning one of
		/// these fields afterwards has no effect while the matching slot is non-null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DiagonalCrossFillName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbDiagonalCross");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrossFillName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbCross");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DownwardDiagonalFillName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbDownwardDiagonal");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpwardDiagonalFillName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbUpwardDiagonal");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VerticalLineFillName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbVerticalLine");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalLineFillName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbHorizontalLine");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransparentFillName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbFsTransparent");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidFillName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbFsSolid");
		
		/// <summary>
		/// String atoms holding qualified System.Drawing.Drawing2D.DashStyle member names, from
		/// Solid through Dash, each built once at type initialization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidDashStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.DashStyle.Solid");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CustomDashStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.DashStyle.Custom");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotDashStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.DashStyle.Dot");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashDotDotDashStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.DashStyle.DashDotDot");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashDotDashStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.DashStyle.DashDot");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashDashStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.DashStyle.Dash");
		
		/// <summary>
		/// Plain string atoms; like every field here they are static and writable, so reassigning
		/// one affects all readers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.DashStyle");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbVerticalLine");
	}
	
}
