/*
 * Collects symbol atoms into public static fields. Each field is filled once by calling
 * Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol with a fixed name string, so other C# code
 * can name those symbols through a field instead of repeating the lookup and its literal. Every
 * initializer runs while the type is initialized, in the order written, and none of the fields is
 * readonly. The class keeps no instance state: its constructor does nothing and every atom belongs
 * to the type. Field names are C# spellings of the literals; for example '&sng-value' becomes
 * AmpSngValue and ':sng-value' becomes SngValue.
 */
using System;

namespace Zenletia.VBUpgrade.Rules
{

/// <summary>
/// SerializableAttribute comes from System, which the using directive brings in. Serializing an
/// instance writes only instance fields, and this class declares none, so a serialized
/// CommonSymbols carries no atoms. After deserialization, every field read still comes from the
/// static fields of the process doing the reading.
/// </summary>
[Serializable]
public class CommonSymbols
{
/// <summary>
/// Sets no state. Because every symbol is static, reading CommonSymbols.Plus or any other field
/// needs no instance. All instances, subclasses and callers see the same field values.
/// </summary>
public CommonSymbols()
{
}

/// <summary>
/// Static field initializers run in the textual order written here, as part of initializing the
/// type. With no static constructor declared, the runtime may run them at any point before the
/// first static field is read. If any getSymbol call throws, the error surfaces as a
/// TypeInitializationException, and every later read of any field in this class fails the same way
/// for the rest of the application domain.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-identifier");
/// <summary>
/// No field here is readonly, so an assignment from any code replaces the atom that every later
/// reader of that field receives. The starting value is whatever getSymbol returned for the literal
/// while the type was being initialized.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOperation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-operation");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-expression");
/// <summary>
/// A leading colon is dropped from the field name: ':point-gs' gives PointGs. The same stem with a
/// leading ampersand, '&amp;point-gs', gets the Amp prefix and sits in AmpPointGs. The two fields
/// are separate lookups whose names differ only in that first character.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PointGs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":point-gs");
/// <summary>
/// '&amp;to-gs' pairs with ':to-gs' in ToGs. Declaration order does not change what either lookup
/// returns, but it does set the order in which getSymbol is called during initialization.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpToGs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to-gs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPointGs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&point-gs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToGs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":to-gs");
/// <summary>
/// The trailing question mark in 'first?' leaves no trace in the name First. The symbol's name
/// still includes the question mark, so code that builds the string 'first' from the field name
/// would ask for a different name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom First = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first?");
/// <summary>
/// '&amp;point' differs from '&amp;point-gs' only by its suffix. Each literal goes to getSymbol
/// exactly as written, so AmpPoint and AmpPointGs hold the results of two distinct lookups.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPoint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&point");
/// <summary>
/// AmpSngValue takes '&amp;sng-value' and the next field, SngValue, takes ':sng-value'. The Amp
/// prefix stands for the ampersand, and the colon form simply loses its marker. The dbl, hex, oct
/// and date value fields below repeat this pairing.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSngValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sng-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SngValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":sng-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDblValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dbl-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DblValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dbl-value");
/// <summary>
/// AmpCurValue is followed by DecValue, whose literal ':dec-value' has a different stem. Each field
/// gets only the name written in its own initializer, whatever its neighbours hold.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCurValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&cur-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dec-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpOctValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&oct-value");
/// <summary>
/// Characters that a C# identifier cannot contain are rewritten in field names. Here the arrow in
/// 'special-number-&gt;number' becomes To, giving SpecialNumberToNumber.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialNumberToNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-number->number");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OctValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":oct-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOctSignificativeDigits = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-oct-significative-digits");
/// <summary>
/// The greater-than sign in 'char-ci&gt;?' becomes Greater in the field name, and the question mark
/// is dropped. The hyphenated 'ci' is kept as Ci.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharCiGreater = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("char-ci>?");
/// <summary>
/// Short literals such as 'length', 'zeros' and 'str' are passed unchanged; their field names only
/// capitalize them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Length = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("length");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOctType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-oct-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpHexValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&hex-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HexValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":hex-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Zeros = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("zeros");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShortTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shorttag?");
/// <summary>
/// Less and Greater hold the bare one-character names '&lt;' and '&gt;', with no colon, while
/// GreaterEqual holds ':&gt;=', with a colon. The operator a field name suggests is not enough to
/// go on; the literal decides which name is looked up.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Less = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SignificativeDigits = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("significative-digits");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Greater = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHexType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-hex-type");
/// <summary>
/// 'str-value' carries neither a leading colon nor an ampersand, unlike the ':...-value' and
/// '&amp;...-value' literals around it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str-value");
/// <summary>
/// Date-related literals come in several shapes: '&amp;date-value', ':date-value', 'date',
/// '&amp;date' and '&amp;date?'. Each one is its own lookup in its own field, so AmpDateValue,
/// DateValue, Date, AmpDate and AmpDateCheck cannot stand in for one another.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDateValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":date-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Date = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("date");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpIstype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&istype");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
/// <summary>
/// The literal begins with two greater-than signs, '&gt;&gt;type-definition', which the field name
/// TypeDefinition does not show. WithoutMap has the same leading '&gt;&gt;', while the literal of
/// WithoutMapOpt, 'without-map-opt', has none.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>type-definition");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("user-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Restype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("restype");
/// <summary>
/// In IsType the Is comes from the literal ':is-type' itself, not from a trailing question mark.
/// Compare IsInteger, whose literal is 'integer?'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":is-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResaType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resa-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Resexp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resexp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-type");
/// <summary>
/// ':paren' here and '&amp;paren' in AmpParen form another colon and ampersand pair. 'parenthesis'
/// in Parenthesis is a third literal with a longer stem.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Paren = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLike = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&like");
/// <summary>
/// Plus signs inside literals are dropped from field names: ':vb+like' gives VbLike and
/// 'sc+fun-call' gives ScFunCall. The ampersand form, '&amp;like', lacks the vb+ part, so the pair
/// AmpLike and VbLike shares a word in their field names but not an identical stem.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLike = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+like");
/// <summary>
/// Names wrapped in asterisks, such as '*helpers*', keep the asterisks in the literal but not in
/// the field name. Helpers is looked up with the asterisks included.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFunCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call");
/// <summary>
/// This is one of the few comparison literals with a leading colon, ':&gt;='. Greater, by contrast,
/// holds a bare '&gt;'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>=");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Middle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("middle");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom After = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("after");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Before = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixpattern");
/// <summary>
/// '&amp;to' pairs with ':vb+to' in VbTo, the same shape as AmpLike and VbLike. The
/// '&gt;&gt;without-map' literal declared between them is unrelated to that pair.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithoutMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>without-map");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+to");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom End = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ini = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ini");
/// <summary>
/// '&amp;is' and ':vb+is' in VbIs repeat the pattern of a plain ampersand stem against a colon
/// literal with vb+ inserted.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpIs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&is");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is");
/// <summary>
/// Three equality spellings live in separate fields: EqualEqual holds ':==', Equal holds '=', and
/// IsEqual holds 'equal?'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-type");
/// <summary>
/// AmpNull holds '&amp;null' and IsNull holds 'null?'. The question-mark form is named with Is, and
/// the ampersand form with Amp.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&null");
/// <summary>
/// Ampersand literals that end in a question mark get Amp in front and Check at the end, so
/// '&amp;currency?' becomes AmpCurrencyCheck. The forms without the question mark, '&amp;currency'
/// and '&amp;integer', are separate fields: AmpCurrency and AmpInteger.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCurrencyCheck = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&currency?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLongCheck = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDateCheck = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpBooleanCheck = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpIntegerCheck = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer?");
/// <summary>
/// The literal 'p-activecontrol' has no hyphen inside 'activecontrol', yet the field name
/// PActiveControl capitalizes Control. The next field keeps the same P prefix for 'p-vb-control'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PActiveControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p-activecontrol");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PVbControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p-vb-control");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndsWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ends-with?");
/// <summary>
/// GetCompleteNameSafe and GetCompleteName hold two different names, 'get-complete-name-safe' and
/// 'get-complete-name'. Swapping one field for the other changes which symbol a caller passes.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeInheritsCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-inherits-complete-name?");
/// <summary>
/// The digit in 'vb6-ref' stays in the field name Vb6Ref. 'ref' in the next field is a separate,
/// shorter literal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-ref");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAddressOf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&address-of");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAddressOf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+address-of");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInsideCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inside-call");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":private-modifier");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDelegateDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-delegate-decl");
/// <summary>
/// '*selective-rules-manager*' and the other starred manager literals,
/// '*switchable-feature-manager*' and '*activex-components-manager*', are looked up with their
/// asterisks; their field names keep only the words.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetArgumentsInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-arguments-info");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Range = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("range");
/// <summary>
/// The three deleg- literals differ only in their last word, so DelegArgs, DelegType and DelegName
/// are easy to mix up when editing.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DelegArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("deleg-args");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DelegType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("deleg-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DelegName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("deleg-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringReplace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-replace");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-ref");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateDelegateName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-delegate-name");
/// <summary>
/// '&amp;&amp;' becomes AmpAmp, one Amp for each ampersand. '&amp;&amp;numeric' becomes
/// AmpAmpNumeric by the same rule.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAmp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&&");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpMod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&mod");
/// <summary>
/// The stem 'integer' appears in four literals: ':integer' here, 'integer?' in IsInteger,
/// '&amp;integer' in AmpInteger and '&amp;integer?' in AmpIntegerCheck. Each field names exactly
/// one of them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Integer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":mod");
/// <summary>
/// The question marks of 'second-is-whole-number?' and 'first-is-whole-number?' are dropped from
/// both field names. The inner 'is' stays because it belongs to the stem.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondIsWholeNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("second-is-whole-number?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstIsWholeNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-is-whole-number?");
/// <summary>
/// '&amp;^' here and ':^' in Caret share the caret, which both field names spell out as Caret.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCaret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&^");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer?");
/// <summary>
/// The literal includes the article 'an', as in '*migrating-an-enum-assignment-value*', which the
/// field name leaves out. MigratingConstant likewise omits the 'a' found in
/// '*migrating-a-constant*'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigratingEnumAssignmentValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*migrating-an-enum-assignment-value*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":^");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expt");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNextNumtype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-next-numtype");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Number = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
/// <summary>
/// In a regular C# string literal, each pair of backslashes stands for one backslash. The source
/// text here therefore yields the four-character string: ampersand, backslash, backslash, minus.
/// The field name uses a single Backslash for that pair.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpBackslashMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&\\\\-");
/// <summary>
/// By the same escape rule, this literal reaches getSymbol as a colon, two backslashes and a minus.
/// It is the colon partner of AmpBackslashMinus.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BackslashMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":\\\\-");
/// <summary>
/// '&amp;/' pairs with ':/' in Slash, and '&amp;*' pairs with ':*' in Star. The symbol characters
/// are spelled out as words in the field names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSlash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&/");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAmpNumeric = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&&numeric");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Slash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":/");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SourceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Star = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*");
/// <summary>
/// 'segment-includes?', 'segment-has-a?' and 'segment-is-all?' keep their question marks in the
/// literal only. SegmentIsAll keeps the inner 'is' because it belongs to the stem.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentHasA = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-has-a?");
/// <summary>
/// The minus sign appears in three literals: '&amp;-' here, ':-' in Minus and a bare '-' in Dash.
/// The field names share no stem, so the literal is the only guide to which one a field holds.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&-");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSideType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*left-side-type*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIsAll = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-is-all?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HighestAdditiveOperationType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("highest-additive-operation-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpEmpty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&empty");
/// <summary>
/// The literal is passed exactly as spelled, 'logm-inconsistent-addittion' with a doubled t. The
/// symbol's name follows that literal, not the field name LogmInconsistentAddition.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmInconsistentAddition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-inconsistent-addittion");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Concat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":concat");
/// <summary>
/// 'converted-b' is declared before 'converted-a'. The same b-before-a order appears in ExpandedB
/// and ExpandedA, NewB and NewA, and BType and AType; it only affects the order of the getSymbol
/// calls.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertedB = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("converted-b");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertedA = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("converted-a");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-expr");
/// <summary>
/// HighestNumericType2 and HighestNumericType hold different literals. The digit in
/// 'highest-numeric-type2' is part of the name, and so is the 'get-' in the literal of
/// GetHighestNumericType.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HighestNumericType2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("highest-numeric-type2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("final-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertArithmeticOperationToCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-arithmetic-operation-to-csharp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmAspDateArithmetic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-asp-date-arithmetic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetTargetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-target-type");
/// <summary>
/// 'target-type-overriden?' and the field TargetTypeOverriden share the spelling with a single r.
/// Only the question mark is dropped.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetTypeOverriden = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type-overriden?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigratingConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*migrating-a-constant*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
/// <summary>
/// 'has-some-types?' here and 'has-some-type?' in HasSomeType differ by one letter, as do their
/// field names, so a one-character slip in either swaps the symbol.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasSomeTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-some-types?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAmbiguousScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ambiguous-scalar");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasSomeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-some-type?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HighestAdditionableType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("highest-additionable-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Var = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-type");
/// <summary>
/// 'is-fix-string?' keeps its Is in the field name because the literal starts with 'is-'. Only the
/// question mark is dropped.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFixString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-fix-string?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetBType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-b-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-a-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpandedB = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expanded-b");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpandedA = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expanded-a");
/// <summary>
/// The plus sign appears three ways: '&amp;+' here, ':+' in Plus and a bare '+' in Add. Add, not
/// Plus, is the field for the bare plus sign.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPlus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&+");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDefinitelyStringOperand = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-definitely-string-operand");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropDigit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-digit");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertAddDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-add-date");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNeg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&neg");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Minus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
/// <summary>
/// Dash holds the bare '-'. Minus holds ':-', and AmpMinus holds '&amp;-'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpImp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&imp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpEqv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&eqv");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewB = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-b");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewA = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-a");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom B = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom A = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpXor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&xor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Xor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":xor");
/// <summary>
/// ':bit-xor' here, ':bit-or', ':bit-and' and ':bit-not' all carry a colon and the bit- prefix.
/// Their neighbours ':xor', ':or', ':and' and ':not' carry only the colon.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitXor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-xor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Or = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":or");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitOr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-or");
/// <summary>
/// 'bit-exp?' in BitExp and 'is-bit-exp?' in IsBitExp differ by the 'is-' prefix. SetIsBitExp holds
/// 'set-is-bit-exp', which has no question mark.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bit-exp?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsBitExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-bit-exp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsBitExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-bit-exp?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-res");
/// <summary>
/// In 'sw-feature+adocommon' the plus sign is dropped and the word after it is written as
/// Adocommon. The later 'sw-feature+load-to-method' becomes SwFeatureLoadToMethod by the same rule.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureAdocommon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+adocommon");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Equal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEnumValForAdoFieldAttributeComparisonRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-enum-val-for-ado-field-attribute-comparison-res");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompareExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compare-exp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttrExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attr-expr");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-field");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdocommonTheField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-the-field");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdocommonCompareExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-compare-exp");
/// <summary>
/// AdocommonFieldAttributeAndExpression and IsAdocommonFieldAttributeAndExpression hold different
/// literals; the second has 'is-' in front and a question mark at the end.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdocommonFieldAttributeAndExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-field-attribute-and-expression");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
/// <summary>
/// The stem appears as ':and-also' here, 'and-also?' in AndAlsoCheck and 'set-as-andalso' in
/// SetAsAndalso. It is hyphenated in the first two and joined in the last, and each lookup uses its
/// own spelling. AndAlsoCheck shows that Check can mark a question mark even without an ampersand.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndAlso = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and-also");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom And = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
/// <summary>
/// The literal 'commondialogsimplifyflagandop' has no hyphens. The word breaks in the field name
/// come from the field's own capitals, not from the string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommonDialogSimplifyFlagAndOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("commondialogsimplifyflagandop");
/// <summary>
/// The literal is 'simplifedflagres', without the letter i that the field name SimplifiedFlagRes
/// contains. The lookup uses the literal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifiedFlagRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplifedflagres");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-params");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parameters");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-types");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitAnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-and");
/// <summary>
/// The field name NormalAndConvertion and the literal 'normal-and-convertion' share the spelling
/// convertion.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NormalAndConvertion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("normal-and-convertion");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pp");
/// <summary>
/// 'p_or' uses an underscore where the other literals use hyphens. The field name POr removes it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom POr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p_or");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckParenthesis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-parenthesis");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetAsAndalso = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-as-andalso");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndAlsoCheck = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("and-also?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAdocommonFieldAttributeAndExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-adocommon-field-attribute-and-expression?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&not");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-param");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitNot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-not");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const-expression?");
/// <summary>
/// Param holds 'param' without a colon, and ParamSymbol holds ':param'. When a colon literal's bare
/// form also has a field, the colon form gets a Symbol suffix instead of just losing the colon, as
/// with Id and IdSymbol.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HighestNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("highest-numeric-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumericTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("numeric-types");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsiderEnums = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("consider-enums?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypesSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("types-segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetBooleanBitwiseOpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-boolean-bitwise-op-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpOr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&or");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&and");
/// <summary>
/// 'params', 'parameters', 'param', 'new-param' and 'new-params' are five distinct literals.
/// Params, Parameters, Param, NewParam and NewParams each hold one of them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentUnique = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-unique");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-name");
/// <summary>
/// A static field named String hides the type name System.String for simple names used as
/// expressions inside this class. The keyword string is unaffected, and code outside reaches the
/// field only as CommonSymbols.String.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom String = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExceptionalDesigntimeEnumName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-exceptional-designtime-enum-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&new");
/// <summary>
/// This field takes the Symbol suffix because Param already holds 'param'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
/// <summary>
/// ':new' here and '&amp;new' in AmpNew form another colon and ampersand pair.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom New = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureLoadToMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+load-to-method");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-form?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDeclInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*type-decl-info*");
/// <summary>
/// 'gethash' is a single word, so its field name capitalizes only the first letter.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gethash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetFrameworkGreaterThanOrEqualTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-framework-greater-than-or-equal-to?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExprRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-res");
/// <summary>
/// Dot holds ':dot'. The other dot literals, '&amp;dot', 'map-dot', 'reset-map-dot',
/// '&amp;joker-dot', '&amp;type-dot' and ':constructor-dot', each have a field of their own.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsClassFromCompServer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-class-from-comp-server?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivexComponentsManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-components-manager*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNewUsingComponentServer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-using-component-server");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-constructor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Col = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col");
/// <summary>
/// 'col' and 'col-inst' are separate names, held in Col and ColInst.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColInst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col-inst");
/// <summary>
/// '*current-statement*' and the other starred '*current-...*' literals, such as
/// '*current-expression*', '*current-module-name*' and '*current-class-definition*', are looked up
/// with their asterisks.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceTypeDots = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce-type-dots");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetRequiresAClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-requires-a-class");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorParameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constructor-parameters");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCodeImprovements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*apply-code-improvements*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsTypeExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equals-type-expression?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Size = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-complete-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-expression*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoerceFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coerce-function");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCurrency = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&currency");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
/// <summary>
/// The coerce stem appears as '&amp;coerce', ':coerce', '&amp;explicit-coerce' and
/// 'coerce-function'. AmpCoerce, Coerce, AmpExplicitCoerce and CoerceFunction keep them apart.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCoerce = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&coerce");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Coerce = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":coerce");
/// <summary>
/// ':variant' here pairs with '&amp;variant' in AmpVariant.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Variant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":variant");
/// <summary>
/// Obj holds ':obj', while AmpObject holds '&amp;object'. The two stems differ, so these are not a
/// colon and ampersand pair of the same word.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Obj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":obj");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpExplicitCoerce = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&explicit-coerce");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpMe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpValinarray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&valinarray");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-definition*");
/// <summary>
/// The stem 'id' appears as '&amp;id' here, 'id' in Id and ':id' in IdSymbol. The Symbol suffix
/// separates the colon form from the bare one.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mapping-table*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResetMapDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-map-dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixArrayIndexes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-array-indexes");
/// <summary>
/// ':valinarray' here and '&amp;valinarray' in AmpValinarray are another colon and ampersand pair.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Valinarray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpJokerDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&joker-dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithoutMapOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("without-map-opt");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Temp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithSeparator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("with-separator");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parenthesis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parenthesis");
/// <summary>
/// 'jprint' and 'lprint' differ in their first letter only; Jprint and Lprint mirror that.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Jprint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("jprint");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AlignBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("align-block");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lprint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lprint");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
/// <summary>
/// 'idx', 'idxs', 'ind' and 'indexes' are four separate literals, held by Idx, Idxs, Ind and
/// Indexes.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Idx = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("idx");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Add = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIdxParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-idx-param");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
/// <summary>
/// 'empty-segment?' loses its question mark in the field name EmptySegment.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpFunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Idxs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("idxs");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ind");
/// <summary>
/// The out and ref parameter literals come in set/query pairs: 'set-is-out-param' with
/// 'is-out-param?', and 'set-is-ref-param' with 'is-ref-param?'. The question mark appears only in
/// the query literal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsOutParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-out-param");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOutParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-out-param?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsRefParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-ref-param");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-param?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Indexes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexes");
/// <summary>
/// Question holds ':?', a colon followed by a question mark. Here the question mark is the whole
/// stem, so the field is named after it instead of dropping it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Question = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpRescueExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&rescue-expression");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Funcall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
/// <summary>
/// The ampersand comparison literals '&amp;&lt;=', '&amp;&lt;', '&amp;&gt;=' and '&amp;&gt;' become
/// AmpLessEqual, AmpLess, AmpGreaterEqual and AmpGreater. Of the comparison literals, only ':&gt;='
/// in GreaterEqual and ':==' in EqualEqual carry a colon.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLessEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&<=");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&<");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Op = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("op");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpGreaterEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&>=");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpGreater = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&>");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Not = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpIif = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&iif");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessIfConditionMigrationForSpecialScenarios = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-if-condition-migration-for-special-scenarios");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfConditionMigration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("if-condition-migration");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
/// <summary>
/// 'type1' and 'type2' keep their digits in Type1 and Type2.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal-types?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t2");
/// <summary>
/// VbNumericType holds 'vb-numeric-type', and IsVbNumericType holds 'is-vb-numeric-type?'. The Is
/// comes from the 'is-' in the literal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrictForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strict-force-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");
/// <summary>
/// '&amp;double', '&amp;single' and '&amp;decimal' are spelled out in full. The literals
/// '&amp;dbl-value' and '&amp;sng-value' use the short stems instead.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDouble = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSingle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDecimal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&decimal");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbStringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-string-type");
/// <summary>
/// ':constructor' carries a colon, as does ':constructor-dot' in ConstructorDot.
/// 'constructor-parameters' in ConstructorParameters has none.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Constructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeToObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type-to-object");
/// <summary>
/// The arrow in '-&gt;res' becomes Arrow here, while in 'special-number-&gt;number' it became To.
/// Field names are chosen literal by literal, not by one fixed rule.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
/// <summary>
/// IsNumber holds 'number?', and Number holds 'number'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
/// <summary>
/// '*generate-csharp*' is looked up with its asterisks; GenerateCsharp keeps only the words.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom N = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpShort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&short");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpByte = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byte");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Self = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("self");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertIifExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-iif-expression");
/// <summary>
/// SetCoertionType and CoertionType use the spelling coertion in both the field name and the
/// literal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCoertionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-coertion-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHighestNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-highest-numeric-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-numeric-type?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMatchWithColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-match-with-color");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUnresolvedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
/// <summary>
/// 'false-exp-type', 'true-exp-type', 'false-exp', 'true-exp' and 'bool-exp' are five separate
/// literals spread over FalseExpType, TrueExpType, FalseExp, TrueExp and BoolExp.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FalseExpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("false-exp-type");
/// <summary>
/// This field is named SymbolTable. Inside the class, the simple name now means the field, which is
/// why every initializer reaches the lookup class through its fully qualified name starting at
/// Zenletia. Shortening those calls to SymbolTable.getSymbol would bind to this field instead.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeAdjusted = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-adjusted");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueExpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("true-exp-type");
/// <summary>
/// A static field named GetType hides the GetType method inherited from object for member lookup on
/// this class. Inside the class, a bare GetType therefore names this field, not the method.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");
/// <summary>
/// A static field named Type hides System.Type for simple names used as expressions inside this
/// class, just as String does. GetType, NewType, SetType and CoertionType nearby hold separate
/// literals.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoertionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coertion-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FalseExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("false-exp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("true-exp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BoolExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bool-exp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
/// <summary>
/// AmpString holds '&amp;string', and String holds 'string'.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
/// <summary>
/// The prefixes 'logm-' here and 'log-' in LogEwi and LogAspStringLogicEwiIfNeeded are part of the
/// literals, so the field names keep Logm and Log apart.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmAspStringLogic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-asp-string-logic");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropsToScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-props-to-scalar");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOnlyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
/// <summary>
/// Types holds 'types' and Type holds 'type', one letter apart.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Types = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("types");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogAspStringLogicEwiIfNeeded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-asp-string-logic-ewi-if-needed");
/// <summary>
/// 'segment', 'map-segment', 'cons-segment' and the segment- query literals each have a field of
/// their own.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
/// <summary>
/// 'result', 'result-expr' and 'result-type' are three literals, held in Result, ResultExpr and
/// ResultType.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
/// <summary>
/// 'eval' and 'eval-depth-first' are separate names, so Eval and EvalDepthFirst are separate
/// lookups.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
/// <summary>
/// The literal '*deff-identation*' is passed with that spelling and with its asterisks;
/// DeffIdentation keeps the letters and drops only the asterisks. As the last initializer, its
/// getSymbol call is the last one made when the type initializes.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}

}
