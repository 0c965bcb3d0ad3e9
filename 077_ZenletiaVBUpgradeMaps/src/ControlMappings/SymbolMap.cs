/*
 * Holds a fixed set of symbol atoms, each fetched once from SymbolTable.getSymbol by its text name
 * when the SymbolMap type is first used. Other code can then refer to these symbols through static
 * fields instead of looking them up by string each time. The class keeps no instance state, and
 * the fields are shared by the whole program. The fields are not readonly, so reassigning one
 * changes the symbol that every user of that field sees.
 */
namespace Zenletia.VBUpgrade.Maps.ControlMappings {

using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;

///////////////////////////////////////////////////////////////////////////mapped constants
[Serializable()]
    public class SymbolMap
    {

        /// <summary>
        /// The constructor does nothing, since every member is static and an instance adds no
        /// state.
        /// </summary>
        public SymbolMap()
        {
        }

/// <summary>
/// Static field initializers run in textual order before the type is first accessed, so each
/// getSymbol call here happens once, in that order.
/// </summary>
public static SymbolAtom RemoveItem = SymbolTable.getSymbol("removeitem");

public static SymbolAtom Clear = SymbolTable.getSymbol("clear");

public static SymbolAtom Item = SymbolTable.getSymbol("item");

public static SymbolAtom AddItem = SymbolTable.getSymbol("additem");

/// <summary>
/// Names wrapped in asterisks, such as this one, are requested from getSymbol with the asterisks as
/// part of the text.
/// </summary>
public static SymbolAtom IsDesignMode = SymbolTable.getSymbol("*is-design-mode*");

public static SymbolAtom ComboboxStyles = SymbolTable.getSymbol("*combobox-styles*");

public static SymbolAtom SymbolTableName = SymbolTable.getSymbol("*symbol-table*");

public static SymbolAtom GetCompleteNameSafe = SymbolTable.getSymbol("get-complete-name-safe");

public static SymbolAtom PutHash = SymbolTable.getSymbol("puthash");

public static SymbolAtom ComboStyle = SymbolTable.getSymbol("combo-style");

public static SymbolAtom Style = SymbolTable.getSymbol("style");

/// <summary>
/// Operator-like names such as ":=" and "&amp;=" are passed to getSymbol as plain strings, in the
/// same way as word names.
/// </summary>
public static SymbolAtom Assign = SymbolTable.getSymbol(":=");

/// <summary>
/// Keyword names keep their leading colon in the requested text.
/// </summary>
public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");

public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");

public static SymbolAtom MemberName = SymbolTable.getSymbol("membername");

/// <summary>
/// Names that start with an ampersand are fetched with the ampersand included.
/// </summary>
public static SymbolAtom StringType = SymbolTable.getSymbol("&string");

public static SymbolAtom List = SymbolTable.getSymbol("list");

public static SymbolAtom AndAssign = SymbolTable.getSymbol("&=");

public static SymbolAtom Value = SymbolTable.getSymbol("value");

public static SymbolAtom IntegerType = SymbolTable.getSymbol("&integer");

public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");

public static SymbolAtom ResultArrow = SymbolTable.getSymbol("->res");

public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");

public static SymbolAtom ExtensionMethodCall = SymbolTable.getSymbol("sc+extension-method-call");

public static SymbolAtom CallType = SymbolTable.getSymbol("&call");

public static SymbolAtom FunctionSymbol = SymbolTable.getSymbol("f");

public static SymbolAtom ParamListType = SymbolTable.getSymbol("&param-list");

public static SymbolAtom Index = SymbolTable.getSymbol("index");

public static SymbolAtom DotType = SymbolTable.getSymbol("&dot");

public static SymbolAtom ItemData = SymbolTable.getSymbol("itemdata");

public static SymbolAtom Instance = SymbolTable.getSymbol("instance");

public static SymbolAtom BooleanType = SymbolTable.getSymbol("&boolean");

public static SymbolAtom StandardMap = SymbolTable.getSymbol("standard-map");

public static SymbolAtom StandardNoMap = SymbolTable.getSymbol("standard-no-map");

/// <summary>
/// The two leading dashes are part of the requested name.
/// </summary>
public static SymbolAtom ExprMarker = SymbolTable.getSymbol("--expr");

public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");

public static SymbolAtom TypeType = SymbolTable.getSymbol("&type");

public static SymbolAtom EPair = SymbolTable.getSymbol("epair");

public static SymbolAtom Extend = SymbolTable.getSymbol("extend");

public static SymbolAtom Segment = SymbolTable.getSymbol("segment");

public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");

public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");

public static SymbolAtom Functor = SymbolTable.getSymbol("functor");

public static SymbolAtom Rest = SymbolTable.getSymbol("rest");

public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");

public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");

public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");

public static SymbolAtom Eval = SymbolTable.getSymbol("eval");

public static SymbolAtom Result = SymbolTable.getSymbol("result");

public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");

/// <summary>
/// The requested text is used exactly as written here, so any other lookup of this symbol must
/// match the spelling character for character.
/// </summary>
public static SymbolAtom DeffIndentation = SymbolTable.getSymbol("*deff-identation*");

    }


}
