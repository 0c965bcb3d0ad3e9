/*
 * Holds shared constants for a syntax-tree rewriting layer, built from the s-expression types
 * brought in by the using directives. One serializable class exposes only static fields, so
 * callers read them through the type name and never need an instance. The fields fall into two
 * kinds: 175 numbered Compound slots, all starting as null, and StringAtom values each built once
 * from fixed text. The StringAtom texts are either short member or type names, or dotted keys made
 * of a common settings prefix plus one member suffix. No field initializer reads another field, so
 * the fields have no required order of access or assignment.
 */
namespace Zenletia.VBUpgrade.Maps.GrammarSymbols {
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The attribute only affects instance state, and the class declares no instance fields, so a
	/// serialized instance carries no data; static fields such as the PrintMap slots and the atoms
	/// below are not part of what the serializer writes.
	/// </summary>
	[Serializable()]
	public class PrintConstants
	{
		/// <summary>
		/// The public parameterless constructor does nothing, and an instance exposes no members of
		/// its own, because every field is static. Creating an instance neither triggers extra work
		/// nor changes any shared value.
		/// </summary>
		public PrintConstants()
		{
			
		}
		
		
		/// <summary>
		/// First of 175 numbered Compound slots, PrintMap1 through PrintMap175, declared without
		/// gaps. Each is initialized to null, and nothing in this class assigns them, so any code
		/// reading a slot must cope with null until some other code has stored a Compound in it.
		/// Being static and not readonly, each slot holds one value shared by every reader in the
		/// application domain, and an assignment replaces it for all of them at once.
		/// </summary>
		public static Compound PrintMap1 = null;
		
		/// <summary>
		/// Like every slot in this run, this one is a plain null reference at type initialization;
		/// the number in the name is the only thing that tells it apart from its neighbours.
		/// </summary>
		public static Compound PrintMap2 = null;
		
		public static Compound PrintMap3 = null;
		
		public static Compound PrintMap4 = null;
		
		public static Compound PrintMap5 = null;
		
		public static Compound PrintMap6 = null;
		
		public static Compound PrintMap7 = null;
		
		public static Compound PrintMap8 = null;
		
		public static Compound PrintMap9 = null;
		
		public static Compound PrintMap10 = null;
		
		public static Compound PrintMap11 = null;
		
		public static Compound PrintMap12 = null;
		
		public static Compound PrintMap13 = null;
		
		public static Compound PrintMap14 = null;
		
		public static Compound PrintMap15 = null;
		
		public static Compound PrintMap16 = null;
		
		public static Compound PrintMap17 = null;
		
		public static Compound PrintMap18 = null;
		
		public static Compound PrintMap19 = null;
		
		public static Compound PrintMap20 = null;
		
		public static Compound PrintMap21 = null;
		
		public static Compound PrintMap22 = null;
		
		public static Compound PrintMap23 = null;
		
		public static Compound PrintMap24 = null;
		
		public static Compound PrintMap25 = null;
		
		public static Compound PrintMap26 = null;
		
		public static Compound PrintMap27 = null;
		
		public static Compound PrintMap28 = null;
		
		public static Compound PrintMap29 = null;
		
		public static Compound PrintMap30 = null;
		
		public static Compound PrintMap31 = null;
		
		public static Compound PrintMap32 = null;
		
		public static Compound PrintMap33 = null;
		
		public static Compound PrintMap34 = null;
		
		public static Compound PrintMap35 = null;
		
		public static Compound PrintMap36 = null;
		
		public static Compound PrintMap37 = null;
		
		public static Compound PrintMap38 = null;
		
		public static Compound PrintMap39 = null;
		
		public static Compound PrintMap40 = null;
		
		public static Compound PrintMap41 = null;
		
		/// <summary>
		/// Slots in the middle of the run behave exactly like the first one: a static Compound
		/// reference starting at null, with no initializer or dependency on any other field.
		/// </summary>
		public static Compound PrintMap42 = null;
		
		public static Compound PrintMap43 = null;
		
		public static Compound PrintMap44 = null;
		
		public static Compound PrintMap45 = null;
		
		public static Compound PrintMap46 = null;
		
		public static Compound PrintMap47 = null;
		
		public static Compound PrintMap48 = null;
		
		public static Compound PrintMap49 = null;
		
		public static Compound PrintMap50 = null;
		
		public static Compound PrintMap51 = null;
		
		public static Compound PrintMap52 = null;
		
		public static Compound PrintMap53 = null;
		
		public static Compound PrintMap54 = null;
		
		public static Compound PrintMap55 = null;
		
		public static Compound PrintMap56 = null;
		
		public static Compound PrintMap57 = null;
		
		public static Compound PrintMap58 = null;
		
		public static Compound PrintMap59 = null;
		
		public static Compound PrintMap60 = null;
		
		public static Compound PrintMap61 = null;
		
		public static Compound PrintMap62 = null;
		
		public static Compound PrintMap63 = null;
		
		public static Compound PrintMap64 = null;
		
		public static Compound PrintMap65 = null;
		
		public static Compound PrintMap66 = null;
		
		public static Compound PrintMap67 = null;
		
		public static Compound PrintMap68 = null;
		
		public static Compound PrintMap69 = null;
		
		public static Compound PrintMap70 = null;
		
		public static Compound PrintMap71 = null;
		
		public static Compound PrintMap72 = null;
		
		public static Compound PrintMap73 = null;
		
		public static Compound PrintMap74 = null;
		
		public static Compound PrintMap75 = null;
		
		public static Compound PrintMap76 = null;
		
		public static Compound PrintMap77 = null;
		
		public static Compound PrintMap78 = null;
		
		public static Compound PrintMap79 = null;
		
		public static Compound PrintMap80 = null;
		
		public static Compound PrintMap81 = null;
		
		public static Compound PrintMap82 = null;
		
		public static Compound PrintMap83 = null;
		
		public static Compound PrintMap84 = null;
		
		public static Compound PrintMap85 = null;
		
		public static Compound PrintMap86 = null;
		
		public static Compound PrintMap87 = null;
		
		public static Compound PrintMap88 = null;
		
		public static Compound PrintMap89 = null;
		
		public static Compound PrintMap90 = null;
		
		public static Compound PrintMap91 = null;
		
		/// <summary>
		/// The explicit null initializer has the same effect as the default value of a reference
		/// field; writing it out does not change when or how the slot becomes non-null.
		/// </summary>
		public static Compound PrintMap92 = null;
		
		public static Compound PrintMap93 = null;
		
		public static Compound PrintMap94 = null;
		
		public static Compound PrintMap95 = null;
		
		public static Compound PrintMap96 = null;
		
		public static Compound PrintMap97 = null;
		
		public static Compound PrintMap98 = null;
		
		public static Compound PrintMap99 = null;
		
		public static Compound PrintMap100 = null;
		
		public static Compound PrintMap101 = null;
		
		public static Compound PrintMap102 = null;
		
		public static Compound PrintMap103 = null;
		
		public static Compound PrintMap104 = null;
		
		public static Compound PrintMap105 = null;
		
		public static Compound PrintMap106 = null;
		
		public static Compound PrintMap107 = null;
		
		public static Compound PrintMap108 = null;
		
		public static Compound PrintMap109 = null;
		
		public static Compound PrintMap110 = null;
		
		public static Compound PrintMap111 = null;
		
		public static Compound PrintMap112 = null;
		
		public static Compound PrintMap113 = null;
		
		public static Compound PrintMap114 = null;
		
		public static Compound PrintMap115 = null;
		
		public static Compound PrintMap116 = null;
		
		public static Compound PrintMap117 = null;
		
		public static Compound PrintMap118 = null;
		
		public static Compound PrintMap119 = null;
		
		public static Compound PrintMap120 = null;
		
		public static Compound PrintMap121 = null;
		
		public static Compound PrintMap122 = null;
		
		public static Compound PrintMap123 = null;
		
		public static Compound PrintMap124 = null;
		
		public static Compound PrintMap125 = null;
		
		public static Compound PrintMap126 = null;
		
		public static Compound PrintMap127 = null;
		
		public static Compound PrintMap128 = null;
		
		public static Compound PrintMap129 = null;
		
		public static Compound PrintMap130 = null;
		
		public static Compound PrintMap131 = null;
		
		public static Compound PrintMap132 = null;
		
		public static Compound PrintMap133 = null;
		
		public static Compound PrintMap134 = null;
		
		public static Compound PrintMap135 = null;
		
		public static Compound PrintMap136 = null;
		
		public static Compound PrintMap137 = null;
		
		public static Compound PrintMap138 = null;
		
		public static Compound PrintMap139 = null;
		
		public static Compound PrintMap140 = null;
		
		public static Compound PrintMap141 = null;
		
		/// <summary>
		/// Because the slots are public fields rather than properties, assignment and reading
		/// happen with no checks, so a Compound stored here is visible immediately to every later
		/// reader through the type name.
		/// </summary>
		public static Compound PrintMap142 = null;
		
		public static Compound PrintMap143 = null;
		
		public static Compound PrintMap144 = null;
		
		public static Compound PrintMap145 = null;
		
		public static Compound PrintMap146 = null;
		
		public static Compound PrintMap147 = null;
		
		public static Compound PrintMap148 = null;
		
		public static Compound PrintMap149 = null;
		
		public static Compound PrintMap150 = null;
		
		public static Compound PrintMap151 = null;
		
		public static Compound PrintMap152 = null;
		
		public static Compound PrintMap153 = null;
		
		public static Compound PrintMap154 = null;
		
		public static Compound PrintMap155 = null;
		
		public static Compound PrintMap156 = null;
		
		public static Compound PrintMap157 = null;
		
		public static Compound PrintMap158 = null;
		
		public static Compound PrintMap159 = null;
		
		public static Compound PrintMap160 = null;
		
		public static Compound PrintMap161 = null;
		
		public static Compound PrintMap162 = null;
		
		public static Compound PrintMap163 = null;
		
		public static Compound PrintMap164 = null;
		
		public static Compound PrintMap165 = null;
		
		public static Compound PrintMap166 = null;
		
		public static Compound PrintMap167 = null;
		
		public static Compound PrintMap168 = null;
		
		public static Compound PrintMap169 = null;
		
		public static Compound PrintMap170 = null;
		
		public static Compound PrintMap171 = null;
		
		public static Compound PrintMap172 = null;
		
		public static Compound PrintMap173 = null;
		
		public static Compound PrintMap174 = null;
		
		/// <summary>
		/// Last numbered slot; counting from PrintMap1, the run holds 175 fields in all, one per
		/// odd line in its range, with no number skipped or repeated.
		/// </summary>
		public static Compound PrintMap175 = null;
		
		/// <summary>
		/// First of the short-name atoms, each built once when the type initializes by passing
		/// fixed text to the StringAtom constructor. This class has no static constructor, so the
		/// runtime may run these initializers at any time up to the first access of a static field.
		/// If a StringAtom constructor threw, type initialization would fail and every later access
		/// to any field of this class would raise a type initialization exception.
		/// </summary>
		public static StringAtom StartDocName = new StringAtom("StartDoc");
		
		/// <summary>
		/// PrintDocName, StartDocName, NewPageName and EndDocName are separate atoms, each holding
		/// exactly the text written in its constructor call; the atom carries that text, not the
		/// field name.
		/// </summary>
		public static StringAtom PrintDocName = new StringAtom("PrintDoc");
		
		public static StringAtom NewPageName = new StringAtom("NewPage");
		
		public static StringAtom EndDocName = new StringAtom("EndDoc");
		
		/// <summary>
		/// The three Draw names hold texts beginning with "Draw". They are short names, not the
		/// dotted keys further down, so DrawRectangleName and DrawRectangleKey hold different texts
		/// even though their field names share a stem.
		/// </summary>
		public static StringAtom DrawRectangleName = new StringAtom("DrawRectangle");
		
		public static StringAtom DrawPictureName = new StringAtom("DrawPicture");
		
		public static StringAtom DrawLineName = new StringAtom("DrawLine");
		
		/// <summary>
		/// ZoomName sits among the drawing names but is an independent atom; its position in the
		/// declaration list only fixes its place in the initialization sequence.
		/// </summary>
		public static StringAtom ZoomName = new StringAtom("Zoom");
		
		/// <summary>
		/// The four coordinate atoms are declared in the order Y2, Y1, X2, X1. Their order has no
		/// effect on their values, since no initializer reads another field, so they can be
		/// reordered without changing any atom.
		/// </summary>
		public static StringAtom Y2Name = new StringAtom("Y2");
		
		public static StringAtom Y1Name = new StringAtom("Y1");
		
		public static StringAtom X2Name = new StringAtom("X2");
		
		public static StringAtom X1Name = new StringAtom("X1");
		
		/// <summary>
		/// The atom text is "TextRTF", with the last three letters upper case, while the field name
		/// writes them as "Rtf". Code that needs this text should read it from the atom rather than
		/// rebuild it from the field name.
		/// </summary>
		public static StringAtom TextRtfName = new StringAtom("TextRTF");
		
		/// <summary>
		/// The text "TextAlignSettings" equals the last dotted segment of TextAlignSettingsKey
		/// below, so the short name and the full key refer to the same settings group by two
		/// different spellings.
		/// </summary>
		public static StringAtom TextAlignSettingsName = new StringAtom("TextAlignSettings");
		
		/// <summary>
		/// TextAlignName and TextName are distinct atoms even though one text starts with the
		/// other; each holds only its own complete text.
		/// </summary>
		public static StringAtom TextAlignName = new StringAtom("TextAlign");
		
		public static StringAtom TextName = new StringAtom("Text");
		
		public static StringAtom RenderControlName = new StringAtom("RenderControl");
		
		public static StringAtom PreviewPageName = new StringAtom("PreviewPage");
		
		public static StringAtom PreviewName = new StringAtom("Preview");
		
		/// <summary>
		/// The pen atoms hold the short texts "PenWidth", "PenStyleSettings", "PenStyle" and
		/// "PenColor"; the dotted pen style keys further down are separate atoms built from longer
		/// texts.
		/// </summary>
		public static StringAtom PenWidthName = new StringAtom("PenWidth");
		
		public static StringAtom PenStyleSettingsName = new StringAtom("PenStyleSettings");
		
		public static StringAtom PenStyleName = new StringAtom("PenStyle");
		
		/// <summary>
		/// The text is "OLE_COLOR" with an underscore and upper-case letters, unlike the field name
		/// OleColorName. It sits between the pen style and pen color names but does not depend on
		/// either of them.
		/// </summary>
		public static StringAtom OleColorName = new StringAtom("OLE_COLOR");
		
		public static StringAtom PenColorName = new StringAtom("PenColor");
		
		public static StringAtom ParagraphName = new StringAtom("Paragraph");
		
		/// <summary>
		/// The text "PaperSizeSettings" matches the final segment of PaperSizeSettingsKey, the same
		/// pattern as the other short settings names in this list.
		/// </summary>
		public static StringAtom PaperSizeSettingsName = new StringAtom("PaperSizeSettings");
		
		public static StringAtom PaperSizeName = new StringAtom("PaperSize");
		
		public static StringAtom PageWidthName = new StringAtom("PageWidth");
		
		public static StringAtom PageHeightName = new StringAtom("PageHeight");
		
		public static StringAtom PageCountName = new StringAtom("PageCount");
		
		/// <summary>
		/// As with the other settings groups, the short name "PageBorderSettings" is the last
		/// segment of PageBorderSettingsKey, and PageBorderName holds the same text without the
		/// "Settings" ending.
		/// </summary>
		public static StringAtom PageBorderSettingsName = new StringAtom("PageBorderSettings");
		
		public static StringAtom PageBorderName = new StringAtom("PageBorder");
		
		/// <summary>
		/// OrientationSettingsName and OrientationName follow the same short-name pattern: the
		/// first matches the last segment of OrientationSettingsKey, the second drops the
		/// "Settings" ending.
		/// </summary>
		public static StringAtom OrientationSettingsName = new StringAtom("OrientationSettings");
		
		public static StringAtom OrientationName = new StringAtom("Orientation");
		
		/// <summary>
		/// The text is "IPictureDisp", which differs from the field name PictureDispTypeName by its
		/// leading letter and the missing "Type"; PictureName next to it holds just "Picture".
		/// </summary>
		public static StringAtom PictureDispTypeName = new StringAtom("IPictureDisp");
		
		public static StringAtom PictureName = new StringAtom("Picture");
		
		/// <summary>
		/// The four margin atoms hold texts that differ only in their final word, Top, Right, Left
		/// or Bottom; each is a separate instance.
		/// </summary>
		public static StringAtom MarginTopName = new StringAtom("MarginTop");
		
		public static StringAtom MarginRightName = new StringAtom("MarginRight");
		
		public static StringAtom MarginLeftName = new StringAtom("MarginLeft");
		
		public static StringAtom MarginBottomName = new StringAtom("MarginBottom");
		
		public static StringAtom HeaderName = new StringAtom("Header");
		
		public static StringAtom FooterName = new StringAtom("Footer");
		
		public static StringAtom FontUnderlineName = new StringAtom("FontUnderline");
		
		public static StringAtom FontBoldName = new StringAtom("FontBold");
		
		/// <summary>
		/// The text is "IFontDisp"; together with StdoleLibraryName below it holds the type and
		/// library texts as separate atoms, so a caller that needs both reads two fields.
		/// </summary>
		public static StringAtom FontDispTypeName = new StringAtom("IFontDisp");
		
		/// <summary>
		/// The text "stdole" is all lower case, unlike the field name; the atom holds exactly that
		/// spelling.
		/// </summary>
		public static StringAtom StdoleLibraryName = new StringAtom("stdole");
		
		public static StringAtom FontName = new StringAtom("Font");
		
		/// <summary>
		/// The short name "PrinterErrorSettings" matches the last segment of
		/// PrinterErrorSettingsKey, but the atom declared next to it holds just "Error" rather than
		/// "PrinterError".
		/// </summary>
		public static StringAtom PrinterErrorSettingsName = new StringAtom("PrinterErrorSettings");
		
		public static StringAtom ErrorName = new StringAtom("Error");
		
		/// <summary>
		/// DrawSettingsName matches the last segment of DrawSettingsKey, and DrawName holds the
		/// same text without the "Settings" ending.
		/// </summary>
		public static StringAtom DrawSettingsName = new StringAtom("DrawSettings");
		
		public static StringAtom DrawName = new StringAtom("Draw");
		
		/// <summary>
		/// The text is "DocName", not "DocumentTitle" as the field name suggests; what the atom
		/// carries is the text passed to its constructor.
		/// </summary>
		public static StringAtom DocumentTitleName = new StringAtom("DocName");
		
		public static StringAtom DeviceName = new StringAtom("Device");
		
		/// <summary>
		/// CurrentYName is declared here while CurrentXName comes much later; the two are
		/// independent atoms, so their distance in the list has no effect.
		/// </summary>
		public static StringAtom CurrentYName = new StringAtom("CurrentY");
		
		public static StringAtom CurrentPageName = new StringAtom("CurrentPage");
		
		public static StringAtom CopiesName = new StringAtom("Copies");
		
		/// <summary>
		/// BrushStyleSettingsName and BrushStyleName follow the same pattern as the other short
		/// settings names: the first matches the final segment of BrushStyleSettingsKey.
		/// </summary>
		public static StringAtom BrushStyleSettingsName = new StringAtom("BrushStyleSettings");
		
		public static StringAtom BrushStyleName = new StringAtom("BrushStyle");
		
		/// <summary>
		/// The text "ActionSettings" is the last segment of ActionSettingsKey, which is declared
		/// near the end of the class after all fifteen action member keys.
		/// </summary>
		public static StringAtom ActionSettingsName = new StringAtom("ActionSettings");
		
		/// <summary>
		/// The text is "VSPrinter8Lib" with "VS" in capitals, unlike the field name
		/// VsPrinter8LibName.
		/// </summary>
		public static StringAtom VsPrinter8LibName = new StringAtom("VSPrinter8Lib");
		
		public static StringAtom CurrentXName = new StringAtom("CurrentX");
		
		/// <summary>
		/// The text keeps its leading underscore and inner underscores exactly as written,
		/// "_VbControlExtender_Intrinsic".
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		
		/// <summary>
		/// The text is the all-capitals "INHERITANCE"; TypeMapsName and ActiveXToIntrinsicName near
		/// the end of the class hold all-capitals texts too.
		/// </summary>
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		
		/// <summary>
		/// The text matches the field name minus its "Name" ending; like the other atoms it is
		/// built once and shared.
		/// </summary>
		public static StringAtom C1PrintPreviewControlExtensionName = new StringAtom("C1PrintPreviewControlExtension");
		
		/// <summary>
		/// C1WinReportVersionName and C1ReportVersionName hold dotted texts that differ only in the
		/// extra ".Win" segment; both end with the same numeric segments.
		/// </summary>
		public static StringAtom C1WinReportVersionName = new StringAtom("C1.Win.C1Report.4.5.2");
		
		public static StringAtom C1ReportVersionName = new StringAtom("C1.C1Report.4.5.2");
		
		/// <summary>
		/// First group of dotted keys. Every key in a group is its group's settings key plus a dot
		/// and one member suffix; for example TextAlignSettingsKey followed by ".taCenterMiddle"
		/// gives exactly the text of TextAlignCenterMiddleKey. This group has twelve member keys,
		/// one for each of the horizontal words Right, Left, Just and Center combined with Top,
		/// Middle and Bottom, all with the "ta" suffix prefix.
		/// </summary>
		public static StringAtom TextAlignRightTopKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taRightTop");
		
		public static StringAtom TextAlignRightMiddleKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taRightMiddle");
		
		public static StringAtom TextAlignRightBottomKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taRightBottom");
		
		public static StringAtom TextAlignLeftTopKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taLeftTop");
		
		public static StringAtom TextAlignLeftMiddleKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taLeftMiddle");
		
		public static StringAtom TextAlignLeftBottomKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taLeftBottom");
		
		/// <summary>
		/// The "Just" keys follow the same Top, Middle, Bottom pattern as the Right and Left keys
		/// before them; each is a complete dotted text, not built from the prefix at run time.
		/// </summary>
		public static StringAtom TextAlignJustTopKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taJustTop");
		
		public static StringAtom TextAlignJustMiddleKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taJustMiddle");
		
		public static StringAtom TextAlignJustBottomKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taJustBottom");
		
		public static StringAtom TextAlignCenterTopKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taCenterTop");
		
		public static StringAtom TextAlignCenterMiddleKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taCenterMiddle");
		
		public static StringAtom TextAlignCenterBottomKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings.taCenterBottom");
		
		/// <summary>
		/// The group key is declared after its twelve member keys. This causes no problem because
		/// each member text is written out in full and no initializer reads this field.
		/// </summary>
		public static StringAtom TextAlignSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.TextAlignSettings");
		
		/// <summary>
		/// Seven printer error member keys follow, each ending in a suffix that starts with "vper";
		/// like every dotted key here, each holds the full text with the PrinterErrorSettingsKey
		/// prefix written out.
		/// </summary>
		public static StringAtom PrinterErrorUserAbortedKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperUserAborted");
		
		public static StringAtom PrinterErrorDeviceIncapableKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperDeviceIncapable");
		
		public static StringAtom PrinterErrorControlIncapableKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperControlIncapable");
		
		public static StringAtom PrinterErrorCantStartJobKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperCantStartJob");
		
		public static StringAtom PrinterErrorCantInBrowserKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperCantInBrowser");
		
		public static StringAtom PrinterErrorCantAccessPrinterKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperCantAccessPrinter");
		
		public static StringAtom PrinterErrorAlreadyPrintingKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperAlreadyPrinting");
		
		/// <summary>
		/// This prefix equals each of the seven preceding printer error keys with its last dot and
		/// suffix removed.
		/// </summary>
		public static StringAtom PrinterErrorSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings");
		
		/// <summary>
		/// Seven pen style member keys, each ending in a suffix that starts with "ps", are listed
		/// before PenStyleSettingsKey, which is their common prefix.
		/// </summary>
		public static StringAtom PenStyleTransparentKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psTransparent");
		
		public static StringAtom PenStyleSolidKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psSolid");
		
		public static StringAtom PenStyleInsideSolidKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psInsideSolid");
		
		public static StringAtom PenStyleDotKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDot");
		
		public static StringAtom PenStyleDashDotDotKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDashDotDot");
		
		public static StringAtom PenStyleDashDotKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDashDot");
		
		public static StringAtom PenStyleDashKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDash");
		
		/// <summary>
		/// Removing the final dot and suffix from any of the seven keys above, for example
		/// ".psDashDot", leaves exactly this text.
		/// </summary>
		public static StringAtom PenStyleSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings");
		
		/// <summary>
		/// The largest group: 67 paper size member keys, from PaperUserKey to Paper10x11Key, each
		/// ending in a suffix that starts with "ppr". Each text is written out in full, so changing
		/// the shared prefix means editing all 67 texts and PaperSizeSettingsKey alike.
		/// </summary>
		public static StringAtom PaperUserKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprUser");
		
		public static StringAtom PaperTabloidExtraKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprTabloidExtra");
		
		public static StringAtom PaperTabloidKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprTabloid");
		
		public static StringAtom PaperStatementKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprStatement");
		
		public static StringAtom PaperQuartoKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprQuarto");
		
		public static StringAtom PaperNoteKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprNote");
		
		public static StringAtom PaperLetterTransverseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterTransverse");
		
		public static StringAtom PaperLetterSmallKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterSmall");
		
		public static StringAtom PaperLetterPlusKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterPlus");
		
		public static StringAtom PaperLetterExtraTransverseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterExtraTransverse");
		
		public static StringAtom PaperLetterExtraKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterExtra");
		
		public static StringAtom PaperLetterKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetter");
		
		public static StringAtom PaperLegalExtraKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLegalExtra");
		
		public static StringAtom PaperLegalKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLegal");
		
		public static StringAtom PaperLedgerKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLedger");
		
		public static StringAtom PaperJapanesePostcardKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprJapanesePostcard");
		
		/// <summary>
		/// The suffix is "pprISOB4" with "ISO" in capitals, while the field name writes "Iso"; the
		/// atom text, not the field name, is what callers receive.
		/// </summary>
		public static StringAtom PaperIsoB4Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprISOB4");
		
		public static StringAtom PaperFolioKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFolio");
		
		/// <summary>
		/// The suffix ends in "US" in capitals, unlike "Us" in the field name; the same holds for
		/// "pprEnvDL" under PaperEnvDlKey further down.
		/// </summary>
		public static StringAtom PaperFanfoldUsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFanfoldUS");
		
		public static StringAtom PaperFanfoldStdGermanKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFanfoldStdGerman");
		
		public static StringAtom PaperFanfoldLglGermanKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFanfoldLglGerman");
		
		public static StringAtom PaperExecutiveKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprExecutive");
		
		public static StringAtom PaperESheetKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprESheet");
		
		public static StringAtom PaperEnvPersonalKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvPersonal");
		
		public static StringAtom PaperEnvMonarchKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvMonarch");
		
		public static StringAtom PaperEnvItalyKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvItaly");
		
		public static StringAtom PaperEnvInviteKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvInvite");
		
		public static StringAtom PaperEnvDlKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvDL");
		
		/// <summary>
		/// PaperEnvC65Key and PaperEnvC6Key have suffixes that differ only by the trailing digit,
		/// so a caller comparing only the start of the text would treat "pprEnvC6" as a prefix of
		/// "pprEnvC65".
		/// </summary>
		public static StringAtom PaperEnvC65Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC65");
		
		public static StringAtom PaperEnvC6Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC6");
		
		public static StringAtom PaperEnvC5Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC5");
		
		public static StringAtom PaperEnvC4Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC4");
		
		public static StringAtom PaperEnvC3Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC3");
		
		public static StringAtom PaperEnvB6Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvB6");
		
		public static StringAtom PaperEnvB5Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvB5");
		
		public static StringAtom PaperEnvB4Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvB4");
		
		/// <summary>
		/// The numbered envelope keys hold suffixes "pprEnv9" through "pprEnv10"; their field names
		/// carry the same numbers.
		/// </summary>
		public static StringAtom PaperEnv9Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv9");
		
		public static StringAtom PaperEnv14Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv14");
		
		public static StringAtom PaperEnv12Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv12");
		
		public static StringAtom PaperEnv11Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv11");
		
		public static StringAtom PaperEnv10Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv10");
		
		public static StringAtom PaperDSheetKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprDSheet");
		
		public static StringAtom PaperCSheetKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprCSheet");
		
		public static StringAtom PaperBPlusKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprBPlus");
		
		public static StringAtom PaperB5TransverseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB5Transverse");
		
		public static StringAtom PaperB5ExtraKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB5Extra");
		
		public static StringAtom PaperB5Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB5");
		
		public static StringAtom PaperB4Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB4");
		
		public static StringAtom PaperAPlusKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprAPlus");
		
		public static StringAtom PaperA5TransverseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA5Transverse");
		
		public static StringAtom PaperA5ExtraKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA5Extra");
		
		public static StringAtom PaperA5Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA5");
		
		public static StringAtom PaperA4TransverseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Transverse");
		
		public static StringAtom PaperA4SmallKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Small");
		
		public static StringAtom PaperA4PlusKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Plus");
		
		public static StringAtom PaperA4ExtraKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Extra");
		
		public static StringAtom PaperA4Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4");
		
		public static StringAtom PaperA3TransverseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3Transverse");
		
		public static StringAtom PaperA3ExtraTransverseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3ExtraTransverse");
		
		public static StringAtom PaperA3ExtraKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3Extra");
		
		public static StringAtom PaperA3Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3");
		
		public static StringAtom PaperA2Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA2");
		
		/// <summary>
		/// The size keys with an "x" in their suffix, such as "ppr9x11", keep the digits exactly as
		/// written; the field names start with "Paper" followed by the same digits.
		/// </summary>
		public static StringAtom Paper9x11Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr9x11");
		
		public static StringAtom Paper15x11Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr15x11");
		
		public static StringAtom Paper11x17Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr11x17");
		
		public static StringAtom Paper10x14Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr10x14");
		
		public static StringAtom Paper10x11Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr10x11");
		
		/// <summary>
		/// Common prefix of all 67 paper keys above; appending ".pprA4" to it gives exactly the
		/// text of PaperA4Key.
		/// </summary>
		public static StringAtom PaperSizeSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings");
		
		/// <summary>
		/// Ten page border member keys follow, each ending in a suffix that starts with "pb"; their
		/// shared prefix is PageBorderSettingsKey.
		/// </summary>
		public static StringAtom PageBorderTopBottomKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbTopBottom");
		
		public static StringAtom PageBorderTopKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbTop");
		
		public static StringAtom PageBorderNoneKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbNone");
		
		public static StringAtom PageBorderColumnsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColumns");
		
		public static StringAtom PageBorderColTopBottomKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColTopBottom");
		
		public static StringAtom PageBorderColTopKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColTop");
		
		public static StringAtom PageBorderColBottomKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColBottom");
		
		public static StringAtom PageBorderBoxKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbBox");
		
		public static StringAtom PageBorderBottomKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbBottom");
		
		public static StringAtom PageBorderAllKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbAll");
		
		/// <summary>
		/// Removing ".pbBox" from PageBorderBoxKey, or the suffix from any of the other nine,
		/// leaves exactly this text.
		/// </summary>
		public static StringAtom PageBorderSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings");
		
		/// <summary>
		/// The orientation group has two member keys, with suffixes "orPortrait" and "orLandscape",
		/// and their prefix follows as OrientationSettingsKey.
		/// </summary>
		public static StringAtom OrientationPortraitKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings.orPortrait");
		
		public static StringAtom OrientationLandscapeKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings.orLandscape");
		
		public static StringAtom OrientationSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings");
		
		/// <summary>
		/// Four draw member keys with suffixes starting with "do". DrawRectangleKey holds the long
		/// dotted text ending in ".doRectangle", which differs from the short "DrawRectangle" text
		/// in DrawRectangleName.
		/// </summary>
		public static StringAtom DrawRectangleKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doRectangle");
		
		public static StringAtom DrawNothingKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doNothing");
		
		public static StringAtom DrawLineKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doLine");
		
		public static StringAtom DrawEllipseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doEllipse");
		
		/// <summary>
		/// Common prefix of the four draw keys above; appending ".doLine" gives the text of
		/// DrawLineKey.
		/// </summary>
		public static StringAtom DrawSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings");
		
		/// <summary>
		/// Eight brush style member keys follow, each ending in a suffix that starts with "bs",
		/// with BrushStyleSettingsKey as their shared prefix.
		/// </summary>
		public static StringAtom BrushStyleVertLineKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsVertLine");
		
		public static StringAtom BrushStyleTransparentKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsTransparent");
		
		public static StringAtom BrushStyleSolidKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsSolid");
		
		public static StringAtom BrushStyleHorzLineKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsHorzLine");
		
		public static StringAtom BrushStyleDiagonalUpKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalUp");
		
		public static StringAtom BrushStyleDiagonalDownKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalDown");
		
		public static StringAtom BrushStyleDiagonalCrossKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalCross");
		
		public static StringAtom BrushStyleCrossKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsCross");
		
		/// <summary>
		/// Removing ".bsCross" from BrushStyleCrossKey, or the suffix from any of the other seven
		/// keys, leaves exactly this text.
		/// </summary>
		public static StringAtom BrushStyleSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings");
		
		/// <summary>
		/// Fifteen action member keys, from ActionStartDocKey to ActionAbortDocKey, each ending in
		/// a suffix that starts with "pa". Their prefix, ActionSettingsKey, is declared only after
		/// TypeMapsName, which splits it from its group without any effect on values.
		/// </summary>
		public static StringAtom ActionStartDocKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paStartDoc");
		
		public static StringAtom ActionPrintPageKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintPage");
		
		public static StringAtom ActionPrintFileKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintFile");
		
		public static StringAtom ActionPrintAllKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintAll");
		
		public static StringAtom ActionPageSetupKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPageSetup");
		
		public static StringAtom ActionNoneKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNone");
		
		public static StringAtom ActionNewPageKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewPage");
		
		public static StringAtom ActionNewColKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewCol");
		
		public static StringAtom ActionEndDocKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paEndDoc");
		
		public static StringAtom ActionCopyPageKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paCopyPage");
		
		/// <summary>
		/// The four "Choose" keys each add "Choose" in front of a suffix that also appears
		/// elsewhere in the group, for example "paChoosePrintPage" beside "paPrintPage"; each is
		/// still a separate atom with its own full text.
		/// </summary>
		public static StringAtom ActionChoosePrintPageKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintPage");
		
		public static StringAtom ActionChoosePrintFileKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintFile");
		
		public static StringAtom ActionChoosePrinterKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrinter");
		
		public static StringAtom ActionChoosePrintAllKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintAll");
		
		public static StringAtom ActionAbortDocKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paAbortDoc");
		
		/// <summary>
		/// TypeMapsName holds the all-capitals text "TYPEMAPS" and belongs to none of the dotted
		/// key groups, despite its place between the action members and their prefix.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		
		/// <summary>
		/// Common prefix of the fifteen action keys; appending ".paNewPage" gives exactly the text
		/// of ActionNewPageKey, and its last segment matches ActionSettingsName.
		/// </summary>
		public static StringAtom ActionSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings");
		
		/// <summary>
		/// The text is the all-capitals "ACTIVEXTOINTRINSIC", written as one word with no
		/// separators, unlike the mixed-case field name.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		
		/// <summary>
		/// An atom built from a zero-length string; it is a separate StringAtom instance like every
		/// other field here, created once during type initialization.
		/// </summary>
		public static StringAtom EmptyName = new StringAtom("");
		
	}
}
