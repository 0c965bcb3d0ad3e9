/*
 * Holds shared string and integer atoms and empty list slots for Crystal report name mapping, plus
 * a closure that turns a single call argument into a result built from environment lookups. The
 * closure's apply first passes its argument list to BuildArgumentFrame, which accepts exactly one
 * argument and binds it under z1877 in a new frame. That frame is adjoined to the environment
 * captured at construction. The functions bound to m904, z1905 and m908 are then fetched from it
 * and called with lists keyed by the paper orientation type name, and the m904 function receives
 * the combined results. Two of those argument lists are built once and cached in static fields of
 * CrystalReportLookupTable, so every instance shares them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using LookupConstants = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DSBYESU_DSWJFXFSMjcDum_DSBYESU_dpotubout_drarovel;

namespace Zenletia.VBUpgrade.Maps.CrystalReportConstants
{
    /// <summary>
    /// Every member is static and set at type initialisation, so an instance carries no state of
    /// its own and names are read through the type.
    /// </summary>
    [Serializable()]
    public class CrystalNames
    {
        public CrystalNames()
        {
        }

        //Forward defined variables

        public static Compound ReportRequestList = null;
        /// <summary>
        /// Nothing in this class assigns these list slots, so each stays null until other code sets
        /// it, and readers must check for null before use.
        /// </summary>
        public static Compound ConnectionPropertyList = null;
        public static Compound PrintingProgressList = null;
        public static Compound ObjectKindList = null;
        public static Compound ReportSourceList = null;
        public static Compound RecordCountList = null;
        public static Compound PageCountList = null;
        public static Compound RecordReadList = null;
        public static Compound RequestStatusList = null;
        public static Compound SubreportObjectList = null;
        public static Compound ReportObjectsList = null;
        public static Compound SectionsList = null;
        public static Compound SectionItemList = null;
        public static Compound FormulaFieldsList = null;
        public static Compound FormulaDefinitionList = null;
        public static Compound FormulaNameList = null;
        public static Compound LoadMethodList = null;
        public static Compound ReportSectionTypeList = null;
        public static Compound SectionCollectionList = null;
        public static Compound FormulaFieldDefinitionsList = null;
        public static Compound FormulaItemList = null;
        public static Compound ApplicationList = null;
        public static Compound FormulaDefinitionAtomList = null;
        public static Compound TempReportList = null;
        public static Compound ApplicationTypeList = null;
        public static Compound UnsupportedClassList = null;
        public static Compound ExportFormatList = null;
        public static Compound ExportFormatNameList = null;
        public static Compound ExportFormatTypeList = null;
        public static Compound ExportDestinationList = null;
        public static Compound ExportDestinationNameList = null;
        public static Compound ExportOptionsList = null;
        public static Compound ExportOptionsTypeList = null;
        public static Compound ExportKeywordList = null;
        public static Compound MarginsKeywordList = null;
        public static Compound ExportMarginList = null;
        public static Compound PrintOptionList = null;
        public static Compound PageMarginsList = null;
        public static Compound PageMarginList = null;
        public static Compound PageMarginsTypeList = null;
        public static Compound PrintOptionsKeywordList = null;
        public static Compound PrinterOptionsList = null;
        public static Compound PrintLinkList = null;
        public static Compound DatabaseLinkList = null;
        public static Compound ReportRequestLinkList = null;
        public static Compound SummaryLinkList = null;
        public static Compound SummaryCommentList = null;
        public static Compound RecordFormulaList = null;
        public static Compound OpenSubreportList = null;
        public static Compound ReadRecordsList = null;
        public static Compound PaperOrientationList = null;
        public static Compound PrinterDuplexList = null;
        public static Compound RefreshList = null;
        public static Compound FormulaFieldsKeywordList = null;
        public static Compound ParameterKeywordList = null;
        public static Compound ParameterFieldList = null;
        public static Compound DatabaseKeywordList = null;
        public static Compound DatabaseSchemaList = null;
        public static Compound ReportDocumentTypeList = null;
        public static Compound WindowsFormsList = null;
        public static Compound SharedNamespaceList = null;
        public static Compound ReportSourceKeywordList = null;
        public static Compound EngineList = null;

        //Forward defined symbols

        public static StringAtom TextKey = new StringAtom("Text");
        /// <summary>
        /// Each key wraps a fixed string in one StringAtom created once at type initialisation, so
        /// the same object is reused wherever the name is needed instead of being built per call.
        /// </summary>
        public static StringAtom ConnectionPropertiesKey = new StringAtom("CRAXDRT.ConnectionProperties");
        public static StringAtom CRObjectKindKey = new StringAtom("CRAXDRT.CRObjectKind");
        public static StringAtom CRPrintingProgressKey = new StringAtom("CRAXDRT.CRPrintingProgress");
        public static StringAtom ProgressKey = new StringAtom("Progress");
        public static StringAtom NumberOfRecordSelectedKey = new StringAtom("NumberOfRecordSelected");
        public static StringAtom NumberOfPagesKey = new StringAtom("NumberOfPages");
        public static StringAtom NumberOfRecordReadKey = new StringAtom("NumberOfRecordRead");
        public static StringAtom ReportRequestStatusTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.ReportRequestStatus");
        public static StringAtom SubreportObjectTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.SubreportObject");
        public static StringAtom ReportObjectsTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.ReportObjects");
        public static StringAtom SectionsTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.Sections");
        public static StringAtom ReportObjectsKey = new StringAtom("ReportObjects");
        public static StringAtom SectionTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.Section");
        public static StringAtom ItemKey = new StringAtom("Item");
        public static StringAtom FormulaFieldDefinitionsTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinitions");
        public static StringAtom FormulaNameKey = new StringAtom("FormulaName");
        public static StringAtom FormulaFieldDefinitionTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition");
        public static StringAtom LoadKey = new StringAtom("Load");
        public static StringAtom TempReportKey = new StringAtom("tempReport");
        public static StringAtom ApplicationProgIdKey = new StringAtom("CRAXDRT.Application");
        public static StringAtom ClassNotSupportedKey = new StringAtom("CLASSNOTSUPPORTED");
        public static StringAtom CRExportFormatTypeKey = new StringAtom("CRExportFormatType");
        public static StringAtom ExportFormatTypeKey = new StringAtom("ExportFormatType");
        public static StringAtom CRExportDestinationTypeKey = new StringAtom("CRExportDestinationType");
        public static StringAtom ExportDestinationTypeKey = new StringAtom("ExportDestinationType");
        public static StringAtom ExportOptionsTypeName = new StringAtom("CrystalDecisions.Shared.ExportOptions");
        public static StringAtom ExportOptionsKey = new StringAtom("ExportOptions");
        public static StringAtom ExportKey = new StringAtom("Export");
        public static StringAtom TopMarginKey = new StringAtom("topMargin");
        public static StringAtom ApplyPageMarginsKey = new StringAtom("ApplyPageMargins");
        public static StringAtom BottomMarginKey = new StringAtom("bottomMargin");
        public static StringAtom PageMarginsTypeName = new StringAtom("CrystalDecisions.Shared.PageMargins");
        public static StringAtom PagMarginsKey = new StringAtom("pagMargins");
        public static StringAtom PageMarginsKey = new StringAtom("PageMargins");
        public static StringAtom PrintOptionsKey = new StringAtom("PrintOptions");
        /// <summary>
        /// Shared integer atoms for 0 and 1; like every field here they are not readonly, so an
        /// assignment would change the value seen by all readers.
        /// </summary>
        public static IntegerAtom ZeroValue = new IntegerAtom(0);
        public static IntegerAtom OneValue = new IntegerAtom(1);
        public static StringAtom PrintToPrinterKey = new StringAtom("PrintToPrinter");
        public static StringAtom ReportRequestStatusKey = new StringAtom("ReportRequestStatus");
        public static StringAtom ReportDefinitionSectionsKey = new StringAtom("ReportDefinition.Sections");
        public static StringAtom SummaryReportTitleKey = new StringAtom("SummaryInfo.ReportTitle");
        public static StringAtom SummaryReportCommentsKey = new StringAtom("SummaryInfo.ReportComments");
        public static StringAtom RecordSelectionFormulaKey = new StringAtom("RecordSelectionFormula");
        public static StringAtom OpenSubreportKey = new StringAtom("OpenSubreport");
        public static StringAtom ReadRecordsKey = new StringAtom("ReadRecords");
        public static StringAtom PaperOrientationKey = new StringAtom("PrintOptions.PaperOrientation");
        public static StringAtom PrinterDuplexKey = new StringAtom("PrintOptions.PrinterDuplex");
        public static StringAtom RefreshKey = new StringAtom("Refresh");
        public static StringAtom FormulaFieldsKey = new StringAtom("DataDefinition.FormulaFields");
        public static StringAtom ParameterFieldDefinitionsKey = new StringAtom("ParameterFieldDefinitions");
        public static StringAtom ParameterFieldsKey = new StringAtom("ParameterFields");
        public static StringAtom CRAXDRTKey = new StringAtom("CRAXDRT");
        public static StringAtom DatabaseKey = new StringAtom("Database");
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderKey = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
        public static StringAtom ReportDocumentTypeName = new StringAtom("CrystalDecisions.CrystalReports.Engine.ReportDocument");
        public static StringAtom WindowsFormsNamespaceKey = new StringAtom("CrystalDecisions.Windows.Forms");
        public static StringAtom SharedNamespaceKey = new StringAtom("CrystalDecisions.Shared");
        public static StringAtom ReportSourceNamespaceKey = new StringAtom("CrystalDecisions.ReportSource");
        public static StringAtom EngineNamespaceKey = new StringAtom("CrystalDecisions.CrystalReports.Engine");
        public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyKey = new StringAtom(String.Empty);
    }
}

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// A callable atom: the evaluator calls apply with the call's argument list, and the
    /// environment given to the constructor is the one apply extends.
    /// </summary>
    [Serializable()]
    public class CRAXDRT_CRPaperOrientation : ClosureAtom
    {
        /// <summary>
        /// The base keeps env, which apply later reads to adjoin the argument frame.
        /// </summary>
        public CRAXDRT_CRPaperOrientation(Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }
        /// <summary>
        /// Validates and binds the single argument, then calls three looked-up functions and passes
        /// two of their results to the m904 function as one list.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {
            // newenv is still null when handed to BuildArgumentFrame; that method never reads its
            // env parameter, so the null is not dereferenced.
            Kablok.Runtime.evaluator.environments.Environment newenv = null;
            Kablok.Runtime.evaluator.streams.Flowable argEval = BuildArgumentFrame(args, newenv, globals);
            // BuildArgumentFrame returns the empty stream unless exactly one argument was given,
            // so a call with no arguments or with two or more ends here with an exception.
            if (argEval == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) throw new Exception("Map out the language");;
            // The bound frame is recovered through getHead and layered on the captured
            // environment, so the lookups below see z1877 as well as everything visible at
            // construction.
            newenv = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)argEval.getHead());
            // Fetched now but called last, on the list assembled from the other lookups.
            Kablok.Runtime.evaluator.streams.Flowable resultBuilder = newenv.lookupVariable(LookupConstants.xxxx.m904);
            Kablok.Runtime.evaluator.streams.Flowable activeXLookup = newenv.lookupVariable(LookupConstants.xxxx.z1905);
            // Builds the two-element list (ActiveXToIntrinsicName PaperOrientationTypeName) only
            // while the static slot is null, then stores it there; if that slot already holds a
            // list, that list is used as it stands.
            Compound activeXArgs = LookupConstants.CrystalReportLookupTable.ParameterFieldsTypeCompound != null ? LookupConstants.CrystalReportLookupTable.ParameterFieldsTypeCompound : (LookupConstants.CrystalReportLookupTable.ParameterFieldsTypeCompound = new Compound((Sexp)LookupConstants.CrystalReportLookupTable.ActiveXToIntrinsicName, new Compound((Sexp)LookupConstants.CrystalReportLookupTable.PaperOrientationTypeName, (Compound)Compound.nil)));
            // The call gets a null expression, so only the argument list and globals reach the
            // looked-up function.
            Kablok.Runtime.evaluator.streams.Flowable activeXResult = activeXLookup.apply(activeXArgs, null, globals);
            // The same z1905 binding is fetched again; this second call gets a different argument
            // list, headed by the type maps name.
            Kablok.Runtime.evaluator.streams.Flowable typeMapLookup = newenv.lookupVariable(LookupConstants.xxxx.z1905);
            Kablok.Runtime.parser.sexpressions.atoms.StringAtom typeMapsName = LookupConstants.CrystalReportLookupTable.TypeMapsName;
            Kablok.Runtime.evaluator.streams.Flowable typeLookup = newenv.lookupVariable(LookupConstants.xxxx.m908);
            // Cached the same way as the list above, but holds only the paper orientation type
            // name.
            Compound typeArgs = LookupConstants.CrystalReportLookupTable.PaperOrientationTypeCompound != null ? LookupConstants.CrystalReportLookupTable.PaperOrientationTypeCompound : (LookupConstants.CrystalReportLookupTable.PaperOrientationTypeCompound = new Compound((Sexp)LookupConstants.CrystalReportLookupTable.PaperOrientationTypeName, (Compound)Compound.nil));
            // Runs before the final expression, so this lookup happens after the ActiveX lookup
            // and before the type map lookup.
            Kablok.Runtime.evaluator.streams.Flowable typeResult = typeLookup.apply(typeArgs, null, globals);
            // Builds (typeMapsName typeResult) for the z1905 call, wraps its result as a
            // one-element list, prepends activeXResult to give (activeXResult typeMapResult), and
            // passes that two-element list to the m904 function.
            return resultBuilder.apply(activeXResult.crossCons(typeMapLookup.apply(((Sexp)typeMapsName).crossCons(typeResult.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Returns a one-binding frame for a one-element list and the empty stream otherwise; apply
        /// tells the two apart by comparing against KStream.theEmptyStream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BuildArgumentFrame(Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty pair frame, so the result holds no binding but the one added
            // below.
            Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only when exp is non-empty and its tail is nil: for (x) both tests fail and the
            // binding is made; for () the first test holds, and for (x y) the second holds, so
            // both fall to the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                // Binds the first element as it stands, cast to Flowable without evaluation, so
                // the argument must already be a Flowable or the cast throws.
                frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LookupConstants.xxxx.z1877, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // The frame itself is returned as the Flowable, which apply then unpacks with
                // getHead.
                return frame;
            }
            else
            {
                // Returning this shared empty stream, rather than throwing here, lets apply decide
                // how a wrong argument count fails.
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
