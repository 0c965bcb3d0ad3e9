/*
 * Declares a single holder of shared s-expression values. It has 410 Compound slots named Rule1 to
 * Rule410, and every one of them is left null by its initializer. After them comes a long run of
 * StringAtom constants, five IntegerAtom constants and one CharacterAtom constant, each built from
 * a literal. The string atoms spell member names, constant names and type names from MSComctlLib.
 * They sit side by side with fully qualified System.Windows.Forms and System.Drawing type and enum
 * names. Every field is public, static and writable, so each is one instance shared by all code
 * that reads it, and any assignment is seen by every later reader; the class declares no methods.
 */
namespace Zenletia.VBUpgrade.Maps.ControlMappings3
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;

	/// <summary>
	/// Marking the class serializable affects only instances, and an instance carries nothing.
	/// Every field below is static, and standard .NET serialization writes instance fields only, so
	/// none of the rules or atoms travel with a serialized MappingTable object. Code that needs
	/// these values after deserialization still reads them through the static fields of the loaded
	/// type.
	/// </summary>
	[Serializable()]
	public class MappingTable
	{
		/// <summary>
		/// Rule1 through Rule410 are independent public static slots of type Compound, each set
		/// explicitly to null, which is also the default for a reference field. Nothing in this
		/// class assigns them afterwards. A reader that dereferences a slot before some other code
		/// has stored a Compound in it gets a NullReferenceException, so check for null or make
		/// sure the assignment runs first.
		/// </summary>
		public static Compound Rule1 = null;
		public static Compound Rule2 = null;
		public static Compound Rule3 = null;
		public static Compound Rule4 = null;
		public static Compound Rule5 = null;
		public static Compound Rule6 = null;
		public static Compound Rule7 = null;
		public static Compound Rule8 = null;
		public static Compound Rule9 = null;
		public static Compound Rule10 = null;
		public static Compound Rule11 = null;
		public static Compound Rule12 = null;
		public static Compound Rule13 = null;
		public static Compound Rule14 = null;
		public static Compound Rule15 = null;
		public static Compound Rule16 = null;
		public static Compound Rule17 = null;
		public static Compound Rule18 = null;
		public static Compound Rule19 = null;
		public static Compound Rule20 = null;
		public static Compound Rule21 = null;
		public static Compound Rule22 = null;
		public static Compound Rule23 = null;
		public static Compound Rule24 = null;
		public static Compound Rule25 = null;
		public static Compound Rule26 = null;
		public static Compound Rule27 = null;
		public static Compound Rule28 = null;
		public static Compound Rule29 = null;
		public static Compound Rule30 = null;
		public static Compound Rule31 = null;
		public static Compound Rule32 = null;
		public static Compound Rule33 = null;
		public static Compound Rule34 = null;
		public static Compound Rule35 = null;
		public static Compound Rule36 = null;
		public static Compound Rule37 = null;
		public static Compound Rule38 = null;
		public static Compound Rule39 = null;
		public static Compound Rule40 = null;
		public static Compound Rule41 = null;
		public static Compound Rule42 = null;
		public static Compound Rule43 = null;
		public static Compound Rule44 = null;
		public static Compound Rule45 = null;
		public static Compound Rule46 = null;
		public static Compound Rule47 = null;
		public static Compound Rule48 = null;
		public static Compound Rule49 = null;
		public static Compound Rule50 = null;
		public static Compound Rule51 = null;
		public static Compound Rule52 = null;
		public static Compound Rule53 = null;
		public static Compound Rule54 = null;
		public static Compound Rule55 = null;
		public static Compound Rule56 = null;
		public static Compound Rule57 = null;
		public static Compound Rule58 = null;
		public static Compound Rule59 = null;
		public static Compound Rule60 = null;
		public static Compound Rule61 = null;
		public static Compound Rule62 = null;
		public static Compound Rule63 = null;
		public static Compound Rule64 = null;
		public static Compound Rule65 = null;
		public static Compound Rule66 = null;
		public static Compound Rule67 = null;
		public static Compound Rule68 = null;
		public static Compound Rule69 = null;
		public static Compound Rule70 = null;
		public static Compound Rule71 = null;
		public static Compound Rule72 = null;
		public static Compound Rule73 = null;
		public static Compound Rule74 = null;
		public static Compound Rule75 = null;
		public static Compound Rule76 = null;
		public static Compound Rule77 = null;
		public static Compound Rule78 = null;
		public static Compound Rule79 = null;
		public static Compound Rule80 = null;
		public static Compound Rule81 = null;
		public static Compound Rule82 = null;
		public static Compound Rule83 = null;
		public static Compound Rule84 = null;
		public static Compound Rule85 = null;
		public static Compound Rule86 = null;
		public static Compound Rule87 = null;
		public static Compound Rule88 = null;
		public static Compound Rule89 = null;
		public static Compound Rule90 = null;
		public static Compound Rule91 = null;
		public static Compound Rule92 = null;
		public static Compound Rule93 = null;
		public static Compound Rule94 = null;
		public static Compound Rule95 = null;
		public static Compound Rule96 = null;
		public static Compound Rule97 = null;
		public static Compound Rule98 = null;
		public static Compound Rule99 = null;
		public static Compound Rule100 = null;
		public static Compound Rule101 = null;
		public static Compound Rule102 = null;
		public static Compound Rule103 = null;
		public static Compound Rule104 = null;
		public static Compound Rule105 = null;
		public static Compound Rule106 = null;
		public static Compound Rule107 = null;
		public static Compound Rule108 = null;
		public static Compound Rule109 = null;
		public static Compound Rule110 = null;
		public static Compound Rule111 = null;
		public static Compound Rule112 = null;
		public static Compound Rule113 = null;
		public static Compound Rule114 = null;
		public static Compound Rule115 = null;
		public static Compound Rule116 = null;
		public static Compound Rule117 = null;
		public static Compound Rule118 = null;
		public static Compound Rule119 = null;
		public static Compound Rule120 = null;
		public static Compound Rule121 = null;
		public static Compound Rule122 = null;
		public static Compound Rule123 = null;
		public static Compound Rule124 = null;
		public static Compound Rule125 = null;
		public static Compound Rule126 = null;
		public static Compound Rule127 = null;
		public static Compound Rule128 = null;
		public static Compound Rule129 = null;
		public static Compound Rule130 = null;
		public static Compound Rule131 = null;
		public static Compound Rule132 = null;
		public static Compound Rule133 = null;
		public static Compound Rule134 = null;
		public static Compound Rule135 = null;
		public static Compound Rule136 = null;
		public static Compound Rule137 = null;
		public static Compound Rule138 = null;
		public static Compound Rule139 = null;
		public static Compound Rule140 = null;
		public static Compound Rule141 = null;
		public static Compound Rule142 = null;
		public static Compound Rule143 = null;
		public static Compound Rule144 = null;
		public static Compound Rule145 = null;
		public static Compound Rule146 = null;
		public static Compound Rule147 = null;
		public static Compound Rule148 = null;
		public static Compound Rule149 = null;
		public static Compound Rule150 = null;
		public static Compound Rule151 = null;
		public static Compound Rule152 = null;
		public static Compound Rule153 = null;
		public static Compound Rule154 = null;
		public static Compound Rule155 = null;
		public static Compound Rule156 = null;
		public static Compound Rule157 = null;
		public static Compound Rule158 = null;
		public static Compound Rule159 = null;
		public static Compound Rule160 = null;
		public static Compound Rule161 = null;
		public static Compound Rule162 = null;
		public static Compound Rule163 = null;
		public static Compound Rule164 = null;
		public static Compound Rule165 = null;
		public static Compound Rule166 = null;
		public static Compound Rule167 = null;
		public static Compound Rule168 = null;
		public static Compound Rule169 = null;
		public static Compound Rule170 = null;
		public static Compound Rule171 = null;
		public static Compound Rule172 = null;
		public static Compound Rule173 = null;
		public static Compound Rule174 = null;
		public static Compound Rule175 = null;
		public static Compound Rule176 = null;
		public static Compound Rule177 = null;
		public static Compound Rule178 = null;
		public static Compound Rule179 = null;
		public static Compound Rule180 = null;
		public static Compound Rule181 = null;
		public static Compound Rule182 = null;
		public static Compound Rule183 = null;
		public static Compound Rule184 = null;
		public static Compound Rule185 = null;
		public static Compound Rule186 = null;
		public static Compound Rule187 = null;
		public static Compound Rule188 = null;
		public static Compound Rule189 = null;
		public static Compound Rule190 = null;
		public static Compound Rule191 = null;
		public static Compound Rule192 = null;
		public static Compound Rule193 = null;
		public static Compound Rule194 = null;
		public static Compound Rule195 = null;
		public static Compound Rule196 = null;
		public static Compound Rule197 = null;
		public static Compound Rule198 = null;
		public static Compound Rule199 = null;
		public static Compound Rule200 = null;
		public static Compound Rule201 = null;
		public static Compound Rule202 = null;
		public static Compound Rule203 = null;
		public static Compound Rule204 = null;
		public static Compound Rule205 = null;
		public static Compound Rule206 = null;
		public static Compound Rule207 = null;
		public static Compound Rule208 = null;
		public static Compound Rule209 = null;
		public static Compound Rule210 = null;
		public static Compound Rule211 = null;
		public static Compound Rule212 = null;
		public static Compound Rule213 = null;
		public static Compound Rule214 = null;
		public static Compound Rule215 = null;
		public static Compound Rule216 = null;
		public static Compound Rule217 = null;
		public static Compound Rule218 = null;
		public static Compound Rule219 = null;
		public static Compound Rule220 = null;
		public static Compound Rule221 = null;
		public static Compound Rule222 = null;
		public static Compound Rule223 = null;
		public static Compound Rule224 = null;
		public static Compound Rule225 = null;
		public static Compound Rule226 = null;
		public static Compound Rule227 = null;
		public static Compound Rule228 = null;
		public static Compound Rule229 = null;
		public static Compound Rule230 = null;
		public static Compound Rule231 = null;
		public static Compound Rule232 = null;
		public static Compound Rule233 = null;
		public static Compound Rule234 = null;
		public static Compound Rule235 = null;
		public static Compound Rule236 = null;
		public static Compound Rule237 = null;
		public static Compound Rule238 = null;
		public static Compound Rule239 = null;
		public static Compound Rule240 = null;
		public static Compound Rule241 = null;
		public static Compound Rule242 = null;
		public static Compound Rule243 = null;
		public static Compound Rule244 = null;
		public static Compound Rule245 = null;
		public static Compound Rule246 = null;
		public static Compound Rule247 = null;
		public static Compound Rule248 = null;
		public static Compound Rule249 = null;
		public static Compound Rule250 = null;
		public static Compound Rule251 = null;
		public static Compound Rule252 = null;
		public static Compound Rule253 = null;
		public static Compound Rule254 = null;
		public static Compound Rule255 = null;
		public static Compound Rule256 = null;
		public static Compound Rule257 = null;
		public static Compound Rule258 = null;
		public static Compound Rule259 = null;
		public static Compound Rule260 = null;
		public static Compound Rule261 = null;
		public static Compound Rule262 = null;
		public static Compound Rule263 = null;
		public static Compound Rule264 = null;
		public static Compound Rule265 = null;
		public static Compound Rule266 = null;
		public static Compound Rule267 = null;
		public static Compound Rule268 = null;
		public static Compound Rule269 = null;
		public static Compound Rule270 = null;
		public static Compound Rule271 = null;
		public static Compound Rule272 = null;
		public static Compound Rule273 = null;
		public static Compound Rule274 = null;
		public static Compound Rule275 = null;
		public static Compound Rule276 = null;
		public static Compound Rule277 = null;
		public static Compound Rule278 = null;
		public static Compound Rule279 = null;
		public static Compound Rule280 = null;
		public static Compound Rule281 = null;
		public static Compound Rule282 = null;
		public static Compound Rule283 = null;
		public static Compound Rule284 = null;
		public static Compound Rule285 = null;
		public static Compound Rule286 = null;
		public static Compound Rule287 = null;
		public static Compound Rule288 = null;
		public static Compound Rule289 = null;
		public static Compound Rule290 = null;
		public static Compound Rule291 = null;
		public static Compound Rule292 = null;
		public static Compound Rule293 = null;
		public static Compound Rule294 = null;
		public static Compound Rule295 = null;
		public static Compound Rule296 = null;
		public static Compound Rule297 = null;
		public static Compound Rule298 = null;
		public static Compound Rule299 = null;
		public static Compound Rule300 = null;
		public static Compound Rule301 = null;
		public static Compound Rule302 = null;
		public static Compound Rule303 = null;
		public static Compound Rule304 = null;
		public static Compound Rule305 = null;
		public static Compound Rule306 = null;
		public static Compound Rule307 = null;
		public static Compound Rule308 = null;
		public static Compound Rule309 = null;
		public static Compound Rule310 = null;
		public static Compound Rule311 = null;
		public static Compound Rule312 = null;
		public static Compound Rule313 = null;
		public static Compound Rule314 = null;
		public static Compound Rule315 = null;
		public static Compound Rule316 = null;
		public static Compound Rule317 = null;
		public static Compound Rule318 = null;
		public static Compound Rule319 = null;
		public static Compound Rule320 = null;
		public static Compound Rule321 = null;
		public static Compound Rule322 = null;
		public static Compound Rule323 = null;
		public static Compound Rule324 = null;
		public static Compound Rule325 = null;
		public static Compound Rule326 = null;
		public static Compound Rule327 = null;
		public static Compound Rule328 = null;
		public static Compound Rule329 = null;
		public static Compound Rule330 = null;
		public static Compound Rule331 = null;
		public static Compound Rule332 = null;
		public static Compound Rule333 = null;
		public static Compound Rule334 = null;
		public static Compound Rule335 = null;
		public static Compound Rule336 = null;
		public static Compound Rule337 = null;
		public static Compound Rule338 = null;
		public static Compound Rule339 = null;
		public static Compound Rule340 = null;
		public static Compound Rule341 = null;
		public static Compound Rule342 = null;
		public static Compound Rule343 = null;
		public static Compound Rule344 = null;
		public static Compound Rule345 = null;
		public static Compound Rule346 = null;
		public static Compound Rule347 = null;
		public static Compound Rule348 = null;
		public static Compound Rule349 = null;
		public static Compound Rule350 = null;
		public static Compound Rule351 = null;
		public static Compound Rule352 = null;
		public static Compound Rule353 = null;
		public static Compound Rule354 = null;
		public static Compound Rule355 = null;
		public static Compound Rule356 = null;
		public static Compound Rule357 = null;
		public static Compound Rule358 = null;
		public static Compound Rule359 = null;
		public static Compound Rule360 = null;
		public static Compound Rule361 = null;
		public static Compound Rule362 = null;
		public static Compound Rule363 = null;
		public static Compound Rule364 = null;
		public static Compound Rule365 = null;
		public static Compound Rule366 = null;
		public static Compound Rule367 = null;
		public static Compound Rule368 = null;
		public static Compound Rule369 = null;
		public static Compound Rule370 = null;
		public static Compound Rule371 = null;
		public static Compound Rule372 = null;
		public static Compound Rule373 = null;
		public static Compound Rule374 = null;
		public static Compound Rule375 = null;
		public static Compound Rule376 = null;
		public static Compound Rule377 = null;
		public static Compound Rule378 = null;
		public static Compound Rule379 = null;
		public static Compound Rule380 = null;
		public static Compound Rule381 = null;
		public static Compound Rule382 = null;
		public static Compound Rule383 = null;
		public static Compound Rule384 = null;
		public static Compound Rule385 = null;
		public static Compound Rule386 = null;
		public static Compound Rule387 = null;
		public static Compound Rule388 = null;
		public static Compound Rule389 = null;
		public static Compound Rule390 = null;
		public static Compound Rule391 = null;
		public static Compound Rule392 = null;
		public static Compound Rule393 = null;
		public static Compound Rule394 = null;
		public static Compound Rule395 = null;
		public static Compound Rule396 = null;
		public static Compound Rule397 = null;
		public static Compound Rule398 = null;
		public static Compound Rule399 = null;
		public static Compound Rule400 = null;
		public static Compound Rule401 = null;
		public static Compound Rule402 = null;
		public static Compound Rule403 = null;
		public static Compound Rule404 = null;
		public static Compound Rule405 = null;
		public static Compound Rule406 = null;
		public static Compound Rule407 = null;
		public static Compound Rule408 = null;
		public static Compound Rule409 = null;
		/// <summary>
		/// The numbering runs from Rule1 to Rule410 with no gaps, giving 410 slots. They are
		/// separate fields rather than elements of an array, so code cannot loop over them by index
		/// without reflection. Renaming or removing one breaks every reference to it by name.
		/// </summary>
		public static Compound Rule410 = null;
		/// <summary>
		/// From here on, each field is built eagerly by its initializer from a literal, and no
		/// initializer reads another field, so the order of these declarations changes no value. A
		/// field holds one atom object that every reader shares. Reassigning the field replaces
		/// that object for later readers, while code that read it earlier keeps the old one.
		/// </summary>
		public static StringAtom SubItemIndexName = new StringAtom("SubItemIndex");
		public static StringAtom PositionName = new StringAtom("Position");
		public static StringAtom ListViewColumnLeftName = new StringAtom("ListViewColumnLeft");
		public static StringAtom IconName = new StringAtom("Icon");
		public static StringAtom TextAlignName = new StringAtom("TextAlign");
		/// <summary>
		/// This atom holds the library-qualified name MSComctlLib.ColumnHeaders, while neighbours
		/// such as ColumnHeadersInterfaceName hold bare names like IColumnHeaders. The qualified
		/// and bare spellings are different strings, so a string comparison against one never
		/// matches the other.
		/// </summary>
		public static StringAtom ColumnHeadersTypeName = new StringAtom("MSComctlLib.ColumnHeaders");
		public static StringAtom GetListViewSubItemName = new StringAtom("GetListViewSubItem");
		public static StringAtom SubItemsName = new StringAtom("SubItems");
		public static StringAtom SetGhostedName = new StringAtom("SetGhosted");
		public static StringAtom GetGhostedName = new StringAtom("GetGhosted");
		public static StringAtom ListControlExtendersName = new StringAtom("ListControlExtenders");
		public static StringAtom NewEnumName = new StringAtom("_NewEnum");
		public static StringAtom ReportIconName = new StringAtom("ReportIcon");
		/// <summary>
		/// LowerBoldName holds bold in lower case, and BoldName a few lines below holds Bold. They
		/// are separate atoms whose strings differ only in letter case, so an ordinal,
		/// case-sensitive comparison never treats them as equal.
		/// </summary>
		public static StringAtom LowerBoldName = new StringAtom("bold");
		public static StringAtom ChangeName = new StringAtom("Change");
		public static StringAtom FontHelperName = new StringAtom("FontHelper");
		public static StringAtom BoldName = new StringAtom("Bold");
		public static StringAtom FontName = new StringAtom("Font");
		public static StringAtom InsertName = new StringAtom("Insert");
		public static StringAtom ListSubItemsName = new StringAtom("ListSubItems");
		public static StringAtom ViewName = new StringAtom("View");
		public static StringAtom TextBackgroundName = new StringAtom("TextBackground");
		/// <summary>
		/// The whole member path, dot included, is one string inside one atom; nothing here splits
		/// FocusedItem.BeginEdit into two parts. FocusedItemName below holds only the first part.
		/// The same holds for the other dotted strings in this class, such as TreeView.TopNode,
		/// NodeFont.Style, SelectedNode.BeginEdit and Handle.ToInt32.
		/// </summary>
		public static StringAtom FocusedItemBeginEditName = new StringAtom("FocusedItem.BeginEdit");
		public static StringAtom ListSortOrderConstantsName = new StringAtom("ListSortOrderConstants");
		public static StringAtom SortOrderName = new StringAtom("SortOrder");
		public static StringAtom SortKeyName = new StringAtom("SortKey");
		/// <summary>
		/// listViewHelper1 is spelled like an instance identifier, with a lower-case first letter
		/// and a trailing digit. It is a different string from ListViewHelperName on the next line,
		/// which holds ListViewHelper.
		/// </summary>
		public static StringAtom ListViewHelperInstanceName = new StringAtom("listViewHelper1");
		public static StringAtom ListViewHelperName = new StringAtom("ListViewHelper");
		public static StringAtom ListItemsName = new StringAtom("ListItems");
		public static StringAtom SelectedItemsName = new StringAtom("SelectedItems");
		public static StringAtom FocusedItemName = new StringAtom("FocusedItem");
		public static StringAtom PictureAlignmentName = new StringAtom("PictureAlignment");
		/// <summary>
		/// The leading dot is part of the stored text, so this atom is not interchangeable with
		/// atoms holding the bare word, such as NodeImageName, which holds Image.
		/// </summary>
		public static StringAtom DotImageName = new StringAtom(".Image");
		public static StringAtom BackgroundImageName = new StringAtom("BackgroundImage");
		/// <summary>
		/// As with the image atom above, the dot is stored in the string. ParentName near the end
		/// holds Parent without it, so the two atoms compare unequal as strings.
		/// </summary>
		public static StringAtom DotParentName = new StringAtom(".Parent");
		public static StringAtom NumItemsName = new StringAtom("NumItems");
		public static StringAtom SmallImageListName = new StringAtom("SmallImageList");
		public static StringAtom LargeImageListName = new StringAtom("LargeImageList");
		public static StringAtom HoverSelectionName = new StringAtom("HoverSelection");
		public static StringAtom GetItemAtName = new StringAtom("GetItemAt");
		/// <summary>
		/// The enum member is stored fully qualified as one string, namespace, type and member
		/// together. The bare property name HeaderStyle beside it is kept as a separate atom.
		/// </summary>
		public static StringAtom ColumnHeaderStyleNoneName = new StringAtom("System.Windows.Forms.ColumnHeaderStyle.None");
		public static StringAtom HeaderStyleName = new StringAtom("HeaderStyle");
		public static StringAtom HideColumnHeadersName = new StringAtom("HideColumnHeaders");
		public static StringAtom TopItemName = new StringAtom("TopItem");
		public static StringAtom FlatScrollBarName = new StringAtom("FlatScrollBar");
		public static StringAtom FindItemWithTextName = new StringAtom("FindItemWithText");
		public static StringAtom FindItemName = new StringAtom("FindItem");
		/// <summary>
		/// lvwPartial and lvwWhole are declared just before ListFindItemHowConstantsTypeName.
		/// lvwTag, lvwSubItem and lvwText are declared just before
		/// ListFindItemWhereConstantsTypeName. Each group of constant names therefore sits beside
		/// the MSComctlLib enumeration type name that shares its ListFindItem prefix.
		/// </summary>
		public static StringAtom LvwPartialName = new StringAtom("lvwPartial");
		public static StringAtom LvwWholeName = new StringAtom("lvwWhole");
		public static StringAtom ListFindItemHowConstantsTypeName = new StringAtom("MSComctlLib.ListFindItemHowConstants");
		/// <summary>
		/// The value is passed through an explicit cast to a 64-bit long, so the atom is
		/// constructed from a long rather than an int literal. The other integer atoms in this
		/// class, holding 16, -1, 0 and 1, follow the same pattern.
		/// </summary>
		public static IntegerAtom TwoValue = new IntegerAtom(((long)(2)));
		public static StringAtom LvwTagName = new StringAtom("lvwTag");
		public static StringAtom LvwSubItemName = new StringAtom("lvwSubItem");
		public static StringAtom LvwTextName = new StringAtom("lvwText");
		public static StringAtom ListFindItemWhereConstantsTypeName = new StringAtom("MSComctlLib.ListFindItemWhereConstants");
		public static StringAtom ColumnsName = new StringAtom("Columns");
		public static StringAtom ColumnHeaderIconsName = new StringAtom("ColumnHeaderIcons");
		public static StringAtom ColHdrIconsName = new StringAtom("ColHdrIcons");
		public static StringAtom AllowColumnReorderName = new StringAtom("AllowColumnReorder");
		public static StringAtom GridLinesName = new StringAtom("GridLines");
		/// <summary>
		/// From here through ListViewSubItemCollectionTypeName, each I-prefixed interface name is
		/// declared next to a fully qualified System.Windows.Forms type name. The pairs are
		/// IColumnHeader with ColumnHeader, IColumnHeaders with ListView.ColumnHeaderCollection,
		/// IListItem with ListViewItem, and IListItems with ListView.ListViewItemCollection. They
		/// continue with IListSubItem with ListViewItem.ListViewSubItem and IListSubItems with
		/// ListViewItem.ListViewSubItemCollection. RemoveAtName falls inside the run but is part of
		/// no pair.
		/// </summary>
		public static StringAtom ListViewTypeName = new StringAtom("System.Windows.Forms.ListView");
		public static StringAtom ColumnHeaderInterfaceName = new StringAtom("IColumnHeader");
		public static StringAtom ColumnHeaderTypeName = new StringAtom("System.Windows.Forms.ColumnHeader");
		public static StringAtom RemoveAtName = new StringAtom("RemoveAt");
		public static StringAtom ColumnHeadersInterfaceName = new StringAtom("IColumnHeaders");
		public static StringAtom ColumnHeaderCollectionTypeName = new StringAtom("System.Windows.Forms.ListView.ColumnHeaderCollection");
		public static StringAtom ListItemInterfaceName = new StringAtom("IListItem");
		public static StringAtom ListViewItemTypeName = new StringAtom("System.Windows.Forms.ListViewItem");
		public static StringAtom ListItemsInterfaceName = new StringAtom("IListItems");
		public static StringAtom ListViewItemCollectionTypeName = new StringAtom("System.Windows.Forms.ListView.ListViewItemCollection");
		public static StringAtom ListSubItemInterfaceName = new StringAtom("IListSubItem");
		/// <summary>
		/// The nested type is written with a dot between ListViewItem and ListViewSubItem, the form
		/// C# source uses. Reflection's FullName for a nested type uses a plus sign instead, so the
		/// two spellings differ as strings. The same applies to the other nested collection type
		/// names in this class.
		/// </summary>
		public static StringAtom ListViewSubItemTypeName = new StringAtom("System.Windows.Forms.ListViewItem.ListViewSubItem");
		public static StringAtom ListSubItemsInterfaceName = new StringAtom("IListSubItems");
		public static StringAtom ListViewSubItemCollectionTypeName = new StringAtom("System.Windows.Forms.ListViewItem.ListViewSubItemCollection");
		/// <summary>
		/// ToString and ReferenceEquals are held as plain method names. ObjectTypeName holds the
		/// lower-case C# keyword object, while ObjectName further down holds Object with a capital
		/// O, and the two are different strings.
		/// </summary>
		public static StringAtom ToStringName = new StringAtom("ToString");
		public static StringAtom SelImageName = new StringAtom("SelImage");
		public static StringAtom ReferenceEqualsName = new StringAtom("ReferenceEquals");
		public static StringAtom ObjectTypeName = new StringAtom("object");
		/// <summary>
		/// IComboItem and IComboItems come first, followed by the fully qualified
		/// ComboBox.ObjectCollection type. Unlike the list view block above, only one Windows Forms
		/// type follows the two interface names here.
		/// </summary>
		public static StringAtom ComboItemInterfaceName = new StringAtom("IComboItem");
		public static StringAtom ComboItemsInterfaceName = new StringAtom("IComboItems");
		public static StringAtom ComboBoxObjectCollectionTypeName = new StringAtom("System.Windows.Forms.ComboBox.ObjectCollection");
		public static StringAtom SelectedTextName = new StringAtom("SelectedText");
		public static StringAtom SelectionStartName = new StringAtom("SelectionStart");
		public static StringAtom SelectionLengthName = new StringAtom("SelectionLength");
		public static StringAtom SelectedItemName = new StringAtom("SelectedItem");
		/// <summary>
		/// Bitmap.GetHicon is the System.Drawing method that returns a native icon handle, and
		/// System.Windows.Forms.Cursor has a constructor that takes a handle. Here those names are
		/// only stored as strings beside GetImageFromCursor and ImagesHelper; this class calls
		/// nothing.
		/// </summary>
		public static StringAtom GetHiconName = new StringAtom("GetHicon");
		public static StringAtom BitmapTypeName = new StringAtom("System.Drawing.Bitmap");
		public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");
		public static StringAtom VbNamespaceName = new StringAtom("vb");
		public static StringAtom GetImageFromCursorName = new StringAtom("GetImageFromCursor");
		public static StringAtom ImagesHelperName = new StringAtom("ImagesHelper");
		public static StringAtom ComboItemsName = new StringAtom("ComboItems");
		public static StringAtom LockedName = new StringAtom("Locked");
		public static StringAtom IndentationName = new StringAtom("Indentation");
		public static StringAtom ComboBoxTypeName = new StringAtom("System.Windows.Forms.ComboBox");
		/// <summary>
		/// Add1 is a different string from AddName further down, which holds Add. Nothing here
		/// relates them, so a comparison against one never matches the other.
		/// </summary>
		public static StringAtom Add1Name = new StringAtom("Add1");
		/// <summary>
		/// MSComctlLib.Nodes, INodes and System.Windows.Forms.TreeNodeCollection are declared
		/// together, with FindName between the qualified and bare names. The same grouping recurs
		/// for tabs, images and buttons. In each, a library-qualified name, a bare interface name
		/// and a Windows Forms collection type sit within a few lines.
		/// </summary>
		public static StringAtom NodesTypeName = new StringAtom("MSComctlLib.Nodes");
		public static StringAtom FindName = new StringAtom("Find");
		public static StringAtom NodesInterfaceName = new StringAtom("INodes");
		public static StringAtom TreeNodeCollectionTypeName = new StringAtom("System.Windows.Forms.TreeNodeCollection");
		public static StringAtom EnsureVisibleName = new StringAtom("EnsureVisible");
		public static StringAtom CreateDragImageName = new StringAtom("CreateDragImage");
		public static StringAtom IsVisibleName = new StringAtom("IsVisible");
		public static StringAtom SelectedImageIndexName = new StringAtom("SelectedImageIndex");
		public static StringAtom TreeViewName = new StringAtom("TreeView");
		public static StringAtom IsSelectedName = new StringAtom("IsSelected");
		public static StringAtom TreeViewTopNodeName = new StringAtom("TreeView.TopNode");
		public static StringAtom PrevNodeName = new StringAtom("PrevNode");
		public static StringAtom NextNodeName = new StringAtom("NextNode");
		public static StringAtom LastSiblingName = new StringAtom("LastSibling");
		public static StringAtom NodeImageName = new StringAtom("Image");
		public static StringAtom FullPathName = new StringAtom("FullPath");
		public static StringAtom ForeColorName = new StringAtom("ForeColor");
		public static StringAtom FirstSiblingName = new StringAtom("FirstSibling");
		public static StringAtom ExpandedImageName = new StringAtom("ExpandedImage");
		public static StringAtom ExpandName = new StringAtom("Expand");
		public static StringAtom CollapseName = new StringAtom("Collapse");
		/// <summary>
		/// The qualified MSComctlLib.Node is declared apart from the bare INode and
		/// System.Windows.Forms.TreeNode further down, so the three single-node spellings are three
		/// unrelated atoms.
		/// </summary>
		public static StringAtom NodeTypeName = new StringAtom("MSComctlLib.Node");
		public static StringAtom ExpandedName = new StringAtom("Expanded");
		public static StringAtom IsExpandedName = new StringAtom("IsExpanded");
		public static StringAtom GetNodeCountName = new StringAtom("GetNodeCount");
		public static StringAtom FirstNodeName = new StringAtom("FirstNode");
		public static StringAtom CheckedName = new StringAtom("Checked");
		/// <summary>
		/// TreeView.Font, System.Drawing.Font, NodeFont and NodeFont.Style are separate atoms, even
		/// where one string is a prefix of another. The FontStyle.Regular and FontStyle.Bold atoms
		/// below hold full enum member paths. They are distinct from BoldName and LowerBoldName,
		/// which hold the single word.
		/// </summary>
		public static StringAtom TreeViewFontName = new StringAtom("TreeView.Font");
		public static StringAtom FontTypeName = new StringAtom("System.Drawing.Font");
		public static StringAtom NodeFontName = new StringAtom("NodeFont");
		public static StringAtom FontStyleRegularName = new StringAtom("System.Drawing.FontStyle.Regular");
		public static StringAtom FontStyleBoldName = new StringAtom("System.Drawing.FontStyle.Bold");
		public static StringAtom NodeFontStyleName = new StringAtom("NodeFont.Style");
		public static StringAtom NodeInterfaceName = new StringAtom("INode");
		public static StringAtom TreeNodeTypeName = new StringAtom("System.Windows.Forms.TreeNode");
		public static StringAtom SelectedNodeBeginEditName = new StringAtom("SelectedNode.BeginEdit");
		public static StringAtom GetNodeAtName = new StringAtom("GetNodeAt");
		public static StringAtom VisibleCountName = new StringAtom("VisibleCount");
		public static StringAtom SortedName = new StringAtom("Sorted");
		public static StringAtom SingleSelName = new StringAtom("SingleSel");
		public static StringAtom SelectedNodeName = new StringAtom("SelectedNode");
		public static StringAtom ScrollableName = new StringAtom("Scrollable");
		public static StringAtom PathSeparatorName = new StringAtom("PathSeparator");
		/// <summary>
		/// OLEDragMode here, OleDropMode and OleDrag further down, and OLEDropMode and OLEDrag near
		/// the end are five separate atoms. The OleDrop/OLEDrop and OleDrag/OLEDrag spellings
		/// differ only in the case of their first letters, so a case-sensitive comparison tells
		/// them apart.
		/// </summary>
		public static StringAtom OleDragModeName = new StringAtom("OLEDragMode");
		public static StringAtom NodesName = new StringAtom("Nodes");
		public static StringAtom ShowRootLinesName = new StringAtom("ShowRootLines");
		public static StringAtom CausesValidationName = new StringAtom("CausesValidation");
		public static StringAtom LineStyleName = new StringAtom("LineStyle");
		public static StringAtom LabelEditName = new StringAtom("LabelEdit");
		public static StringAtom IndentName = new StringAtom("Indent");
		public static StringAtom HotTrackingName = new StringAtom("HotTracking");
		public static StringAtom HideSelectionName = new StringAtom("HideSelection");
		public static StringAtom FullRowSelectName = new StringAtom("FullRowSelect");
		public static StringAtom DropHighlightName = new StringAtom("DropHighlight");
		public static StringAtom CheckBoxesName = new StringAtom("CheckBoxes");
		/// <summary>
		/// Border and appearance constant names from several spellings sit together. They are
		/// ccFixedSingle, ccNone and cc3D, the vb-prefixed vbBSSolid and vbTransparent, the
		/// enumeration name BorderStyleConstants, and the unprefixed Fixed3D and None. Each atom
		/// holds exactly the text shown, prefix included.
		/// </summary>
		public static StringAtom CcFixedSingleName = new StringAtom("ccFixedSingle");
		public static StringAtom VbBSSolidName = new StringAtom("vbBSSolid");
		public static StringAtom BorderStyleConstantsName = new StringAtom("BorderStyleConstants");
		public static StringAtom CcNoneName = new StringAtom("ccNone");
		public static StringAtom VbTransparentName = new StringAtom("vbTransparent");
		public static StringAtom Fixed3DName = new StringAtom("Fixed3D");
		public static StringAtom Cc3DName = new StringAtom("cc3D");
		public static StringAtom NoneName = new StringAtom("None");
		/// <summary>
		/// System, Windows.Forms and MSComctlLib are held as separate fragments. Many atoms in this
		/// class already contain full dotted names such as System.Windows.Forms.TreeView, and
		/// nothing in this class joins the fragments.
		/// </summary>
		public static StringAtom WindowsFormsName = new StringAtom("Windows.Forms");
		public static StringAtom SystemName = new StringAtom("System");
		public static StringAtom MSComctlLibName = new StringAtom("MSComctlLib");
		public static StringAtom AppearanceConstantsName = new StringAtom("AppearanceConstants");
		public static StringAtom FlatAppearanceName = new StringAtom("ccFlat");
		public static StringAtom TreeViewTypeName = new StringAtom("System.Windows.Forms.TreeView");
		/// <summary>
		/// tmpBool and tmpTab, like tempImage further down, are spelled as local variable
		/// identifiers rather than member or type names. They use both tmp and temp, so no single
		/// prefix is shared by all three.
		/// </summary>
		public static StringAtom TempBoolName = new StringAtom("tmpBool");
		public static StringAtom TabTempName = new StringAtom("tmpTab");
		public static StringAtom SelectTabName = new StringAtom("SelectTab");
		public static StringAtom SelectedName = new StringAtom("Selected");
		public static StringAtom ImageVarTypeName = new StringAtom("ImageVarType");
		public static StringAtom SetImageIndexName = new StringAtom("SetImageIndex");
		public static StringAtom TabPageHelperName = new StringAtom("TabPageHelper");
		/// <summary>
		/// ImageList.Images.IndexOfKey is a three-part member path in one atom, while
		/// IndexOfKeyName below holds only the last segment.
		/// </summary>
		public static StringAtom ImageKeyIndexOfName = new StringAtom("ImageList.Images.IndexOfKey");
		public static StringAtom TabControlName = new StringAtom("TabControl");
		public static StringAtom HighLightedName = new StringAtom("HighLighted");
		/// <summary>
		/// ITab, NumTabs, ControlDefault, System.Windows.Forms.TabPage, MSComctlLib.ITabs, ITabs
		/// and TabControl.TabPageCollection are declared as one block. The qualified
		/// MSComctlLib.ITabs and the bare ITabs are separate strings.
		/// </summary>
		public static StringAtom TabInterfaceName = new StringAtom("ITab");
		public static StringAtom NumTabsName = new StringAtom("NumTabs");
		public static StringAtom ControlDefaultName = new StringAtom("ControlDefault");
		public static StringAtom TabPageTypeName = new StringAtom("System.Windows.Forms.TabPage");
		public static StringAtom TabsInterfaceTypeName = new StringAtom("MSComctlLib.ITabs");
		public static StringAtom TabsInterfaceName = new StringAtom("ITabs");
		public static StringAtom TabPageCollectionTypeName = new StringAtom("System.Windows.Forms.TabControl.TabPageCollection");
		public static StringAtom OleDropModeName = new StringAtom("OleDropMode");
		public static StringAtom OleDragName = new StringAtom("OleDrag");
		public static StringAtom DeselectAllName = new StringAtom("DeselectAll");
		public static StringAtom TabWidthStyleConstantsName = new StringAtom("TabWidthStyleConstants");
		public static StringAtom SizeModeName = new StringAtom("SizeMode");
		public static StringAtom TabStyleName = new StringAtom("TabStyle");
		public static StringAtom TabsName = new StringAtom("Tabs");
		public static StringAtom TabPagesName = new StringAtom("TabPages");
		public static StringAtom TabMinWidthName = new StringAtom("TabMinWidth");
		public static StringAtom HeigthName = new StringAtom("Heigth");
		public static StringAtom TabStyleConstantsName = new StringAtom("TabStyleConstants");
		public static StringAtom ShowToolTipsName = new StringAtom("ShowToolTips");
		public static StringAtom SeparatorsName = new StringAtom("Separators");
		public static StringAtom TabName = new StringAtom("Tab");
		public static StringAtom SelectedTabName = new StringAtom("SelectedTab");
		public static StringAtom PlacementConstantsName = new StringAtom("PlacementConstants");
		public static StringAtom AlignmentName = new StringAtom("Alignment");
		public static StringAtom MultiSelectName = new StringAtom("MultiSelect");
		public static StringAtom MultilineName = new StringAtom("Multiline");
		public static StringAtom HWndName = new StringAtom("hWnd");
		public static StringAtom HotTrackName = new StringAtom("HotTrack");
		public static StringAtom ClientTopName = new StringAtom("ClientTop");
		public static StringAtom ClientLeftName = new StringAtom("ClientLeft");
		/// <summary>
		/// ClientSize.Width and ClientSize.Height are stored whole, while ClientSizeName and
		/// SizeName hold single words. ClientTop and ClientLeft have no dotted counterparts here.
		/// </summary>
		public static StringAtom ClientSizeWidthName = new StringAtom("ClientSize.Width");
		public static StringAtom SizeName = new StringAtom("Size");
		public static StringAtom ClientSizeName = new StringAtom("ClientSize");
		public static StringAtom ClientSizeHeightName = new StringAtom("ClientSize.Height");
		public static StringAtom TabControlExtensionName = new StringAtom("TabControlExtension");
		public static StringAtom TabControlTypeName = new StringAtom("System.Windows.Forms.TabControl");
		public static StringAtom ExtractIconName = new StringAtom("ExtractIcon");
		public static StringAtom CreateGraphicsName = new StringAtom("CreateGraphics");
		/// <summary>
		/// The tilde inside these two strings is literal text in the atom; this class does not
		/// split or interpret it.
		/// </summary>
		public static StringAtom TwipsToPixelsXName = new StringAtom("VB~TwipsToPixelsX");
		public static StringAtom TwipsToPixelsYName = new StringAtom("VB~TwipsToPixelsY");
		public static StringAtom DrawName = new StringAtom("Draw");
		public static StringAtom ImagesInterfaceTypeName = new StringAtom("MSComctlLib.IImages");
		public static StringAtom ListImageTypeName = new StringAtom("MSComctlLib.ListImage");
		public static StringAtom IndexOfKeyName = new StringAtom("IndexOfKey");
		/// <summary>
		/// MSComctlLib.ImageList, System.Windows.Forms.ImageList near the end and the bare
		/// ImageList are three different strings. Code looking for one of these type names has to
		/// use the exact atom it expects.
		/// </summary>
		public static StringAtom ComctlImageListTypeName = new StringAtom("MSComctlLib.ImageList");
		public static StringAtom ImageInterfaceName = new StringAtom("IImage");
		public static StringAtom ImageTypeName = new StringAtom("System.Drawing.Image");
		public static StringAtom AddName = new StringAtom("Add");
		public static StringAtom PictureName = new StringAtom("Picture");
		public static StringAtom TempImageName = new StringAtom("tempImage");
		public static StringAtom GetImageItemName = new StringAtom("GetImageItem");
		public static StringAtom ImageListHelperName = new StringAtom("ImageListHelper");
		public static StringAtom ImagesInterfaceName = new StringAtom("IImages");
		public static StringAtom ImageCollectionTypeName = new StringAtom("System.Windows.Forms.ImageList.ImageCollection");
		/// <summary>
		/// Built the same way as the other integer atoms, from an explicit long; it is the only
		/// integer atom in the class above one.
		/// </summary>
		public static IntegerAtom SixteenValue = new IntegerAtom(((long)(16)));
		public static StringAtom SizeTypeName = new StringAtom("System.Drawing.Size");
		public static StringAtom ImageSizeName = new StringAtom("ImageSize");
		public static StringAtom RefreshName = new StringAtom("Refresh");
		public static StringAtom TransparentColorName = new StringAtom("TransparentColor");
		/// <summary>
		/// ColorTranslator.ToOle is the System.Drawing method that converts a Color to an OLE color
		/// integer. Here it is kept as one fully qualified string, namespace and class included.
		/// </summary>
		public static StringAtom ColorToOleName = new StringAtom("System.Drawing.ColorTranslator.ToOle");
		public static StringAtom OverlayName = new StringAtom("Overlay");
		public static StringAtom HImageListName = new StringAtom("hImageList");
		public static StringAtom UseMaskColorName = new StringAtom("UseMaskColor");
		public static StringAtom ObjectName = new StringAtom("Object");
		/// <summary>
		/// ImageListStreamer and .ImageStream go with ImageStreamName a few lines below, which
		/// holds the same member name without the leading dot. GetObject and resources are declared
		/// between them.
		/// </summary>
		public static StringAtom ImageListStreamerTypeName = new StringAtom("System.Windows.Forms.ImageListStreamer");
		public static StringAtom DotImageStreamName = new StringAtom(".ImageStream");
		/// <summary>
		/// match-case! is lower-case, hyphenated and ends in an exclamation mark, a different form
		/// from the names around it. Like the others, it is one literal string atom.
		/// </summary>
		public static StringAtom MatchCaseName = new StringAtom("match-case!");
		public static StringAtom GetObjectName = new StringAtom("GetObject");
		public static StringAtom ResourcesName = new StringAtom("resources");
		public static StringAtom ImageStreamName = new StringAtom("ImageStream");
		public static StringAtom LocationName = new StringAtom("Location");
		public static StringAtom ImagesName = new StringAtom("Images");
		/// <summary>
		/// The only CharacterAtom in the class holds a single underscore character. It is a
		/// different kind of atom from a StringAtom that holds the same text.
		/// </summary>
		public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
		public static StringAtom SetKeyNameName = new StringAtom("SetKeyName");
		public static StringAtom KeyName = new StringAtom("Key");
		public static StringAtom KeysName = new StringAtom("Keys");
		public static StringAtom ListImagesName = new StringAtom("ListImages");
		public static StringAtom ListImagesTypeName = new StringAtom("MSComctlLib.ListImages");
		public static StringAtom ControlsName = new StringAtom("Controls");
		public static StringAtom BackColorName = new StringAtom("BackColor");
		public static StringAtom ImageListTypeName = new StringAtom("System.Windows.Forms.ImageList");
		/// <summary>
		/// The ButtonMenus atoms repeat the grouping seen above. On the library side are
		/// MSComctlLib.ButtonMenus, IButtonMenus, MSComctlLib.IButtonMenu, IButtonMenu and
		/// MSComctlLib.ButtonMenu. The Windows Forms side has ToolStripMenuItem,
		/// ToolStripSplitButton and DropDownItems declared among them.
		/// </summary>
		public static StringAtom ButtonMenusTypeName = new StringAtom("MSComctlLib.ButtonMenus");
		public static StringAtom ButtonMenusInterfaceName = new StringAtom("IButtonMenus");
		public static StringAtom ParentName = new StringAtom("Parent");
		public static StringAtom ButtonMenuInterfaceTypeName = new StringAtom("MSComctlLib.IButtonMenu");
		public static StringAtom IndexName = new StringAtom("Index");
		public static StringAtom ControlName = new StringAtom("Control");
		public static StringAtom ToolBarTypeName = new StringAtom("System.Windows.Forms.ToolBar");
		public static StringAtom ButtonMenuInterfaceName = new StringAtom("IButtonMenu");
		public static StringAtom ToolStripMenuItemTypeName = new StringAtom("System.Windows.Forms.ToolStripMenuItem");
		/// <summary>
		/// Enum members are stored fully qualified, and each is declared just before the bare
		/// property name it shares a word with. ImageScaling follows
		/// ToolStripItemImageScaling.None, DisplayStyle follows
		/// ToolStripItemDisplayStyle.ImageAndText, and TextImageRelation follows
		/// TextImageRelation.ImageAboveText.
		/// </summary>
		public static StringAtom ImageScalingNoneName = new StringAtom("System.Windows.Forms.ToolStripItemImageScaling.None");
		public static StringAtom ImageScalingName = new StringAtom("ImageScaling");
		public static StringAtom DisplayStyleImageAndTextName = new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");
		public static StringAtom DisplayStyleName = new StringAtom("DisplayStyle");
		public static StringAtom ButtonMenuTypeName = new StringAtom("MSComctlLib.ButtonMenu");
		public static StringAtom ButtonMenusName = new StringAtom("ButtonMenus");
		public static StringAtom DropDownItemsName = new StringAtom("DropDownItems");
		public static StringAtom ToolStripSplitButtonTypeName = new StringAtom("System.Windows.Forms.ToolStripSplitButton");
		public static StringAtom WidthName = new StringAtom("Width");
		public static StringAtom CheckStateName = new StringAtom("CheckState");
		public static StringAtom ToolStripButtonTypeName = new StringAtom("System.Windows.Forms.ToolStripButton");
		/// <summary>
		/// CType is the Visual Basic conversion keyword, held here as a plain string like the
		/// member names.
		/// </summary>
		public static StringAtom CTypeName = new StringAtom("CType");
		public static StringAtom TopName = new StringAtom("Top");
		public static StringAtom ToolTipTextName = new StringAtom("ToolTipText");
		public static StringAtom ImageAboveTextName = new StringAtom("System.Windows.Forms.TextImageRelation.ImageAboveText");
		public static StringAtom TextImageRelationName = new StringAtom("TextImageRelation");
		public static StringAtom MixedStateName = new StringAtom("MixedState");
		public static StringAtom LeftName = new StringAtom("Left");
		public static StringAtom IndexOfName = new StringAtom("IndexOf");
		public static StringAtom OwnerName = new StringAtom("Owner");
		public static StringAtom ImageKeyName = new StringAtom("ImageKey");
		public static StringAtom ImageIndexName = new StringAtom("ImageIndex");
		public static StringAtom HeightName = new StringAtom("Height");
		public static StringAtom EnabledName = new StringAtom("Enabled");
		/// <summary>
		/// The negative value is cast to long before construction, so the atom holds a signed
		/// 64-bit value, not a wrapped unsigned one.
		/// </summary>
		public static IntegerAtom MinusOneValue = new IntegerAtom(((long)(-1)));
		public static StringAtom ButtonTypeName = new StringAtom("MSComctlLib.Button");
		public static StringAtom DescriptionName = new StringAtom("Description");
		public static StringAtom CheckOnClickName = new StringAtom("CheckOnClick");
		/// <summary>
		/// The leading and inner underscores are part of the text. This atom differs from
		/// VbControlExtenderName near the end, which holds VbControlExtender alone.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom ToolStripItemTypeName = new StringAtom("System.Windows.Forms.ToolStripItem");
		public static StringAtom TagName = new StringAtom("Tag");
		public static StringAtom CaptionName = new StringAtom("Caption");
		public static StringAtom ButtonInterfaceName = new StringAtom("IButton");
		public static StringAtom ButtonName = new StringAtom("Button");
		public static StringAtom CountName = new StringAtom("Count");
		public static StringAtom ClearName = new StringAtom("Clear");
		public static StringAtom TextName = new StringAtom("Text");
		public static StringAtom NameName = new StringAtom("Name");
		/// <summary>
		/// MSComctlLib.IButtons, the bare IButtons and System.Windows.Forms.ToolStripItemCollection
		/// form the button collection group. ItemName and DefaultPropertiesName sit between them.
		/// </summary>
		public static StringAtom ButtonsInterfaceTypeName = new StringAtom("MSComctlLib.IButtons");
		public static StringAtom ItemName = new StringAtom("Item");
		public static StringAtom DefaultPropertiesName = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom ButtonsInterfaceName = new StringAtom("IButtons");
		/// <summary>
		/// MSComctllib here ends in a lower-case lib, while MSComctlLibName holds MSComctlLib. The
		/// two atoms differ only in letter case, which an ordinal comparison does not ignore.
		/// </summary>
		public static StringAtom MSComctlLibAltName = new StringAtom("MSComctllib");
		public static StringAtom ToolStripItemCollectionTypeName = new StringAtom("System.Windows.Forms.ToolStripItemCollection");
		public static StringAtom CanOverflowName = new StringAtom("CanOverflow");
		public static StringAtom VisibleName = new StringAtom("Visible");
		/// <summary>
		/// ZeroValue and OneValue are shared single instances like every other atom here.
		/// Reassigning either field changes the value seen by all later readers.
		/// </summary>
		public static IntegerAtom ZeroValue = new IntegerAtom(((long)(0)));
		public static IntegerAtom OneValue = new IntegerAtom(((long)(1)));
		public static StringAtom TextAlignmentName = new StringAtom("TextAlignment");
		public static StringAtom StyleName = new StringAtom("Style");
		public static StringAtom ShowItemToolTipsName = new StringAtom("ShowItemToolTips");
		/// <summary>
		/// SaveToolbar and SaveToolBar, and RestoreToolbar and RestoreToolBar, are pairs that
		/// differ only in the case of one letter. Each spelling has its own atom, so a
		/// case-sensitive match treats them as four distinct names.
		/// </summary>
		public static StringAtom SaveToolbarName = new StringAtom("SaveToolbar");
		public static StringAtom SaveToolBarName = new StringAtom("SaveToolBar");
		public static StringAtom RestoreToolbarName = new StringAtom("RestoreToolbar");
		public static StringAtom RestoreToolBarName = new StringAtom("RestoreToolBar");
		public static StringAtom FindFormName = new StringAtom("FindForm");
		public static StringAtom OLEDropModeName = new StringAtom("OLEDropMode");
		public static StringAtom OLEDragName = new StringAtom("OLEDrag");
		public static StringAtom NegotiateName = new StringAtom("Negotiate");
		public static StringAtom CursorName = new StringAtom("Cursor");
		public static StringAtom MouseIconName = new StringAtom("MouseIcon");
		public static StringAtom ImageListName = new StringAtom("ImageList");
		public static StringAtom HandleToInt32Name = new StringAtom("Handle.ToInt32");
		public static StringAtom HotImageListName = new StringAtom("HotImageList");
		public static StringAtom HelpFileName = new StringAtom("HelpFile");
		public static StringAtom HelpContextIdName = new StringAtom("HelpContextID");
		public static StringAtom DisabledImageListName = new StringAtom("DisabledImageList");
		public static StringAtom CustomizeName = new StringAtom("Customize");
		public static StringAtom ButtonWidthName = new StringAtom("ButtonWidth");
		public static StringAtom ItemsName = new StringAtom("Items");
		public static StringAtom ButtonHeightName = new StringAtom("ButtonHeight");
		public static StringAtom BorderStyleName = new StringAtom("BorderStyle");
		public static StringAtom AllowCustomizeName = new StringAtom("AllowCustomize");
		public static StringAtom AppearanceName = new StringAtom("Appearance");
		public static StringAtom AboutBoxName = new StringAtom("AboutBox");
		/// <summary>
		/// TYPEMAPS and INHERITANCE, like DEFAULTPROPERTIES above and ACTIVEXTOINTRINSIC below, are
		/// written entirely in capitals, unlike the other names in the class. Each is still an
		/// ordinary StringAtom built from its literal.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderName = new StringAtom("VbControlExtender");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static StringAtom ToolStripTypeName = new StringAtom("System.Windows.Forms.ToolStrip");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyName = new StringAtom("");
	}
}
