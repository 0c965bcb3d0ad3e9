/*
 * Supplies a shared pool of s-expression values: string, character and integer atoms built once
 * from literals, plus Compound slots that start empty. Each field declared here is public and
 * static, so every caller in the process reads the same object. None is readonly, so any code can
 * replace a value for everyone. The initializers run in declaration order when the type is first
 * used, but none reads another field, so reordering them changes nothing.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Closures16
{
	[Serializable()]
	public partial class CompoundCache
	{
		/// <summary>
		/// Takes no arguments and sets no state. An instance is not needed to reach any field below
		/// because they are all static, and static fields are not written out when an instance is
		/// serialized under the attribute above.
		/// </summary>
		public CompoundCache()
		{
		}
        /// <summary>
        /// Its text is FpSpreadLibrary's text, a dot, then "ScrollBarsConstants", but it is a
        /// separate atom, so replacing FpSpreadLibrary leaves this one unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarsConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPSpread.ScrollBarsConstants");
        /// <summary>
        /// Starts as null, like each Compound field in this class, and nothing here assigns it.
        /// Calling a member on it before some code stores a Compound throws NullReferenceException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ScrollBarsConstantsExpr = null;
        /// <summary>
        /// A second slot beside ScrollBarsConstantsExpr; the two are independent fields, so storing
        /// into one leaves the other null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ScrollBarsConstantsSecondExpr = null;
        /// <summary>
        /// Differs from FpSpreadAdoLibrary only by the U after FP. An exact comparison keeps the
        /// two libraries apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FpuSpreadAdoLibrary = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPUSpreadADO");
        /// <summary>
        /// Under a case-insensitive comparison this equals FpSpreadLibrary, since "fpSpread" and
        /// "FPSpread" differ only in letter case; an ordinal comparison treats them as different.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FpSpreadLowerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("fpSpread");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FpSpreadAdoLibrary = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPSpreadADO");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FpSpreadLibrary = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPSpread");
        /// <summary>
        /// Its text is FpuSpreadAdoLibrary's text, a dot, then FpSpreadLowerName's text:
        /// "FPUSpreadADO" + "." + "fpSpread". The pieces are separate atoms, so changing either
        /// piece does not change this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FpuSpreadAdoControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPUSpreadADO.fpSpread");
        /// <summary>
        /// Has the same shape as FpuSpreadAdoControl without the U: "FPSpreadADO" + "." +
        /// "fpSpread". The two differ by that single letter, as their library atoms do.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FpSpreadAdoControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPSpreadADO.fpSpread");
        /// <summary>
        /// A full dotted type name. Its second segment has a capital P, which sets it apart from
        /// FarpointName under an ordinal comparison.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NetFpSpreadType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.FpSpread");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddRangeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRange");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AddRangeExpr = null;
        /// <summary>
        /// Declared before SheetsName but still null regardless of order, because a Compound slot
        /// here gets no value from any initializer.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SheetsExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SheetsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sheets");
        /// <summary>
        /// Holds the text that follows the underscore in Sheet1FieldName; the two are separate
        /// atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Sheet1Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sheet1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SheetNameExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SheetNamePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SheetName");
        /// <summary>
        /// ResetName's text is a plain member name with no dot, unlike the dotted paths elsewhere
        /// in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Reset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ResetExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SheetViewType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.SheetView");
        /// <summary>
        /// Its text is UnderscoreChar's character followed by Sheet1Name's text: '_' + "Sheet1"
        /// gives "_Sheet1".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Sheet1FieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Sheet1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SheetViewExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellClickName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellClick");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightClickName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RightClick");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RightClickExpr = null;
        /// <summary>
        /// The name atom is initialized from a literal, but DragDropExpr below starts null, so only
        /// the atom is usable as soon as the type loads.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragDropName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragDrop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DragDropExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Y");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound YExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("X");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound XExpr = null;
        /// <summary>
        /// ControlName has two Compound slots after it, ControlExpr and ControlArgExpr, and each
        /// starts null independently.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlArgExpr = null;
        /// <summary>
        /// EnterCellName and EnterRowName share the "Enter" prefix. A test on that prefix alone
        /// would match both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnterCellName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnterCell");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnterRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnterRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EnterRowExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdvanceNextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdvanceNext");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AdvanceNextExpr = null;
        /// <summary>
        /// LastColumnName and FirstColumnName both end in "Column", as does ColumnName further
        /// down. An ends-with test on "Column" matches all three.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastColumnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastColumn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LastColumnExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstColumnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstColumn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FirstColumnExpr = null;
        /// <summary>
        /// A full dotted type name; ColumnListName's text below does not appear inside it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnWidthChangeExtentsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ColumnWidthChangeExtents");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnList");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ColumnWidthChangeExtentsExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ColumnListExpr = null;
        /// <summary>
        /// A single atom holding a dotted path: EventArgsName's text, a dot, then NewRowName's
        /// text, "eventArgs" + "." + "NewRow". It is not built from those atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsNewRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventArgs.NewRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventArgsNewRowExpr = null;
        /// <summary>
        /// Has the same shape with RowName: "eventArgs" + "." + "Row". It is not a prefix of
        /// EventArgsNewRowName, because the text after the dot differs from the first letter on.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventArgs.Row");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventArgsRowExpr = null;
        /// <summary>
        /// The last segment after the final dot is "RowMode". Only the full path is stored, so a
        /// bare member name does not equal this text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.OperationMode.RowMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RowModeExpr = null;
        /// <summary>
        /// Begins with ActiveSheetName's text followed by a dot. The segment after the dot is
        /// "OperationMode", which also appears as the second-to-last segment of RowModeName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OperationModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveSheet.OperationMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound OperationModeExpr = null;
        /// <summary>
        /// Six single-character atoms follow, each built from a char literal. Lower- and upper-case
        /// forms of the same letter get separate fields (LowerLChar and UpperLChar). A match on one
        /// covers the other only if the comparison folds case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerLChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('l');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperCChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('C');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerVChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('v');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerAChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('a');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerEChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperLChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('L');
        /// <summary>
        /// Holds 2080 as a long. Value2064 further down is 16 lower. The integer fields in this
        /// class hold seven different numbers: 2080, 2, 25, 2064, 0, -1 and 1.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value2080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2080L);
        /// <summary>
        /// The text begins with five dashes and a space before the words. A whole-text comparison
        /// must include that leading run.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowLeaveCellMismatchMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("----- RowLeaveCell WFC-Object is not matching");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RowLeaveCellMismatchExpr = null;
        /// <summary>
        /// This and SortOperationRuleTitle share the "Translate Spread " prefix with
        /// LeaveRowLeaveCellRuleTitle, and only the words after it tell them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarExtModeRuleTitle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Translate Spread ScrollBarExtMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortOperationRuleTitle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Translate Spread Sort Operation");
        /// <summary>
        /// SortByColName and SortByRowName both begin with SortByName's text. A prefix test on
        /// "SortBy" matches all three.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortByColName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortByCol");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SortByColExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortByRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortByRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortRangeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortRange");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SortRangeExpr = null;
        /// <summary>
        /// The trailing exclamation mark is part of the text, so "match-case" without it is a
        /// different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// Holds 2 as a long; IntegerAtom is built from long literals throughout this class,
        /// including the negative one below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TagExpr = null;
        /// <summary>
        /// SortKeyOrderDescendingName and SortKeyOrderAscendingName both begin with
        /// SortKeyOrderName's text. They differ only after that shared part.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortKeyOrderDescendingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortKeyOrderDescending");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortKeyOrderAscendingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortKeyOrderAscending");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortInfoType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.SortInfo");
        /// <summary>
        /// Joined with an underscore and written in lower case, unlike the dotted, capitalized type
        /// names elsewhere. SortInfoTempExpr below starts null beside it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortInfoTempName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sortInfo_tmp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SortInfoTempExpr = null;
        /// <summary>
        /// TrueName and FalseName are capitalized. Under an ordinal comparison they differ from
        /// lower-case "true" and "false".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("True");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FalseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("False");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Spread");
        /// <summary>
        /// Spelled with a lower-case p, so it differs from the type-name segments above under an
        /// ordinal comparison and equals them under a case-insensitive one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FarpointName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Farpoint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TrueExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FalseExpr = null;
        /// <summary>
        /// Starts null like the other Compound slots. Its name pairs two words, but no initializer
        /// here combines SpreadName and FarpointName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FarpointSpreadExpr = null;
        /// <summary>
        /// The segment before the final dot equals ScrollBarPolicyName's text, and the last segment
        /// is "AsNeeded".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarPolicyAsNeededName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ScrollBarPolicyAsNeededExpr = null;
        /// <summary>
        /// The last segment equals AlwaysName's text. AlwaysName is a separate atom, so comparing
        /// the two full texts gives unequal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarPolicyAlwaysName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.ScrollBarPolicy.Always");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlwaysName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Always");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarPolicyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBarPolicy");
        /// <summary>
        /// This field and HorizontalScrollBarPolicyName both end with ScrollBarPolicyName's text.
        /// An ends-with test on "ScrollBarPolicy" matches all three.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VerticalScrollBarPolicyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VerticalScrollBarPolicy");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalScrollBarPolicyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HorizontalScrollBarPolicy");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Action");
        /// <summary>
        /// SortKeyName's text is a prefix of this one, and SortByName's text is a prefix of
        /// SortByColName and SortByRowName. A prefix test on the shorter name also matches the
        /// longer names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortKeyOrderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortKeyOrder");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortKey");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortByName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortBy");
        /// <summary>
        /// Lower case, like ClassKeyword further down, unlike most atoms here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("property");
        /// <summary>
        /// Its text is FpSpreadLibrary's text, a dot, then VaSpreadName's text: "FPSpread" + "." +
        /// "vaSpread".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VaSpreadControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FPSpread.vaSpread");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarExtModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBarExtMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VaSpreadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vaSpread");
        /// <summary>
        /// Holds 25 as a long.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value25 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(25L);
        /// <summary>
        /// Begins with ActionName's text: "Action" followed by "Sort". A prefix test on ActionName
        /// matches both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionSortName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionSort");
        /// <summary>
        /// Holds 2064 as a long, 16 below Value2080.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value2064 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2064L);
        /// <summary>
        /// LeaveCellName and LeaveRowName share the "Leave" prefix, mirroring EnterCellName and
        /// EnterRowName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeaveCellName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LeaveCell");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeaveRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LeaveRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LeaveRowExpr = null;
        /// <summary>
        /// Holds 0 as a long; Value1 and ValueMinus1 hold 1 and -1.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowCount");
        /// <summary>
        /// Starts null. RowCountName above it begins with RowName's text, so a prefix test on "Row"
        /// matches both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RowCountExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ColumnCountExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RangeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Range");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RangeExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonClickedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonClicked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ButtonClickedExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboCloseUpName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComboCloseUp");
        /// <summary>
        /// Built from a negative literal: -1L gives an IntegerAtom holding -1.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ValueMinus1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ComboCloseUpExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeOnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditModeOn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditMode");
        /// <summary>
        /// FpSpreadLowerName's text followed by the digit 1. A prefix test on "fpSpread" matches
        /// both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FpSpread1Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("fpSpread1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EditModeOnExpr = null;
        /// <summary>
        /// A CharacterAtom rather than a string. Together with Sheet1Name's text it spells
        /// Sheet1FieldName's text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IndexExpr = null;
        /// <summary>
        /// ActiveCellName and ActiveSheetName share the "Active" prefix. ActiveSheetName is also
        /// the first segment of OperationModeName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCellName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCell");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveSheetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveSheet");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveCellExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveSheetExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeaveRowLeaveCellRuleTitle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Translate Spread LeaveRow and LeaveCell");
        /// <summary>
        /// Lower case like PropertyKeyword.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CancelExpr = null;
        /// <summary>
        /// NewRowName ends with RowName's text, and NewColumnName ends with ColumnName's text. An
        /// ends-with test on the shorter name matches the longer one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewRow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NewRowExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewColumnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewColumn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NewColumnExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Row");
        /// <summary>
        /// Declared between RowName and ColumnName; its place has no effect because no initializer
        /// reads another field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RowExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ColumnExpr = null;
        /// <summary>
        /// EventArgsName's text is the first segment of EventArgsNewRowName and EventArgsRowName.
        /// EventSenderName appears in no other atom's text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventSenderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventSender");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventArgs");
        /// <summary>
        /// Begins with UpgradeHelpersFpSpreadType's text, then ".SpreadCellRange".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadCellRangeType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Spread.FpSpread.SpreadCellRange");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpreadExtensionsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SpreadExtensions");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpreadCellRangeExpr = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpreadExtensionsExpr = null;
        /// <summary>
        /// Ends with a dot, so appending a bare type name gives a full dotted name with exactly one
        /// dot before it. For example, appending "Foo" gives this text followed directly by "Foo".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellTypeNamespacePrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FarPoint.Win.Spread.CellType.");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCurrentCellName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetCurrentCell");
        /// <summary>
        /// Its text is a prefix of SpreadCellRangeType's text, so a prefix test on it matches both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpgradeHelpersFpSpreadType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Spread.FpSpread");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GetCurrentCellExpr = null;
        /// <summary>
        /// The last Compound slot, null at start like the rest. GetCurrentCellExpr above is
        /// independent of it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UpgradeHelpersFpSpreadExpr = null;
	}
}
