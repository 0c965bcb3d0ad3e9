/*
 * Builds a fixed set of string atoms, each naming a dotted member path under
 * UpgradeHelpers.C1Report.C1PrintDocumentExtension, together with Compound slots that start out
 * null. Every field is public and static, so all callers share one object per field and reach it
 * through the class name. The dotted keys fall into eight groups: printer errors, pen styles,
 * paper sizes, page borders, orientation, drawing, brush styles and actions. Each group has one
 * key for the group itself and one key per member, and three further atoms sit outside the groups.
 * The class has no methods. Its only work is done by the field initializers, which run top to
 * bottom once, before any static field of the class is first read.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.PrintSettingsMaps
{
	/// <summary>
	/// The attribute acts on instances, and serializing an instance writes its instance fields
	/// only. Every field here is static, so none of the atoms or compounds go into a serialized
	/// object; an instance of this class carries no state at all.
	/// </summary>
	[Serializable()]
	public class PrintSettingsMap
	{
		/// <summary>
		/// Each Compound slot is declared with an explicit null, and nothing in this class assigns
		/// it later. Any code that reads one must allow for null unless something else has set it
		/// first. The numbers in these names do not follow the line order, and nothing here ties a
		/// compound to the atom declared beside it.
		/// </summary>
		public static Compound SettingsCompound1941 = null;
		/// <summary>
		/// A member key is the group path, a dot, and the member text exactly as written. Here that
		/// is the PrinterErrorSettings path followed by ".vperUserAborted". The field name keeps
		/// only the readable part and drops the prefix the text carries.
		/// </summary>
		public static StringAtom PrinterUserAbortedKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperUserAborted");
		/// <summary>
		/// These slots are public, static and not readonly. An assignment from any caller therefore
		/// replaces the value for every other reader in the same application domain, and there is
		/// no per-instance copy to fall back on.
		/// </summary>
		public static Compound SettingsCompound936 = null;
		public static StringAtom PrinterDeviceIncapableKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperDeviceIncapable");
		public static Compound SettingsCompound1931 = null;
		public static StringAtom PrinterControlIncapableKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperControlIncapable");
		public static Compound SettingsCompound926 = null;
		public static StringAtom PrinterCantStartJobKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperCantStartJob");
		public static Compound SettingsCompound1921 = null;
		public static StringAtom PrinterCantInBrowserKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperCantInBrowser");
		public static Compound SettingsCompound916 = null;
		public static StringAtom PrinterCantAccessPrinterKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperCantAccessPrinter");
		public static Compound SettingsCompound1911 = null;
		public static StringAtom PrinterAlreadyPrintingKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings.vperAlreadyPrinting");
		public static Compound SettingsCompound1905 = null;
		/// <summary>
		/// This is the printer error group's own key. Across the class, the atom texts run in
		/// descending order when compared without regard to case, so a group key lands after its
		/// members. A member text is the group text plus a dot and a suffix, so it sorts above the
		/// group text. For example, "...PrinterErrorSettings.vperAlreadyPrinting" comes just before
		/// "...PrinterErrorSettings". That group then sits above "PenStyleSettings" because 'r'
		/// follows 'e' after the shared "P".
		/// </summary>
		public static StringAtom PrinterErrorSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PrinterErrorSettings");
		public static Compound SettingsCompound1903 = null;
		/// <summary>
		/// The pen style group starts here. Its field names begin with "Pen", and each text ends in
		/// the PenStyleSettings path plus a member name. The members run from psTransparent down to
		/// psDash, following the descending rule noted at the printer error group key.
		/// </summary>
		public static StringAtom PenTransparentKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psTransparent");
		public static Compound SettingsCompound864 = null;
		public static StringAtom PenSolidKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psSolid");
		public static Compound SettingsCompound1859 = null;
		public static StringAtom PenInsideSolidKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psInsideSolid");
		public static Compound SettingsCompound854 = null;
		public static StringAtom PenDotKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDot");
		public static Compound SettingsCompound1849 = null;
		public static StringAtom PenDashDotDotKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDashDotDot");
		public static Compound SettingsCompound844 = null;
		public static StringAtom PenDashDotKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDashDot");
		public static Compound SettingsCompound1839 = null;
		public static StringAtom PenDashKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings.psDash");
		public static Compound SettingsCompound834 = null;
		/// <summary>
		/// This is the pen style group key. It follows psDash because "...PenStyleSettings" is a
		/// prefix of every member text in the group and therefore sorts below each of them.
		/// </summary>
		public static StringAtom PenStyleSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PenStyleSettings");
		public static Compound SettingsCompound828 = null;
		/// <summary>
		/// The paper size group starts here and is by far the longest run of keys. Field names use
		/// "Paper" in place of the prefix the text carries, so the field name and the text differ
		/// at the start of every entry in this group.
		/// </summary>
		public static StringAtom PaperUserKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprUser");
		public static Compound SettingsCompound826 = null;
		public static StringAtom PaperTabloidExtraKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprTabloidExtra");
		public static Compound SettingsCompound1787 = null;
		public static StringAtom PaperTabloidKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprTabloid");
		public static Compound SettingsCompound782 = null;
		public static StringAtom PaperStatementKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprStatement");
		public static Compound SettingsCompound1777 = null;
		public static StringAtom PaperQuartoKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprQuarto");
		public static Compound SettingsCompound772 = null;
		public static StringAtom PaperNoteKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprNote");
		public static Compound SettingsCompound1767 = null;
		public static StringAtom PaperLetterTransverseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterTransverse");
		public static Compound SettingsCompound762 = null;
		public static StringAtom PaperLetterSmallKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterSmall");
		public static Compound SettingsCompound1757 = null;
		public static StringAtom PaperLetterPlusKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterPlus");
		public static Compound SettingsCompound752 = null;
		public static StringAtom PaperLetterExtraTransverseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterExtraTransverse");
		public static Compound SettingsCompound1747 = null;
		public static StringAtom PaperLetterExtraKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetterExtra");
		public static Compound SettingsCompound742 = null;
		public static StringAtom PaperLetterKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLetter");
		public static Compound SettingsCompound1737 = null;
		public static StringAtom PaperLegalExtraKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLegalExtra");
		public static Compound SettingsCompound732 = null;
		public static StringAtom PaperLegalKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLegal");
		public static Compound SettingsCompound1727 = null;
		public static StringAtom PaperLedgerKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprLedger");
		public static Compound SettingsCompound722 = null;
		public static StringAtom PaperJapanesePostcardKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprJapanesePostcard");
		public static Compound SettingsCompound1717 = null;
		/// <summary>
		/// The field name and the text differ in case here: PaperIsoB4Key holds "pprISOB4".
		/// PaperFanfoldUsKey holds "pprFanfoldUS", and PaperEnvDlKey holds "pprEnvDL". When
		/// matching a key, search by the text as written, not by the field name's spelling.
		/// </summary>
		public static StringAtom PaperIsoB4Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprISOB4");
		public static Compound SettingsCompound712 = null;
		public static StringAtom PaperFolioKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFolio");
		public static Compound SettingsCompound1707 = null;
		public static StringAtom PaperFanfoldUsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFanfoldUS");
		public static Compound SettingsCompound702 = null;
		public static StringAtom PaperFanfoldStdGermanKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFanfoldStdGerman");
		public static Compound SettingsCompound1697 = null;
		public static StringAtom PaperFanfoldLglGermanKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprFanfoldLglGerman");
		public static Compound SettingsCompound692 = null;
		public static StringAtom PaperExecutiveKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprExecutive");
		public static Compound SettingsCompound1687 = null;
		/// <summary>
		/// ESheet comes before the Env entries only under a case-insensitive comparison. After
		/// "ppr", 'e' is shared, and then 's' ranks above 'n'. An ordinal comparison would put
		/// upper-case 'S' below lower-case 'n' and reverse the two. Executive sits above ESheet
		/// because 'x' ranks above 's'. New keys should follow the same case-insensitive rule.
		/// </summary>
		public static StringAtom PaperESheetKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprESheet");
		public static Compound SettingsCompound682 = null;
		public static StringAtom PaperEnvPersonalKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvPersonal");
		public static Compound SettingsCompound1677 = null;
		public static StringAtom PaperEnvMonarchKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvMonarch");
		public static Compound SettingsCompound672 = null;
		public static StringAtom PaperEnvItalyKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvItaly");
		public static Compound SettingsCompound1667 = null;
		public static StringAtom PaperEnvInviteKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvInvite");
		public static Compound SettingsCompound662 = null;
		public static StringAtom PaperEnvDlKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvDL");
		public static Compound SettingsCompound1657 = null;
		/// <summary>
		/// Digits are compared as characters, not as numbers. "pprEnvC65" sits above "pprEnvC6"
		/// because it is longer with the same start. Further down, "pprEnv9" sits above "pprEnv14",
		/// "pprEnv12", "pprEnv11" and "pprEnv10" because '9' is compared with '1'.
		/// </summary>
		public static StringAtom PaperEnvC65Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC65");
		public static Compound SettingsCompound652 = null;
		public static StringAtom PaperEnvC6Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC6");
		public static Compound SettingsCompound1647 = null;
		public static StringAtom PaperEnvC5Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC5");
		public static Compound SettingsCompound642 = null;
		public static StringAtom PaperEnvC4Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC4");
		public static Compound SettingsCompound1637 = null;
		public static StringAtom PaperEnvC3Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvC3");
		public static Compound SettingsCompound632 = null;
		public static StringAtom PaperEnvB6Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvB6");
		public static Compound SettingsCompound1627 = null;
		public static StringAtom PaperEnvB5Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvB5");
		public static Compound SettingsCompound622 = null;
		public static StringAtom PaperEnvB4Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnvB4");
		public static Compound SettingsCompound1617 = null;
		public static StringAtom PaperEnv9Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv9");
		public static Compound SettingsCompound612 = null;
		public static StringAtom PaperEnv14Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv14");
		public static Compound SettingsCompound1607 = null;
		public static StringAtom PaperEnv12Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv12");
		public static Compound SettingsCompound602 = null;
		/// <summary>
		/// The numbered envelope keys come after pprEnvB4 because letters rank above digits. 'B'
		/// after "pprEnv" outranks '9', and '9' outranks '1'. The order is therefore Env9, Env14,
		/// Env12, Env11, Env10 rather than by numeric size.
		/// </summary>
		public static StringAtom PaperEnv11Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv11");
		public static Compound SettingsCompound1597 = null;
		public static StringAtom PaperEnv10Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprEnv10");
		public static Compound SettingsCompound592 = null;
		public static StringAtom PaperDSheetKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprDSheet");
		public static Compound SettingsCompound1587 = null;
		public static StringAtom PaperCSheetKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprCSheet");
		public static Compound SettingsCompound582 = null;
		public static StringAtom PaperBPlusKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprBPlus");
		public static Compound SettingsCompound1577 = null;
		public static StringAtom PaperB5TransverseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB5Transverse");
		public static Compound SettingsCompound572 = null;
		public static StringAtom PaperB5ExtraKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB5Extra");
		public static Compound SettingsCompound1567 = null;
		public static StringAtom PaperB5Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB5");
		public static Compound SettingsCompound562 = null;
		public static StringAtom PaperB4Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprB4");
		public static Compound SettingsCompound1557 = null;
		/// <summary>
		/// Here too letters rank above digits: "pprAPlus" comes before "pprA5Transverse" because
		/// 'P' outranks '5'. The same rule puts "pprBPlus" above "pprB5Transverse" earlier in the
		/// group.
		/// </summary>
		public static StringAtom PaperAPlusKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprAPlus");
		public static Compound SettingsCompound552 = null;
		public static StringAtom PaperA5TransverseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA5Transverse");
		public static Compound SettingsCompound1547 = null;
		public static StringAtom PaperA5ExtraKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA5Extra");
		public static Compound SettingsCompound542 = null;
		public static StringAtom PaperA5Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA5");
		public static Compound SettingsCompound1537 = null;
		public static StringAtom PaperA4TransverseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Transverse");
		public static Compound SettingsCompound532 = null;
		public static StringAtom PaperA4SmallKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Small");
		public static Compound SettingsCompound1527 = null;
		public static StringAtom PaperA4PlusKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Plus");
		public static Compound SettingsCompound522 = null;
		public static StringAtom PaperA4ExtraKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4Extra");
		public static Compound SettingsCompound1517 = null;
		public static StringAtom PaperA4Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA4");
		public static Compound SettingsCompound512 = null;
		/// <summary>
		/// Within the A3 family, longer texts with a shared start come first. The order is
		/// A3Transverse, A3ExtraTransverse, A3Extra, then plain A3, which is a prefix of the
		/// others. A2 follows them.
		/// </summary>
		public static StringAtom PaperA3TransverseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3Transverse");
		public static Compound SettingsCompound1507 = null;
		public static StringAtom PaperA3ExtraTransverseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3ExtraTransverse");
		public static Compound SettingsCompound502 = null;
		public static StringAtom PaperA3ExtraKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3Extra");
		public static Compound SettingsCompound1497 = null;
		public static StringAtom PaperA3Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA3");
		public static Compound SettingsCompound492 = null;
		public static StringAtom PaperA2Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.pprA2");
		public static Compound SettingsCompound1487 = null;
		/// <summary>
		/// The purely numeric sizes close the paper group in character order: ppr9x11, ppr15x11,
		/// ppr11x17, ppr10x14, ppr10x11. They sit below pprA2 because a letter after "ppr" outranks
		/// any digit.
		/// </summary>
		public static StringAtom Paper9x11Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr9x11");
		public static Compound SettingsCompound482 = null;
		public static StringAtom Paper15x11Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr15x11");
		public static Compound SettingsCompound1477 = null;
		public static StringAtom Paper11x17Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr11x17");
		public static Compound SettingsCompound472 = null;
		public static StringAtom Paper10x14Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr10x14");
		public static Compound SettingsCompound1467 = null;
		public static StringAtom Paper10x11Key = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings.ppr10x11");
		public static Compound SettingsCompound462 = null;
		/// <summary>
		/// This is the paper size group key. It comes after ppr10x11, the lowest member, and above
		/// the PageBorderSettings keys because "Pap" outranks "Pag".
		/// </summary>
		public static StringAtom PaperSizeSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PaperSizeSettings");
		public static Compound SettingsCompound1457 = null;
		/// <summary>
		/// The page border group starts here. Field names begin with "Border", while each text
		/// carries the PageBorderSettings path and a member name. The members run from pbTopBottom
		/// down to pbAll.
		/// </summary>
		public static StringAtom BorderTopBottomKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbTopBottom");
		public static Compound SettingsCompound1451 = null;
		public static StringAtom BorderTopKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbTop");
		public static Compound SettingsCompound1449 = null;
		public static StringAtom BorderNoneKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbNone");
		public static Compound SettingsCompound410 = null;
		/// <summary>
		/// pbColumns sits above pbColTopBottom because, after the shared "pbCol", 'u' is compared
		/// with 'T' without regard to case and 'u' ranks above 't'. Likewise pbBox comes before
		/// pbBottom because 'x' outranks 't'.
		/// </summary>
		public static StringAtom BorderColumnsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColumns");
		public static Compound SettingsCompound1405 = null;
		public static StringAtom BorderColTopBottomKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColTopBottom");
		public static Compound SettingsCompound400 = null;
		public static StringAtom BorderColTopKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColTop");
		public static Compound SettingsCompound1395 = null;
		public static StringAtom BorderColBottomKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColBottom");
		public static Compound SettingsCompound390 = null;
		public static StringAtom BorderBoxKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbBox");
		public static Compound SettingsCompound1385 = null;
		public static StringAtom BorderBottomKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbBottom");
		public static Compound SettingsCompound380 = null;
		public static StringAtom BorderAllKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbAll");
		public static Compound SettingsCompound1375 = null;
		/// <summary>
		/// This is the page border group key, placed after pbAll. It sorts above the
		/// OrientationSettings keys because 'P' outranks 'O'.
		/// </summary>
		public static StringAtom PageBorderSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings");
		public static Compound SettingsCompound370 = null;
		/// <summary>
		/// The orientation group has two member keys, orPortrait then orLandscape, followed by its
		/// group key.
		/// </summary>
		public static StringAtom OrientationPortraitKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings.orPortrait");
		public static Compound SettingsCompound1365 = null;
		public static StringAtom OrientationLandscapeKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings.orLandscape");
		public static Compound SettingsCompound1359 = null;
		/// <summary>
		/// This is the orientation group key. It closes a group of two members and sits above the
		/// DrawSettings keys because 'O' outranks 'D'.
		/// </summary>
		public static StringAtom OrientationSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings");
		public static Compound SettingsCompound1357 = null;
		/// <summary>
		/// The draw group has four member keys, from doRectangle down to doEllipse, and then its
		/// own key.
		/// </summary>
		public static StringAtom DrawRectangleKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doRectangle");
		public static Compound SettingsCompound318 = null;
		public static StringAtom DrawNothingKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doNothing");
		public static Compound SettingsCompound1313 = null;
		public static StringAtom DrawLineKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doLine");
		public static Compound SettingsCompound1307 = null;
		public static StringAtom DrawEllipseKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doEllipse");
		public static Compound SettingsCompound1305 = null;
		/// <summary>
		/// This is the draw group key. "DrawSettings" sorts above "BrushStyleSettings", so the
		/// brush keys follow it.
		/// </summary>
		public static StringAtom DrawSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings");
		public static Compound SettingsCompound266 = null;
		/// <summary>
		/// The brush style group starts here with eight member keys, from bsVertLine down to
		/// bsCross. The three diagonal entries come in the order Up, Down, Cross because 'U'
		/// outranks 'D' and 'D' outranks 'C'.
		/// </summary>
		public static StringAtom BrushVertLineKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsVertLine");
		public static Compound SettingsCompound1261 = null;
		public static StringAtom BrushTransparentKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsTransparent");
		public static Compound SettingsCompound256 = null;
		public static StringAtom BrushSolidKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsSolid");
		public static Compound SettingsCompound1251 = null;
		public static StringAtom BrushHorzLineKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsHorzLine");
		public static Compound SettingsCompound1245 = null;
		public static StringAtom BrushDiagonalUpKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalUp");
		public static Compound SettingsCompound1243 = null;
		public static StringAtom BrushDiagonalDownKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalDown");
		public static Compound SettingsCompound204 = null;
		public static StringAtom BrushDiagonalCrossKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalCross");
		public static Compound SettingsCompound1199 = null;
		public static StringAtom BrushCrossKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsCross");
		public static Compound SettingsCompound194 = null;
		/// <summary>
		/// This is the brush style group key, placed after bsCross and above every ActionSettings
		/// member text.
		/// </summary>
		public static StringAtom BrushStyleSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings");
		public static Compound SettingsCompound1189 = null;
		/// <summary>
		/// The action group starts here and has fifteen member keys, from paStartDoc down to
		/// paAbortDoc. Unlike the other groups, its own key does not come directly after its last
		/// member.
		/// </summary>
		public static StringAtom ActionStartDocKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paStartDoc");
		public static Compound SettingsCompound184 = null;
		public static StringAtom ActionPrintPageKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintPage");
		public static Compound SettingsCompound1179 = null;
		public static StringAtom ActionPrintFileKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintFile");
		public static Compound SettingsCompound174 = null;
		public static StringAtom ActionPrintAllKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintAll");
		public static Compound SettingsCompound1169 = null;
		public static StringAtom ActionPageSetupKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPageSetup");
		public static Compound SettingsCompound1163 = null;
		public static StringAtom ActionNoneKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNone");
		public static Compound SettingsCompound1161 = null;
		public static StringAtom ActionNewPageKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewPage");
		public static Compound SettingsCompound122 = null;
		public static StringAtom ActionNewColKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewCol");
		public static Compound SettingsCompound1117 = null;
		public static StringAtom ActionEndDocKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paEndDoc");
		public static Compound SettingsCompound112 = null;
		public static StringAtom ActionCopyPageKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paCopyPage");
		public static Compound SettingsCompound1107 = null;
		/// <summary>
		/// The four "paChoosePrint" keys run Page, File, er, All. After the shared text, 'P', 'F',
		/// 'e' and 'A' fall in that order only when case is ignored. An ordinal comparison would
		/// put upper-case 'F' below lower-case 'e'.
		/// </summary>
		public static StringAtom ActionChoosePrintPageKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintPage");
		public static Compound SettingsCompound102 = null;
		public static StringAtom ActionChoosePrintFileKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintFile");
		public static Compound SettingsCompound197 = null;
		public static StringAtom ActionChoosePrinterKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrinter");
		public static Compound SettingsCompound92 = null;
		public static StringAtom ActionChoosePrintAllKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintAll");
		public static Compound SettingsCompound187 = null;
		/// <summary>
		/// paAbortDoc is the lowest action member. The ungrouped atoms that follow it still keep
		/// the descending order, because "TYPEMAPS" sorts below any text that starts with "Up".
		/// </summary>
		public static StringAtom ActionAbortDocKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paAbortDoc");
		public static Compound SettingsCompound82 = null;
		/// <summary>
		/// TYPEMAPS and the next atom are single upper-case words with no dotted path, so they
		/// belong to no settings group. "TYPEMAPS" sits above "ACTIVEXTOINTRINSIC" because 'T'
		/// outranks 'A'.
		/// </summary>
		public static StringAtom TypeMaps = new StringAtom("TYPEMAPS");
		public static Compound SettingsCompound177 = null;
		/// <summary>
		/// Like TYPEMAPS, this atom holds a bare word rather than a path. It is built once at type
		/// initialization and shared by every reader of the field.
		/// </summary>
		public static StringAtom ActiveXToIntrinsic = new StringAtom("ACTIVEXTOINTRINSIC");
		public static Compound SettingsCompound72 = null;
		/// <summary>
		/// DefaultAtom is the one atom whose text is neither a dotted path nor a word. It is still
		/// its own StringAtom object, created by this initializer alone.
		/// </summary>
		public static StringAtom DefaultAtom = new StringAtom("");
		/// <summary>
		/// The last six compounds form a run with no atom between them. The alternating
		/// compound-then-atom pattern seen above therefore does not hold at the end of the class.
		/// </summary>
		public static Compound SettingsCompound167 = null;
		public static Compound SettingsCompound62 = null;
		public static Compound SettingsCompound157 = null;
		public static Compound SettingsCompound52 = null;
		public static Compound SettingsCompound46 = null;
		public static Compound SettingsCompound143 = null;
		/// <summary>
		/// The action group key is declared last, after the ungrouped atoms, rather than directly
		/// after paAbortDoc. Its text still sorts below its own members but above TYPEMAPS, which
		/// makes it the one entry out of the descending order. Because static initializers run top
		/// to bottom, this atom is built after every other field in the class.
		/// </summary>
		public static StringAtom ActionSettingsKey = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings");
	}
}
