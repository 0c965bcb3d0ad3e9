/*
 * Holds shared, prebuilt expression atoms (string, float and integer) plus twenty-two
 * compound-expression slots, all as public static fields. It maps Visual Basic shape, line, border
 * and fill constants to System.Drawing and PowerPacks names and values. The atoms are created by
 * field initializers, which run once, in declaration order, before the class is first used. The
 * compound slots have no initializer here, so code that reads them must assign them first. No
 * field is readonly, so any code can replace an atom, and every later reader then sees the new
 * instance.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.ClosureRules2 {
	[System.Serializable]
	public partial class CachedConstants {
		/// <summary>
		/// This constructor does nothing. All the useful state is static and is set by field
		/// initializers, not here. Because instances carry no fields, serializing one under the
		/// Serializable attribute carries none of this state.
		/// </summary>
		public CachedConstants()  {
		}
		/// <summary>
		/// CachedExpression1 through CachedExpression22 start as null. Reading one before it is
		/// assigned yields null rather than an expression.
		/// </summary>
		public static Compound CachedExpression1 ;
		public static Compound CachedExpression2 ;
		public static Compound CachedExpression3 ;
		public static Compound CachedExpression4 ;
		public static Compound CachedExpression5 ;
		public static Compound CachedExpression6 ;
		public static Compound CachedExpression7 ;
		public static Compound CachedExpression8 ;
		public static Compound CachedExpression9 ;
		public static Compound CachedExpression10 ;
		public static Compound CachedExpression11 ;
		public static Compound CachedExpression12 ;
		public static Compound CachedExpression13 ;
		public static Compound CachedExpression14 ;
		public static Compound CachedExpression15 ;
		public static Compound CachedExpression16 ;
		public static Compound CachedExpression17 ;
		public static Compound CachedExpression18 ;
		public static Compound CachedExpression19 ;
		public static Compound CachedExpression20 ;
		public static Compound CachedExpression21 ;
		public static Compound CachedExpression22 ;
		/// <summary>
		/// From here on, each field is built once and then shared. Callers get the same atom
		/// instance every time, not a fresh copy.
		/// </summary>
		public static StringAtom ControlArrayAttribute = new StringAtom("@ControlArray");
		public static StringAtom VbPrefix = new StringAtom("VB");
		public static StringAtom Underscore = new StringAtom("_");
		public static StringAtom ShapeName = new StringAtom("Shape");
		/// <summary>
		/// This value is kept as a FloatAtom, not a string, so it enters expressions as a numeric
		/// atom.
		/// </summary>
		public static FloatAtom PointTwelve = new FloatAtom(0.12);
		public static StringAtom TopName = new StringAtom("Top");
		public static StringAtom LeftName = new StringAtom("Left");
		public static StringAtom PointTypeName = new StringAtom("System.Drawing.Point");
		public static StringAtom HeightName = new StringAtom("Height");
		public static StringAtom WidthName = new StringAtom("Width");
		public static StringAtom SizeTypeName = new StringAtom("System.Drawing.Size");
		public static StringAtom LocationName = new StringAtom("Location");
		public static StringAtom SizeName = new StringAtom("Size");
		/// <summary>
		/// These names keep their tilde and prefix exactly as written. Any matching against them
		/// must use the same text.
		/// </summary>
		public static StringAtom TwipsToPixelsXName = new StringAtom("VB~TwipsToPixelsX");
		public static StringAtom TwipsToPixelsYName = new StringAtom("VB~TwipsToPixelsY");
		public static StringAtom SetName = new StringAtom("Set");
		public static StringAtom GetName = new StringAtom("Get");
		public static StringAtom LineHelperName = new StringAtom("LineHelper");
		/// <summary>
		/// Each PowerPacks BackStyle name is followed by the tilde-prefixed VB name that it pairs
		/// with in declaration order: Opaque with ~vbOpaque, and Transparent with ~vbTransparent.
		/// </summary>
		public static StringAtom BackStyleOpaqueName = new StringAtom("Microsoft.VisualBasic.PowerPacks.BackStyle.Opaque");
		public static StringAtom VbOpaqueName = new StringAtom("~vbOpaque");
		public static StringAtom BackStyleTransparentName = new StringAtom("Microsoft.VisualBasic.PowerPacks.BackStyle.Transparent");
		public static StringAtom VbTransparentTildeName = new StringAtom("~vbTransparent");
		/// <summary>
		/// After the DashStyle type name, most entries come as a DashStyle member followed by a VB
		/// border-style name. The exceptions are vbBSInsideSolid, which has no member before it,
		/// and Custom, which is followed by vbTransparent rather than a vbBS name.
		/// </summary>
		public static StringAtom DashStyleTypeName = new StringAtom("System.Drawing.Drawing2D.DashStyle");
		public static StringAtom VbBSInsideSolidName = new StringAtom("vbBSInsideSolid");
		public static StringAtom DashStyleDashDotDotName = new StringAtom("System.Drawing.Drawing2D.DashStyle.DashDotDot");
		public static StringAtom VbBSDashDotDotName = new StringAtom("vbBSDashDotDot");
		public static StringAtom DashStyleDashDotName = new StringAtom("System.Drawing.Drawing2D.DashStyle.DashDot");
		public static StringAtom VbBSDashDotName = new StringAtom("vbBSDashDot");
		public static StringAtom DashStyleDotName = new StringAtom("System.Drawing.Drawing2D.DashStyle.Dot");
		public static StringAtom VbBSDotName = new StringAtom("vbBSDot");
		public static StringAtom DashStyleDashName = new StringAtom("System.Drawing.Drawing2D.DashStyle.Dash");
		public static StringAtom VbBSDashName = new StringAtom("vbBSDash");
		public static StringAtom DashStyleSolidName = new StringAtom("System.Drawing.Drawing2D.DashStyle.Solid");
		public static StringAtom VbBSSolidName = new StringAtom("vbBSSolid");
		public static StringAtom DashStyleCustomName = new StringAtom("System.Drawing.Drawing2D.DashStyle.Custom");
		public static StringAtom VbTransparentName = new StringAtom("vbTransparent");
		/// <summary>
		/// These hold the VB border-style enum type name and the namespace of the DashStyle members
		/// above.
		/// </summary>
		public static StringAtom BorderStyleConstantsName = new StringAtom("VBRUN.BorderStyleConstants");
		public static StringAtom Drawing2DNamespace = new StringAtom("System.Drawing.Drawing2D");
		/// <summary>
		/// Fill styles come as triples: PowerPacks name, VB constant name and integer value, with
		/// values falling from 7 to 0. For example, FillStyle.Cross pairs with vbCross and 6. The
		/// names don't always match word for word: BackwardDiagonal pairs with vbDownwardDiagonal
		/// (5), and ForwardDiagonal pairs with vbUpwardDiagonal (4).
		/// </summary>
		public static StringAtom FillStyleDiagonalCrossName = new StringAtom("Microsoft.VisualBasic.PowerPacks.FillStyle.DiagonalCross");
		public static StringAtom VbDiagonalCrossName = new StringAtom("vbDiagonalCross");
		public static IntegerAtom VbDiagonalCrossValue = new IntegerAtom(7L);
		public static StringAtom FillStyleCrossName = new StringAtom("Microsoft.VisualBasic.PowerPacks.FillStyle.Cross");
		public static StringAtom VbCrossName = new StringAtom("vbCross");
		public static IntegerAtom VbCrossValue = new IntegerAtom(6L);
		public static StringAtom FillStyleBackwardDiagonalName = new StringAtom("Microsoft.VisualBasic.PowerPacks.FillStyle.BackwardDiagonal");
		public static StringAtom VbDownwardDiagonalName = new StringAtom("vbDownwardDiagonal");
		public static IntegerAtom VbDownwardDiagonalValue = new IntegerAtom(5L);
		public static StringAtom FillStyleForwardDiagonalName = new StringAtom("Microsoft.VisualBasic.PowerPacks.FillStyle.ForwardDiagonal");
		public static StringAtom VbUpwardDiagonalName = new StringAtom("vbUpwardDiagonal");
		public static IntegerAtom VbUpwardDiagonalValue = new IntegerAtom(4L);
		public static StringAtom FillStyleVerticalName = new StringAtom("Microsoft.VisualBasic.PowerPacks.FillStyle.Vertical");
		public static StringAtom VbVerticalLineName = new StringAtom("vbVerticalLine");
		public static IntegerAtom VbVerticalLineValue = new IntegerAtom(3L);
		public static StringAtom FillStyleHorizontalName = new StringAtom("Microsoft.VisualBasic.PowerPacks.FillStyle.Horizontal");
		public static StringAtom VbHorizontalLineName = new StringAtom("vbHorizontalLine");
		public static IntegerAtom VbHorizontalLineValue = new IntegerAtom(2L);
		public static StringAtom FillStyleTransparentName = new StringAtom("Microsoft.VisualBasic.PowerPacks.FillStyle.Transparent");
		public static StringAtom VbFSTransparentName = new StringAtom("vbFSTransparent");
		public static IntegerAtom VbFSTransparentValue = new IntegerAtom(1L);
		public static StringAtom FillStyleSolidName = new StringAtom("Microsoft.VisualBasic.PowerPacks.FillStyle.Solid");
		public static StringAtom VbFSSolidName = new StringAtom("vbFSSolid");
		public static IntegerAtom VbFSSolidValue = new IntegerAtom(0L);
		/// <summary>
		/// These hold the VB fill-style enum type name and the PowerPacks namespaces that the
		/// member names above live under.
		/// </summary>
		public static StringAtom FillStyleConstantsName = new StringAtom("VBRUN.FillStyleConstants");
		public static StringAtom PowerPacksNamespace = new StringAtom("Microsoft.VisualBasic.PowerPacks");
		public static StringAtom PowerPacksVsNamespace = new StringAtom("Microsoft.VisualBasic.PowerPacks.Vs");
		public static StringAtom EmptyString = new StringAtom("");
	}
}
