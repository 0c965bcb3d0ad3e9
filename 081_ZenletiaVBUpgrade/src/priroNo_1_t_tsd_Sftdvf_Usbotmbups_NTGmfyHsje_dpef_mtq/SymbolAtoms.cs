/*
 * Holds the shared atoms that the rule code uses as names and data. SymbolAtoms gets each symbol
 * from SymbolTable.getSymbol by its text; FlexGridRules then uses these symbols as keys for
 * defineVariable, lookupVariable and setVariable on an environment. FlexGridConstants holds
 * string, character and integer atoms built directly with new, plus compound slots that start null
 * and are filled when first needed. Every field is public, static and not readonly, and is set by
 * an initializer when its type is first used, in textual order. Only the quoted text decides which
 * symbol a field gets, so editing the text changes what it binds to, while renaming the field does
 * not.
 */
#pragma warning disable 109
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_NTGmfyHsje_dpef_mtq {
/// <summary>
/// Instances carry no state; the class exists only to hold its static symbol fields.
/// </summary>
[Serializable()]
public class SymbolAtoms   {
 
    /// <summary>
    /// Empty constructor; creating an instance sets nothing, because every member is static.
    /// </summary>
    public SymbolAtoms() {
    }
 
 
    /// <summary>
    /// Several texts here begin with %: %=, %new, %user-type, %attribute-list, %param, %id, %this,
    /// %dot, %call, %seq, %args, %void and %method. Each is a separate text passed to getSymbol,
    /// apart from the unprefixed names around them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%attribute-list");

    /// <summary>
    /// rest, t, param, controlname, init, attrs and the like are plain texts without a prefix. The
    /// field named TrueSymbol holds the symbol spelled t.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");

    /// <summary>
    /// ParamMarkerSymbol and ParamSymbol differ only by the leading %, so they are two different
    /// texts and two separate getSymbol calls.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("controlname");

    /// <summary>
    /// IdMarkerSymbol (%id), ColonIdSymbol (:id), AmpersandIdSymbol (&amp;id) and IdSymbol (id) are
    /// four distinct texts.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");

    /// <summary>
    /// The same split holds for dot: %dot here, :dot in ColonDotSymbol and &amp;dot in
    /// AmpersandDotSymbol are three separate symbols.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");

    /// <summary>
    /// The one-letter texts s and r are kept under SymbolS and SymbolR.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolS = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolR = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttrsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attrs");

    /// <summary>
    /// FlexGridRules.initialize binds this to rule closure 2 as its last definition, after the
    /// feature-dependent step.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");

    /// <summary>
    /// Used as a variable name. initialize looks up its value and passes that value as the only
    /// argument to is-feature-on?.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlexFeatureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+msflexgrid+to+extendeddatagridviewflex");

    /// <summary>
    /// Its bound value in env is the object that is-feature-on? is run against.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FeatureManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");

    /// <summary>
    /// Passed as the operation name to MUtils.the_sexecuting, not looked up in env as a variable.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOnSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");

    /// <summary>
    /// segment, cons-segment and segment-flatten are looked up in env and applied in that nested
    /// order, innermost first, when initialize rebuilds *not-supported-classes*.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlattenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");

    /// <summary>
    /// Read and written by the same expression in initialize: the old value is fetched first and
    /// the flattened result replaces it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotSupportedClassesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*not-supported-classes*");

    /// <summary>
    /// columns? and rows? are spelled with a trailing question mark, and that mark is part of the
    /// text that getSymbol receives.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColumnsPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("columns?");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RowsPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rows?");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");

    /// <summary>
    /// res-x and epair are plain texts with hyphen or none, kept as given.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResXSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-x");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");

    /// <summary>
    /// :=, :dot and :id share the colon prefix; AssignSymbol uses %= instead, so := and %= are two
    /// separate symbols.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonEqualsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");

    /// <summary>
    /// The earmuffed text *statements-control* follows the same spelling as *not-supported-classes*
    /// and *switchable-feature-manager*.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStatsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");

    /// <summary>
    /// Bound by initialize to rule closure 1.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateAllowUserResizingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-allow-userresizing");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("chars");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");

    /// <summary>
    /// callxoperator is one lowercase word, with no separators, in its text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CursorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cursor");

    /// <summary>
    /// initialize defines four closures in a row under this symbol: query closures 1 to 3 and then
    /// rule closure 0.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFlexGridCursorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-flexgridcursor");

    /// <summary>
    /// The text is logm-error-behavior-different, while the field name leaves out the m; only the
    /// text matters for lookup.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogErrorBehaviorDifferentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwiSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");

    /// <summary>
    /// Bound by initialize to query closure 0, before any of the get-flexgridcursor definitions.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MatchFlexGridCursorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("match-flexgrid-cursor");

}

/// <summary>
/// Instances carry no state. The static fields hold atoms built directly with new rather than
/// through the symbol table, plus compound slots that start out null.
/// </summary>
[Serializable()]
public class FlexGridConstants   {

    /// <summary>
    /// Empty constructor; nothing needs per-instance setup.
    /// </summary>
    public FlexGridConstants() {
    }


    /// <summary>
    /// Controls, the DataGridView type path, Add, Columns and InitializeComponent are kept as
    /// StringAtom text, not as symbols.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Controls");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataGridViewTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridView");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitializeComponentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitializeComponent");

    /// <summary>
    /// The three MSFlexGridLib settings type names are declared as FillStyle, MergeCells,
    /// TextStyle. FlexGridSettingsCompound lists them in the reverse order: TextStyle, MergeCells,
    /// FillStyle.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillStyleSettingsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSFlexGridLib.FillStyleSettings");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MergeCellsSettingsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSFlexGridLib.MergeCellsSettings");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextStyleSettingsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSFlexGridLib.TextStyleSettings");

    /// <summary>
    /// RowHeadersVisible, AllowUserToResizeRows, ColumnHeadersVisible and AllowUserToResizeColumns
    /// are held as plain property-name strings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowHeadersVisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowHeadersVisible");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowUserToResizeRowsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToResizeRows");

    /// <summary>
    /// Although the text match-case! looks like an operator name, it is stored as a StringAtom, not
    /// a symbol.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnHeadersVisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeadersVisible");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowUserToResizeColumnsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUserToResizeColumns");

    /// <summary>
    /// A CharacterAtom holding a single period, separate from the string atoms.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotCharacter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');

    /// <summary>
    /// Cursor constants come in small groups. Each group has a System.Windows.Forms.Cursors member
    /// path, a flex name string and an IntegerAtom value. Across the class the values are:
    /// flexDefault 0, flexArrow 1, flexCross 2, flexIBeam 3, flexIcon 4, flexSize 5, flexSizeNESW
    /// 6, flexSizeNS 7, flexSizeNWSE 8, flexSizeEW 9, flexUpArrow 10, flexHourglass 11, flexNoDrop
    /// 12, flexArrowHourGlass 13, flexArrowQuestion 14, flexSizeAll 15 and flexCustom 99.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpArrowCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.UpArrow");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexUpArrowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexUpArrow");

    /// <summary>
    /// The values are long literals, so each IntegerAtom is built from a 64-bit value.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexUpArrowValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(10L);

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNwseCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNWSE");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexSizeNwseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexSizeNWSE");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexSizeNwseValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8L);

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNsCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNS");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexSizeNsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexSizeNS");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexSizeNsValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7L);

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNeswCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNESW");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexSizeNeswName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexSizeNESW");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexSizeNeswValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6L);

    /// <summary>
    /// The Cursors path ends in SizeWE, while the flex name next to it is spelled flexSizeEW, with
    /// the letters in the other order.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeWeCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeWE");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexSizeEwName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexSizeEW");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexSizeEwValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9L);

    /// <summary>
    /// flexSizeAll (15) is declared before SizeAllCursorName and flexSize (5) after it, so two flex
    /// names sit next to a single Cursors path.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexSizeAllName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexSizeAll");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexSizeAllValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(15L);

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeAllCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeAll");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexSize");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexSizeValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.No");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexNoDropName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexNoDrop");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexNoDropValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(12L);

    /// <summary>
    /// flexIcon has no Cursors path declared next to it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexIconName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexIcon");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexIconValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IBeamCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.IBeam");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexIBeamName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexIBeam");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexIBeamValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaitCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.WaitCursor");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexHourglassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexHourglass");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexHourglassValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(11L);

    /// <summary>
    /// flexDefault is the only value of 0; DefaultCursorName follows it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexDefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexDefault");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexDefaultValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Default");

    /// <summary>
    /// MousePointer is held as a property-name string among the cursor groups, not as part of any
    /// one group.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MousePointerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MousePointer");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexCustomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexCustom");

    /// <summary>
    /// 99 is the only value outside the range 0 to 15 in this set, and no Cursors path is declared
    /// next to flexCustom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexCustomValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(99L);

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrossCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Cross");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexCrossName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexCross");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexCrossValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Help");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexArrowQuestionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexArrowQuestion");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexArrowQuestionValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(14L);

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppStartingCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.AppStarting");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexArrowHourGlassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexArrowHourGlass");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexArrowHourGlassValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(13L);

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Arrow");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlexArrowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexArrow");

    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FlexArrowValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);

    /// <summary>
    /// The CachedCompound slots start as null. A reader that tests for null and then assigns builds
    /// the list once per process, as initialize does for FlexGridSettingsCompound.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound1 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound2 = null;

    /// <summary>
    /// Stays null until initialize runs with the feature on. It then holds the three-element list
    /// TextStyle, MergeCells, FillStyle. The null test is a reference comparison, so assigning null
    /// here makes the next such run build the list again.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FlexGridSettingsCompound = null;

    /// <summary>
    /// Like the slots around it, this field is public and writable, so any code that sets it
    /// changes what the next reader sees.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound3 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound4 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound5 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound6 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound7 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound8 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound9 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound10 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound11 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound12 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound13 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound14 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound15 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound16 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound17 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound18 = null;

    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound19 = null;

    /// <summary>
    /// The last of the cached slots; like the others it starts null.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound20 = null;

}
}
#pragma warning restore 109
