/*
 * Keeps a fixed set of string atoms for print-setting values, along with 127 Compound slots, all
 * as public static fields shared process-wide. The atoms come in groups (pen style, paper size,
 * page border, orientation, draw, brush style, action). Each value atom holds one dotted prefix
 * plus a final segment, and each group has a key atom whose text is exactly that prefix. Two more
 * keys, TYPEMAPS and ACTIVEXTOINTRINSIC, and one atom built from a zero-length string stand
 * outside the groups. There are no methods or instance data, and every field is writable, so a
 * reassignment anywhere is seen by every later reader.
 */
namespace Zenletia.VBUpgrade.Maps.PrintSettings2
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	
	/// <summary>
	/// Serialization covers instance fields only, and this class declares none. Serializing an
	/// instance therefore records no slot or atom values, because every field below belongs to the
	/// type rather than to any object.
	/// </summary>
	[Serializable()]
	public class PrintConstantMap
	{
		/// <summary>
		/// First of 127 Compound slots, MapSlot001 through MapSlot127, each declared with a null
		/// initializer. This class never assigns any of them, so code that reads a slot before
		/// something else has stored a Compound there gets null and has to allow for it.
		/// </summary>
		public static Compound MapSlot001 = null;
		
		public static Compound MapSlot002 = null;
		
		public static Compound MapSlot003 = null;
		
		public static Compound MapSlot004 = null;
		
		public static Compound MapSlot005 = null;
		
		public static Compound MapSlot006 = null;
		
		public static Compound MapSlot007 = null;
		
		public static Compound MapSlot008 = null;
		
		public static Compound MapSlot009 = null;
		
		public static Compound MapSlot010 = null;
		
		public static Compound MapSlot011 = null;
		
		public static Compound MapSlot012 = null;
		
		public static Compound MapSlot013 = null;
		
		public static Compound MapSlot014 = null;
		
		public static Compound MapSlot015 = null;
		
		public static Compound MapSlot016 = null;
		
		public static Compound MapSlot017 = null;
		
		public static Compound MapSlot018 = null;
		
		public static Compound MapSlot019 = null;
		
		public static Compound MapSlot020 = null;
		
		public static Compound MapSlot021 = null;
		
		public static Compound MapSlot022 = null;
		
		public static Compound MapSlot023 = null;
		
		public static Compound MapSlot024 = null;
		
		public static Compound MapSlot025 = null;
		
		public static Compound MapSlot026 = null;
		
		public static Compound MapSlot027 = null;
		
		public static Compound MapSlot028 = null;
		
		public static Compound MapSlot029 = null;
		
		public static Compound MapSlot030 = null;
		
		public static Compound MapSlot031 = null;
		
		public static Compound MapSlot032 = null;
		
		public static Compound MapSlot033 = null;
		
		public static Compound MapSlot034 = null;
		
		public static Compound MapSlot035 = null;
		
		public static Compound MapSlot036 = null;
		
		public static Compound MapSlot037 = null;
		
		public static Compound MapSlot038 = null;
		
		public static Compound MapSlot039 = null;
		
		public static Compound MapSlot040 = null;
		
		public static Compound MapSlot041 = null;
		
		public static Compound MapSlot042 = null;
		
		public static Compound MapSlot043 = null;
		
		public static Compound MapSlot044 = null;
		
		public static Compound MapSlot045 = null;
		
		public static Compound MapSlot046 = null;
		
		public static Compound MapSlot047 = null;
		
		public static Compound MapSlot048 = null;
		
		public static Compound MapSlot049 = null;
		
		public static Compound MapSlot050 = null;
		
		public static Compound MapSlot051 = null;
		
		public static Compound MapSlot052 = null;
		
		public static Compound MapSlot053 = null;
		
		public static Compound MapSlot054 = null;
		
		public static Compound MapSlot055 = null;
		
		public static Compound MapSlot056 = null;
		
		public static Compound MapSlot057 = null;
		
		public static Compound MapSlot058 = null;
		
		public static Compound MapSlot059 = null;
		
		public static Compound MapSlot060 = null;
		
		public static Compound MapSlot061 = null;
		
		public static Compound MapSlot062 = null;
		
		public static Compound MapSlot063 = null;
		
		public static Compound MapSlot064 = null;
		
		public static Compound MapSlot065 = null;
		
		public static Compound MapSlot066 = null;
		
		public static Compound MapSlot067 = null;
		
		public static Compound MapSlot068 = null;
		
		public static Compound MapSlot069 = null;
		
		public static Compound MapSlot070 = null;
		
		public static Compound MapSlot071 = null;
		
		public static Compound MapSlot072 = null;
		
		public static Compound MapSlot073 = null;
		
		public static Compound MapSlot074 = null;
		
		public static Compound MapSlot075 = null;
		
		public static Compound MapSlot076 = null;
		
		public static Compound MapSlot077 = null;
		
		public static Compound MapSlot078 = null;
		
		public static Compound MapSlot079 = null;
		
		public static Compound MapSlot080 = null;
		
		public static Compound MapSlot081 = null;
		
		public static Compound MapSlot082 = null;
		
		public static Compound MapSlot083 = null;
		
		public static Compound MapSlot084 = null;
		
		public static Compound MapSlot085 = null;
		
		public static Compound MapSlot086 = null;
		
		public static Compound MapSlot087 = null;
		
		public static Compound MapSlot088 = null;
		
		public static Compound MapSlot089 = null;
		
		public static Compound MapSlot090 = null;
		
		public static Compound MapSlot091 = null;
		
		public static Compound MapSlot092 = null;
		
		public static Compound MapSlot093 = null;
		
		public static Compound MapSlot094 = null;
		
		public static Compound MapSlot095 = null;
		
		public static Compound MapSlot096 = null;
		
		public static Compound MapSlot097 = null;
		
		public static Compound MapSlot098 = null;
		
		public static Compound MapSlot099 = null;
		
		public static Compound MapSlot100 = null;
		
		public static Compound MapSlot101 = null;
		
		public static Compound MapSlot102 = null;
		
		public static Compound MapSlot103 = null;
		
		public static Compound MapSlot104 = null;
		
		public static Compound MapSlot105 = null;
		
		public static Compound MapSlot106 = null;
		
		public static Compound MapSlot107 = null;
		
		public static Compound MapSlot108 = null;
		
		public static Compound MapSlot109 = null;
		
		public static Compound MapSlot110 = null;
		
		public static Compound MapSlot111 = null;
		
		public static Compound MapSlot112 = null;
		
		public static Compound MapSlot113 = null;
		
		public static Compound MapSlot114 = null;
		
		public static Compound MapSlot115 = null;
		
		public static Compound MapSlot116 = null;
		
		public static Compound MapSlot117 = null;
		
		public static Compound MapSlot118 = null;
		
		public static Compound MapSlot119 = null;
		
		public static Compound MapSlot120 = null;
		
		public static Compound MapSlot121 = null;
		
		public static Compound MapSlot122 = null;
		
		public static Compound MapSlot123 = null;
		
		public static Compound MapSlot124 = null;
		
		public static Compound MapSlot125 = null;
		
		public static Compound MapSlot126 = null;
		
		/// <summary>
		/// Last slot. The three-digit, zero-padded numbering keeps the names in numeric order when
		/// they are sorted as text, so MapSlot010 sorts after MapSlot009 instead of next to
		/// MapSlot001.
		/// </summary>
		public static Compound MapSlot127 = null;
		
		/// <summary>
		/// Pen style group: seven atoms from here to PenStyleDash. Each holds the text of
		/// PenStyleSettingsKey followed by a dot and a value segment; for example, the key's text
		/// plus ".psSolid" is exactly the text of PenStyleSolid. Static initializers run in the
		/// order written, and all of them finish before any static field of the type is first read,
		/// so no reader sees a partly built group.
		/// </summary>
		public static StringAtom PenStyleTransparent = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psTransparent");
		
		public static StringAtom PenStyleSolid = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psSolid");
		
		public static StringAtom PenStyleInsideSolid = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psInsideSolid");
		
		public static StringAtom PenStyleDot = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDot");
		
		public static StringAtom PenStyleDashDotDot = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDashDotDot");
		
		public static StringAtom PenStyleDashDot = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDashDot");
		
		public static StringAtom PenStyleDash = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDash");
		
		/// <summary>
		/// Key for the seven pen style atoms above. Its text is their common prefix without the
		/// trailing dot, so removing the last dotted segment from any of them, such as the psDot
		/// entry, yields this string.
		/// </summary>
		public static StringAtom PenStyleSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings");
		
		/// <summary>
		/// Paper size group: 67 value atoms from here through PaperSize10x11, followed by
		/// PaperSizeSettingsKey. Every final segment starts with ppr. The fields run in roughly
		/// reverse alphabetical order of that segment, and nothing in this class depends on their
		/// order.
		/// </summary>
		public static StringAtom PaperSizeUser = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprUser");
		
		public static StringAtom PaperSizeTabloidExtra = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprTabloidExtra");
		
		public static StringAtom PaperSizeTabloid = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprTabloid");
		
		public static StringAtom PaperSizeStatement = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprStatement");
		
		public static StringAtom PaperSizeQuarto = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprQuarto");
		
		public static StringAtom PaperSizeNote = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprNote");
		
		public static StringAtom PaperSizeLetterTransverse = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterTransverse");
		
		public static StringAtom PaperSizeLetterSmall = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterSmall");
		
		public static StringAtom PaperSizeLetterPlus = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterPlus");
		
		public static StringAtom PaperSizeLetterExtraTransverse = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterExtraTransverse");
		
		public static StringAtom PaperSizeLetterExtra = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterExtra");
		
		public static StringAtom PaperSizeLetter = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetter");
		
		public static StringAtom PaperSizeLegalExtra = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLegalExtra");
		
		public static StringAtom PaperSizeLegal = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLegal");
		
		public static StringAtom PaperSizeLedger = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLedger");
		
		public static StringAtom PaperSizeJapanesePostcard = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprJapanesePostcard");
		
		/// <summary>
		/// The C# name and the stored segment differ in letter case here: PaperSizeIsoB4 holds
		/// pprISOB4, not pprIsoB4. The same happens with PaperSizeFanfoldUs (pprFanfoldUS) and
		/// PaperSizeEnvDl (pprEnvDL). A value's text therefore has to be read from the atom and
		/// cannot be rebuilt from the field name.
		/// </summary>
		public static StringAtom PaperSizeIsoB4 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprISOB4");
		
		public static StringAtom PaperSizeFolio = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFolio");
		
		public static StringAtom PaperSizeFanfoldUs = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFanfoldUS");
		
		public static StringAtom PaperSizeFanfoldStdGerman = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFanfoldStdGerman");
		
		public static StringAtom PaperSizeFanfoldLglGerman = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFanfoldLglGerman");
		
		public static StringAtom PaperSizeExecutive = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprExecutive");
		
		public static StringAtom PaperSizeESheet = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprESheet");
		
		public static StringAtom PaperSizeEnvPersonal = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvPersonal");
		
		public static StringAtom PaperSizeEnvMonarch = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvMonarch");
		
		public static StringAtom PaperSizeEnvItaly = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvItaly");
		
		public static StringAtom PaperSizeEnvInvite = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvInvite");
		
		public static StringAtom PaperSizeEnvDl = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvDL");
		
		public static StringAtom PaperSizeEnvC65 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC65");
		
		public static StringAtom PaperSizeEnvC6 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC6");
		
		public static StringAtom PaperSizeEnvC5 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC5");
		
		public static StringAtom PaperSizeEnvC4 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC4");
		
		public static StringAtom PaperSizeEnvC3 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC3");
		
		public static StringAtom PaperSizeEnvB6 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvB6");
		
		public static StringAtom PaperSizeEnvB5 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvB5");
		
		public static StringAtom PaperSizeEnvB4 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvB4");
		
		/// <summary>
		/// The numbered envelope sizes run Env9, Env14, Env12, Env11, Env10. Each field name
		/// carries the same number as its stored segment; for example, PaperSizeEnv14 holds
		/// pprEnv14.
		/// </summary>
		public static StringAtom PaperSizeEnv9 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv9");
		
		public static StringAtom PaperSizeEnv14 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv14");
		
		public static StringAtom PaperSizeEnv12 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv12");
		
		public static StringAtom PaperSizeEnv11 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv11");
		
		public static StringAtom PaperSizeEnv10 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv10");
		
		public static StringAtom PaperSizeDSheet = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprDSheet");
		
		public static StringAtom PaperSizeCSheet = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprCSheet");
		
		public static StringAtom PaperSizeBPlus = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprBPlus");
		
		public static StringAtom PaperSizeB5Transverse = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB5Transverse");
		
		public static StringAtom PaperSizeB5Extra = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB5Extra");
		
		public static StringAtom PaperSizeB5 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB5");
		
		public static StringAtom PaperSizeB4 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB4");
		
		public static StringAtom PaperSizeAPlus = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprAPlus");
		
		public static StringAtom PaperSizeA5Transverse = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA5Transverse");
		
		public static StringAtom PaperSizeA5Extra = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA5Extra");
		
		public static StringAtom PaperSizeA5 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA5");
		
		public static StringAtom PaperSizeA4Transverse = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Transverse");
		
		public static StringAtom PaperSizeA4Small = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Small");
		
		public static StringAtom PaperSizeA4Plus = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Plus");
		
		public static StringAtom PaperSizeA4Extra = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Extra");
		
		public static StringAtom PaperSizeA4 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4");
		
		public static StringAtom PaperSizeA3Transverse = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3Transverse");
		
		public static StringAtom PaperSizeA3ExtraTransverse = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3ExtraTransverse");
		
		public static StringAtom PaperSizeA3Extra = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3Extra");
		
		public static StringAtom PaperSizeA3 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3");
		
		public static StringAtom PaperSizeA2 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA2");
		
		/// <summary>
		/// Sizes that begin with digits keep the digits and the x in the stored segment, so
		/// PaperSize9x11 holds ppr9x11 and PaperSize15x11 holds ppr15x11. Only the prefix differs
		/// between the field name and the segment.
		/// </summary>
		public static StringAtom PaperSize9x11 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr9x11");
		
		public static StringAtom PaperSize15x11 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr15x11");
		
		public static StringAtom PaperSize11x17 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr11x17");
		
		public static StringAtom PaperSize10x14 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr10x14");
		
		public static StringAtom PaperSize10x11 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr10x11");
		
		/// <summary>
		/// Key for the 67 paper size values above. Appending a dot and a segment such as pprA4 to
		/// its text gives the text of PaperSizeA4.
		/// </summary>
		public static StringAtom PaperSizeSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings");
		
		/// <summary>
		/// Page border group: ten values whose segments start with pb, from pbTopBottom down to
		/// pbAll. PageBorderSettingsKey closes the group.
		/// </summary>
		public static StringAtom PageBorderTopBottom = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbTopBottom");
		
		public static StringAtom PageBorderTop = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbTop");
		
		public static StringAtom PageBorderNone = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbNone");
		
		public static StringAtom PageBorderColumns = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColumns");
		
		public static StringAtom PageBorderColTopBottom = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColTopBottom");
		
		public static StringAtom PageBorderColTop = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColTop");
		
		public static StringAtom PageBorderColBottom = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColBottom");
		
		public static StringAtom PageBorderBox = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbBox");
		
		public static StringAtom PageBorderBottom = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbBottom");
		
		public static StringAtom PageBorderAll = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbAll");
		
		/// <summary>
		/// Key for the page border values. It follows the same prefix rule as the other keys, so
		/// its text plus ".pbBox" equals the text of PageBorderBox.
		/// </summary>
		public static StringAtom PageBorderSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings");
		
		/// <summary>
		/// Orientation has only two values, orPortrait and orLandscape, and its key follows
		/// directly after them.
		/// </summary>
		public static StringAtom OrientationPortrait = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings.orPortrait");
		
		public static StringAtom OrientationLandscape = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings.orLandscape");
		
		/// <summary>
		/// Orientation key: its text plus ".orLandscape" gives the text of OrientationLandscape.
		/// </summary>
		public static StringAtom OrientationSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings");
		
		/// <summary>
		/// Draw group: four values with the do prefix (doRectangle, doNothing, doLine, doEllipse),
		/// followed by DrawSettingsKey.
		/// </summary>
		public static StringAtom DrawRectangle = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doRectangle");
		
		public static StringAtom DrawNothing = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doNothing");
		
		public static StringAtom DrawLine = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doLine");
		
		public static StringAtom DrawEllipse = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doEllipse");
		
		/// <summary>
		/// Key for the four draw values. Its text is their shared prefix, and the final segment is
		/// left off.
		/// </summary>
		public static StringAtom DrawSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings");
		
		/// <summary>
		/// Brush style group: eight values with the bs prefix, from bsVertLine to bsCross, followed
		/// by BrushStyleSettingsKey.
		/// </summary>
		public static StringAtom BrushVertLine = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsVertLine");
		
		public static StringAtom BrushTransparent = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsTransparent");
		
		public static StringAtom BrushSolid = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsSolid");
		
		public static StringAtom BrushHorzLine = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsHorzLine");
		
		public static StringAtom BrushDiagonalUp = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalUp");
		
		public static StringAtom BrushDiagonalDown = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalDown");
		
		public static StringAtom BrushDiagonalCross = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalCross");
		
		public static StringAtom BrushCross = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsCross");
		
		/// <summary>
		/// Key for the eight brush style values. Its text plus ".bsCross" gives the text of
		/// BrushCross.
		/// </summary>
		public static StringAtom BrushStyleSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings");
		
		/// <summary>
		/// Action group: fifteen values with the pa prefix, from paStartDoc to paAbortDoc. Unlike
		/// the other groups, its key is not the next field: TypeMapsKey sits between the last
		/// action value and ActionSettingsKey. The grouping rests on the shared text prefix, not on
		/// where the fields appear.
		/// </summary>
		public static StringAtom ActionStartDoc = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paStartDoc");
		
		public static StringAtom ActionPrintPage = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintPage");
		
		public static StringAtom ActionPrintFile = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintFile");
		
		public static StringAtom ActionPrintAll = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintAll");
		
		public static StringAtom ActionPageSetup = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPageSetup");
		
		public static StringAtom ActionNone = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNone");
		
		public static StringAtom ActionNewPage = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewPage");
		
		public static StringAtom ActionNewCol = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewCol");
		
		public static StringAtom ActionEndDoc = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paEndDoc");
		
		public static StringAtom ActionCopyPage = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paCopyPage");
		
		/// <summary>
		/// Three of the four Choose values pair with a plain value above once Choose is dropped
		/// from the segment: paChoosePrintPage with paPrintPage, paChoosePrintFile with
		/// paPrintFile, and paChoosePrintAll with paPrintAll. paChoosePrinter has no such
		/// counterpart in this group.
		/// </summary>
		public static StringAtom ActionChoosePrintPage = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintPage");
		
		public static StringAtom ActionChoosePrintFile = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintFile");
		
		public static StringAtom ActionChoosePrinter = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrinter");
		
		public static StringAtom ActionChoosePrintAll = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintAll");
		
		public static StringAtom ActionAbortDoc = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paAbortDoc");
		
		/// <summary>
		/// A bare uppercase word, not a dotted name. It shares no prefix with any value atom, so
		/// the prefix rule the group keys follow cannot tie it to a group.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		
		/// <summary>
		/// Key for the fifteen action values. Its text plus ".paNone" equals the text of
		/// ActionNone.
		/// </summary>
		public static StringAtom ActionSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings");
		
		/// <summary>
		/// Like TypeMapsKey, this is a single uppercase word with no dots, and it stands apart from
		/// every settings group.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		
		/// <summary>
		/// Built from a zero-length string, unlike every other atom here. It has no dotted prefix
		/// or segment, so the prefix rule matches it to none of the groups.
		/// </summary>
		public static StringAtom PlaceholderAtom = new StringAtom("");
	}
}
