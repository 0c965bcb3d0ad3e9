/*
 * Holds a fixed set of parser atoms in public static fields, so other code can refer to one shared
 * StringAtom or IntegerAtom instance for each name instead of building a new one each time. Static
 * field initializers create the atoms once, in the order they are written, before any static field
 * of the class is first read. Next to the atoms are forty-eight Compound slots that start as null
 * and that this class never assigns. The class has no methods and no instance fields.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq {
using Microsoft.VisualBasic.CompilerServices;
#pragma warning disable
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
#pragma warning restore

/// <summary>
/// This is an automatically generated class containing static references to
/// all atoms explicitly mentioned on each transformation, as well as references
/// to all templates defined at each transformation.
/// </summary>
[System.Serializable()]
public class OfficeSymbolTable {

/// <summary>
/// Each field is public, static and not readonly, so any code can replace an atom, and every reader
/// in the application domain then sees the replacement; the initializer value is only the starting
/// value.
/// </summary>
public static StringAtom NextItemName = new StringAtom("NextItem");
public static StringAtom WebClassName = new StringAtom("WebClass");
public static StringAtom QueryStringName = new StringAtom("QueryString");
public static StringAtom AspTypeLibraryRequestName = new StringAtom("ASPTypeLibrary.Request");
/// <summary>
/// Not every atom holds a member name: this one holds a single comma, and DotName further down
/// holds a single period.
/// </summary>
public static StringAtom CommaName = new StringAtom(",");
public static StringAtom SplitName = new StringAtom("Split");
public static StringAtom MsdbGridColumnName = new StringAtom("MSDBGrid.Column");
public static StringAtom WorksheetsName = new StringAtom("Worksheets");
public static StringAtom WorksheetName = new StringAtom("Worksheet");
public static StringAtom ExcelName = new StringAtom("Excel");
/// <summary>
/// From here the names come in adjacent pairs that end in the same type name: a fully qualified
/// form under Microsoft.Office.Core and a shorter form under Office. Each spelling is kept as its
/// own atom.
/// </summary>
public static StringAtom CoreMsoEnvelopeName = new StringAtom("Microsoft.Office.Core.MsoEnvelope");
public static StringAtom OfficeMsoEnvelopeName = new StringAtom("Office.MsoEnvelope");
public static StringAtom CoreCommandBarButtonName = new StringAtom("Microsoft.Office.Core.CommandBarButton");
public static StringAtom OfficeCommandBarButtonName = new StringAtom("Office.CommandBarButton");
public static StringAtom CoreCommandBarComboBoxName = new StringAtom("Microsoft.Office.Core.CommandBarComboBox");
public static StringAtom OfficeCommandBarComboBoxName = new StringAtom("Office.CommandBarComboBox");
public static StringAtom CoreCommandBarName = new StringAtom("Microsoft.Office.Core.CommandBar");
public static StringAtom OfficeCommandBarName = new StringAtom("Office.CommandBar");
/// <summary>
/// Word member paths such as Tables.Item are stored as one dotted string inside a single atom, not
/// as separate segments; ItemName below holds only the last segment.
/// </summary>
public static StringAtom WordTablesItemName = new StringAtom("Word.Tables.Item");
public static StringAtom WordFormFieldsItemName = new StringAtom("Word.FormFields.Item");
public static StringAtom WordBookmarksItemName = new StringAtom("Word.Bookmarks.Item");
public static StringAtom ItemName = new StringAtom("Item");
public static StringAtom WordColumnsItemName = new StringAtom("Word.Columns.Item");
/// <summary>
/// The Word type names again come in pairs, with the fully qualified Microsoft.Office.Interop.Word
/// form first and the short Word form right after it.
/// </summary>
public static StringAtom InteropWordTemplateName = new StringAtom("Microsoft.Office.Interop.Word.Template");
public static StringAtom WordTemplateName = new StringAtom("Word.Template");
public static StringAtom InteropWordDocumentName = new StringAtom("Microsoft.Office.Interop.Word.Document");
public static StringAtom WordDocumentName = new StringAtom("Word.Document");
public static StringAtom InteropWordApplicationName = new StringAtom("Microsoft.Office.Interop.Word.Application");
public static StringAtom WordApplicationName = new StringAtom("Word.Application");
/// <summary>
/// Names ending in _Default keep the underscore-prefixed segment exactly as written; DefaultName
/// further down holds that segment on its own.
/// </summary>
public static StringAtom ExcelBordersDefaultName = new StringAtom("Excel.Borders._Default");
public static StringAtom Value2Name = new StringAtom("Value2");
public static StringAtom ExcelFormatConditionsDefaultName = new StringAtom("Excel.FormatConditions._Default");
public static StringAtom RangeName = new StringAtom("Range");
public static StringAtom ExcelWorksheetRangeName = new StringAtom("Excel.Worksheet.Range");
public static StringAtom InteropExcelChartObjectsName = new StringAtom("Microsoft.Office.Interop.Excel.ChartObjects");
public static StringAtom ChartObjectsName = new StringAtom("ChartObjects");
public static StringAtom ExcelWorksheetChartObjectsName = new StringAtom("Excel.Worksheet.ChartObjects");
public static StringAtom InteropExcelPicturesName = new StringAtom("Microsoft.Office.Interop.Excel.Pictures");
/// <summary>
/// TypeMissingName stores the dotted text Type.Missing as one atom, while MissingName and TypeName
/// further down hold its two segments separately.
/// </summary>
public static StringAtom TypeMissingName = new StringAtom("Type.Missing");
public static StringAtom PicturesName = new StringAtom("Pictures");
public static StringAtom ExcelWorksheetPicturesName = new StringAtom("Excel.Worksheet.Pictures");
public static StringAtom ExcelRangeValueName = new StringAtom("Excel.Range.Value");
public static StringAtom ActiveSheetName = new StringAtom("ActiveSheet");
public static StringAtom ExcelApplicationActiveSheetName = new StringAtom("Excel.Application.ActiveSheet");
public static StringAtom MissingName = new StringAtom("Missing");
public static StringAtom TypeName = new StringAtom("Type");
public static StringAtom ValueName = new StringAtom("Value");
public static StringAtom DefaultName = new StringAtom("_Default");
public static StringAtom ExcelRangeDefaultName = new StringAtom("Excel.Range._Default");
public static StringAtom ExcelSheetsItemName = new StringAtom("Excel.Sheets.Item");
public static StringAtom RowsName = new StringAtom("Rows");
public static StringAtom ExcelSheetsRowsName = new StringAtom("Excel.Sheets.Rows");
public static StringAtom ExcelSheetsDefaultName = new StringAtom("Excel.Sheets._Default");
public static StringAtom InteropExcelRangeName = new StringAtom("Microsoft.Office.Interop.Excel.Range");
public static StringAtom ExcelRangeName = new StringAtom("Excel.Range");
public static StringAtom InteropExcelWorksheetName = new StringAtom("Microsoft.Office.Interop.Excel.Worksheet");
public static StringAtom ExcelWorksheetName = new StringAtom("Excel.Worksheet");
public static StringAtom InteropExcelWorkbookName = new StringAtom("Microsoft.Office.Interop.Excel.Workbook");
public static StringAtom ExcelWorkbookName = new StringAtom("Excel.Workbook");
/// <summary>
/// TypeMapsName and ActiveXToIntrinsicName are the only all-capitals texts in the table, and they
/// sit among the Excel names rather than in a group. Their position does not matter, because each
/// field is initialized on its own and none refers to another.
/// </summary>
public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
public static StringAtom InteropExcelApplicationName = new StringAtom("Microsoft.Office.Interop.Excel.Application");
public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
public static StringAtom ExcelApplicationName = new StringAtom("Excel.Application");
/// <summary>
/// SetItemData and GetItemData are stored as full dotted paths under
/// Microsoft.VisualBasic.Compatibility.VB6.Support, while ItemDataName below holds only the short
/// member name.
/// </summary>
public static StringAtom SetItemDataName = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.SetItemData");
public static StringAtom GetItemDataName = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData");
/// <summary>
/// This is the only text in the table that begins with a tilde, so it differs from every other name
/// here even though it is dotted like many of them.
/// </summary>
public static StringAtom VirtualListBoxName = new StringAtom("~virtual.VirtualListBox");
public static StringAtom ListBoxItemName = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem");
/// <summary>
/// ItemsInsertName keeps Items.Insert as one dotted atom, and ItemsName and InsertName below hold
/// the same two segments as separate atoms.
/// </summary>
public static StringAtom ItemsInsertName = new StringAtom("Items.Insert");
public static StringAtom ItemDataName = new StringAtom("ItemData");
public static StringAtom AddItemName = new StringAtom("AddItem");
public static StringAtom AddName = new StringAtom("Add");
public static StringAtom InsertName = new StringAtom("Insert");
public static StringAtom ItemsName = new StringAtom("Items");
public static StringAtom NewIndexName = new StringAtom("NewIndex");
public static StringAtom DotName = new StringAtom(".");
/// <summary>
/// This is the only IntegerAtom in the class: it wraps the number -1, not text, unlike every other
/// atom declared here.
/// </summary>
public static IntegerAtom MinusOneName = new IntegerAtom(-1);
public static StringAtom EmptyName = new StringAtom("");
/// <summary>
/// The Compound slots are numbered 01 to 48 and all start as null. Nothing in this class assigns
/// them, so code that reads a slot must handle null until some other code has stored a compound
/// there. Any value stored in a slot is shared by every caller.
/// </summary>
public static Compound CompoundCache01 = null;
public static Compound CompoundCache02 = null;
public static Compound CompoundCache03 = null;
public static Compound CompoundCache04 = null;
public static Compound CompoundCache05 = null;
public static Compound CompoundCache06 = null;
public static Compound CompoundCache07 = null;
public static Compound CompoundCache08 = null;
public static Compound CompoundCache09 = null;
public static Compound CompoundCache10 = null;
public static Compound CompoundCache11 = null;
public static Compound CompoundCache12 = null;
public static Compound CompoundCache13 = null;
public static Compound CompoundCache14 = null;
public static Compound CompoundCache15 = null;
public static Compound CompoundCache16 = null;
public static Compound CompoundCache17 = null;
public static Compound CompoundCache18 = null;
public static Compound CompoundCache19 = null;
public static Compound CompoundCache20 = null;
public static Compound CompoundCache21 = null;
public static Compound CompoundCache22 = null;
public static Compound CompoundCache23 = null;
public static Compound CompoundCache24 = null;
public static Compound CompoundCache25 = null;
public static Compound CompoundCache26 = null;
public static Compound CompoundCache27 = null;
public static Compound CompoundCache28 = null;
public static Compound CompoundCache29 = null;
public static Compound CompoundCache30 = null;
public static Compound CompoundCache31 = null;
public static Compound CompoundCache32 = null;
public static Compound CompoundCache33 = null;
public static Compound CompoundCache34 = null;
public static Compound CompoundCache35 = null;
public static Compound CompoundCache36 = null;
public static Compound CompoundCache37 = null;
public static Compound CompoundCache38 = null;
public static Compound CompoundCache39 = null;
public static Compound CompoundCache40 = null;
public static Compound CompoundCache41 = null;
public static Compound CompoundCache42 = null;
public static Compound CompoundCache43 = null;
public static Compound CompoundCache44 = null;
public static Compound CompoundCache45 = null;
public static Compound CompoundCache46 = null;
public static Compound CompoundCache47 = null;
/// <summary>
/// This is the last slot, number 48. The slots are separate fields, not an array, so adding a slot
/// means declaring another field with the next number.
/// </summary>
public static Compound CompoundCache48 = null;

}

}
