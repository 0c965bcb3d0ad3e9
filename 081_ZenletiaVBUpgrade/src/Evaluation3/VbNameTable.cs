/*
 * Holds a fixed set of shared atoms, mostly string atoms plus one character atom and two integer
 * atoms, so other code can use a field instead of building a new atom from a literal. Every member
 * is public and static, and none is readonly, so a reassignment anywhere is seen by every reader
 * of the class. Static field initializers run in textual order, at the latest before the first
 * static field is read, and each field gets one atom shared by all readers. The compound fields at
 * the end start as null, and nothing in this class sets them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Evaluation3
{
	/// <summary>
	/// Serialization covers instance fields only, and this class declares none. A serialized
	/// instance therefore carries no data, and the static atoms are neither written nor restored
	/// with it.
	/// </summary>
	[Serializable]
	public class VbNameTable
	{
		public static StringAtom WebClassName = new StringAtom("WebClass");
		public static StringAtom MeKeyword = new StringAtom("Me");
		/// <summary>
		/// This is the only character atom in the table. It wraps the single character '_' rather
		/// than a one-character string, so it is a different atom type from its string neighbours.
		/// </summary>
		public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
		/// <summary>
		/// The text is six '#' characters.
		/// </summary>
		public static StringAtom HashMaskText = new StringAtom("######");
		/// <summary>
		/// These names carry the Express. prefix. Their unqualified forms appear in a later block
		/// in the same order; for example, removing Express. from Express.ucFreightIndexIMDL leaves
		/// ucFreightIndexIMDL.
		/// </summary>
		public static StringAtom ExpressFreightIndexImdlName = new StringAtom("Express.ucFreightIndexIMDL");
		public static StringAtom ExpressFreightIndexName = new StringAtom("Express.ucFreightIndex");
		public static StringAtom ExpressDwFreightIndexName = new StringAtom("Express.ucDWFreightIndex");
		public static StringAtom ExpressCompanySelectorName = new StringAtom("Express.chrCompanySelector");
		public static StringAtom ExpressCityStateEName = new StringAtom("Express.abhCityStateE");
		/// <summary>
		/// These names are qualified with chrControls. A later block repeats each one without that
		/// prefix, in the same order, so chrControls.abhWareRepFind pairs with abhWareRepFind and
		/// chrControls.chrBidFind pairs with chrBidFind. A name added to one block has no twin
		/// until it is also added to the other.
		/// </summary>
		public static StringAtom ChrWareRepFindName = new StringAtom("chrControls.abhWareRepFind");
		public static StringAtom ChrWareFindName = new StringAtom("chrControls.abhWareFind");
		public static StringAtom ChrVoucherFindName = new StringAtom("chrControls.abhVoucherFind");
		public static StringAtom ChrVesselFindName = new StringAtom("chrControls.abhVesselFind");
		public static StringAtom ChrVendFindName = new StringAtom("chrControls.abhVendFind");
		public static StringAtom ChrTextName = new StringAtom("chrControls.abhText");
		/// <summary>
		/// The field name and its text are spelled differently, and the atom carries
		/// abhSTCCCodeFind. Anything comparing against this field sees that text, not the field
		/// name.
		/// </summary>
		public static StringAtom ChrSttcCodeFindName = new StringAtom("chrControls.abhSTCCCodeFind");
		public static StringAtom ChrStateQuoteName = new StringAtom("chrControls.abhStateQuote");
		public static StringAtom ChrSsoFindName = new StringAtom("chrControls.chrSSOFind");
		public static StringAtom ChrSicCodeName = new StringAtom("chrControls.chrSICCode");
		public static StringAtom ChrRecruitFindName = new StringAtom("chrControls.abhRecruitFind");
		public static StringAtom ChrReceiptFindName = new StringAtom("chrControls.abhReceiptFind");
		public static StringAtom ChrRailQFindName = new StringAtom("chrControls.abhRailQFind");
		public static StringAtom ChrQuoteFindName = new StringAtom("chrControls.abhQuoteFind");
		public static StringAtom ChrPurchOrderName = new StringAtom("chrControls.abhPurchOrder");
		public static StringAtom ChrOrderFindName = new StringAtom("chrControls.abhOrderFind");
		public static StringAtom ChrMastFindName = new StringAtom("chrControls.chrMastFind");
		public static StringAtom ChrManufacturerName = new StringAtom("chrControls.abhManufacturer");
		public static StringAtom ChrLoadFindName = new StringAtom("chrControls.abhLoadFind");
		public static StringAtom ChrLetterFindName = new StringAtom("chrControls.abhLetterFind");
		public static StringAtom ChrInvoiceFindName = new StringAtom("chrControls.abhInvoiceFind");
		public static StringAtom ChrInvEquipFindName = new StringAtom("chrControls.abhInvEquipFind");
		public static StringAtom ChrIntroFindName = new StringAtom("chrControls.abhIntroFind");
		public static StringAtom ChrIntlReportFindName = new StringAtom("chrControls.abhINTLReportFind");
		public static StringAtom ChrInsurerFindName = new StringAtom("chrControls.abhInsurerFind");
		public static StringAtom ChrFieldName = new StringAtom("chrControls.abhField");
		public static StringAtom ChrFaxNoteFindName = new StringAtom("chrControls.abhFaxNoteFind");
		public static StringAtom ChrEmpFindName = new StringAtom("chrControls.abhEmpFind");
		public static StringAtom ChrDecafFindName = new StringAtom("chrControls.abhDecafFind");
		public static StringAtom ChrCustRepFindName = new StringAtom("chrControls.abhCustRepFind");
		public static StringAtom ChrCustFindName = new StringAtom("chrControls.abhCustFind");
		public static StringAtom ChrCtmsFindName = new StringAtom("chrControls.abhCtmsFind");
		public static StringAtom ChrCostQuoteFindName = new StringAtom("chrControls.abhCostQuoteFind");
		public static StringAtom ChrConvertMetricName = new StringAtom("chrControls.chrConvertMetric");
		public static StringAtom ChrClaimFindName = new StringAtom("chrControls.abhClaimFind");
		public static StringAtom ChrCityStateName = new StringAtom("chrControls.abhCityState");
		public static StringAtom ChrUnicodeTextBoxName = new StringAtom("chrControls.chrUnicodeTextBox");
		public static StringAtom ChrCheckFindName = new StringAtom("chrControls.abhCheckFind");
		public static StringAtom ChrCarrFindName = new StringAtom("chrControls.abhCarrFind");
		public static StringAtom ChrCanGetFindName = new StringAtom("chrControls.abhCanGetFind");
		public static StringAtom ChrBranchFindName = new StringAtom("chrControls.abhBranchFind");
		public static StringAtom ChrBidFindName = new StringAtom("chrControls.chrBidFind");
		/// <summary>
		/// UserControl1 stands alone and has no qualified twin in the prefixed blocks above.
		/// </summary>
		public static StringAtom UserControlOneName = new StringAtom("UserControl1");
		/// <summary>
		/// These are the unqualified forms of the five Express names above, in matching order, with
		/// everything up to and including the first dot removed.
		/// </summary>
		public static StringAtom FreightIndexImdlName = new StringAtom("ucFreightIndexIMDL");
		public static StringAtom FreightIndexName = new StringAtom("ucFreightIndex");
		public static StringAtom DwFreightIndexName = new StringAtom("ucDWFreightIndex");
		public static StringAtom CompanySelectorName = new StringAtom("chrCompanySelector");
		public static StringAtom CityStateEName = new StringAtom("abhCityStateE");
		/// <summary>
		/// These are the unqualified forms of the chrControls names, in the same order. Each text
		/// keeps its own abh or chr start, which varies from entry to entry and does not follow
		/// from the field name; for example, BidFindName holds chrBidFind while BranchFindName
		/// holds abhBranchFind.
		/// </summary>
		public static StringAtom WareRepFindName = new StringAtom("abhWareRepFind");
		public static StringAtom WareFindName = new StringAtom("abhWareFind");
		public static StringAtom VoucherFindName = new StringAtom("abhVoucherFind");
		public static StringAtom VesselFindName = new StringAtom("abhVesselFind");
		public static StringAtom VendFindName = new StringAtom("abhVendFind");
		public static StringAtom TextName = new StringAtom("abhText");
		public static StringAtom SttcCodeFindName = new StringAtom("abhSTCCCodeFind");
		public static StringAtom StateQuoteName = new StringAtom("abhStateQuote");
		public static StringAtom SsoFindName = new StringAtom("chrSSOFind");
		public static StringAtom SicCodeName = new StringAtom("chrSICCode");
		public static StringAtom RecruitFindName = new StringAtom("abhRecruitFind");
		public static StringAtom ReceiptFindName = new StringAtom("abhReceiptFind");
		public static StringAtom RailQFindName = new StringAtom("abhRailQFind");
		public static StringAtom QuoteFindName = new StringAtom("abhQuoteFind");
		public static StringAtom PurchOrderName = new StringAtom("abhPurchOrder");
		public static StringAtom OrderFindName = new StringAtom("abhOrderFind");
		public static StringAtom MastFindName = new StringAtom("chrMastFind");
		public static StringAtom ManufacturerName = new StringAtom("abhManufacturer");
		public static StringAtom LoadFindName = new StringAtom("abhLoadFind");
		public static StringAtom LetterFindName = new StringAtom("abhLetterFind");
		public static StringAtom InvoiceFindName = new StringAtom("abhInvoiceFind");
		public static StringAtom InvEquipFindName = new StringAtom("abhInvEquipFind");
		public static StringAtom IntroFindName = new StringAtom("abhIntroFind");
		public static StringAtom IntlReportFindName = new StringAtom("abhINTLReportFind");
		public static StringAtom InsurerFindName = new StringAtom("abhInsurerFind");
		public static StringAtom FieldName = new StringAtom("abhField");
		public static StringAtom FaxNoteFindName = new StringAtom("abhFaxNoteFind");
		public static StringAtom EmpFindName = new StringAtom("abhEmpFind");
		public static StringAtom DecafFindName = new StringAtom("abhDecafFind");
		public static StringAtom CustRepFindName = new StringAtom("abhCustRepFind");
		public static StringAtom CustFindName = new StringAtom("abhCustFind");
		public static StringAtom CtmsFindName = new StringAtom("abhCtmsFind");
		public static StringAtom CostQuoteFindName = new StringAtom("abhCostQuoteFind");
		public static StringAtom ConvertMetricName = new StringAtom("chrConvertMetric");
		public static StringAtom ClaimFindName = new StringAtom("abhClaimFind");
		public static StringAtom CityStateName = new StringAtom("abhCityState");
		public static StringAtom UnicodeTextBoxName = new StringAtom("chrUnicodeTextBox");
		public static StringAtom CheckFindName = new StringAtom("abhCheckFind");
		public static StringAtom CarrFindName = new StringAtom("abhCarrFind");
		public static StringAtom CanGetFindName = new StringAtom("abhCanGetFind");
		public static StringAtom BranchFindName = new StringAtom("abhBranchFind");
		public static StringAtom BidFindName = new StringAtom("chrBidFind");
		public static StringAtom VbLabelName = new StringAtom("VB.Label");
		/// <summary>
		/// The field is named for a radio button, but the atom holds VB.OptionButton.
		/// </summary>
		public static StringAtom VbRadioButtonName = new StringAtom("VB.OptionButton");
		public static StringAtom VbTextBoxName = new StringAtom("VB.TextBox");
		public static StringAtom VbCheckBoxName = new StringAtom("VB.CheckBox");
		/// <summary>
		/// Both grid widget names share the SSDataWidgets_B. prefix and differ only after the dot.
		/// </summary>
		public static StringAtom SsDropDownName = new StringAtom("SSDataWidgets_B.SSDropDown");
		public static StringAtom SsDbComboName = new StringAtom("SSDataWidgets_B.SSDBCombo");
		public static StringAtom VbComboBoxName = new StringAtom("VB.ComboBox");
		public static StringAtom ArrayListName = new StringAtom("ArrayList");
		public static StringAtom VbFormName = new StringAtom("VB.Form");
		/// <summary>
		/// get_Item is the text of GetPrefix followed by the text of ItemName: get_ plus Item.
		/// </summary>
		public static StringAtom GetItemName = new StringAtom("get_Item");
		public static StringAtom DotSeparator = new StringAtom(".");
		public static StringAtom GetValueName = new StringAtom("GetValue");
		public static StringAtom SystemArrayName = new StringAtom("System.Array");
		public static StringAtom WordBasicName = new StringAtom("Word.Application.WordBasic");
		public static StringAtom NullKeyword = new StringAtom("null");
		public static StringAtom InvokeMethodName = new StringAtom("InvokeMethod");
		public static StringAtom BindingFlagsName = new StringAtom("BindingFlags");
		public static StringAtom InvokeMemberName = new StringAtom("InvokeMember");
		public static StringAtom GetTypeName = new StringAtom("GetType");
		/// <summary>
		/// The second name is the first with chrDBAccess. placed in front. This gives both a bare
		/// and a qualified form of the same dotted name.
		/// </summary>
		public static StringAtom DbAccessAddParameterName = new StringAtom("DBAccess.AddParameter");
		public static StringAtom ChrDbAccessAddParameterName = new StringAtom("chrDBAccess.DBAccess.AddParameter");
		public static StringAtom AddPropertiesName = new StringAtom("Project2.Class1.AddProperties");
		/// <summary>
		/// unresolved and id-not-resolved, held in IdNotResolvedMarker, are two separate marker
		/// texts, so a check for one does not match the other.
		/// </summary>
		public static StringAtom UnresolvedMarker = new StringAtom("unresolved");
		/// <summary>
		/// GetPrefix ends in an underscore, while GetWord is the bare word Get with a capital G and
		/// no underscore.
		/// </summary>
		public static StringAtom GetPrefix = new StringAtom("get_");
		public static StringAtom GetWord = new StringAtom("Get");
		public static StringAtom MdiFormName = new StringAtom("MDIForm");
		public static StringAtom FormName = new StringAtom("Form");
		public static StringAtom ToolTipGetToolTipName = new StringAtom("ToolTipMain.GetToolTip");
		/// <summary>
		/// The two tooltip keys differ only in the case of the second T. Whether they act as one
		/// key depends on how StringAtom compares text, which this class does not decide.
		/// </summary>
		public static StringAtom TooltipTextKey = new StringAtom("TooltipText");
		public static StringAtom ToolTipTextKey = new StringAtom("ToolTipText");
		public static StringAtom IdNotResolvedMarker = new StringAtom("id-not-resolved");
		public static StringAtom VbaCollectionName = new StringAtom("VBA.Collection");
		public static StringAtom ControlName = new StringAtom("Control");
		public static StringAtom ItemName = new StringAtom("Item");
		public static StringAtom ControlsName = new StringAtom("Controls");
		/// <summary>
		/// vb.Control here and VB.Control in VbControlTypeName differ only in letter case and are
		/// separate atoms.
		/// </summary>
		public static StringAtom VbControlName = new StringAtom("vb.Control");
		public static StringAtom CrystalName = new StringAtom("Crystal");
		public static StringAtom LetKeyword = new StringAtom("let");
		public static StringAtom SetKeyword = new StringAtom("set");
		/// <summary>
		/// Each Word collection name ends with the text held by ItemSuffix. Word.panes.Item keeps a
		/// lowercase p, unlike its neighbours.
		/// </summary>
		public static StringAtom WordBordersItemName = new StringAtom("Word.Borders.Item");
		public static StringAtom WordFieldsItemName = new StringAtom("Word.Fields.Item");
		public static StringAtom WordHeadersFootersItemName = new StringAtom("Word.HeadersFooters.Item");
		public static StringAtom WordSectionsItemName = new StringAtom("Word.Sections.Item");
		public static StringAtom WordPanesItemName = new StringAtom("Word.panes.Item");
		/// <summary>
		/// The text includes the trailing dot.
		/// </summary>
		public static StringAtom DeRuntimeObjectsPrefix = new StringAtom("DERuntimeObjects.");
		/// <summary>
		/// .Item equals the text of DotSeparator followed by the text of ItemName.
		/// </summary>
		public static StringAtom ItemSuffix = new StringAtom(".Item");
		public static StringAtom LeftName = new StringAtom("Left");
		public static StringAtom VbControlTypeName = new StringAtom("VB.Control");
		public static StringAtom VbaStringsName = new StringAtom("VBA.Strings");
		public static StringAtom LengthName = new StringAtom("Length");
		public static StringAtom StringName = new StringAtom("String");
		public static StringAtom CreateObjectName = new StringAtom("VBA.Interaction.CreateObject");
		/// <summary>
		/// ControlArrayName holds the same word without the leading @, so the two atoms carry
		/// different text.
		/// </summary>
		public static StringAtom ControlArrayAtName = new StringAtom("@ControlArray");
		/// <summary>
		/// The texts VscrollBar and HscrollBar use a lowercase s, unlike the field names.
		/// </summary>
		public static StringAtom VScrollBarName = new StringAtom("VscrollBar");
		public static StringAtom HScrollBarName = new StringAtom("HscrollBar");
		/// <summary>
		/// The exclamation mark is part of the stored text.
		/// </summary>
		public static StringAtom MatchCaseName = new StringAtom("match-case!");
		/// <summary>
		/// ZeroValue and MinusOneValue are integer atoms rather than text, wrapping 0 and -1
		/// respectively.
		/// </summary>
		public static IntegerAtom ZeroValue = new IntegerAtom(0);
		/// <summary>
		/// () equals OpenParenName followed by CloseParenName. The pair and the single parentheses
		/// are separate atoms.
		/// </summary>
		public static StringAtom ParenthesesPair = new StringAtom("()");
		public static StringAtom CloseParenName = new StringAtom(")");
		public static StringAtom OpenParenName = new StringAtom("(");
		public static IntegerAtom MinusOneValue = new IntegerAtom(-1);
		public static StringAtom CollectionName = new StringAtom("Collection");
		public static StringAtom ControlArrayName = new StringAtom("ControlArray");
		public static StringAtom EmptyString = new StringAtom("");
		/// <summary>
		/// Instances hold no state. Every member is static, so an instance gives access to nothing
		/// that the class name alone does not.
		/// </summary>
		public VbNameTable() {
			
		}
		/// <summary>
		/// These fields are typed as Compound and start as null. No code in this class assigns or
		/// reads them, so a reader gets null unless something has set the field first.
		/// </summary>
		public static Compound PlaceholderCompound01 = null;
		public static Compound PlaceholderCompound02 = null;
		public static Compound PlaceholderCompound03 = null;
		public static Compound PlaceholderCompound04 = null;
		public static Compound PlaceholderCompound05 = null;
		public static Compound PlaceholderCompound06 = null;
		public static Compound PlaceholderCompound07 = null;
		public static Compound PlaceholderCompound08 = null;
		public static Compound PlaceholderCompound09 = null;
		public static Compound PlaceholderCompound10 = null;
		public static Compound PlaceholderCompound11 = null;
		public static Compound PlaceholderCompound12 = null;
		public static Compound PlaceholderCompound13 = null;
		public static Compound PlaceholderCompound14 = null;
		public static Compound PlaceholderCompound15 = null;
		public static Compound PlaceholderCompound16 = null;
		public static Compound PlaceholderCompound17 = null;
		public static Compound PlaceholderCompound18 = null;
	}
}
