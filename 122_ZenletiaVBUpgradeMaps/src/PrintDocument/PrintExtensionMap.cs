/*
 * Holds a fixed vocabulary for upgrading print-document code: a serializable class whose only
 * members are public static fields, with no methods, so all use comes from outside code reading or
 * assigning those fields. One block of 118 Compound fields starts out null. A second block of
 * StringAtom fields is built by static initializers, which run once, in textual order, before the
 * type's statics are first used. Most atoms spell out a fully qualified member of one of six
 * settings groups under UpgradeHelpers.C1Report.C1PrintDocumentExtension, and each group also has
 * an atom for the group's own name. Three further atoms carry the TYPEMAPS and ACTIVEXTOINTRINSIC
 * keys and an empty text. Because every field is public, static and not readonly, all callers
 * share the same instances, and any assignment is seen by every later reader.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.PrintDocument
{
	/// <summary>
	/// Serializable lets instances pass through .NET serialization, but serialization writes only
	/// instance fields; this class declares none, so a serialized instance carries none of the
	/// Compound or StringAtom values, which live in static storage per application domain.
	/// </summary>
	[System.Serializable]
	public class PrintExtensionMap
	{
		/// <summary>
		/// The 118 Compound fields, numbered 1 through 118 with no gaps, are all declared null and
		/// this class never assigns them, so each holds null until outside code stores a value;
		/// readers must handle null, and since the fields are shared static state, a value written
		/// by one caller replaces it for every caller. The explicit null matches the default for a
		/// reference field and adds no work.
		/// </summary>
		public static Compound PrintMapCompound1 = null;
		public static Compound PrintMapCompound2 = null;
		public static Compound PrintMapCompound3 = null;
		public static Compound PrintMapCompound4 = null;
		public static Compound PrintMapCompound5 = null;
		public static Compound PrintMapCompound6 = null;
		public static Compound PrintMapCompound7 = null;
		public static Compound PrintMapCompound8 = null;
		public static Compound PrintMapCompound9 = null;
		public static Compound PrintMapCompound10 = null;
		public static Compound PrintMapCompound11 = null;
		public static Compound PrintMapCompound12 = null;
		public static Compound PrintMapCompound13 = null;
		public static Compound PrintMapCompound14 = null;
		public static Compound PrintMapCompound15 = null;
		public static Compound PrintMapCompound16 = null;
		public static Compound PrintMapCompound17 = null;
		public static Compound PrintMapCompound18 = null;
		public static Compound PrintMapCompound19 = null;
		public static Compound PrintMapCompound20 = null;
		public static Compound PrintMapCompound21 = null;
		public static Compound PrintMapCompound22 = null;
		public static Compound PrintMapCompound23 = null;
		public static Compound PrintMapCompound24 = null;
		public static Compound PrintMapCompound25 = null;
		public static Compound PrintMapCompound26 = null;
		public static Compound PrintMapCompound27 = null;
		public static Compound PrintMapCompound28 = null;
		public static Compound PrintMapCompound29 = null;
		public static Compound PrintMapCompound30 = null;
		public static Compound PrintMapCompound31 = null;
		public static Compound PrintMapCompound32 = null;
		public static Compound PrintMapCompound33 = null;
		public static Compound PrintMapCompound34 = null;
		public static Compound PrintMapCompound35 = null;
		public static Compound PrintMapCompound36 = null;
		public static Compound PrintMapCompound37 = null;
		public static Compound PrintMapCompound38 = null;
		public static Compound PrintMapCompound39 = null;
		public static Compound PrintMapCompound40 = null;
		public static Compound PrintMapCompound41 = null;
		public static Compound PrintMapCompound42 = null;
		public static Compound PrintMapCompound43 = null;
		public static Compound PrintMapCompound44 = null;
		public static Compound PrintMapCompound45 = null;
		public static Compound PrintMapCompound46 = null;
		public static Compound PrintMapCompound47 = null;
		public static Compound PrintMapCompound48 = null;
		public static Compound PrintMapCompound49 = null;
		public static Compound PrintMapCompound50 = null;
		public static Compound PrintMapCompound51 = null;
		public static Compound PrintMapCompound52 = null;
		public static Compound PrintMapCompound53 = null;
		public static Compound PrintMapCompound54 = null;
		public static Compound PrintMapCompound55 = null;
		public static Compound PrintMapCompound56 = null;
		public static Compound PrintMapCompound57 = null;
		public static Compound PrintMapCompound58 = null;
		public static Compound PrintMapCompound59 = null;
		public static Compound PrintMapCompound60 = null;
		public static Compound PrintMapCompound61 = null;
		public static Compound PrintMapCompound62 = null;
		public static Compound PrintMapCompound63 = null;
		public static Compound PrintMapCompound64 = null;
		public static Compound PrintMapCompound65 = null;
		public static Compound PrintMapCompound66 = null;
		public static Compound PrintMapCompound67 = null;
		public static Compound PrintMapCompound68 = null;
		public static Compound PrintMapCompound69 = null;
		public static Compound PrintMapCompound70 = null;
		public static Compound PrintMapCompound71 = null;
		public static Compound PrintMapCompound72 = null;
		public static Compound PrintMapCompound73 = null;
		public static Compound PrintMapCompound74 = null;
		public static Compound PrintMapCompound75 = null;
		public static Compound PrintMapCompound76 = null;
		public static Compound PrintMapCompound77 = null;
		public static Compound PrintMapCompound78 = null;
		public static Compound PrintMapCompound79 = null;
		public static Compound PrintMapCompound80 = null;
		public static Compound PrintMapCompound81 = null;
		public static Compound PrintMapCompound82 = null;
		public static Compound PrintMapCompound83 = null;
		public static Compound PrintMapCompound84 = null;
		public static Compound PrintMapCompound85 = null;
		public static Compound PrintMapCompound86 = null;
		public static Compound PrintMapCompound87 = null;
		public static Compound PrintMapCompound88 = null;
		public static Compound PrintMapCompound89 = null;
		public static Compound PrintMapCompound90 = null;
		public static Compound PrintMapCompound91 = null;
		public static Compound PrintMapCompound92 = null;
		public static Compound PrintMapCompound93 = null;
		public static Compound PrintMapCompound94 = null;
		public static Compound PrintMapCompound95 = null;
		public static Compound PrintMapCompound96 = null;
		public static Compound PrintMapCompound97 = null;
		public static Compound PrintMapCompound98 = null;
		public static Compound PrintMapCompound99 = null;
		public static Compound PrintMapCompound100 = null;
		public static Compound PrintMapCompound101 = null;
		public static Compound PrintMapCompound102 = null;
		public static Compound PrintMapCompound103 = null;
		public static Compound PrintMapCompound104 = null;
		public static Compound PrintMapCompound105 = null;
		public static Compound PrintMapCompound106 = null;
		public static Compound PrintMapCompound107 = null;
		public static Compound PrintMapCompound108 = null;
		public static Compound PrintMapCompound109 = null;
		public static Compound PrintMapCompound110 = null;
		public static Compound PrintMapCompound111 = null;
		public static Compound PrintMapCompound112 = null;
		public static Compound PrintMapCompound113 = null;
		public static Compound PrintMapCompound114 = null;
		public static Compound PrintMapCompound115 = null;
		public static Compound PrintMapCompound116 = null;
		public static Compound PrintMapCompound117 = null;
		/// <summary>
		/// Last of the numbered Compound fields; nothing in this class gathers them into an array
		/// or list, so a new field is reached only by its own name and extending the numbering is
		/// purely a naming convention.
		/// </summary>
		public static Compound PrintMapCompound118 = null;

		/// <summary>
		/// Paper sizes, 67 atoms. Each text is the text of PaperSizeSettingsKey plus a dot and a
		/// member name starting with ppr; for example PaperSizeA4 holds the key text followed by
		/// .pprA4. Here and in every other settings group below, members are listed in descending
		/// order of their text, ignoring case, so a new entry keeps that pattern only if inserted
		/// at its sorted place; no code in this class depends on the order.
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
		/// Field name and text differ in casing: the field says IsoB4 while the text ends in
		/// pprISOB4; the atom holds the text, so renaming the field never changes what the atom
		/// carries.
		/// </summary>
		public static StringAtom PaperSizeIsoB4 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprISOB4");
		public static StringAtom PaperSizeFolio = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFolio");
		/// <summary>
		/// Same casing split as above: the field ends in Us, the text in pprFanfoldUS; edit by the
		/// string, not the field name.
		/// </summary>
		public static StringAtom PaperSizeFanfoldUs = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFanfoldUS");
		public static StringAtom PaperSizeFanfoldStdGerman = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFanfoldStdGerman");
		public static StringAtom PaperSizeFanfoldLglGerman = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFanfoldLglGerman");
		public static StringAtom PaperSizeExecutive = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprExecutive");
		public static StringAtom PaperSizeESheet = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprESheet");
		public static StringAtom PaperSizeEnvPersonal = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvPersonal");
		public static StringAtom PaperSizeEnvMonarch = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvMonarch");
		public static StringAtom PaperSizeEnvItaly = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvItaly");
		public static StringAtom PaperSizeEnvInvite = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvInvite");
		/// <summary>
		/// The field says EnvDl while the text says pprEnvDL; as with the other mismatches, only
		/// the string is stored in the atom.
		/// </summary>
		public static StringAtom PaperSizeEnvDl = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvDL");
		public static StringAtom PaperSizeEnvC65 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC65");
		public static StringAtom PaperSizeEnvC6 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC6");
		public static StringAtom PaperSizeEnvC5 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC5");
		public static StringAtom PaperSizeEnvC4 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC4");
		public static StringAtom PaperSizeEnvC3 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC3");
		public static StringAtom PaperSizeEnvB6 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvB6");
		public static StringAtom PaperSizeEnvB5 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvB5");
		public static StringAtom PaperSizeEnvB4 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvB4");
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
		/// Names that start with a digit after ppr keep the digits in both field and text; in the
		/// descending order ignoring case they sort after every letter-led name, which is why they
		/// close the group, and ppr15x11 precedes ppr11x17 because the comparison runs character by
		/// character, not numerically.
		/// </summary>
		public static StringAtom PaperSize9x11 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr9x11");
		public static StringAtom PaperSize15x11 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr15x11");
		public static StringAtom PaperSize11x17 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr11x17");
		public static StringAtom PaperSize10x14 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr10x14");
		public static StringAtom PaperSize10x11 = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr10x11");
		/// <summary>
		/// Group key for paper sizes: its text is exactly the prefix, without the trailing dot,
		/// shared by all 67 paper atoms above; it sits after its members because a string sorts
		/// below any longer string it begins, which keeps the descending order intact.
		/// </summary>
		public static StringAtom PaperSizeSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings");
		/// <summary>
		/// Page border settings: 10 atoms with the pb prefix under PageBorderSettingsKey;
		/// pbColTopBottom sorts above pbColTop only because it is longer with the same start, and
		/// pbColumns sorts above both since u follows t at the first differing character.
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
		/// Key for the page border group, equal to every pb member's text up to its final dot, so
		/// PageBorderBox is this text plus .pbBox.
		/// </summary>
		public static StringAtom PageBorderSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings");
		/// <summary>
		/// Orientation has just two members, orPortrait and orLandscape, both under
		/// OrientationSettingsKey.
		/// </summary>
		public static StringAtom OrientationPortrait = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings.orPortrait");
		public static StringAtom OrientationLandscape = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings.orLandscape");
		/// <summary>
		/// Key for the two orientation atoms; like the other keys, it closes its group because it
		/// is their common prefix.
		/// </summary>
		public static StringAtom OrientationSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings");
		/// <summary>
		/// Draw settings: four members with the do prefix; DrawNothing is a distinct member atom
		/// with its own dotted text, not a null or empty value.
		/// </summary>
		public static StringAtom DrawRectangle = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doRectangle");
		public static StringAtom DrawNothing = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doNothing");
		public static StringAtom DrawLine = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doLine");
		public static StringAtom DrawEllipse = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doEllipse");
		/// <summary>
		/// Key for the draw group, the prefix of all four do members without the trailing dot.
		/// </summary>
		public static StringAtom DrawSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings");
		/// <summary>
		/// Brush styles: eight members with the bs prefix under BrushStyleSettingsKey, running from
		/// bsVertLine down to bsCross in the same descending order.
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
		/// Key for the brush style group; for example BrushSolid holds this text followed by
		/// .bsSolid.
		/// </summary>
		public static StringAtom BrushStyleSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings");
		/// <summary>
		/// Action settings: 15 members with the pa prefix. Unlike the other groups, their key atom
		/// does not follow them directly, because TypeMapsKey sits between; this changes nothing at
		/// run time, since each initializer here uses only its own literal and none reads another
		/// field.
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
		/// The four paChoose entries sort by what follows paChoose: PrintPage, PrintFile, Printer,
		/// PrintAll; Printer falls between PrintFile and PrintAll because e comes after a and
		/// before f at the first character where they differ.
		/// </summary>
		public static StringAtom ActionChoosePrintPage = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintPage");
		public static StringAtom ActionChoosePrintFile = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintFile");
		public static StringAtom ActionChoosePrinter = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrinter");
		public static StringAtom ActionChoosePrintAll = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintAll");
		/// <summary>
		/// Last action member; paAbortDoc ends the group because a sorts lowest after the shared pa
		/// prefix.
		/// </summary>
		public static StringAtom ActionAbortDoc = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paAbortDoc");
		/// <summary>
		/// TYPEMAPS key: a short upper-case word, not a dotted member name and not part of any
		/// settings group above.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		/// <summary>
		/// Key for the action group; its text equals its members' prefix minus the final dot, so
		/// ActionAbortDoc holds this text plus .paAbortDoc.
		/// </summary>
		public static StringAtom ActionSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings");
		/// <summary>
		/// ACTIVEXTOINTRINSIC key: like TYPEMAPS, an upper-case word that belongs to no settings
		/// group.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyKey = new StringAtom("");
	}
}
