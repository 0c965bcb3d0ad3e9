/*
 * Holds the shared constants that the print-setting mapping closures hand to the Kablok evaluator:
 * symbol atoms naming functions that closures look up in their environment, and string atoms
 * carrying dotted upgrade-helper member names. Closures read these static fields directly, so no
 * atom is rebuilt on each call. The Compound slots start as null and act as lazy caches. A closure
 * that needs an argument list builds it from a name atom on first use, stores it back into the
 * slot, and reuses the same list on later calls. Every member is static and set when the type
 * initializes, so neither class needs an instance.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
namespace Zenletia.VBUpgrade.Maps.PrintSettingNames
{
	/// <summary>
	/// Symbol atoms obtained once from SymbolTable during static initialization, in textual order,
	/// and shared by every closure that reads them.
	/// </summary>
	[Serializable()]
	public class SymbolKeys
	{
		/// <summary>
		/// Empty: all members are static, so an instance carries no state.
		/// </summary>
		public SymbolKeys()
		{
		}
		/// <summary>
		/// The orientation closure looks up IdKeyword in its adjoined environment and applies
		/// whatever function is bound there, so renaming this symbol changes which binding is
		/// found.
		/// </summary>
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The name is passed to SymbolTable exactly as written, asterisks included; any code that
		/// binds this symbol must use the same spelling.
		/// </summary>
		public static SymbolAtom DefIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
	/// <summary>
	/// Argument-list caches and name literals for the print-setting closures; the caches are filled
	/// only by the closures that use them, not here.
	/// </summary>
	[Serializable()]
	public class PrintSettingLiterals
	{
		/// <summary>
		/// Empty: like SymbolKeys, every member is static.
		/// </summary>
		public PrintSettingLiterals()
		{
		}
		/// <summary>
		/// Null until the first orPortrait apply, which stores a one-element Compound holding
		/// PortraitOrientationName here; later applies find it non-null and reuse that list.
		/// </summary>
		public static Compound PortraitOrientationArgs = null;
		/// <summary>
		/// These slots also start as null; each one stays null until a closure that uses it assigns
		/// it through the same null-coalescing pattern.
		/// </summary>
		public static Compound SettingArgs02 = null;
		public static Compound SettingArgs03 = null;
		public static Compound SettingArgs04 = null;
		public static Compound SettingArgs05 = null;
		public static Compound SettingArgs06 = null;
		public static Compound SettingArgs07 = null;
		public static Compound DoEllipseArgs = null;
		public static Compound DrawSettingsArgs = null;
		public static Compound ActiveXIntrinsicArgs = null;
		public static Compound SettingArgs11 = null;
		public static Compound SettingArgs12 = null;
		public static Compound SettingArgs13 = null;
		public static Compound SettingArgs14 = null;
		public static Compound SettingArgs15 = null;
		public static Compound SettingArgs16 = null;
		public static Compound SettingArgs17 = null;
		public static Compound SettingArgs18 = null;
		public static Compound SettingArgs19 = null;
		public static Compound SettingArgs20 = null;
		public static Compound SettingArgs21 = null;
		public static Compound SettingArgs22 = null;
		public static Compound SettingArgs23 = null;
		public static Compound SettingArgs24 = null;
		public static Compound SettingArgs25 = null;
		public static Compound SettingArgs26 = null;
		public static Compound SettingArgs27 = null;
		public static Compound SettingArgs28 = null;
		public static Compound SettingArgs29 = null;
		public static Compound SettingArgs30 = null;
		public static Compound SettingArgs31 = null;
		public static Compound SettingArgs32 = null;
		public static Compound SettingArgs33 = null;
		public static Compound SettingArgs34 = null;
		public static Compound SettingArgs35 = null;
		public static Compound SettingArgs36 = null;
		public static Compound SettingArgs37 = null;
		/// <summary>
		/// Orientation member names as dotted paths; each becomes an element of an argument list
		/// rather than being evaluated itself.
		/// </summary>
		public static StringAtom PortraitOrientationName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings.orPortrait");
		public static StringAtom LandscapeOrientationName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings.orLandscape");
		/// <summary>
		/// The common prefix shared by the two orientation names above.
		/// </summary>
		public static StringAtom OrientationSettingsName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings");
		public static StringAtom DoRectangleName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doRectangle");
		public static StringAtom DoNothingName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doNothing");
		public static StringAtom DoLineName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doLine");
		public static StringAtom DoEllipseName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doEllipse");
		public static StringAtom DrawSettingsName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings");
		public static StringAtom VertLineBrushName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsVertLine");
		public static StringAtom TransparentBrushName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsTransparent");
		public static StringAtom SolidBrushName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsSolid");
		public static StringAtom HorzLineBrushName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsHorzLine");
		public static StringAtom DiagonalUpBrushName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalUp");
		public static StringAtom DiagonalDownBrushName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalDown");
		public static StringAtom DiagonalCrossBrushName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalCross");
		public static StringAtom CrossBrushName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsCross");
		public static StringAtom BrushStyleSettingsName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings");
		public static StringAtom StartDocActionName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paStartDoc");
		public static StringAtom PrintPageActionName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintPage");
		public static StringAtom PrintFileActionName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintFile");
		public static StringAtom PrintAllActionName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintAll");
		public static StringAtom PageSetupActionName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPageSetup");
		public static StringAtom NoneActionName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNone");
		public static StringAtom NewPageActionName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewPage");
		public static StringAtom NewColActionName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewCol");
		public static StringAtom EndDocActionName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paEndDoc");
		public static StringAtom CopyPageActionName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paCopyPage");
		public static StringAtom ChoosePrintPageActionName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintPage");
		public static StringAtom ChoosePrintFileActionName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintFile");
		public static StringAtom ChoosePrinterActionName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrinter");
		public static StringAtom ChoosePrintAllActionName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintAll");
		public static StringAtom AbortDocActionName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paAbortDoc");
		/// <summary>
		/// Unlike the dotted paths around it, this is a bare key, as is ActiveXIntrinsicName.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom ActionSettingsName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings");
		public static StringAtom ActiveXIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// A StringAtom built from the empty string, kept alongside the named literals.
		/// </summary>
		public static StringAtom PlaceholderTextAtom = new StringAtom("");
	}
}
