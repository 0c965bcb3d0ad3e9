/*
 * Defines a serializable class with no methods that holds a fixed table of s-expression atoms and
 * compound slots as public static fields, reached through the class name. The string literals pair
 * dotted COM-style names under the CRAXDRT prefix (such as "CRAXDRT.Report" and
 * "CRAXDRT.Application") with full .NET type names under the CrystalDecisions namespaces. They
 * also include bare member names such as "SetDataSource", "Export" and "PrintToPrinter". There are
 * 68 Compound fields, and none has an initializer, so each stays null until some code assigns it.
 * No field is readonly, so replacing one changes what every reader in the same AppDomain sees from
 * then on.
 */
namespace Zenletia.VBUpgrade.Maps.CrystalReports {
	using System;

	/// <summary>
	/// The attribute only matters to formatters that copy instance state, and this class has no
	/// instance fields. A serialized instance therefore carries none of the atoms or compound
	/// slots, and a deserialized one restores nothing into them.
	/// </summary>
	[Serializable]
	public class CrystalReportMaps {
		//SEXPRESSIONS
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot86;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot87;
		/// <summary>
		/// The static field initializers run in textual order, once, before the class's static
		/// fields are first used. None of them reads another field, so the StringAtom and
		/// IntegerAtom declarations can be reordered without changing any value. Each initializer
		/// builds its own instance, so two fields never share one atom object, even if their text
		/// matched.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportComObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRAXDRT.Report");
		/// <summary>
		/// Member-name atoms like this one hold a bare identifier with no dot. The path atoms
		/// further down, such as "ReportDefinition.Sections", instead hold two member names joined
		/// by a dot inside a single atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetDataSourceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetDataSource");
		/// <summary>
		/// "Tables" is plural and distinct from DatabaseKey's "Database" and DatabaseTypeName's
		/// full type name. All three are separate atoms with different text, so swapping one for
		/// another changes the literal that reaches the reader.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TablesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tables");
		/// <summary>
		/// The literal is EngineNamespaceName's text followed by ".Database". Every engine type
		/// name below is built the same way: the namespace, then a dot, then the short type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.Database");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot88;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot89;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot90;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot91;
		/// <summary>
		/// This field, ReportComObjectName, CrObjectKindName, PrintingProgressComName and
		/// ApplicationComObjectName all begin with the literal held in CraxdrtNamespaceName
		/// followed by a dot. Only the part after "CRAXDRT." differs between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionPropertiesComName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRAXDRT.ConnectionProperties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrObjectKindName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRAXDRT.CRObjectKind");
		/// <summary>
		/// The COM-style literal here ends in "CRPrintingProgress". ProgressKey on the next lines
		/// holds only "Progress", so the two atoms do not share text beyond that suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintingProgressComName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRAXDRT.CRPrintingProgress");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot92;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProgressKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Progress");
		/// <summary>
		/// The literal is "NumberOfRecordSelected", and that text is what any reader of this atom
		/// receives; the field name plays no part in the value. Keep the literal and the name apart
		/// when searching for uses.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfRecordsSelectedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberOfRecordSelected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfPagesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberOfPages");
		/// <summary>
		/// As with NumberOfRecordsSelectedKey, the value is the literal "NumberOfRecordRead",
		/// whatever the field is called.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfRecordsReadKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberOfRecordRead");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot93;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot94;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot95;
		/// <summary>
		/// This type-name atom and ReportRequestStatusKey further down share the final segment
		/// "ReportRequestStatus". One is the full engine type name and the other is the bare word,
		/// so they are not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportRequestStatusTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.ReportRequestStatus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot96;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot97;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubreportObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.SubreportObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot98;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot99;
		/// <summary>
		/// ReportObjectsTypeName holds the full engine type name, while ReportObjectsKey a few
		/// lines down holds just "ReportObjects". The same pairing of a full name with a bare word
		/// recurs for other names in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportObjectsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.ReportObjects");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot100;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot101;
		/// <summary>
		/// SectionsTypeName ends in "Sections" and SectionTypeName two lines down ends in
		/// "Section". The single trailing "s" is the only difference between their literals, so
		/// take care to pick the right field when editing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SectionsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.Sections");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportObjectsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReportObjects");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.Section");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot102;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot103;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		/// <summary>
		/// FormulaFieldDefinitionsTypeName and FormulaFieldDefinitionTypeName likewise differ only
		/// by the trailing "s" on the last segment. Both have the engine namespace text as their
		/// prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormulaFieldDefinitionsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinitions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormulaNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FormulaName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormulaFieldDefinitionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Load");
		/// <summary>
		/// The literal starts with a lower-case letter, as do those of TopMarginKey,
		/// BottomMarginKey and PageMarginsTempName. The other name and member atoms here start with
		/// a capital, and each atom keeps the case exactly as written in its literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempReportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot106;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot107;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot108;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot109;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot110;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot111;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot112;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot113;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot114;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot115;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot116;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot104;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot105;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot117;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot118;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ApplicationComObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRAXDRT.Application");
		/// <summary>
		/// This literal is all upper case, as are those of ActiveXToIntrinsicName, TypeMapsName and
		/// InheritanceName. That sets them apart from the mixed-case type and member names around
		/// them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// CrExportFormatTypeName holds "CRExportFormatType", while ExportFormatKey holds
		/// "ExportFormatType". They differ by the leading "CR" only, and the same holds for the
		/// export-destination pair below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrExportFormatTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRExportFormatType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportFormatKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExportFormatType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot119;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrExportDestinationTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRExportDestinationType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportDestinationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExportDestinationType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot120;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot121;
		/// <summary>
		/// This literal lives under the CrystalDecisions.Shared namespace, not the engine
		/// namespace, as does PageMarginsTypeName. Its prefix matches SharedNamespaceName's text
		/// plus a dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportOptionsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.Shared.ExportOptions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot122;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot123;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportOptionsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExportOptions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot124;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot125;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Export");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot126;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopMarginKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("topMargin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ApplyPageMarginsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ApplyPageMargins");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomMarginKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bottomMargin");
		/// <summary>
		/// PageMarginsTypeName, PageMarginsTempName and PageMarginsKey are three distinct atoms.
		/// They hold a full type name, "pagMargins" and "PageMargins" respectively, so only the
		/// last matches the type's short name letter for letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageMarginsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.Shared.PageMargins");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot129;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot127;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot128;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageMarginsTempName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("pagMargins");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageMarginsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageMargins");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintOptionsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintOptions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot130;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintToPrinterKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintToPrinter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot135;
		/// <summary>
		/// ZeroIntegerAtom and OneIntegerAtom are the only IntegerAtom fields, built from the int
		/// values 0 and 1. As with the string atoms, every read returns the same shared object for
		/// as long as nobody assigns the field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroIntegerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneIntegerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportRequestStatusKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReportRequestStatus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot134;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot131;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot133;
		/// <summary>
		/// The dot sits inside one atom here, so this is a single value "ReportDefinition.Sections"
		/// and not two atoms. The same applies to the SummaryInfo, PrintOptions and DataDefinition
		/// path atoms below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportDefinitionSectionsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReportDefinition.Sections");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot136;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot137;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SummaryInfoReportTitlePath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SummaryInfo.ReportTitle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SummaryInfoReportCommentsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SummaryInfo.ReportComments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSelectionFormulaKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSelectionFormula");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSubreportKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSubreport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot138;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadRecordsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadRecords");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot140;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot139;
		/// <summary>
		/// Both PrintOptions path atoms start with the text held by PrintOptionsKey followed by a
		/// dot. Changing PrintOptionsKey's literal does not change either of these.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintOptionsPaperOrientationPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintOptions.PaperOrientation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintOptionsPrinterDuplexPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintOptions.PrinterDuplex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot141;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot132;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot142;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot144;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataDefinitionFormulaFieldsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataDefinition.FormulaFields");
		/// <summary>
		/// ParameterFieldDefinitionsKey and ParameterFieldsKey are different literals,
		/// "ParameterFieldDefinitions" and "ParameterFields". Neither is a prefix-plus-dot form of
		/// the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterFieldDefinitionsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterFieldDefinitions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot145;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot143;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot149;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot146;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot147;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterFieldsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterFields");
		/// <summary>
		/// This is the bare prefix shared by every CRAXDRT COM-style literal above. For example,
		/// "CRAXDRT.Report" is this text plus ".Report".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CraxdrtNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRAXDRT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot148;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot153;
		/// <summary>
		/// The literal begins and separates its words with underscores. Its exact text, underscores
		/// included, is what reaches any reader of this field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot151;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot152;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot150;
		/// <summary>
		/// The text is EngineNamespaceName's literal plus ".ReportDocument". It is declared before
		/// that namespace atom, but each is a separate literal, so neither depends on the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportDocumentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.ReportDocument");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsFormsNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.Windows.Forms");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.Shared");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportSourceNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.ReportSource");
		/// <summary>
		/// Every engine type-name literal above begins with this text and a dot. For example,
		/// SectionTypeName's "CrystalDecisions.CrystalReports.Engine.Section" is this literal
		/// followed by ".Section".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EngineNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
