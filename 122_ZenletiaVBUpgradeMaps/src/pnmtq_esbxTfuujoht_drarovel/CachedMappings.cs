/*
 * Holds process-wide static values shared by the closure classes: three lazily filled Compound
 * caches, further Compound slots that start null, and StringAtom constants naming DrawSettings,
 * BrushStyleSettings and ActionSettings members plus two upper-case keys. The doLine, doNothing
 * and doRectangle closures each read their Do*Compound field and, while it is null, build a
 * one-element list from the matching Do*Path atom and store it back. Because every field is public
 * and static, any code can read or replace them, and a replaced value is seen by every later call.
 */
namespace Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    // Global store for the datum
    [Serializable]
    public class CachedMappings {
        /// <summary>
        /// The constructor sets nothing; all state lives in static fields, so an instance carries
        /// none of it and serializing an instance records none of these values.
        /// </summary>
        public CachedMappings() {
        }
        /// <summary>
        /// Null until the doRectangle closure's first apply, which sets it to a list whose only
        /// element is DoRectanglePath; setting it back to null makes the next call rebuild that
        /// list.
        /// </summary>
        public static Compound DoRectangleCompound = null;
        /// <summary>
        /// Filled the same way by the doNothing closure, from DoNothingPath.
        /// </summary>
        public static Compound DoNothingCompound = null;
        /// <summary>
        /// Filled the same way by the doLine closure, from DoLinePath.
        /// </summary>
        public static Compound DoLineCompound = null;
        /// <summary>
        /// Thirty further Compound slots, One through Thirty, of the same type as the three caches
        /// above; each starts null.
        /// </summary>
        public static Compound PendingCompoundCacheOne = null;
        public static Compound PendingCompoundCacheTwo = null;
        public static Compound PendingCompoundCacheThree = null;
        public static Compound PendingCompoundCacheFour = null;
        public static Compound PendingCompoundCacheFive = null;
        public static Compound PendingCompoundCacheSix = null;
        public static Compound PendingCompoundCacheSeven = null;
        public static Compound PendingCompoundCacheEight = null;
        public static Compound PendingCompoundCacheNine = null;
        public static Compound PendingCompoundCacheTen = null;
        public static Compound PendingCompoundCacheEleven = null;
        public static Compound PendingCompoundCacheTwelve = null;
        public static Compound PendingCompoundCacheThirteen = null;
        public static Compound PendingCompoundCacheFourteen = null;
        public static Compound PendingCompoundCacheFifteen = null;
        public static Compound PendingCompoundCacheSixteen = null;
        public static Compound PendingCompoundCacheSeventeen = null;
        public static Compound PendingCompoundCacheEighteen = null;
        public static Compound PendingCompoundCacheNineteen = null;
        public static Compound PendingCompoundCacheTwenty = null;
        public static Compound PendingCompoundCacheTwentyOne = null;
        public static Compound PendingCompoundCacheTwentyTwo = null;
        public static Compound PendingCompoundCacheTwentyThree = null;
        public static Compound PendingCompoundCacheTwentyFour = null;
        public static Compound PendingCompoundCacheTwentyFive = null;
        public static Compound PendingCompoundCacheTwentySix = null;
        public static Compound PendingCompoundCacheTwentySeven = null;
        public static Compound PendingCompoundCacheTwentyEight = null;
        public static Compound PendingCompoundCacheTwentyNine = null;
        public static Compound PendingCompoundCacheThirty = null;
        /// <summary>
        /// Static initializers create these atoms before the class's statics are first used, so a
        /// closure reading a Path field finds it already set. Each string is a fully qualified
        /// member name; the Do*Path ones become the sole element of the list handed to the function
        /// bound to the id symbol.
        /// </summary>
        public static StringAtom DoRectanglePath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doRectangle");
        public static StringAtom DoNothingPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doNothing");
        public static StringAtom DoLinePath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doLine");
        /// <summary>
        /// Unlike the three Do*Path entries above it, DoEllipsePath has no matching Compound cache
        /// field in this class.
        /// </summary>
        public static StringAtom DoEllipsePath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doEllipse");
        public static StringAtom DrawSettingsPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings");
        /// <summary>
        /// Brush style members; BrushStyleSettingsPath below names their enclosing type itself, as
        /// DrawSettingsPath does for the draw members.
        /// </summary>
        public static StringAtom BrushStyleVertLinePath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsVertLine");
        public static StringAtom BrushStyleTransparentPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsTransparent");
        public static StringAtom BrushStyleSolidPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsSolid");
        public static StringAtom BrushStyleHorzLinePath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsHorzLine");
        public static StringAtom BrushStyleDiagonalUpPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalUp");
        public static StringAtom BrushStyleDiagonalDownPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalDown");
        public static StringAtom BrushStyleDiagonalCrossPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalCross");
        public static StringAtom BrushStyleCrossPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsCross");
        public static StringAtom BrushStyleSettingsPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings");
        /// <summary>
        /// Members of ActionSettings, whose own type name is held in ActionSettingsPath further
        /// down, after TypeMapsKey.
        /// </summary>
        public static StringAtom ActionStartDocPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paStartDoc");
        public static StringAtom ActionPrintPagePath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintPage");
        public static StringAtom ActionPrintFilePath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintFile");
        public static StringAtom ActionPrintAllPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintAll");
        public static StringAtom ActionPageSetupPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPageSetup");
        public static StringAtom ActionNonePath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNone");
        public static StringAtom ActionNewPagePath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewPage");
        public static StringAtom ActionNewColPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewCol");
        public static StringAtom ActionEndDocPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paEndDoc");
        public static StringAtom ActionCopyPagePath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paCopyPage");
        public static StringAtom ActionChoosePrintPagePath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintPage");
        public static StringAtom ActionChoosePrintFilePath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintFile");
        public static StringAtom ActionChoosePrinterPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrinter");
        public static StringAtom ActionChoosePrintAllPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintAll");
        public static StringAtom ActionAbortDocPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paAbortDoc");
        /// <summary>
        /// A bare upper-case key rather than a dotted member path, like ActiveXToIntrinsicKey two
        /// lines down.
        /// </summary>
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        public static StringAtom ActionSettingsPath = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings");
        public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyTextValue = new StringAtom("");
    }
}
