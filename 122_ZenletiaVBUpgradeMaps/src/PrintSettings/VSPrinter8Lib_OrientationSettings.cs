/*
 * Supplies two evaluator closures that build mapping data for an orientation-settings type and its
 * landscape value, plus a holder of static name atoms. Each closure's apply first asks
 * ResolveArguments whether exactly one argument was passed and throws if not. On a match it
 * extends its captured environment with the returned frame and looks up helper functions there by
 * symbol key. The settings closure returns an extend call over two pairs, one built from an
 * ActiveX-to-intrinsic name and one tying a type-maps key to a constructor result. The landscape
 * closure returns the id function applied to the landscape name.
 */
namespace Zenletia.VBUpgrade.Maps.PrintSettings {
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    /// <summary>
    /// Static holder: the StringAtom fields are built when the class is first used, while every
    /// Compound field starts as null and nothing in this class assigns them.
    /// </summary>
    [Serializable()]
    public class PrintSettingsConstants {
        public PrintSettingsConstants() {
        }
        /// <summary>
        /// These Compound slots begin null, so any reader has to treat null as "not yet built".
        /// </summary>
        public static Compound PageBorderTopList = null;
        public static Compound PageBorderTopBottomList = null;
        public static Compound PageBorderColumnsList = null;
        public static Compound PageBorderNoneList = null;
        public static Compound PageBorderColumnTopList = null;
        public static Compound PageBorderColumnTopBottomList = null;
        public static Compound PageBorderBoxList = null;
        public static Compound PageBorderColumnBottomList = null;
        public static Compound PageBorderAllList = null;
        public static Compound PageBorderBottomList = null;
        public static Compound PageBorderSetupList = null;
        public static Compound PageBorderSetupAltList = null;
        public static Compound OrientationSettingsTailList = null;
        public static Compound LandscapeOrientationList = null;
        public static Compound OrientationSettingsList = null;
        public static Compound OrientationSettingsWithActiveXList = null;
        public static Compound DrawRectangleList = null;
        public static Compound DrawLineList = null;
        public static Compound DrawNothingList = null;
        public static Compound DrawEllipseList = null;
        public static Compound DrawSettingsList = null;
        public static Compound DrawSettingsTailList = null;
        public static Compound BrushTransparentList = null;
        public static Compound BrushSolidList = null;
        public static Compound BrushHorizontalLineList = null;
        public static Compound BrushHorizontalLineAltList = null;
        public static Compound BrushDiagonalDownList = null;
        public static Compound BrushDiagonalUpList = null;
        public static Compound BrushCrossList = null;
        public static Compound BrushDiagonalCrossList = null;
        public static Compound BrushStyleSettingsList = null;
        public static Compound BrushStyleSettingsAltList = null;
        public static Compound ActionPrintPageList = null;
        public static Compound ActionStartDocList = null;
        public static Compound ActionPrintAllList = null;
        public static Compound ActionPrintFileList = null;
        public static Compound ActionNoneList = null;
        public static Compound ActionNewPageList = null;
        public static Compound ActionNewColumnList = null;
        public static Compound ActionEndDocList = null;
        public static Compound ActionCopyPageList = null;
        public static Compound ActionChoosePrintPageList = null;
        public static Compound ActionChoosePrintFileList = null;
        public static Compound ActionChoosePrinterList = null;
        public static Compound ActionChoosePrintAllList = null;
        public static Compound ActionAbortDocList = null;
        public static Compound ActionChoosePrintAllAltList = null;
        public static Compound TypeMapsList = null;
        public static Compound ActiveXList = null;
        /// <summary>
        /// Each atom below spells a fully qualified dotted name under
        /// UpgradeHelpers.C1Report.C1PrintDocumentExtension; the names ending in a short prefix
        /// such as pb, or, do, bs or pa denote one member of the setting type named just before it.
        /// </summary>
        public static StringAtom PageBorderTopBottom = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbTopBottom");
        public static StringAtom PageBorderTop = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbTop");
        public static StringAtom PageBorderNone = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbNone");
        public static StringAtom PageBorderColumns = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColumns");
        public static StringAtom PageBorderColumnTopBottom = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColTopBottom");
        public static StringAtom PageBorderColumnTop = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColTop");
        public static StringAtom PageBorderColumnBottom = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbColBottom");
        public static StringAtom PageBorderBox = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbBox");
        public static StringAtom PageBorderBottom = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbBottom");
        public static StringAtom PageBorderAll = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings.pbAll");
        /// <summary>
        /// The atoms named ...Name hold the setting type's own qualified name, without any member
        /// suffix.
        /// </summary>
        public static StringAtom PageBorderSettingsName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.PageBorderSettings");
        public static StringAtom PortraitOrientation = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings.orPortrait");
        public static StringAtom LandscapeOrientation = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings.orLandscape");
        public static StringAtom OrientationSettingsName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.OrientationSettings");
        public static StringAtom DrawRectangle = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doRectangle");
        public static StringAtom DrawNothing = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doNothing");
        public static StringAtom DrawLine = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doLine");
        public static StringAtom DrawEllipse = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings.doEllipse");
        public static StringAtom DrawSettingsName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.DrawSettings");
        public static StringAtom BrushVerticalLine = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsVertLine");
        public static StringAtom BrushTransparent = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsTransparent");
        public static StringAtom BrushSolid = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsSolid");
        public static StringAtom BrushHorizontalLine = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsHorzLine");
        public static StringAtom BrushDiagonalUp = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalUp");
        public static StringAtom BrushDiagonalDown = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalDown");
        public static StringAtom BrushDiagonalCross = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalCross");
        public static StringAtom BrushCross = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsCross");
        public static StringAtom BrushStyleSettingsName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings");
        public static StringAtom ActionStartDoc = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paStartDoc");
        public static StringAtom ActionPrintPage = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintPage");
        public static StringAtom ActionPrintFile = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintFile");
        public static StringAtom ActionPrintAll = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintAll");
        public static StringAtom ActionPageSetup = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPageSetup");
        public static StringAtom ActionNone = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNone");
        public static StringAtom ActionNewPage = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewPage");
        public static StringAtom ActionNewColumn = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewCol");
        public static StringAtom ActionEndDoc = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paEndDoc");
        public static StringAtom ActionCopyPage = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paCopyPage");
        public static StringAtom ActionChoosePrintPage = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintPage");
        public static StringAtom ActionChoosePrintFile = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintFile");
        public static StringAtom ActionChoosePrinter = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrinter");
        public static StringAtom ActionChoosePrintAll = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintAll");
        public static StringAtom ActionAbortDoc = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paAbortDoc");
        /// <summary>
        /// Plain keys rather than qualified names: TYPEMAPS here and ACTIVEXTOINTRINSIC below.
        /// </summary>
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        public static StringAtom ActionSettingsName = new StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings");
        public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyName = new StringAtom("");
    }
}
namespace Zenletia.VBUpgrade.Maps {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.VBUpgrade.Maps.PrintSettingNames;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    /// <summary>
    /// Closure for the orientation-settings type: applied with one argument, it returns the result
    /// of the environment's extend function over two mapping pairs.
    /// </summary>
    [Serializable()]
    public class VSPrinter8Lib_OrientationSettings : ClosureAtom {
        /// <summary>
        /// The environment given here is kept by the base class and read as env in apply, where it
        /// is extended per call.
        /// </summary>
        public VSPrinter8Lib_OrientationSettings(Environment env) : 
                base(env) {
        }
        /// <summary>
        /// Only the number of arguments matters; their values and exp are not read, and every
        /// helper is applied with a null exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            // localEnv is still null when handed to ResolveArguments, which ignores its env
            // parameter.
            Environment localEnv = null;
            Flowable resolvedArgs = this.ResolveArguments(args, localEnv, globals);
            // Match only if the type is in the stream
            if(resolvedArgs == KStream.theEmptyStream) {
                // Reached for zero arguments or for two or more, so the error goes straight to the
                // caller instead of yielding a value.
                throw new Exception("Map out the language");
            }
            // Extends the captured environment with the head of the matched result, cast to Frame,
            // so the lookups below resolve through the closure's scope.
            localEnv = env.adjoin((Frame)(object)(resolvedArgs.getHead()));
            Flowable extendFn = localEnv.lookupVariable(SymbolKeys.ExtendSymbol);
            // The pair function is looked up here and again for the type-map pair below, both
            // times through the same localEnv and key.
            Flowable intrinsicPairFn = localEnv.lookupVariable(SymbolKeys.EpairSymbol);
            // Built on the first call and stored in SettingArgs04, so later calls reuse the same
            // list (ActiveXIntrinsicName OrientationSettingsName).
            Compound intrinsicArg = PrintSettingLiterals.SettingArgs04==null?
                    PrintSettingLiterals.SettingArgs04 = 
                new Compound(PrintSettingLiterals.ActiveXIntrinsicName, 
                    new Compound(PrintSettingLiterals.OrientationSettingsName, 
                        (Compound)Compound.nil
                    )
                ):PrintSettingLiterals.SettingArgs04;
            // First of the two pairs handed to extend.
            Flowable intrinsicPair = intrinsicPairFn.apply(intrinsicArg, null, globals);
            Flowable typeMapPairFn = localEnv.lookupVariable(SymbolKeys.EpairSymbol);
            // Key that heads the second pair's argument list.
            StringAtom typeMapsKey = PrintSettingLiterals.TypeMapsName;
            Flowable constructorFn = localEnv.lookupVariable(SymbolKeys.ConstructorKeyword);
            // Same lazy caching as above, in SettingArgs03: the one-element list
            // (OrientationSettingsName) is made once and reused.
            Compound constructorArg = PrintSettingLiterals.SettingArgs03==null?
                    PrintSettingLiterals.SettingArgs03 = 
                new Compound(PrintSettingLiterals.OrientationSettingsName, 
                    (Compound)Compound.nil
                ):PrintSettingLiterals.SettingArgs03;
            // The constructor function's result for the type name becomes the value half of the
            // type-map pair.
            Flowable constructorResult = constructorFn.apply(constructorArg, null, globals);
            // Consing onto nil wraps that result in a one-element list, so the key can be
            // prepended next.
            Compound constructorList = constructorResult.
                crossCons((Flowable)Compound.nil);
            // The pair function receives (TypeMapsName constructorResult): the key atom consed
            // onto the one-element list.
            Flowable typeMapPair = typeMapPairFn.
                apply((Compound)(
                        (Sexp)
                    typeMapsKey).
                    crossCons(
                        constructorList), null, globals);
            // Two-element list (intrinsicPair typeMapPair); the intrinsic pair comes first because
            // it is consed last onto the list holding the type-map pair.
            Compound extendArgs = intrinsicPair.
                crossCons(typeMapPair.
                    crossCons((Flowable)
                        Compound.nil));
            // The closure's value is whatever extend returns for those two pairs.
            return extendFn.
                apply(extendArgs, null, globals);
        }
        /// <summary>
        /// Matches exactly one argument: for (x) the list is not nil and its cdr is nil, so the
        /// empty PairFrame comes back; for () or (x y) the empty stream comes back, which apply
        /// turns into an exception.
        /// </summary>
        public Flowable ResolveArguments(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            // Checking exp against nil first keeps the cdr access off the empty list.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return frame;
            } else {
                // The empty stream is the no-match signal that apply compares against by
                // reference.
                return KStream.theEmptyStream;
            }
        }
    }
    [Serializable()]
    public class VSPrinter8Lib_OrientationSettings_orLandscape : ClosureAtom {
        public VSPrinter8Lib_OrientationSettings_orLandscape(Environment env) : 
                base(env) {
        }
        /// <summary>
        /// As in the settings closure, only the argument count is checked and the argument values
        /// are not read.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment localEnv = null;
            Flowable resolvedArgs = this.ResolveArguments(args, localEnv, globals);
            // Match only if the type is in the stream
            if(resolvedArgs == KStream.theEmptyStream) {
                // Any argument count other than one ends here with an exception.
                throw new Exception("Map out the language");
            }
            // Extends the captured environment with the matched frame so the id keyword resolves
            // in the closure's scope.
            localEnv = env.adjoin((Frame)(object)(resolvedArgs.getHead()));
            Flowable idFn = localEnv.lookupVariable(SymbolKeys.IdKeyword);
            // Built once into SettingArgs02 and reused on later calls: the one-element list
            // (LandscapeOrientationName).
            Compound landscapeArg = PrintSettingLiterals.SettingArgs02==null?
                    PrintSettingLiterals.SettingArgs02 = 
                new Compound(PrintSettingLiterals.LandscapeOrientationName, 
                    (Compound)Compound.nil
                ):PrintSettingLiterals.SettingArgs02;
            // The result is the id function's value for that list, returned unchanged.
            return idFn.apply(landscapeArg, null, globals);
        }
        /// <summary>
        /// Same one-argument rule as the settings closure: the empty PairFrame for exactly one
        /// argument, the empty stream for any other count.
        /// </summary>
        public Flowable ResolveArguments(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
    }
}
