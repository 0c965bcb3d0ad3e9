/*
 * Holds shared s-expression atoms as public static fields, so that code can reuse one StringAtom
 * per fixed text instead of creating a new one at each use. Many of the atoms come in pairs: a
 * bare member name such as "Zoom", and the same name under the "Vb.Printer." prefix. A few others
 * carry names that start with "Printer." or "PrinterHelper", type names from System.Drawing, or
 * other tokens. Every StringAtom field is built by its initializer when the class is first
 * initialized. The Compound fields have no initializer, so they hold null until some code assigns
 * them.
 */
using System;
namespace Zenletia.VBUpgrade {
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	[Serializable]
	public partial class CachedAtoms 
	{


		/// <summary>
		/// The fields are static but not readonly, so any code can replace an atom, and every later
		/// reader of the field then sees the new instance. Static initializers run in textual
		/// order, so the atoms are created from top to bottom.
		/// </summary>
		public static StringAtom Zoom = new StringAtom("Zoom");
		/// <summary>
		/// Qualified counterpart of Zoom; the bare and prefixed texts of a pair sit on adjacent
		/// lines.
		/// </summary>
		public static StringAtom VbPrinterZoom = new StringAtom("Vb.Printer.Zoom");
		public static StringAtom Width = new StringAtom("Width");
		public static StringAtom VbPrinterWidth = new StringAtom("Vb.Printer.Width");
		public static StringAtom TrackDefault = new StringAtom("TrackDefault");
		public static StringAtom VbPrinterTrackDefault = new StringAtom("Vb.Printer.TrackDefault");
		/// <summary>
		/// Declared without a value, so this stays null until it is assigned. Anything that reads
		/// it before then gets null, not an empty compound.
		/// </summary>
		public static Compound CachedCompound01;
		public static StringAtom TextWidth = new StringAtom("TextWidth");
		public static StringAtom VbPrinterTextWidth = new StringAtom("Vb.Printer.TextWidth");
		public static StringAtom TextHeight = new StringAtom("TextHeight");
		public static StringAtom VbPrinterTextHeight = new StringAtom("Vb.Printer.TextHeight");
		public static Compound CachedCompound02;
		public static StringAtom Y = new StringAtom("Y");
		public static StringAtom VbPrinterScaleY = new StringAtom("Vb.Printer.ScaleY");
		public static StringAtom X = new StringAtom("X");
		public static StringAtom VbPrinterScaleX = new StringAtom("Vb.Printer.ScaleX");
		public static Compound CachedCompound03;
		public static StringAtom ScaleTop = new StringAtom("ScaleTop");
		public static StringAtom VbPrinterScaleTop = new StringAtom("Vb.Printer.ScaleTop");
		public static StringAtom ScaleMode = new StringAtom("ScaleMode");
		public static StringAtom VbPrinterScaleMode = new StringAtom("Vb.Printer.ScaleMode");
		public static StringAtom ScaleLeft = new StringAtom("ScaleLeft");
		public static StringAtom VbPrinterScaleLeft = new StringAtom("Vb.Printer.ScaleLeft");
		public static Compound CachedCompound04;
		public static StringAtom ScaleWidth = new StringAtom("ScaleWidth");
		public static StringAtom VbPrinterScaleWidth = new StringAtom("Vb.Printer.ScaleWidth");
		/// <summary>
		/// The bare "Printer" atom has no "Vb.Printer." partner, and it is declared between the
		/// ScaleWidth and ScaleHeight atoms rather than next to them.
		/// </summary>
		public static StringAtom Printer = new StringAtom("Printer");
		public static StringAtom ScaleHeight = new StringAtom("ScaleHeight");
		public static Compound CachedCompound05;
		public static StringAtom Printers = new StringAtom("Printers");
		public static StringAtom VbPrinterScaleHeight = new StringAtom("Vb.Printer.ScaleHeight");
		public static Compound CachedCompound06;
		/// <summary>
		/// Unlike the "Vb.Printer." atoms, this text starts with "Printer." alone, in the same form
		/// as PrinterPSet, PrinterPrint, PrinterLine, PrinterPaintPicture and PrinterCircle.
		/// </summary>
		public static StringAtom PrinterScale = new StringAtom("Printer.Scale");
		public static Compound CachedCompound07;
		public static StringAtom Scale = new StringAtom("Scale");
		public static StringAtom VbPrinterScale = new StringAtom("Vb.Printer.Scale");
		public static StringAtom RightToLeft = new StringAtom("RightToLeft");
		public static StringAtom VbPrinterRightToLeft = new StringAtom("Vb.Printer.RightToLeft");
		public static StringAtom PrinterPSet = new StringAtom("Printer.PSet");
		public static Compound CachedCompound08;
		public static StringAtom PSet = new StringAtom("PSet");
		public static StringAtom VbPrinterPSet = new StringAtom("Vb.Printer.PSet");
		public static StringAtom PrintQuality = new StringAtom("PrintQuality");
		public static StringAtom VbPrinterPrintQuality = new StringAtom("Vb.Printer.PrintQuality");
		/// <summary>
		/// Here both atoms of the pair carry a prefix, "Printer." and "Vb.Printer.", and there is
		/// no bare "Print" atom.
		/// </summary>
		public static StringAtom PrinterPrint = new StringAtom("Printer.Print");
		public static StringAtom VbPrinterPrint = new StringAtom("Vb.Printer.Print");
		public static StringAtom Port = new StringAtom("Port");
		public static StringAtom VbPrinterPort = new StringAtom("Vb.Printer.Port");
		public static StringAtom PaperSize = new StringAtom("PaperSize");
		public static StringAtom VbPrinterPaperSize = new StringAtom("Vb.Printer.PaperSize");
		public static StringAtom PaperBin = new StringAtom("PaperBin");
		public static StringAtom VbPrinterPaperBin = new StringAtom("Vb.Printer.PaperBin");
		/// <summary>
		/// Its text, "match-case!", has neither the bare-member form nor the "Vb.Printer." form of
		/// its neighbours. Code that looks this atom up must use that exact spelling, including the
		/// hyphen and the exclamation mark.
		/// </summary>
		public static StringAtom MatchCase = new StringAtom("match-case!");
		public static Compound CachedCompound09;
		public static StringAtom Picture = new StringAtom("Picture");
		/// <summary>
		/// This is a qualified name under "PrinterHelper.", not "Vb.Printer.". The bare
		/// "PrinterHelper" atom is declared on its own further down.
		/// </summary>
		public static StringAtom PrinterHelperPaintPicture = new StringAtom("PrinterHelper.PaintPicture");
		public static StringAtom PrinterPaintPicture = new StringAtom("Printer.PaintPicture");
		public static Compound CachedCompound10;
		public static StringAtom VbPrinterPaintPicture = new StringAtom("Vb.Printer.PaintPicture");
		public static StringAtom Page = new StringAtom("Page");
		public static StringAtom VbPrinterPage = new StringAtom("Vb.Printer.Page");
		public static StringAtom Orientation = new StringAtom("Orientation");
		public static StringAtom VbPrinterOrientation = new StringAtom("Vb.Printer.Orientation");
		public static StringAtom NewPage = new StringAtom("NewPage");
		public static StringAtom VbPrinterNewPage = new StringAtom("Vb.Printer.NewPage");
		public static Compound CachedCompound11;
		public static StringAtom PrinterLine = new StringAtom("Printer.Line");
		/// <summary>
		/// "BF" and "B" are two separate atoms. A comparison against one never matches the other's
		/// text.
		/// </summary>
		public static StringAtom BF = new StringAtom("BF");
		public static StringAtom B = new StringAtom("B");
		/// <summary>
		/// Holds a full type name from System.Drawing; the PointF variant is declared separately
		/// further down.
		/// </summary>
		public static StringAtom SystemDrawingPoint = new StringAtom("System.Drawing.Point");
		public static Compound CachedCompound12;
		public static Compound CachedCompound13;
		public static StringAtom Line = new StringAtom("Line");
		public static StringAtom VbPrinterLine = new StringAtom("Vb.Printer.Line");
		public static StringAtom KillDoc = new StringAtom("KillDoc");
		public static StringAtom VbPrinterKillDoc = new StringAtom("Vb.Printer.KillDoc");
		public static StringAtom Height = new StringAtom("Height");
		public static StringAtom VbPrinterHeight = new StringAtom("Vb.Printer.Height");
		public static StringAtom Hdc = new StringAtom("Hdc");
		/// <summary>
		/// The field name is spelled Hdc, but the text uses the casing "hDC", so a case-sensitive
		/// match must use "Vb.Printer.hDC".
		/// </summary>
		public static StringAtom VbPrinterHdc = new StringAtom("Vb.Printer.hDC");
		public static StringAtom ForeColor = new StringAtom("ForeColor");
		public static StringAtom VbPrinterForeColor = new StringAtom("Vb.Printer.ForeColor");
		public static StringAtom FontUnderline = new StringAtom("FontUnderline");
		public static StringAtom VbPrinterFontUnderline = new StringAtom("Vb.Printer.FontUnderline");
		public static StringAtom FontTransparent = new StringAtom("FontTransparent");
		public static StringAtom VbPrinterFontTransparent = new StringAtom("Vb.Printer.FontTransparent");
		public static StringAtom FontStrikethru = new StringAtom("FontStrikethru");
		public static StringAtom VbPrinterFontStrikethru = new StringAtom("Vb.Printer.FontStrikethru");
		public static StringAtom FontSize = new StringAtom("FontSize");
		public static StringAtom VbPrinterFontSize = new StringAtom("Vb.Printer.FontSize");
		public static Compound CachedCompound14;
		/// <summary>
		/// The field names differ within this pair: the bare atom is "GetFonts", while its
		/// qualified partner is "Vb.Printer.Fonts".
		/// </summary>
		public static StringAtom GetFonts = new StringAtom("GetFonts");
		public static StringAtom VbPrinterFonts = new StringAtom("Vb.Printer.Fonts");
		public static Compound CachedCompound15;
		public static StringAtom FontName = new StringAtom("FontName");
		public static StringAtom VbPrinterFontName = new StringAtom("Vb.Printer.FontName");
		public static StringAtom FontItalic = new StringAtom("FontItalic");
		public static StringAtom VbPrinterFontItalic = new StringAtom("Vb.Printer.FontItalic");
		public static StringAtom FontCount = new StringAtom("FontCount");
		public static StringAtom VbPrinterFontCount = new StringAtom("Vb.Printer.FontCount");
		public static StringAtom FontBold = new StringAtom("FontBold");
		public static StringAtom VbPrinterFontBold = new StringAtom("Vb.Printer.FontBold");
		/// <summary>
		/// "StdFont" and "Font" have no "Vb.Printer." form of their own. The qualified
		/// "Vb.Printer.Font" atom follows the compound declared between them.
		/// </summary>
		public static StringAtom StdFont = new StringAtom("StdFont");
		public static StringAtom Font = new StringAtom("Font");
		public static Compound CachedCompound16;
		public static StringAtom VbPrinterFont = new StringAtom("Vb.Printer.Font");
		public static StringAtom FillStyle = new StringAtom("FillStyle");
		public static StringAtom VbPrinterFillStyle = new StringAtom("Vb.Printer.FillStyle");
		public static StringAtom FillColor = new StringAtom("FillColor");
		public static StringAtom VbPrinterFillColor = new StringAtom("Vb.Printer.FillColor");
		public static StringAtom EndDoc = new StringAtom("EndDoc");
		public static StringAtom VbPrinterEndDoc = new StringAtom("Vb.Printer.EndDoc");
		public static Compound CachedCompound17;
		public static StringAtom Duplex = new StringAtom("Duplex");
		public static StringAtom VbPrinterDuplex = new StringAtom("Vb.Printer.Duplex");
		/// <summary>
		/// Only the qualified DriverName atom is declared; there is no bare "DriverName" atom.
		/// </summary>
		public static StringAtom VbPrinterDriverName = new StringAtom("Vb.Printer.DriverName");
		public static StringAtom DrawWidth = new StringAtom("DrawWidth");
		public static StringAtom VbPrinterDrawWidth = new StringAtom("Vb.Printer.DrawWidth");
		public static StringAtom DrawStyle = new StringAtom("DrawStyle");
		public static StringAtom VbPrinterDrawStyle = new StringAtom("Vb.Printer.DrawStyle");
		public static StringAtom DrawMode = new StringAtom("DrawMode");
		public static StringAtom VbPrinterDrawMode = new StringAtom("Vb.Printer.DrawMode");
		public static StringAtom DeviceName = new StringAtom("DeviceName");
		public static StringAtom VbPrinterDeviceName = new StringAtom("Vb.Printer.DeviceName");
		public static StringAtom CurrentY = new StringAtom("CurrentY");
		public static StringAtom VbPrinterCurrentY = new StringAtom("Vb.Printer.CurrentY");
		public static StringAtom CurrentX = new StringAtom("CurrentX");
		public static StringAtom VbPrinterCurrentX = new StringAtom("Vb.Printer.CurrentX");
		public static StringAtom Copies = new StringAtom("Copies");
		public static StringAtom VbPrinterCopies = new StringAtom("Vb.Printer.Copies");
		public static Compound CachedCompound18;
		/// <summary>
		/// PrinterObjectConstants and ColorConstants are name atoms with no prefix and no qualified
		/// partner.
		/// </summary>
		public static StringAtom PrinterObjectConstants = new StringAtom("PrinterObjectConstants");
		public static StringAtom ColorMode = new StringAtom("ColorMode");
		public static StringAtom VbPrinterColorMode = new StringAtom("Vb.Printer.ColorMode");
		public static StringAtom ColorConstants = new StringAtom("ColorConstants");
		/// <summary>
		/// CachedCompound20 is declared before CachedCompound19. Declaration order has no effect on
		/// these fields, because both start as null.
		/// </summary>
		public static Compound CachedCompound20;
		public static Compound CachedCompound19;
		/// <summary>
		/// These two texts use "VB~" followed by the name, a form different from the "Vb." prefix
		/// used elsewhere. Code that compares against them must use the tilde form exactly.
		/// </summary>
		public static StringAtom VbTwipsToPixelsY = new StringAtom("VB~TwipsToPixelsY");
		public static StringAtom VbTwipsToPixelsX = new StringAtom("VB~TwipsToPixelsX");
		/// <summary>
		/// Holds the floating-point point type name, kept apart from SystemDrawingPoint so the two
		/// can be told apart.
		/// </summary>
		public static StringAtom SystemDrawingPointF = new StringAtom("System.Drawing.PointF");
		public static Compound CachedCompound21;
		public static Compound CachedCompound22;
		public static StringAtom PrinterCircle = new StringAtom("Printer.Circle");
		/// <summary>
		/// The bare "PrinterHelper" atom. It sits beside the Printer.Circle and Circle atoms, and
		/// the qualified "PrinterHelper.PaintPicture" text appears earlier in the list.
		/// </summary>
		public static StringAtom PrinterHelper = new StringAtom("PrinterHelper");
		public static StringAtom Circle = new StringAtom("Circle");
		public static StringAtom VbPrinterCircle = new StringAtom("vb.Printer.Circle");
		/// <summary>
		/// An atom whose text has zero length, shared by any code that needs one.
		/// </summary>
		public static StringAtom EmptyString = new StringAtom("");
	}

}
