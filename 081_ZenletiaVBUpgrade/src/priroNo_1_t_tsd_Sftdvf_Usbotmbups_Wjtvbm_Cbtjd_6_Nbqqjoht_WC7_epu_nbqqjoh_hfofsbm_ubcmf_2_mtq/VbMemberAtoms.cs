/*
 * Builds and exposes a fixed catalogue of shared parser atoms. String atoms spell bare member
 * names, dotted lookup keys and a few fully qualified expressions, and beside them sit two
 * character atoms, two integer atoms and 112 compound slots that start out null. Every member is
 * public and static, so a caller reads a field straight off the type without an instance, and all
 * callers see the same stored value for a given field. The static initializers run once per type
 * initialization in the order written, and none of them reads another field, so their order
 * carries no dependency. The class looks nothing up and converts nothing: it only builds the atoms
 * and exposes them, and any pairing of a name with a key is left to whatever code reads these
 * fields.
 */
using System;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq
{
    /// <summary>
    /// The System import at the top of the file is what resolves this attribute, so removing that
    /// using directive breaks the declaration. Serializing an instance stores its instance fields
    /// only, and the class declares none, so a serialized object carries no atom data; the atoms
    /// stay with the type.
    /// </summary>
    [Serializable()]
	public class VbMemberAtoms
    {
		/// <summary>
		/// Does no work. Every member is static, so the atoms exist apart from any instance and
		/// reading them needs no object. Creating an instance neither rebuilds nor resets a field.
		/// </summary>
		public VbMemberAtoms()
		{
		}
		/// <summary>
		/// Each field from here down is public, static and writable rather than readonly, so one
		/// assignment anywhere replaces the value that every reader in the application domain sees
		/// from then on. Types are spelled fully qualified because the only namespace imported is
		/// System.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertableObjectObjectKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@InsertableObject.Object");
		/// <summary>
		/// Names and keys are interleaved in declaration order. A bare member word such as this one
		/// is often followed by one or more dotted keys whose last segment repeats it, as the
		/// InsertableObject key that follows does for OleObjectBlob.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleObjectBlobName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OleObjectBlob");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertableObjectOleBlobKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@InsertableObject.OleObjectBlob");
		/// <summary>
		/// TopIndex opens the VirtualListBox group, where every key starts with
		/// "~virtual.VirtualListBox." without an at sign. Several keys in the group, Text,
		/// RemoveItem, ListCount, Clear and AddItem among them, have no bare name declared right
		/// beside them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TopIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxTopIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.TopIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.Style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sorted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxSortedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.Sorted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxRemoveItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.RemoveItem");
		/// <summary>
		/// The bare name here is GetNewIndex, while the key that follows ends in NewIndex, so the
		/// last segment of a key cannot be assumed to equal the name declared just before it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetNewIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNewIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxNewIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.NewIndex");
		/// <summary>
		/// Holds lower-case "listBoxHelper1", which is different text from ListBoxHelperName
		/// further down ("ListBoxHelper"), so the two fields are not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxHelperInstanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("listBoxHelper1");
		/// <summary>
		/// This key starts with capital "VB.", while VbListBoxSelectedKey and the other list box
		/// keys further down use lower-case "vb.". Each field stores its text exactly as written,
		/// so changing the case of a prefix changes the value every reader receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbListBoxMultiSelectKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.ListBox.MultiSelect");
		/// <summary>
		/// Setter and getter names come in pairs ahead of the key they sit beside. This pair,
		/// SetSelectedIndex and GetSelectedIndex, precedes the ListIndex key, and
		/// SetListItem/GetListItem and SetItemData/GetItemData follow the same layout further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetSelectedIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetSelectedIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSelectedIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetSelectedIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbListBoxListIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.ListBox.ListIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionMode");
		/// <summary>
		/// MultiSelect and ListIndex each have two keys in this class: one under "VB.ListBox." and
		/// one under "~virtual.VirtualListBox.". They are separate strings, so a reader that holds
		/// one of them does not also hold the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxMultiSelectKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.MultiSelect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxListIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.ListIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxListCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.ListCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetListItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetListItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetListItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetListItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxListKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.List");
		/// <summary>
		/// The stored text starts with a lower-case s ("setItems"), unlike SetListItem and
		/// SetItemData. The capital S in the field name is therefore not what the atom holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxItemsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.Items");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetItemDataName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetItemData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetItemDataName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetItemData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxItemDataKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.ItemData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntegralHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IntegralHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxIntegralHeightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.IntegralHeight");
		/// <summary>
		/// A plain one-word type name with no prefix. The list box keys spell the same word inside
		/// longer dotted paths, and no field here joins this word with a prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetColumnWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetColumnWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxColumnsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxClearKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.Clear");
		/// <summary>
		/// ListControlExtenders sits between the Clear and AddItem keys and shares no segment with
		/// either of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListControlExtendersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListControlExtenders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxAddItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox.AddItem");
		/// <summary>
		/// SmallChange, Minimum and Maximum each come before a "vb.VScrollBar." key, but the last
		/// word of the key can differ from the name: Minimum sits with Min and Maximum with Max.
		/// LargeChange is declared between them, and this class holds no VScrollBar key ending in
		/// LargeChange.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SmallChangeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SmallChange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbVScrollBarSmallChangeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.VScrollBar.SmallChange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinimumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Minimum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbVScrollBarMinKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.VScrollBar.Min");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LargeChangeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LargeChange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaximumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Maximum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbVScrollBarMaxKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.VScrollBar.Max");
		/// <summary>
		/// This block uses five class prefixes under lower-case "vbrun.":
		/// _DPersistableDataSourceClass, _DPersistableClass, _DDataBoundAndDataSourceClass,
		/// _DDataSourceClass and _DDataBoundClass. The bare names DataMembers, DataMemberChanged
		/// and CanPropertyChange are each declared once, after several keys that end in the same
		/// word, and no bare PropertyChanged name is declared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PersistableDataSourceDataMembersKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun._DPersistableDataSourceClass.DataMembers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PersistableDataSourceDataMemberChangedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun._DPersistableDataSourceClass.DataMemberChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PersistableDataSourcePropertyChangedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun._DPersistableDataSourceClass.PropertyChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PersistableClassPropertyChangedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun._DPersistableClass.PropertyChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataBoundAndDataSourceDataMembersKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun._DDataBoundAndDataSourceClass.DataMembers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataBoundAndDataSourceDataMemberChangedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun._DDataBoundAndDataSourceClass.DataMemberChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataBoundAndDataSourceCanPropertyChangeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun._DDataBoundAndDataSourceClass.CanPropertyChange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataBoundAndDataSourcePropertyChangedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun._DDataBoundAndDataSourceClass.PropertyChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMembersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMembers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceDataMembersKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun._DDataSourceClass.DataMembers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberChangedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMemberChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceDataMemberChangedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun._DDataSourceClass.DataMemberChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanPropertyChangeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanPropertyChange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataBoundCanPropertyChangeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun._DDataBoundClass.CanPropertyChange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataBoundPropertyChangedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun._DDataBoundClass.PropertyChanged");
		/// <summary>
		/// DesignMode is declared next to the UserMode key, so here the name and the key's last
		/// segment are different words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DesignModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DesignMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientUserModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.UserMode");
		/// <summary>
		/// From here the ambient names carry a dot of their own ("Ambient.UIDead"), so they are
		/// two-segment strings, unlike the one-word names elsewhere. Each matching key spells the
		/// full "VBRUN.AmbientProperties." path in capitals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientUIDeadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Ambient.UIDead");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientUIDeadKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.UIDead");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientTextAlignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Ambient.TextAlign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientTextAlignKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.TextAlign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientSupportsMnemonicsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Ambient.SupportsMnemonics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientSupportsMnemonicsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.SupportsMnemonics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientShowHatchingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Ambient.ShowHatching");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientShowHatchingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.ShowHatching");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientShowGrabHandlesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Ambient.ShowGrabHandles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientShowGrabHandlesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.ShowGrabHandles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientScaleUnitsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Ambient.ScaleUnits");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientScaleUnitsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.ScaleUnits");
		/// <summary>
		/// The name ends in lower-case "palette" while the key ends in "Palette". Any comparison
		/// that respects case treats these as different words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientPaletteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Ambient.palette");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientPaletteKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.Palette");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientMessageReflectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Ambient.MessageReflect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientMessageReflectKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.MessageReflect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientDisplayAsDefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Ambient.DisplayAsDefault");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientDisplayAsDefaultKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.DisplayAsDefault");
		/// <summary>
		/// String fields whose names end in Value hold dotted expression text rather than member
		/// names; this one names the Yes member of the Windows Forms RightToLeft enumeration.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightToLeftYesValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RightToLeft.Yes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightToLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RightToLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientRightToLeftKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.RightToLeft");
		/// <summary>
		/// Although its name ends in Name, this field holds a full dotted property path, so the
		/// suffix does not promise a one-word value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentCultureLcidName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Globalization.CultureInfo.CurrentCulture.LCID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientLocaleIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.LocaleID");
		/// <summary>
		/// Font, ForeColor and BackColor are plain one-word names, unlike the "Ambient." names
		/// above. AmbientDisplayNameKey, declared among them, has no name field beside it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientFontKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientForeColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientDisplayNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.DisplayName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientBackColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties.BackColor");
		/// <summary>
		/// ToString is a bare method name placed just before the timer keys. All four "vb.Timer."
		/// keys use lower-case vb.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTimerTagKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Timer.Tag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTimerParentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Timer.Parent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTimerNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Timer.Name");
		/// <summary>
		/// The only name in the timer group that is lower case with an underscore
		/// ("temp_interval"), and different text from IntervalName, which follows it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempIntervalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_interval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntervalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Interval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTimerIntervalKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Timer.Interval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTimerEnabledKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Timer.Enabled");
		/// <summary>
		/// The "vb.Shape." keys cover members such as RemoveItem, Index, Clear, AddItem and
		/// _Default besides drawing properties. Some keys, DrawMode, BorderStyle and Clear among
		/// them, have no bare name next to them; DrawModeName is declared later, beside the ShapeX3
		/// key.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeShapeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Shape.Shape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeRemoveItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Shape.RemoveItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Shape.Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeFillStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Shape.FillStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeFillColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Shape.FillColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeDrawModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Shape.DrawMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeClearKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Shape.Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeBorderWidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Shape.BorderWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeBorderStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Shape.BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderColor");
		/// <summary>
		/// A full dotted method path placed between the BorderColor name and the BorderColor key,
		/// not a member name. Its last segment, ToOle, matches neither of the atoms around it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorTranslatorToOleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ColorTranslator.ToOle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeBorderColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Shape.BorderColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeBackStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Shape.BackStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeAddItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Shape.AddItem");
		/// <summary>
		/// The key's last segment starts with an underscore. DefaultName, declared with the menu
		/// atoms, holds the same "_Default" text on its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeDefaultKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Shape._Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawMode");
		/// <summary>
		/// Uses the at-sign virtual form with the odd type segment "ShapeX3", written here as it
		/// stands.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeX3DrawModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ShapeX3.DrawMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		/// <summary>
		/// Five names in this class start with "VB~" followed by a conversion word: PixelsToTwipsX,
		/// TwipsPerPixelY, TwipsPerPixelX, PixelsToTwipsY and TwipsToPixelsY. No key puts a tilde
		/// between VB and the member, so these strings never equal any of the "vb.Screen." keys
		/// they sit beside.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PixelsToTwipsXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~PixelsToTwipsX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbScreenWidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Screen.Width");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsPerPixelYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsPerPixelY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbScreenTwipsPerPixelYKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Screen.TwipsPerPixelY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsPerPixelXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsPerPixelX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbScreenTwipsPerPixelXKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Screen.TwipsPerPixelX");
		/// <summary>
		/// Like the ambient names, this name carries a dot ("Screen.MouseIcon"), while the key that
		/// follows adds the lower-case "vb." prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScreenMouseIconName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Screen.MouseIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbScreenMouseIconKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Screen.MouseIcon");
		/// <summary>
		/// MousePointerConstants, VBRUN, Cursor and CursorCurrentValue all come before the single
		/// MousePointer name and key. VBRUN is stored in capitals, the same case as the ambient key
		/// prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MousePointerConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MousePointerConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorCurrentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor.Current");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MousePointerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MousePointer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbScreenMousePointerKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Screen.MousePointer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fonts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbScreenFontsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Screen.Fonts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbScreenFontCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Screen.FontCount");
		/// <summary>
		/// Height, Bounds, PrimaryScreen and Screen are separate one-word atoms, and no field here
		/// holds them joined into one dotted path. The Y conversion name between them and the
		/// Height key follows the same tilde spelling as the X one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoundsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bounds");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrimaryScreenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrimaryScreen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScreenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Screen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PixelsToTwipsYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~PixelsToTwipsY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbScreenHeightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Screen.Height");
		/// <summary>
		/// MdiParent and Form come before the ActiveForm key. ActiveControlName and the fully
		/// qualified method path in GetActiveControlValue come before the ActiveControl key.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MdiParentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MdiParent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Form");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbScreenActiveFormKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Screen.ActiveForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetActiveControlValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.GetActiveControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbScreenActiveControlKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Screen.ActiveControl");
		/// <summary>
		/// There are two property bag sets, "PropertyBag_VB5." and "PropertyBag.". Each key is the
		/// name with "vbrun." put in front, for example "PropertyBag.ReadProperty" becomes
		/// "vbrun.PropertyBag.ReadProperty". No field holds "vbrun." alone, so this relation exists
		/// only in the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyBagVb5WritePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertyBag_VB5.WriteProperty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunPropertyBagVb5WritePropertyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.PropertyBag_VB5.WriteProperty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyBagVb5ReadPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertyBag_VB5.ReadProperty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunPropertyBagVb5ReadPropertyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.PropertyBag_VB5.ReadProperty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyBagReadPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertyBag.ReadProperty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunPropertyBagReadPropertyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.PropertyBag.ReadProperty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyBagWritePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertyBag.WriteProperty");
		/// <summary>
		/// Holds an underscore-joined name ("UserControl_WriteProperties") and sits before the
		/// write-property key, between the property bag name and the character atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserControlWritePropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserControl_WriteProperties");
		/// <summary>
		/// UnderscoreChar and DotChar are the only character atoms in the class. They are built
		/// from char literals, so they are a different atom type from a StringAtom holding the same
		/// single character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunPropertyBagWritePropertyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.PropertyBag.WriteProperty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyBagContentsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertyBag.Contents");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunPropertyBagContentsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.PropertyBag.Contents");
		/// <summary>
		/// The Item and Count keys have three segments, while VirtualPrintersKey has only two
		/// ("~virtual.Printers"). PrintersName and PrinterHelperName are declared between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualPrintersItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.Printers.Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualPrintersCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.Printers.Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Printers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrinterHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrinterHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualPrintersKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.Printers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		/// <summary>
		/// One of only two string values in the class that contain spaces; the other is
		/// ScrollBarsForMdiFormsText.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DifferentTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("a different type");
		/// <summary>
		/// The data atoms mix several forms: an at-sign virtual key, a dotted name in capitals
		/// ("VB.Data"), a key with a prefix unlike the vb and VB ones ("DAO.Recordset.Bookmark"),
		/// and lower-case "vb.Data." keys.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualDataXKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@DataX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbDataName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Data");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DaoRecordsetBookmarkKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO.Recordset.Bookmark");
		/// <summary>
		/// The Refresh key is declared before RefreshName rather than after it. UpdateControls has
		/// no bare name, and EOFAction is followed by the EditMode key, not by a key ending in
		/// EOFAction.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbDataRefreshKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Data.Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbDataUpdateControlsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Data.UpdateControls");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbDataEditModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Data.EditMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultCursorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultCursorType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbDataDefaultCursorTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Data.DefaultCursorType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbDataDatabaseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Data.Database");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Align");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbDataAlignKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Data.Align");
		/// <summary>
		/// Class is paired with the key under "vb.OLE." with OLE in capitals. Only this one OLE key
		/// appears in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbOleClassKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.OLE.Class");
		/// <summary>
		/// Enabled has no key next to it. DefaultName holds "_Default", the same text as the last
		/// segment of both the Shape and Menu default keys.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMenuDefaultKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Menu._Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WindowList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMenuWindowListKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Menu.WindowList");
		/// <summary>
		/// Available and Visible are both declared before the one Visible key, so two names share a
		/// single key by position.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AvailableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Available");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMenuVisibleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Menu.Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMenuTagKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Menu.Tag");
		/// <summary>
		/// WindowsFormsKeysValue, CType, ShortcutKeys and Shortcut all come before the Shortcut
		/// key. Only the last of these matches the key's final word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsFormsKeysValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Keys");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortcutKeysName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShortcutKeys");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortcutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shortcut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMenuShortcutKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Menu.Shortcut");
		/// <summary>
		/// Parent and Owner are both declared before the Parent key. The Name and HelpContextID
		/// keys that follow have no bare names beside them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OwnerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Owner");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMenuParentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Menu.Parent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMenuNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Menu.Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMenuHelpContextIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Menu.HelpContextID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Checked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMenuCheckedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Menu.Checked");
		/// <summary>
		/// Text is declared beside the Caption key, so the name and the key's last word differ.
		/// TagName then sits beside the MainMenu Tag key, while the Menu Tag key declared earlier
		/// has no name of its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMenuCaptionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Menu.Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MainMenuTagKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@MainMenu.Tag");
		/// <summary>
		/// A capitalised phrase with spaces, placed before the MainMenu ScrollBars key, so it is
		/// display text rather than a member word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarsForMdiFormsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBars For MDI Forms");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MainMenuScrollBarsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@MainMenu.ScrollBars");
		/// <summary>
		/// BackgroundImage sits beside the Picture key and LayoutMdi beside the Arrange key; in
		/// both pairs the name and the key's last segment are different words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MainMenuPictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@MainMenu.Picture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MainMenuNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@MainMenu.Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LayoutMdiName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LayoutMdi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MainMenuArrangeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@MainMenu.Arrange");
		/// <summary>
		/// ActiveMdiChild and ActiveForm are both declared before the MainMenu ActiveForm key, and
		/// only ActiveForm matches its last segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveMdiChildName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveMdiChild");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MainMenuActiveFormKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@MainMenu.ActiveForm");
		/// <summary>
		/// SetSelected, GetSelected and ListBoxHelper come before the lower-case "vb.ListBox."
		/// Selected and SelCount keys; the SelCount key has no name beside it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetSelectedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetSelected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSelectedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetSelected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListBoxHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbListBoxSelectedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ListBox.Selected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbListBoxSelCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ListBox.SelCount");
		/// <summary>
		/// Items comes before the AddX key, and the Y conversion name comes before ColumnWidth.
		/// These list box keys all use lower-case "vb.", unlike the capital "VB.ListBox." keys near
		/// the top.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbListBoxAddXKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ListBox.AddX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbListBoxColumnWidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ListBox.ColumnWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MultiColumnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultiColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbListBoxMultiColumnKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ListBox.MultiColumn");
		/// <summary>
		/// Border and appearance values follow: Fixed3D, vbBSSolid, the integer one, FixedSingle,
		/// two namespace parts and vbTransparent, all before the BorderStyle and Appearance names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Fixed3DName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fixed3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbBsSolidName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbBSSolid");
		/// <summary>
		/// One of the two integer atoms in the class, both built from long literals (1L here and 0L
		/// in ZeroValue).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedSingleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FixedSingle");
		/// <summary>
		/// The namespace is held in two parts, "System" and "Windows.Forms". The second part
		/// contains a dot of its own, so it is not a single segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsFormsNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows.Forms");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTransparentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbTransparent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbListBoxAppearanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ListBox.Appearance");
		/// <summary>
		/// SetItemChecked and GetItemChecked come before the ListBox2 Selected key, and
		/// CheckedIndices before the ListBox2 SelCount key. Both ListBox2 keys use the at-sign
		/// virtual form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetItemCheckedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetItemChecked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetItemCheckedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetItemChecked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBox2SelectedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ListBox2.Selected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedIndicesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckedIndices");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBox2SelCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ListBox2.SelCount");
		/// <summary>
		/// SelectedItems, ZeroValue, MultiSelect and SelCount come before the ListBox1 SelCount
		/// key. That makes three SelCount keys in the class, under "vb.ListBox.",
		/// "~virtual.@ListBox2." and "~virtual.@ListBox1.".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MultiSelectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultiSelect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBox1SelCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ListBox1.SelCount");
		/// <summary>
		/// ProgId and LicenseKey each sit before a "vbrun.LicenseInfo." key. The collection keys
		/// that follow come in two parallel sets.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProgIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ProgId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunLicenseInfoProgIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.LicenseInfo.ProgId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LicenseKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LicenseKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunLicenseInfoLicenseKeyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.LicenseInfo.LicenseKey");
		/// <summary>
		/// The lower-case "vbrun.Licenses." set holds Remove, Item, Count, Clear and Add with no
		/// bare names between them. The capitalised "VB.Licenses." set that follows repeats the
		/// same five members, each after its bare name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunLicensesRemoveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.Licenses.Remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunLicensesItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.Licenses.Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunLicensesCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.Licenses.Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunLicensesClearKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.Licenses.Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunLicensesAddKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.Licenses.Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLicensesRemoveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Licenses.Remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLicensesItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Licenses.Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLicensesCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Licenses.Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLicensesClearKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Licenses.Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLicensesAddKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Licenses.Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlaceholderAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// These slots start null, unlike the atoms above. Reading one before code stores a
		/// Compound in it gives null, and calling a member on that null throws a
		/// NullReferenceException. Compound comes from the compounds namespace, a sibling of the
		/// atoms namespace. Because the fields are static, a stored value stays in its slot, shared
		/// by every reader, until another assignment replaces it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot001 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot002 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot003 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot004 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot005 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot006 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot007 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot008 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot009 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot010 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot011 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot012 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot013 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot014 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot015 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot016 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot017 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot018 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot019 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot020 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot021 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot022 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot023 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot024 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot025 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot026 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot027 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot028 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot029 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot030 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot031 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot032 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot033 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot034 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot035 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot036 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot037 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot038 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot039 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot040 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot041 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot042 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot043 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot044 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot045 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot046 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot047 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot048 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot049 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot050 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot051 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot052 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot053 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot054 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot055 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot056 = null;
		/// <summary>
		/// The slots are independent variables with no array or index behind them, so code cannot
		/// loop over them by number; each one must be read or written by its own name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot057 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot058 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot059 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot060 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot061 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot062 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot063 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot064 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot065 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot066 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot067 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot068 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot069 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot070 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot071 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot072 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot073 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot074 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot075 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot076 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot077 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot078 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot079 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot080 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot081 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot082 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot083 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot084 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot085 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot086 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot087 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot088 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot089 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot090 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot091 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot092 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot093 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot094 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot095 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot096 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot097 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot098 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot099 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot100 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot102 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot103 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot104 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot105 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot106 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot107 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot108 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot109 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot110 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot111 = null;
		/// <summary>
		/// The last of the 112 slots. The zero-padded three-digit suffix keeps the names in numeric
		/// order when sorted as text, so a slot added after this one would be CompoundSlot113.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot112 = null;
	}
}
