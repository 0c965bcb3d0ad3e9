namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    
    /// <summary>
    /// Only static fields are declared, and serialization does not carry them. A serialized
    /// instance restores no values, and every atom comes from these initializers at type load.
    /// </summary>
    [Serializable]
    public class GridPropertyMap {
        
        /// <summary>
        /// Type and enum members are held as full dotted paths in one atom. Nothing here splits
        /// them on dots, so the text must be complete.
        /// </summary>
        public static StringAtom NextControlName = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextControl");
        
        public static StringAtom NextCellName = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextCell");
        
        /// <summary>
        /// TabNavigationName is the common prefix of NextControlName and NextCellName. If the
        /// prefix changes, all three must change together.
        /// </summary>
        public static StringAtom TabNavigationName = new StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation");
        
        /// <summary>
        /// This is the only entry in the block whose text is not a dotted path. It is an option
        /// name kept as it stands.
        /// </summary>
        public static StringAtom ColumnAlignmentUseFlag = new StringAtom("ssColCapAlignUseColumnAlignment");
        
        public static StringAtom HAlignRightName = new StringAtom("Infragistics.Win.HAlign.Right");
        
        public static StringAtom HAlignLeftName = new StringAtom("Infragistics.Win.HAlign.Left");
        
        public static StringAtom HAlignCenterName = new StringAtom("Infragistics.Win.HAlign.Center");
        
        /// <summary>
        /// HAlignName is the parent path of the Right, Left and Center names above. Keep them
        /// consistent.
        /// </summary>
        public static StringAtom HAlignName = new StringAtom("Infragistics.Win.HAlign");
        
        public static StringAtom MovePreviousName = new StringAtom("MovePrevious");
        
        public static StringAtom MoveNextName = new StringAtom("MoveNext");
        
        public static StringAtom MoveLastName = new StringAtom("MoveLast");
        
        public static StringAtom MoveFirstName = new StringAtom("MoveFirst");
        
        public static StringAtom CellsName = new StringAtom("Cells");
        
        public static StringAtom AddNewName = new StringAtom("AddNew");
        
        /// <summary>
        /// GridRowTypeName pairs with TempRowName ("tmpRow"), a plain local name rather than a type
        /// path.
        /// </summary>
        public static StringAtom GridRowTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridRow");
        
        public static StringAtom TempRowName = new StringAtom("tmpRow");
        
        public static StringAtom VisibleName = new StringAtom("Visible");
        
        public static StringAtom NameName = new StringAtom("Name");
        
        /// <summary>
        /// "Handle.ToInt32" is a member chain stored as one string, not a single member name.
        /// </summary>
        public static StringAtom HandleToInt32Name = new StringAtom("Handle.ToInt32");
        
        public static StringAtom FontName = new StringAtom("Font");
        
        /// <summary>
        /// The ForeColor and BackColor paths through DisplayLayout.Appearance are whole strings.
        /// ForeColorName and BackColorName further down are the bare member names, and the two
        /// forms are not interchangeable.
        /// </summary>
        public static StringAtom DisplayLayoutForeColorName = new StringAtom("DisplayLayout.Appearance.ForeColor");
        
        public static StringAtom DisplayLayoutBackColorName = new StringAtom("DisplayLayout.Appearance.BackColor");
        
        public static StringAtom UltraDropDownTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraDropDown");
        
        public static StringAtom UseExtractRowCountName = new StringAtom("UseExtractRowCount");
        
        public static StringAtom SelectedRowsName = new StringAtom("Selected.Rows");
        
        public static StringAtom RebindName = new StringAtom("Rebind");
        
        public static StringAtom ComboPrevRowActionName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow");
        
        public static StringAtom ComboNextRowActionName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow");
        
        public static StringAtom ComboLastRowActionName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow");
        
        public static StringAtom ComboFirstRowActionName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow");
        
        public static StringAtom MinDropDownItemsName = new StringAtom("MinDropDownItems");
        
        public static StringAtom MaxDropDownItemsName = new StringAtom("MaxDropDownItems");
        
        public static StringAtom IsItemInListName = new StringAtom("IsItemInList");
        
        public static StringAtom HeaderFontDataName = new StringAtom("DisplayLayout.Override.HeaderAppearance.FontData");
        
        public static StringAtom DisplayLayoutFontDataName = new StringAtom("DisplayLayout.Appearance.FontData");
        
        public static StringAtom FieldSeparatorName = new StringAtom("FieldSeparator");
        
        /// <summary>
        /// Row and RowAlternate appearance paths differ only in the middle segment. A change to one
        /// usually needs the matching change to the other three.
        /// </summary>
        public static StringAtom RowForeColorName = new StringAtom("DisplayLayout.Override.RowAppearance.ForeColor");
        
        public static StringAtom RowAlternateForeColorName = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.ForeColor");
        
        public static StringAtom RowBackColorName = new StringAtom("DisplayLayout.Override.RowAppearance.BackColor");
        
        public static StringAtom RowAlternateBackColorName = new StringAtom("DisplayLayout.Override.RowAlternateAppearance.BackColor");
        
        public static StringAtom RefreshReloadDataName = new StringAtom("Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData");
        
        public static StringAtom RefreshName = new StringAtom("Refresh");
        
        /// <summary>
        /// The leading underscore is part of the text, here and in "_appearanceItem" and
        /// "_StockProps".
        /// </summary>
        public static StringAtom UltraGridBandName = new StringAtom("_UltraGridBand");
        
        public static StringAtom ColHeadersVisibleName = new StringAtom("ColHeadersVisible");
        
        public static StringAtom ForeColorName = new StringAtom("ForeColor");
        
        public static StringAtom AppearanceName = new StringAtom("Appearance");
        
        public static StringAtom AppearanceTypeName = new StringAtom("Infragistics.Win.Appearance");
        
        public static StringAtom AppearanceItemName = new StringAtom("_appearanceItem");
        
        public static StringAtom BackColorName = new StringAtom("BackColor");
        
        public static StringAtom DefaultableFalseName = new StringAtom("Infragistics.Win.DefaultableBoolean.False");
        
        public static StringAtom DefaultableTrueName = new StringAtom("Infragistics.Win.DefaultableBoolean.True");
        
        public static StringAtom AllowNullName = new StringAtom("AllowNull");
        
        public static StringAtom ScrollbarsAutomaticName = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Automatic");
        
        /// <summary>
        /// Only Automatic and Both carry an integer atom here. Vertical, Horizontal and None have a
        /// name atom only.
        /// </summary>
        public static IntegerAtom ScrollbarsAutomaticValue = new IntegerAtom(4L);
        
        public static StringAtom ScrollbarsBothName = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Both");
        
        public static IntegerAtom ScrollbarsBothValue = new IntegerAtom(3L);
        
        public static StringAtom ScrollbarsVerticalName = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Vertical");
        
        public static StringAtom ScrollbarsHorizontalName = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal");
        
        public static StringAtom ScrollbarsNoneName = new StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.None");
        
        public static StringAtom ScrollbarsName = new StringAtom("Scrollbars");
        
        public static StringAtom ComboStyleDropDownListName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList");
        
        public static StringAtom ComboStyleDropDownName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown");
        
        public static StringAtom DropDownStyleName = new StringAtom("DropDownStyle");
        
        /// <summary>
        /// The hyphen and '!' make this text invalid as a .NET identifier, so it cannot equal any
        /// member path in this class.
        /// </summary>
        public static StringAtom MatchCaseName = new StringAtom("match-case!");
        
        public static StringAtom ComboCloseDropdownActionName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown");
        
        public static StringAtom ComboDropdownActionName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown");
        
        public static StringAtom PerformActionName = new StringAtom("PerformAction");
        
        public static StringAtom DroppedDownName = new StringAtom("DroppedDown");
        
        public static StringAtom MisspelledDroppedDownName = new StringAtom("DropppedDown");
        
        public static StringAtom UseExactRowCountName = new StringAtom("UseExactRowCount");
        
        public static StringAtom BevelColorFaceName = new StringAtom("BevelColorFace");
        
        public static StringAtom StockPropsName = new StringAtom("_StockProps");
        
        public static StringAtom DoClickName = new StringAtom("DoClick");
        
        public static StringAtom DataFieldName = new StringAtom("DataField");
        
        public static StringAtom ListAutoValidateName = new StringAtom("ListAutoValidate");
        
        public static StringAtom PromptIncludeName = new StringAtom("PromptInclude");
        
        public static StringAtom MaskName = new StringAtom("Mask");
        
        public static StringAtom ListAutoPositionName = new StringAtom("ListAutoPosition");
        
        public static StringAtom GroupHeadersName = new StringAtom("GroupHeaders");
        
        public static StringAtom CountName = new StringAtom("Count");
        
        public static StringAtom ColumnsName = new StringAtom("Columns");
        
        /// <summary>
        /// "Columns.Count" is a dotted path, while ColumnsCountPropName below is the flat
        /// "ColumnsCount". They are different texts.
        /// </summary>
        public static StringAtom ColumnsCountName = new StringAtom("Columns.Count");
        
        public static StringAtom BandsName = new StringAtom("Bands");
        
        public static StringAtom ActiveRowName = new StringAtom("ActiveRow");
        
        public static StringAtom ActiveRowIndexName = new StringAtom("ActiveRow.Index");
        
        public static StringAtom DisplayLayoutAllowDeleteName = new StringAtom("DisplayLayout.Override.AllowDelete");
        
        public static StringAtom DefaultRowHeightName = new StringAtom("DefaultRowHeight");
        
        public static StringAtom OverrideName = new StringAtom("Override");
        
        public static StringAtom DisplayLayoutName = new StringAtom("DisplayLayout");
        
        public static StringAtom SelectionStartName = new StringAtom("SelectionStart");
        
        public static StringAtom SelectionLengthName = new StringAtom("SelectionLength");
        
        public static StringAtom DisplayLayoutAllowAddNewName = new StringAtom("DisplayLayout.Override.AllowAddNew");
        
        /// <summary>
        /// Shared integer atoms (2, 1, -1, 0) are meant to be reused. Every declaration here
        /// creates a fresh atom, so another IntegerAtom of the same value is a different object.
        /// </summary>
        public static IntegerAtom IntegerTwo = new IntegerAtom(2L);
        
        public static StringAtom RecordsetName = new StringAtom("Recordset");
        
        public static StringAtom DataModeName = new StringAtom("DataMode");
        
        public static StringAtom DataFieldToDisplayName = new StringAtom("DataFieldToDisplay");
        
        public static StringAtom DisplayMemberName = new StringAtom("DisplayMember");
        
        public static StringAtom DataFieldList = new StringAtom("DataFiledList");
        
        /// <summary>
        /// The leading ')' pairs with the '(' ending ColumnsIndexerPrefix, with an index between
        /// them. For example, Columns( + 3 + )Name gives Columns(3)Name, and the DataField suffix
        /// works the same way.
        /// </summary>
        public static StringAtom ColumnNameSuffix = new StringAtom(")Name");
        
        public static StringAtom ColumnDataFieldSuffix = new StringAtom(")DataField");
        
        public static StringAtom ColumnsIndexerPrefix = new StringAtom("Columns(");
        
        public static IntegerAtom IntegerOne = new IntegerAtom(1L);
        
        public static StringAtom ColumnsCountPropName = new StringAtom("ColumnsCount");
        
        public static StringAtom ValueMemberName = new StringAtom("ValueMember");
        
        public static IntegerAtom IntegerMinusOne = new IntegerAtom(-1L);
        
        public static IntegerAtom IntegerZero = new IntegerAtom(0L);
        
        public static StringAtom DropDownWidthName = new StringAtom("DropDownWidth");
        
        /// <summary>
        /// This holds the letter t, not a tab character. Placed after BackslashChar it spells the
        /// two-character escape \t.
        /// </summary>
        public static CharacterAtom TabEscapeChar = new CharacterAtom('t');
        
        public static CharacterAtom BackslashChar = new CharacterAtom('\\');
        
        public static StringAtom VbTabName = new StringAtom("vbTab");
        
        public static StringAtom SplitName = new StringAtom("Split");
        
        public static StringAtom RowsName = new StringAtom("Rows");
        
        public static StringAtom UltraDataSourceTypeName = new StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataSource");
        
        public static StringAtom DataSourceName = new StringAtom("DataSource");
        
        public static StringAtom CTypeName = new StringAtom("CType");
        
        /// <summary>
        /// The upper-case texts, here and in TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC, differ
        /// from the mixed-case member names above, so they never equal one of them.
        /// </summary>
        public static StringAtom DefaultPropertiesName = new StringAtom("DEFAULTPROPERTIES");
        
        public static StringAtom UltraComboTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraCombo");
        
        public static StringAtom ClearName = new StringAtom("Clear");
        
        public static StringAtom AddName = new StringAtom("Add");
        
        public static StringAtom AppearancesCollectionTypeName = new StringAtom("Infragistics.Win.AppearancesCollection");
        
        public static StringAtom RemoveAllName = new StringAtom("RemoveAll");
        
        public static StringAtom RemoveName = new StringAtom("Remove");
        
        public static StringAtom HeadStyleSetName = new StringAtom("HeadStyleSet");
        
        public static StringAtom InsertName = new StringAtom("Insert");
        
        public static StringAtom ValueListTypeName = new StringAtom("Infragistics.Win.ValueList");
        
        public static StringAtom ValueListName = new StringAtom("ValueList");
        
        public static StringAtom ColumnsCollectionTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");
        
        public static StringAtom ValueName = new StringAtom("Value");
        
        /// <summary>
        /// SelStart/SelLength and SelectionStart/SelectionLength are separate atoms. Keep both
        /// pairs.
        /// </summary>
        public static StringAtom SelStartName = new StringAtom("SelStart");
        
        public static StringAtom SelLengthName = new StringAtom("SelLength");
        
        public static StringAtom GridCellTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
        
        public static StringAtom ColSwappingWithinGroupName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
        
        public static StringAtom ColSwappingNotAllowedName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
        
        public static StringAtom ColSwappingDefaultName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
        
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        
        public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
        
        public static StringAtom AllowColSwappingTypeName = new StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
        
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        
        public static StringAtom EmptyName = new StringAtom("");
        /// <summary>
        /// Compound slots start null and nothing here assigns them, so readers must handle null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1666 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11671 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1656 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1658 = null;
        /// <summary>
        /// Copied from UpgradeMappings at initialization, like the copied slots in the other
        /// classes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m46;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1660 = null;
    }
}
