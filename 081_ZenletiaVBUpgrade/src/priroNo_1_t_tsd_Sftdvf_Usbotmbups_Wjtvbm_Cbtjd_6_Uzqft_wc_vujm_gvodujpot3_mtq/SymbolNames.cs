/*
 * Holds a flat set of public static SymbolAtom fields, each filled during type initialization by
 * passing a fixed name string to Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol. Other code
 * reads these fields instead of repeating the lookups. No initializer reads another field, so the
 * order of declarations only decides the order of the getSymbol calls. The fields are neither
 * readonly nor const, so code with access can assign a different atom at any time, and later reads
 * of that field return whatever was assigned last. An instance holds no data: the constructor is
 * empty and every field is static.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.VBUpgrade.Reports;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq
{
/// <summary>
/// Serialization works on instance fields only, and this class declares none, so a serialized
/// instance carries none of these atoms. Deserializing one does not restore or change any static
/// field.
/// </summary>
[System.Serializable]
public class SymbolNames
{

    /// <summary>
    /// Empty body: no field is set here, and an instance is not needed to reach any atom, since
    /// each one is read through the type name.
    /// </summary>
    public SymbolNames ()
    {
    }

/// <summary>
/// C# runs static field initializers in textual order, and with no static constructor declared the
/// runtime may run them at any point before the first read of a field. If getSymbol throws for any
/// of the strings, type initialization fails as a whole. Every later access to any field of
/// SymbolNames then throws TypeInitializationException, not just access to the field that failed.
/// The string here starts with a colon. Every colon-prefixed string in this class is held by a
/// field whose name ends in Keyword, and every Keyword field holds a colon-prefixed string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
/// <summary>
/// The string runs its words together with no hyphens, while the field name splits them into
/// capitalized words. A lookup built from the field name by inserting hyphens would pass a
/// different string from this one.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
/// <summary>
/// Every field here whose name ends in Predicate holds a string ending in '?', and every string
/// ending in '?' sits in a field named that way. Checked across all of them, this includes the
/// numbered byval ones and the ones whose strings contain an extra 'a'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPostfixStringPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-postfix-string?");
/// <summary>
/// Shares the 'postfix-string' stem with the predicate just above. The strings differ only in the
/// leading word and the trailing question mark, so the two fields must not be swapped when editing.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemovePostfixString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-postfix-string");
/// <summary>
/// Field name and string match word for word, converted from hyphenated lowercase to PascalCase.
/// Most fields follow this rule, and several that do not are pointed out where they occur.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMostRight = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-most-right");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColumnName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column-name");
/// <summary>
/// Shares the 'column-' prefix with the previous field. The two strings are distinct, so the fields
/// are not interchangeable.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColumnParentControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column-parent-control-name");
/// <summary>
/// Not the same string as DotExp further down, which holds the shorter 'dot-exp'. Each field passes
/// its own text to getSymbol.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-expression");
/// <summary>
/// The field name leaves out a middle part of the string. Searching sources for the field name will
/// not match the string, and searching for the string will not match the field name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateColumnVisibleExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-the-ssdatawidgets_b-column-visible-expression");
/// <summary>
/// One of several strings built around the word 'segment'. Others are 'to-segment',
/// 'hashtable-&gt;segment', 'append-segment', 'cons-segment', 'segment-result', 'empty-segment?',
/// 'segment-first', 'segment-includes?', 'map-segment' and plain 'segment'. Each is a separate
/// field.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
/// <summary>
/// The digit is part of the string itself, so 'byval2?' and 'byval1?' are two different lookups.
/// The 2-numbered field is declared before its 1-numbered partner here and for the name, type,
/// params and return-type pairs. Since no initializer reads another field, that order has no effect
/// on the values.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByVal2Predicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval2?");
/// <summary>
/// Numbered like the byval pair: 'name2' here and 'name1' below. Both differ from the plain 'name'
/// string held by the Name field near the end.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name2");
/// <summary>
/// The ampersand-prefixed strings all sit in fields whose names end in Marker, and every Marker
/// field holds a string starting with '&amp;' or '&gt;&gt;'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByVal1Predicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval1?");
/// <summary>
/// Partner of Name2 with the digit 1, declared after it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name1");
/// <summary>
/// 'type2' and the next line's 'type1' are distinct strings. Both differ from 'type' in the Type
/// field and '&amp;type' in TypeMarker.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");
/// <summary>
/// One more Predicate-suffixed field whose string ends in '?', matching the rule stated above.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SameSignaturePredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("same-signature?");
/// <summary>
/// 'params2' here and 'params1' three lines down. Both differ from the unnumbered 'params' held by
/// the Params field.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params2");
/// <summary>
/// Pairs with ReturnType1 below. The hyphen in 'return-type' stays inside the string, and the digit
/// is appended after it with no separator.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnType2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type2");
/// <summary>
/// Another ampersand marker. The field name drops the ampersand and adds the Marker suffix in its
/// place.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunTypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
/// <summary>
/// Partner of Params2, declared after it like the other numbered pairs.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params1");
/// <summary>
/// Partner of ReturnType2, with the digit 1 in the string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnType1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
/// <summary>
/// 'interface-name' and the next line's 'member-name' both end in '-name'. That ending is shared by
/// many strings here, such as 'column-name', 'form-name', 'parent-name' and 'obj-name', each a
/// separate field.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
/// <summary>
/// Conversion-style name without an arrow. The arrow form 'hashtable-&gt;segment' appears further
/// down as HashtableToSegment.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisMemberType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("this-member-type");
/// <summary>
/// The field name is the three-letter string with its first letter capitalized. The string is used
/// as it stands.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Hsh = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hsh");
/// <summary>
/// One of two strings that begin with '&gt;&gt;', the other being LocalMarker's. Both are held by
/// Marker-suffixed fields like the ampersand strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultipleHashtableMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>multiple-hashtable");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMemberWithInterfaceCollisionPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-member-with-interface-collision?");
/// <summary>
/// Ten strings here begin with '%', and each sits in a field named Percent plus the rest of the
/// string. This one differs from ':this' in ThisKeyword, and the two are separate lookups.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentThis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");
/// <summary>
/// Three separate strings carry the word 'dot' with different prefixes: '%dot' here, ':dot' in
/// DotKeyword and '&amp;dot' in DotMarker.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
/// <summary>
/// The field name spells the '=' character as Equals because the symbol cannot appear in a C#
/// identifier. The string itself is just '%' followed by '='.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
/// <summary>
/// Another '%'-prefixed string, named by the Percent-plus-word rule.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentVoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
/// <summary>
/// The field name drops one segment of the string between 'get-' and '-listview'. The same segment
/// is dropped from GetListViewCalls, ListViewKey and AddListViewKey. Searching by field name will
/// not find the full string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetListViewMethods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-mscomctllib-listview-methods");
/// <summary>
/// The '-&gt;' in the string is spelled To in the field name. StringToNumber, NumberToString and
/// CompleteNameToDot follow the same rule.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashtableToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hashtable->segment");
/// <summary>
/// '%param' is distinct from the '&amp;param-list' string held by ParamListMarker.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
/// <summary>
/// The third 'id' string alongside ':id' in IdKeyword and '&amp;id' in IdMarker. All three are
/// separate lookups.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
/// <summary>
/// Distinct from '&amp;call' in CallMarker. The prefix character is the only difference between the
/// two strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
/// <summary>
/// Drops the same string segment from its field name as GetListViewMethods.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetListViewCalls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-mscomctllib-listview-calls");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScrollName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scroll-name");
/// <summary>
/// Strings wrapped in asterisks keep the asterisks inside the string, while the field name drops
/// them. This happens with no suffix to flag it, so the field name alone does not show that the
/// asterisks are there.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelperScrollHandlersKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helper-scroll-handlers-key*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Control = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddScrollHandler = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-scroll-handler");
/// <summary>
/// Starred string whose middle segment is also dropped from the field name, like the other ListView
/// fields.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListViewKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mscomctllib-listview-key*");
/// <summary>
/// Part of the 'segment' family listed at SegmentLength.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");
/// <summary>
/// 'listview-name' is a different string from 'lv-name' in LvName three lines down, though both
/// field names end in Name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListViewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listview-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Keys = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("keys");
/// <summary>
/// The singular 'key' here and the plural 'keys' on the previous line are separate strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LvName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lv-name");
/// <summary>
/// Matches the dropped-segment pattern of the other ListView fields.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddListViewKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-mscomctllib-listview-key");
/// <summary>
/// One-letter strings get field names with a Var suffix here and for 'k', 't', 'y', 'r' and 's'.
/// The strings 'f' and 'n' are held by FunctionVar and CountVar, and 'x' by X with no suffix, so
/// the field name does not always spell the string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
/// <summary>
/// The field name matches the string word for word, including 'image-list' written as ImageList.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadKeyCollectionImageList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-key-collection-image-list");
/// <summary>
/// Ampersand marker whose field name drops the '&amp;' and keeps the 'vb-prop' words as VbProp.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop");
/// <summary>
/// The two-character name is the string with its letter capitalized. It is declared before P1, like
/// the other 2-before-1 pairs.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
/// <summary>
/// Ampersand marker. The field name converts the 'ruby-object' words to PascalCase and appends
/// Marker.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyObjectMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ruby-object");
/// <summary>
/// The arrow in the string becomes To in the field name, as with HashtableToSegment.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->number");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropDigit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-digit");
/// <summary>
/// The string runs 'img' and 'index' together with no hyphen, while the field name capitalizes both
/// parts.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImgIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imgindex");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Objects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FillCollectionsKeys = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fill-collections-keys");
/// <summary>
/// 'puthash' runs its words together, unlike the hyphenated 'put-collection-hash' two lines down.
/// The two naming styles mean the field names do not show which strings carry hyphens.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
/// <summary>
/// Another 'segment' string, listed at SegmentLength.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
/// <summary>
/// Hyphenated counterpart in style to PutHash. The two strings are distinct.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutCollectionHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put-collection-hash");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Idx = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("idx");
/// <summary>
/// One-letter string 'k' with the Var suffix on its field name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("k");
/// <summary>
/// Starred string. The asterisks stay in the string, and the field name drops them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeysCollections = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*keys-collections*");
/// <summary>
/// Another 'segment' string, listed at SegmentLength.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-result");
/// <summary>
/// The '=' inside the string is spelled Equals in the field name. This string differs from
/// 'ctrl-name' in CtrlName, where a hyphen sits at the same spot.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtrlEqualsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl=name");
/// <summary>
/// Starred string whose inner words include 'imagelist' joined. The field name splits this into
/// ImageList.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImageListUsed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*imagelist-used*");
/// <summary>
/// Run-together string like 'puthash'. It differs from the hyphenated 'get-collection-hash' further
/// down.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
/// <summary>
/// 'my-imglist' keeps 'imglist' joined, and the plain 'imglist' string is held separately by
/// ImgList.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MyImgList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("my-imglist");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetImageListKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-image-list-key");
/// <summary>
/// The string is 'f'. The field name does not spell it, unlike most fields here.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
/// <summary>
/// Predicate field whose string ends in '?', per the rule noted at IsPostfixStringPredicate.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbNumericTypePredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-numeric-type?");
/// <summary>
/// Plain 'imglist'. It is distinct from 'my-imglist' in MyImgList.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImgList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imglist");
/// <summary>
/// Colon-prefixed string held by a Keyword-suffixed field, per the rule at ThisKeyword.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineRemKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":line-rem");
/// <summary>
/// Starred string, with asterisks kept in the string and dropped from the field name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPostStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-post-stats");
/// <summary>
/// Short predicate string 'string?'. It is a different string from 'string' in the String field.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
/// <summary>
/// One-letter string 't'. It is a different string from '^t' in CaretT.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtrlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl-name");
/// <summary>
/// Hyphenated 'get-collection-hash'. It is distinct from run-together 'gethash' and from
/// 'get-collection-key' four lines down.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCollectionHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-collection-hash");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Left = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key-value");
/// <summary>
/// The string is 'n'. The field name does not spell it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CountVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCollectionKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-collection-key");
/// <summary>
/// The string is the single character '-'. It differs from ':-' in MinusKeyword two lines down.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Minus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
/// <summary>
/// The string begins with '-&gt;', and the field name spells that arrow as Arrow. Elsewhere the
/// arrow sits mid-string and is spelled To.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
/// <summary>
/// The colon prefix puts this in the Keyword group even though the rest of the string is a single
/// '-'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
/// <summary>
/// Hyphenated two-word string converted to PascalCase.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecAmount = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dec-amount");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");
/// <summary>
/// Starred string whose 'csharp' is written as CSharp in the field name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");
/// <summary>
/// Keyword string whose inner 'bit-and' becomes BitAnd.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitAndKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-and");
/// <summary>
/// Run-together string with no hyphens. The field name splits it into three capitalized words.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eventparamname");
/// <summary>
/// Keyword string, per the colon rule at ThisKeyword.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
/// <summary>
/// One-letter string 'y' with the Var suffix on its field name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
/// <summary>
/// ':single' here and '&amp;single' in SingleMarker differ only in their first character.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":single");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Shift = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shift");
/// <summary>
/// Keyword string whose inner 'vb-arg' becomes VbArg.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Button = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("button");
/// <summary>
/// Keyword string, per the colon rule at ThisKeyword.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
/// <summary>
/// 'buttontype' is run together, so it does not match a hyphenated 'button-type' lookup.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ButtonType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("buttontype");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvCoordParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("conv-coord-params");
/// <summary>
/// 'scalemode' is written as one word in every string that contains it, while the field names split
/// it into ScaleMode. The spelling in the strings is the one passed to getSymbol.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScaleMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scalemode");
/// <summary>
/// The string is '^' followed by 't'. It differs from the lone '^' in Caret.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretT = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^t");
/// <summary>
/// Ampersand marker for 'double'. It has no keyword counterpart here, unlike 'single'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-name");
/// <summary>
/// Counterpart of SingleKeyword with an ampersand in place of the colon.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single");
/// <summary>
/// Ampersand marker whose 'rescue-expression' words become RescueExpression.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueExpressionMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&rescue-expression");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
/// <summary>
/// 'original-type' is one of several 'original' strings, alongside 'original-size',
/// 'original-scalemode', 'original-exp-scale', 'original-structure' and plain 'original'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-type");
/// <summary>
/// Keyword string, per the colon rule at ThisKeyword.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
/// <summary>
/// Pairs with the vertical variant on the next line. The two strings differ only in their middle
/// word.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapHorizontalTwips = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-horizontal-twips");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapVerticalTwips = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-vertical-twips");
/// <summary>
/// Four 'vscale' strings follow in the order height, top, width, left. Each runs its words
/// together.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VScaleHeight = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vscaleheight");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VScaleTop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vscaletop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VScaleWidth = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vscalewidth");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VScaleLeft = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vscaleleft");
/// <summary>
/// 'axis-y' is one of several 'axis' strings: 'axis-x', 'axis-unknown', 'axis-letter' and plain
/// 'axis'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxisY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-y");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-size");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeightVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("height-val");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WidthVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("width-val");
/// <summary>
/// 'scaleleft' is joined inside the string, while the field name splits it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpOrigScaleLeft = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-orig-scaleleft");
/// <summary>
/// 'exp-get-props' is one of the 'exp-' strings here, along with 'exp-orig-scaleleft',
/// 'exp-orig-simple', 'exp-orig' and 'exp-res'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpGetProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-get-props");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpOrigSimple = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-orig-simple");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseParentProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-parent-props");
/// <summary>
/// Partner of AxisY with the letter x.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxisX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-x");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncVer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func-ver");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxisLetter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-letter");
/// <summary>
/// Predicate string from the 'segment' family, ending in '?'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func-name");
/// <summary>
/// 'scalemode-param' keeps 'scalemode' joined, per the note at ScaleMode.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScaleModeParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scalemode-param");
/// <summary>
/// Another 'segment' string, listed at SegmentLength.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
/// <summary>
/// Keeps 'scalemode' as one word in the string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapScaleMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-scalemode");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtraParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extra-param");
/// <summary>
/// The digit 2 is part of the string, so this is distinct from 'apply-conv-fun' held by
/// ApplyConvFun.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyConvFun2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-conv-fun-2");
/// <summary>
/// The field is named Default with a capital D, which C# accepts as an identifier even though
/// lowercase 'default' is a keyword. The string is lowercase.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Default = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNoNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-no-null");
/// <summary>
/// Keyword string, per the colon rule at ThisKeyword.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
/// <summary>
/// 'remove-get-conv-rec' extends the 'remove-get-conv' string held by RemoveGetConv. The two are
/// separate lookups.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveGetConvRec = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-get-conv-rec");
/// <summary>
/// Another 'axis' string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxisUnknown = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-unknown");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDistancePropAxis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-distance-prop-axis");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveGetConv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-get-conv");
/// <summary>
/// 'coord-' strings appear here for centimeter, millimeter, inch, character, point and user. More
/// appear for pixel, twip, unknown, conv, and inside 'p-coordconv-reference'. Each is a separate
/// field.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordCentimeter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-centimeter");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordMillimeter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-millimeter");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordInch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-inch");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordCharacter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-character");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordPoint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-point");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordUser = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-user");
/// <summary>
/// Unnumbered partner of ApplyConvFun2.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyConvFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-conv-fun");
/// <summary>
/// Another 'exp-' string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-res");
/// <summary>
/// Segment predicate ending in '?'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludesPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
/// <summary>
/// Plain 'original', distinct from each hyphenated 'original-' string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Original = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Target = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target");
/// <summary>
/// Keeps 'scalemode' joined inside a hyphenated string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetScaleMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-scalemode");
/// <summary>
/// Short predicate string ending in '?'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("conv?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalScaleMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-scalemode");
/// <summary>
/// Extends 'target-scalemode' with a leading word, so the two strings differ.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AlternateTargetScaleMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alternate-target-scalemode");
/// <summary>
/// 'original-exp-scale' writes 'scale' alone, not as part of 'scalemode'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalExpScale = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-exp-scale");
/// <summary>
/// 'dest-coord' puts 'coord' last, while most 'coord' strings start with it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DestCoord = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dest-coord");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Axis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis");
/// <summary>
/// Another 'coord-' string, listed at CoordCentimeter.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordPixel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-pixel");
/// <summary>
/// 'orig-coord' shortens 'original' in the string itself, unlike the 'original-' strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrigCoord = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("orig-coord");
/// <summary>
/// 'exp-orig' is shorter than, and separate from, 'exp-orig-simple' and 'exp-orig-scaleleft'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpOrig = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-orig");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InternalExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("internal-exp");
/// <summary>
/// Shares the 'coord-' prefix with the strings listed at CoordCentimeter.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordConv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-conv");
/// <summary>
/// The string has a '-p-' segment after 'movemapping' that the field name leaves out. 'movemapping'
/// is joined in the string while the field splits it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MoveMappingPixelsToTwipsY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("movemapping-p-pixels-to-twips-y");
/// <summary>
/// Partner of the previous field. The two strings differ only in the final axis letter.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MoveMappingPixelsToTwipsX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("movemapping-p-pixels-to-twips-x");
/// <summary>
/// Fully run-together string with no hyphens. The field name capitalizes its four parts.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixForMoveMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixformovemapping");
/// <summary>
/// 'get-right-side' and 'get-left-side' in GetLeftSide differ only in their middle word.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
/// <summary>
/// The second '&gt;&gt;' string, like MultipleHashtableMarker.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LocalMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>local");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-module");
/// <summary>
/// The string has an extra 'a' word ('is-a-...') that the field name drops, and it writes
/// 'usercontrol' as one word.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserControlPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-usercontrol?");
/// <summary>
/// Ampersand marker whose 'type-dot' becomes TypeDot.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
/// <summary>
/// One-letter string 'r' with the Var suffix on its field name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
/// <summary>
/// One-letter string 's' with the Var suffix. It is distinct from 's0', 's1' and 's2'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
/// <summary>
/// Drops the 'a' word from the field name, like IsUserControlPredicate.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFormPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-form?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFlattenType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-flatten-type");
/// <summary>
/// 'type-complete-name' is hyphenated between all three words. TypeCompleteNameAlt holds
/// 'type-completename', which is a different string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-complete-name");
/// <summary>
/// 'ctrlarray' is joined in this string, while CtrlArrayName and CompareCtrlArray hold strings with
/// 'ctrl-array' hyphenated. The field names all say CtrlArray either way.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjNameCtrlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj-name-ctrlarray");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-name");
/// <summary>
/// The string embeds the same starred text that ContainmentRels holds as its whole string. The
/// field name drops the asterisks.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddItemToContainmentRels = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-item-to-*containment-rels*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-length");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
/// <summary>
/// 'substring' is a single word, so the field name has one capital.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Substring = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("substring");
/// <summary>
/// Unnumbered string. The next one to match it, GetVb6ContainerFromControlName1, adds '-1' at the
/// end.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetVb6ContainerFromControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-vb6-container-from-control-name");
/// <summary>
/// The two-character string 's0', capitalized as the field name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainerName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("container-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
/// <summary>
/// The trailing '-1' in the string appears in the field name only as the digit 1.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetVb6ContainerFromControlName1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-vb6-container-from-control-name-1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
/// <summary>
/// Starred string. Its unstarred relative 'get-obj-design-prop' sits in GetObjDesignProp.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjDesignProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*obj-design-props*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjPropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj-prop-name");
/// <summary>
/// Hyphenated 'ctrl-array', unlike the joined 'ctrlarray' strings noted at ObjNameCtrlArray.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtrlArrayName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl-array-name");
/// <summary>
/// Starred string whose text also appears inside AddItemToContainmentRels's string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainmentRels = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*containment-rels*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent");
/// <summary>
/// Joins 'ctrlarray' like ObjNameCtrlArray's string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParentObjCtrlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-parent-obj-ctrlarray");
/// <summary>
/// 's2' is declared before 's1' on the next line. The order does not affect their values.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadFromString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("read-from-string");
/// <summary>
/// 'r2' and 'r1' are declared 2-first like the other numbered pairs.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r1");
/// <summary>
/// Inside this class body the simple name String now refers to this field rather than
/// System.String, because member lookup finds class members first. Code added to this class would
/// need the keyword string or a qualified System.String to name the type.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom String = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Compare = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compare");
/// <summary>
/// 'compare-ctrl-array' hyphenates 'ctrl-array' per the note at ObjNameCtrlArray.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompareCtrlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compare-ctrl-array");
/// <summary>
/// Extends 'get-obj-prop-val' with '-parent'. The two are separate strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetObjPropValParent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-obj-prop-val-parent");
/// <summary>
/// 'dot-exp' is distinct from 'dot-expression' in DotExpression.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-exp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
/// <summary>
/// The shorter sibling of GetObjPropValParent's string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetObjPropVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-obj-prop-val");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FullExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("full-exp");
/// <summary>
/// 'get-obj-name' and the plain 'obj-name' in ObjName are separate strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetObjName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-obj-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentObjStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-obj-str");
/// <summary>
/// 'get-parent-obj' here, 'parent-obj' on the next line and 'parent-obj-str' on the line above are
/// three separate strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParentObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-parent-obj");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-obj");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-exp");
/// <summary>
/// 'joker' strings appear as '&amp;joker-dot' here, ':with-joker' in WithJokerKeyword and
/// '&amp;with-joker' in WithJokerMarker.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JokerDotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&joker-dot");
/// <summary>
/// Inside this class body the simple name Type refers to this field rather than System.Type, which
/// the 'using System' directive would otherwise bring in.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
/// <summary>
/// '&amp;paren' differs from ':paren' in ParenKeyword only by its first character.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
/// <summary>
/// Joins 'controlarray', unlike the 'ctrl' spellings elsewhere. The field name follows the string
/// here.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsControlArrayPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-controlarray?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Num = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("num");
/// <summary>
/// The reverse arrow-conversion string to 'string-&gt;number' in StringToNumber.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Path = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("path");
/// <summary>
/// Ampersand marker whose 'dot-with' words become DotWith.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
/// <summary>
/// The field name drops the 'expression' word that the string contains before '-stack'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstElementFromWithStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
/// <summary>
/// Ampersand marker for 'param-list'. It is distinct from '%param' in PercentParam.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
/// <summary>
/// Joins both 'ctrlarray' and 'ctrlname' inside the string, while the field name splits each.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpandCtrlArrayCtrlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expand-ctrlarray-ctrlname");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
/// <summary>
/// The lone '^' string. CaretT holds the two-character '^t'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
/// <summary>
/// Keeps 'scalemode' joined, per the note at ScaleMode.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetScaleModeParent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-scalemode-parent");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ctrl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScaleModeValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scalemode-value");
/// <summary>
/// The field name drops the '-on-get-scalemode' ending that the string carries.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObtainValueFromSpecialExceptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obtain-value-from-special-exceptions-on-get-scalemode");
/// <summary>
/// Unlike most numbered pairs, 'rest1' is declared before 'rest2'. Both differ from 'rest' and
/// 'new-rest' held further down.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FeatureOnFunctionPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("feature-on-function?");
/// <summary>
/// Starred string carrying the same words that ObtainValueFromSpecialExceptions's string ends with.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialExceptionsOnGetScaleMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*special-exceptions-on-get-scalemode*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
/// <summary>
/// 'type-completename' joins the last two words. It is a separate string from 'type-complete-name'
/// in TypeCompleteName, and the Alt suffix on the field name is not part of the string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCompleteNameAlt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-completename");
/// <summary>
/// The predicate counterpart of the starred string two lines up. It ends in '?' and has no
/// asterisks.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialExceptionsOnGetScaleModePredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-exceptions-on-get-scalemode?");
/// <summary>
/// Keyword counterpart of ParenMarker's '&amp;paren'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren");
/// <summary>
/// 'expr' is one of three related strings along with 'exp' and 'expression', each a separate field.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
/// <summary>
/// Keyword string for 'funcall', written as one word.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtraParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extra-params");
/// <summary>
/// Starts with a one-letter 'p-' segment and joins 'coordconv'. The field name keeps the P and
/// splits CoordConv.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PCoordConvReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p-coordconv-reference");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithJokerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":with-joker");
/// <summary>
/// Keyword form of 'dot', distinct from '&amp;dot' and '%dot'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("int-exp");
/// <summary>
/// 'get-scalemode' is the base of the longer 'get-scalemode-parent' and 'get-scalemode-event'
/// strings, all separate fields.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetScaleMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-scalemode");
/// <summary>
/// Keyword form of 'id', distinct from '&amp;id' and '%id'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsControlOnFormPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-control-on-form?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
/// <summary>
/// Another 'coord-' string, listed at CoordCentimeter.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordTwip = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-twip");
/// <summary>
/// Singular 'prop', unlike the plural in the starred ObjDesignProps string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetObjDesignProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-obj-design-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj-name");
/// <summary>
/// Ampersand marker for plain 'type'. It is distinct from '&amp;type-dot' in TypeDotMarker.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name-type");
/// <summary>
/// The new modifier declares that this static field hides the GetType member that every class
/// inherits from object. Reading SymbolNames.GetType without parentheses yields this atom.
/// </summary>
public static new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj-type");
/// <summary>
/// Ampersand counterpart of the ':with-joker' string in WithJokerKeyword.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithJokerMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-joker");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
/// <summary>
/// Ampersand marker for 'me'. There is no colon or percent form of it here.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
/// <summary>
/// 'prop-complete-dot-name' contains 'complete' like 'get-complete-name' and
/// 'complete-name-&gt;dot', but all three are different strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropCompleteDotName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-complete-dot-name");
/// <summary>
/// Starred string, with asterisks dropped from the field name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
/// <summary>
/// The arrow in the string becomes To in the field name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj-exp");
/// <summary>
/// The final 'coord-' string listed at CoordCentimeter.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordUnknown = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-unknown");
/// <summary>
/// Extends 'get-scalemode' with '-event'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetScaleModeEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-scalemode-event");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
/// <summary>
/// '&amp;id' marker, the ampersand sibling of ':id' and '%id'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
/// <summary>
/// Starred string, related by its words to 'is-current-module-member?' a few lines down.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Obj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj-type-name");
/// <summary>
/// Inside this class the simple name SymbolTable binds to this field, not to the parser class. That
/// is why every initializer writes the full Zenletia.Kablok.Runtime.parser.SymbolTable path.
/// Shortening those calls to SymbolTable.getSymbol would look for a getSymbol member on the
/// SymbolAtom type of this field.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExtendsPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-extends?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentModuleMemberPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-current-module-member?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
/// <summary>
/// 'callxoperator' is fully joined. The field name capitalizes its three parts, including the
/// single X.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
/// <summary>
/// The one-letter string 'x' gets a field named X with no Var suffix, unlike the other one-letter
/// strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
/// <summary>
/// 'eval-depth-first' is separate from the plain 'eval' in Eval two lines up.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
/// <summary>
/// The last field declared, so under textual ordering its initializer runs last. The field name
/// follows the string's spelling letter for letter, minus the asterisks.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}
}
