/*
 * Holds a fixed set of shared values for mapping work: a long run of Compound slots that start out
 * null, followed by atoms built from literal text, long integers and characters, each tagged by a
 * comment naming an expression kind such as DotMemberExpression or InvocationExpression. Every
 * field is static, so callers reach them through the class name and never need an instance. The
 * runtime runs the field initializers in textual order the first time the type is touched, so the
 * null slots are set before any atom is constructed, and each atom then exists once for the life
 * of the application domain. The string atoms hold plain member names, dotted member paths and
 * fully qualified enum member names for grid and combo controls, plus a few words in capitals. The
 * class does no lookup or conversion itself; it only exposes these values to code that reads or
 * replaces them.
 */
namespace Zenletia.VBUpgrade.Maps { 
using System;
using Microsoft.VisualBasic;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using VBUpgrade;
using Zenletia.VBUpgrade;
using System.Drawing;
using System.Runtime.CompilerServices;

    /// <summary>
    /// Serializable allows instances of the type to be serialized, but every field declared in the
    /// class is static. Static fields are not part of an instance's serialized state, so a
    /// serialized UpgradeMappings carries none of the atoms or Compound slots, and a deserialized
    /// object sees the same shared values as every other reader.
    /// </summary>
    [Serializable()]
    public class UpgradeMappings
    {

        /// <summary>
        /// The constructor does no work, and no instance is needed to reach any field. Type
        /// initialization fills the static fields on first access to the class, whether or not an
        /// object is ever constructed.
        /// </summary>
        public UpgradeMappings() { }

        /// <summary>
        /// Each Compound slot from here down gets an explicit null, which is the same value a
        /// static reference field has by default, and nothing in this class assigns any of them
        /// later. Code that reads one before it has been set gets null, so a caller must either
        /// assign it first or check for null before using it. The fields are public, static and not
        /// readonly, so an assignment made anywhere is seen by every later reader in the
        /// application domain.
        /// </summary>
        public static Compound z11617 = null;
        public static Compound m1610 = null;
        public static Compound m1606 = null;
        public static Compound m1602 = null;
        public static Compound z11597 = null;
        public static Compound z11595 = null;
        public static Compound z11593 = null;
        public static Compound z11555 = null;
        public static Compound m1550 = null;
        public static Compound z11545 = null;
        public static Compound z11539 = null;
        public static Compound z11537 = null;
        public static Compound z11535 = null;
        public static Compound m1496 = null;
        public static Compound m1492 = null;
        public static Compound m1488 = null;
        public static Compound z11483 = null;
        public static Compound m1478 = null;
        public static Compound z11473 = null;
        public static Compound z11467 = null;
        public static Compound m1466 = null;
        public static Compound m1464 = null;
        public static Compound m1462 = null;
        public static Compound m1458 = null;
        public static Compound m1410 = null;
        public static Compound m1402 = null;
        public static Compound z11397 = null;
        public static Compound z11393 = null;
        public static Compound z11389 = null;
        public static Compound z11383 = null;
        public static Compound z11361 = null;
        public static Compound z11355 = null;
        public static Compound z11351 = null;
        public static Compound z11337 = null;
        public static Compound m1336 = null;
        public static Compound z11335 = null;
        public static Compound m1324 = null;
        public static Compound m1322 = null;
        public static Compound z11313 = null;
        public static Compound z11299 = null;
        public static Compound m1294 = null;
        public static Compound m1290 = null;
        public static Compound m1286 = null;
        public static Compound z11281 = null;
        public static Compound z11277 = null;
        public static Compound z11273 = null;
        public static Compound m1266 = null;
        public static Compound m1264 = null;
        public static Compound m1262 = null;
        public static Compound m1166 = null;
        public static Compound z11161 = null;
        public static Compound z11153 = null;
        public static Compound m1138 = null;
        public static Compound z11133 = null;
        public static Compound z11117 = null;
        public static Compound z11101 = null;
        public static Compound z11085 = null;
        public static Compound z11069 = null;
        public static Compound m1058 = null;
        public static Compound z11049 = null;
        public static Compound m1038 = null;
        public static Compound z11029 = null;
        public static Compound z11019 = null;
        public static Compound m1014 = null;
        public static Compound z11009 = null;
        public static Compound z1989 = null;
        public static Compound m984 = null;
        public static Compound m978 = null;
        public static Compound m976 = null;
        public static Compound m944 = null;
        public static Compound z1921 = null;
        public static Compound m912 = null;
        public static Compound z1881 = null;
        public static Compound z1871 = null;
        public static Compound m868 = null;
        public static Compound z1857 = null;
        public static Compound z1847 = null;
        public static Compound z1843 = null;
        public static Compound z1839 = null;
        public static Compound m836 = null;
        public static Compound z1833 = null;
        public static Compound m822 = null;
        public static Compound z1811 = null;
        public static Compound m808 = null;
        public static Compound z1797 = null;
        public static Compound z1783 = null;
        public static Compound m780 = null;
        public static Compound m778 = null;
        public static Compound z1767 = null;
        public static Compound z1755 = null;
        public static Compound m750 = null;
        public static Compound z1745 = null;
        public static Compound m740 = null;
        public static Compound z1735 = null;
        public static Compound m730 = null;
        public static Compound z1725 = null;
        public static Compound m720 = null;
        public static Compound z1715 = null;
        public static Compound m710 = null;
        public static Compound z1695 = null;
        public static Compound z1667 = null;
        public static Compound z1657 = null;
        public static Compound z1655 = null;
        public static Compound m644 = null;
        public static Compound z1637 = null;
        public static Compound m628 = null;
        public static Compound m618 = null;
        public static Compound m616 = null;
        public static Compound m614 = null;
        public static Compound m592 = null;
        public static Compound m588 = null;
        public static Compound z1583 = null;
        public static Compound m578 = null;
        public static Compound m564 = null;
        public static Compound m522 = null;
        public static Compound m472 = null;
        public static Compound m452 = null;
        public static Compound m442 = null;
        public static Compound z1437 = null;
        public static Compound m430 = null;
        public static Compound m426 = null;
        public static Compound z1425 = null;
        public static Compound z1423 = null;
        public static Compound z1421 = null;
        public static Compound m418 = null;
        public static Compound m392 = null;
        public static Compound m390 = null;
        public static Compound m388 = null;
        public static Compound m386 = null;
        public static Compound m346 = null;
        public static Compound z1341 = null;
        public static Compound m336 = null;
        public static Compound z1329 = null;
        public static Compound z1327 = null;
        public static Compound z1325 = null;
        public static Compound m286 = null;
        public static Compound z1281 = null;
        public static Compound z1275 = null;
        public static Compound m266 = null;
        public static Compound z1263 = null;
        public static Compound m260 = null;
        public static Compound z1201 = null;
        public static Compound z1199 = null;
        public static Compound z1197 = null;
        public static Compound m126 = null;
        public static Compound z1121 = null;
        public static Compound m116 = null;
        public static Compound z1109 = null;
        public static Compound z1107 = null;
        public static Compound z1105 = null;
        public static Compound m66 = null;
        public static Compound z161 = null;
        public static Compound m56 = null;
        public static Compound m50 = null;
        public static Compound z147 = null;
        /// <summary>
        /// This is the last Compound slot. The atom fields after it are built with new in the same
        /// initialization pass, so each field refers to its own object even if two of them hold
        /// equal text. The integer atoms are given long literals (4L, 3L, 2L, 1L, 0L and -1L), not
        /// int values.
        /// </summary>
        public static Compound z143 = null;
        /*TYPE-MAP CACHE
        ArrayExpression*/
        public static StringAtom m1616 = new StringAtom("ssColCapAlignUseColumnAlignment");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m1554 = new StringAtom("Infragistics.Win.HAlign.Right");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom z11549 = new StringAtom("Infragistics.Win.HAlign.Left");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m1544 = new StringAtom("Infragistics.Win.HAlign.Center");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m1534 = new StringAtom("Infragistics.Win.HAlign");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z11487 = new StringAtom("MovePrevious");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m1482 = new StringAtom("MoveNext");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z11477 = new StringAtom("MoveLast");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m1472 = new StringAtom("MoveFirst");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z11465 = new StringAtom("Cells");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z11463 = new StringAtom("AddNew");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom z11461 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridRow");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z11457 = new StringAtom("tmpRow");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z11409 = new StringAtom("Visible");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z11401 = new StringAtom("Name");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m1388 = new StringAtom("Handle.ToInt32");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m1360 = new StringAtom("Font");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z11285 = new StringAtom("DisplayLayout.Appearance.ForeColor");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m1272 = new StringAtom("DisplayLayout.Appearance.BackColor");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom z11261 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraDropDown");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z11165 = new StringAtom("UseExtractRowCount");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m1160 = new StringAtom("Selected.Rows");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z11137 = new StringAtom("Rebind");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m1132 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m1116 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m1100 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m1084 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m1068 = new StringAtom("MinDropDownItems");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z11057 = new StringAtom("MaxDropDownItems");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m1048 = new StringAtom("IsItemInList");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z11037 = new StringAtom("DisplayLayout.Override.HeaderAppearance.FontData");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m1028 = new StringAtom("DisplayLayout.Appearance.FontData");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m1018 = new StringAtom("FieldSeparator");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z11013 = new StringAtom("DisplayLayout.Override.RowAppearance.ForeColor");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m1008 = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.ForeColor");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m988 = new StringAtom("DisplayLayout.Override.RowAppearance.BackColor");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z1983 = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.BackColor");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom z1977 = new StringAtom("Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1975 = new StringAtom("Refresh");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1959 = new StringAtom("_UltraGridBand");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1943 = new StringAtom("ColHeadersVisible");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m920 = new StringAtom("ForeColor");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z1911 = new StringAtom("Appearance");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom z1907 = new StringAtom("Infragistics.Win.Appearance");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1905 = new StringAtom("_appearanceItem");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m880 = new StringAtom("BackColor");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m870 = new StringAtom("Infragistics.Win.DefaultableBoolean.False");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom z1867 = new StringAtom("Infragistics.Win.DefaultableBoolean.True");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m856 = new StringAtom("AllowNull");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m846 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Automatic");
        /*TYPE-MAP CACHE
        IntegerLiteral*/
        public static IntegerAtom m844 = new IntegerAtom(4L);
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m842 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Both");
        /*TYPE-MAP CACHE
        IntegerLiteral*/
        public static IntegerAtom m840 = new IntegerAtom(3L);
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m838 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Vertical");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom z1835 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m832 = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.None");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1821 = new StringAtom("Scrollbars");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m810 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom z1807 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m796 = new StringAtom("DropDownStyle");
        /*TYPE-MAP CACHE
        SymbolLiteral*/
        public static StringAtom m788 = new StringAtom("match-case!");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m782 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom z1779 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z1777 = new StringAtom("PerformAction");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m766 = new StringAtom("DroppedDown");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1763 = new StringAtom("DropppedDown");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m754 = new StringAtom("UseExactRowCount");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1749 = new StringAtom("BevelColorFace");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m744 = new StringAtom("_StockProps");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z1739 = new StringAtom("DoClick");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m734 = new StringAtom("DataField");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1729 = new StringAtom("ListAutoValidate");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m724 = new StringAtom("PromptInclude");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1719 = new StringAtom("Mask");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m714 = new StringAtom("ListAutoPosition");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1709 = new StringAtom("GroupHeaders");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m694 = new StringAtom("Count");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m666 = new StringAtom("Columns");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m656 = new StringAtom("Columns.Count");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m654 = new StringAtom("Bands");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z1643 = new StringAtom("ActiveRow");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m636 = new StringAtom("ActiveRow.Index");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z1627 = new StringAtom("DisplayLayout.Override.AllowDelete");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1617 = new StringAtom("DefaultRowHeight");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1615 = new StringAtom("Override");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1613 = new StringAtom("DisplayLayout");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1587 = new StringAtom("SelectionStart");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m582 = new StringAtom("SelectionLength");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z1577 = new StringAtom("DisplayLayout.Override.AllowAddNew");
        /*TYPE-MAP CACHE
        IntegerLiteral*/
        public static IntegerAtom z1567 = new IntegerAtom(2L);
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1563 = new StringAtom("Recordset");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1561 = new StringAtom("DataMode");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m542 = new StringAtom("DataFieldToDisplay");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1521 = new StringAtom("DisplayMember");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m512 = new StringAtom("DataFiledList");
        /*TYPE-MAP CACHE
        StringLiteral*/
        public static StringAtom m510 = new StringAtom(")Name");
        /*TYPE-MAP CACHE
        StringLiteral*/
        public static StringAtom m506 = new StringAtom(")DataField");
        /*TYPE-MAP CACHE
        StringLiteral*/
        public static StringAtom m504 = new StringAtom("Columns(");
        /*TYPE-MAP CACHE
        IntegerLiteral*/
        public static IntegerAtom m502 = new IntegerAtom(1L);
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m494 = new StringAtom("ColumnsCount");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1471 = new StringAtom("ValueMember");
        /*TYPE-MAP CACHE
        IntegerLiteral*/
        public static IntegerAtom m462 = new IntegerAtom((-1L));
        /*TYPE-MAP CACHE
        IntegerLiteral*/
        public static IntegerAtom z1461 = new IntegerAtom(0L);
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1451 = new StringAtom("DropDownWidth");
        /*TYPE-MAP CACHE
        CharLiteral*/
        public static CharacterAtom z1441 = new CharacterAtom('t');
        /*TYPE-MAP CACHE
        CharLiteral*/
        public static CharacterAtom m440 = new CharacterAtom('\\');
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m436 = new StringAtom("vbTab");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z1429 = new StringAtom("Split");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m424 = new StringAtom("Rows");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m422 = new StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataSource");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom m420 = new StringAtom("DataSource");
        /*TYPE-MAP CACHE
        CastExpression*/
        public static StringAtom z1417 = new StringAtom("CType");
        /*TYPE-MAP CACHE
        StringLiteral*/
        public static StringAtom z1391 = new StringAtom("DEFAULTPROPERTIES");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom z1385 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraCombo");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z1345 = new StringAtom("Clear");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z1335 = new StringAtom("Add");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m324 = new StringAtom("Infragistics.Win.AppearancesCollection");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z1285 = new StringAtom("RemoveAll");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m280 = new StringAtom("Remove");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m274 = new StringAtom("HeadStyleSet");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z1265 = new StringAtom("Insert");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m262 = new StringAtom("Infragistics.Win.ValueList");
        /*TYPE-MAP CACHE
        UnknownMemberExpression*/
        public static StringAtom z1259 = new StringAtom("ValueList");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m196 = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z1125 = new StringAtom("Value");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom m120 = new StringAtom("SelStart");
        /*TYPE-MAP CACHE
        InvocationExpression*/
        public static StringAtom z1115 = new StringAtom("SelLength");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m104 = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom z165 = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m60 = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom z155 = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
        /*TYPE-MAP CACHE
        StringLiteral*/
        public static StringAtom m48 = new StringAtom("TYPEMAPS");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
        /*TYPE-MAP CACHE
        StringLiteral*/
        public static StringAtom m44 = new StringAtom("INHERITANCE");
        /*TYPE-MAP CACHE
        DotMemberExpression*/
        public static StringAtom m42 = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
        /*TYPE-MAP CACHE
        StringLiteral*/
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        /*TYPE-MAP CACHE
        StringLiteral*/
        public static StringAtom m6 = new StringAtom("");
    }
}
