// Slots the rules read from CachedCompounds that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq
{
	partial class CachedCompounds
	{
		/// <summary>
		/// Members are sorted by name in ordinal order, capitals before lower case, which is why
		/// the m and z slots come last. No initializer reads another field, so their order changes
		/// no value. This is the one type-name atom that holds a full .NET type name,
		/// System.ComponentModel.CancelEventArgs. The other type-name atoms hold a bare word.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelEventArgsTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.CancelEventArgs");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
		/// <summary>
		/// The atom text is "CellEventArgsType", not the field name, because the Name suffix is
		/// dropped. CellMouseEventArgsTypeName, DataGridViewRowTypeName and RowEventArgsTypeName do
		/// the same. Renaming one of these fields leaves its text unchanged, and the text cannot be
		/// worked out from the field name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellEventArgsTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellEventArgsType");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellMouseEventArgsTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellMouseEventArgsType");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnIndexName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnIndex");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataGridViewRowTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataGridViewRowType");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EqualsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Equals");
		/// <summary>
		/// The text starts in lower case, "eventArgs", and EventSenderName's text is "eventSender".
		/// Both differ from their field names in more than the suffix.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventArgs");
		/// <summary>
		/// Each Compound slot holds null until something assigns it. A reader must test for null,
		/// then build and store the compound on first use, as TranslateToRes does with
		/// CompoundSlot01. The fields are static, so a stored compound is seen by every later
		/// reader in the process. The numbers skip values because each slot is read by its exact
		/// name, so they need not be contiguous and must not be renumbered.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot02 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot05 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot06 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot08 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot09 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot10 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot11 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot12 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot13 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot14 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot23 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot28 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot31 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot33 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot38 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot47 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot48 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot49 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot50 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot51 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot52 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EventCompoundSlot56 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventNameLookupName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventNameLookup");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventSenderName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventSender");
		/// <summary>
		/// This is the only IntegerAtom here. Its value is the long -1, not a string.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
		/// <summary>
		/// The three template atoms hold their own names as text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewNameTemplate = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewNameTemplate");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OriginalNameRefTemplate = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalNameRefTemplate");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OriginalNameTemplate = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalNameTemplate");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PreviousCellName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PreviousCell");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowBufName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowBuf");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowEventArgsTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowEventArgsType");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowIndexName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowIndex");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrueDbGridPresentationEnumName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TrueDbGridPresentationEnum");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnboundAddDataName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnboundAddData");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnboundReadDataName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnboundReadData");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnboundWriteDataName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnboundWriteData");
		/// <summary>
		/// Each m or z atom holds exactly its field name as text, so renaming the field and
		/// changing the text are separate edits that must be made together.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m91594 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m91594");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m91596 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m91596");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m91598 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m91598");
		/// <summary>
		/// m91640, m91664, m91666 and the z1915 compounds below start null like the
		/// EventCompoundSlot fields, and need the same null test before use.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m91640 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m91662 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m91662");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m91664 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m91666 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m91706 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m91706");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z191347 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z191347");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z191595 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z191597 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z191599 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z191639 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z191639");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z191663 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z191663");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z191665 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z191665");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z191671 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z191671");
	}
}
