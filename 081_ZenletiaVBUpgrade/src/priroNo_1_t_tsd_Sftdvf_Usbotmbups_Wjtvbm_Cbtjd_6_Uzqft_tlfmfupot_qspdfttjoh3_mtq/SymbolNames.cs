/*
 * Holds shared symbol and literal atoms for code that builds or inspects s-expressions.
 * SymbolNames resolves each symbol through SymbolTable.getSymbol from its exact text, and
 * AtomConstants wraps fixed integer and string values in atoms. Both classes keep everything in
 * public static fields, so callers read them directly rather than through instances. All of one
 * class's fields are initialized together, in declaration order, before any of them is first read.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh3_mtq {
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	/// <summary>
	/// The attribute marks the type for serialization, but the class declares no instance fields,
	/// so a serialized instance carries no data of its own and the static atoms are not part of it.
	/// </summary>
	[Serializable()]
	public class SymbolNames
	{
		/// <summary>
		/// The constructor does nothing, and an instance offers nothing that the static fields do
		/// not already give.
		/// </summary>
		public SymbolNames()
		{
		}
		/// <summary>
		/// Each field pairs a C# name with the exact text passed to getSymbol, so code that uses
		/// these symbols by text must use that text, not the field name.
		/// </summary>
		public static SymbolAtom GetWithoutLastParam = SymbolTable.getSymbol( "get-without-last-param" );
		public static SymbolAtom Before = SymbolTable.getSymbol( "before" );
		public static SymbolAtom VbArgument = SymbolTable.getSymbol( "vb-argument" );
		public static SymbolAtom LastArg = SymbolTable.getSymbol( "last-arg" );
		public static SymbolAtom GetLastParam = SymbolTable.getSymbol( "get-last-param" );
		/// <summary>
		/// The cmethodparaminfo- texts differ from their field names by that prefix. For example,
		/// ParamInfoGetName stands for "cmethodparaminfo-kgetname", with the k kept as written.
		/// </summary>
		public static SymbolAtom ParamInfoIsParamArray = SymbolTable.getSymbol( "cmethodparaminfo-isparamarray" );
		/// <summary>
		/// Several texts begin with an ampersand, such as "&amp;arg-paramarray", "&amp;byval" and
		/// "&amp;optional". The ampersand is part of the symbol text and must appear in any
		/// matching lookup.
		/// </summary>
		public static SymbolAtom ArgParamArray = SymbolTable.getSymbol( "&arg-paramarray" );
		public static SymbolAtom ParamInfoIsPtrParam = SymbolTable.getSymbol( "cmethodparaminfo-isptrparam" );
		public static SymbolAtom SetIsPtrParam = SymbolTable.getSymbol( "set-is-ptrparam" );
		public static SymbolAtom ParamInfoIsOutParam = SymbolTable.getSymbol( "cmethodparaminfo-isoutparam" );
		public static SymbolAtom SetIsOutParam = SymbolTable.getSymbol( "set-is-outparam" );
		public static SymbolAtom ParamInfoIsInParam = SymbolTable.getSymbol( "cmethodparaminfo-isinparam" );
		public static SymbolAtom SetIsInParam = SymbolTable.getSymbol( "set-is-inparam" );
		public static SymbolAtom ParamInfoGetName = SymbolTable.getSymbol( "cmethodparaminfo-kgetname" );
		public static SymbolAtom ParamInfoGetParamType = SymbolTable.getSymbol( "cmethodparaminfo-getparamtype" );
		public static SymbolAtom ParamInfoIsByRef = SymbolTable.getSymbol( "cmethodparaminfo-isbyref" );
		public static SymbolAtom ByValArg = SymbolTable.getSymbol( "&byval" );
		public static SymbolAtom ParamInfoIsOptional = SymbolTable.getSymbol( "cmethodparaminfo-isoptional" );
		public static SymbolAtom OptionalArg = SymbolTable.getSymbol( "&optional" );
		public static SymbolAtom ArgMarker = SymbolTable.getSymbol( "&arg" );
		public static SymbolAtom ArgsResult = SymbolTable.getSymbol( "argsresult" );
		public static SymbolAtom ConsSegment = SymbolTable.getSymbol( "cons-segment" );
		/// <summary>
		/// Operator symbols such as "-" and "&gt;" are held as plain symbols, resolved like any
		/// other name.
		/// </summary>
		public static SymbolAtom Minus = SymbolTable.getSymbol( "-" );
		public static SymbolAtom MethodInfoGetParam = SymbolTable.getSymbol( "cmethodinfo-getparam" );
		public static SymbolAtom ParamSymbol = SymbolTable.getSymbol( "param" );
		public static SymbolAtom IterN = SymbolTable.getSymbol( "iter-n" );
		public static SymbolAtom ParamsResult = SymbolTable.getSymbol( "params-result" );
		/// <summary>
		/// The field name and the text differ here, since LoopIndex resolves the one-letter symbol
		/// "i".
		/// </summary>
		public static SymbolAtom LoopIndex = SymbolTable.getSymbol( "i" );
		public static SymbolAtom MethodSymbol = SymbolTable.getSymbol( "method" );
		public static SymbolAtom MethodInfoGetNumParams = SymbolTable.getSymbol( "cmethodinfo-getnumparams" );
		public static SymbolAtom NumParams = SymbolTable.getSymbol( "num-params" );
		public static SymbolAtom BuildArgs = SymbolTable.getSymbol( "build-args" );
		public static SymbolAtom InterfaceInfoGetNumMethods = SymbolTable.getSymbol( "cinterfaceinfo-getnummethods" );
		public static SymbolAtom GreaterThan = SymbolTable.getSymbol( ">" );
		public static SymbolAtom InterfaceInfoGetOriginalClassName = SymbolTable.getSymbol( "cinterfaceinfo-getoriginalclassname" );
		public static SymbolAtom Events = SymbolTable.getSymbol( "events" );
		public static SymbolAtom InterfaceInfoGetClassName = SymbolTable.getSymbol( "cinterfaceinfo-getclassname" );
		/// <summary>
		/// Names wrapped in asterisks, such as "*current-library-name*" and "*processing-activex*",
		/// are resolved the same way, and the asterisks belong to the text.
		/// </summary>
		public static SymbolAtom CurrentLibraryName =
SymbolTable.getSymbol( "*current-library-name*" );
		public static SymbolAtom EventInterfaceInfo = SymbolTable.getSymbol( "&event-interface-info" );
		public static SymbolAtom BuildInterfaceInfo = SymbolTable.getSymbol( "build-interface-info" );
		public static SymbolAtom PropGet = SymbolTable.getSymbol( "&prop-get" );
		public static SymbolAtom PropLet = SymbolTable.getSymbol( "&prop-let" );
		public static SymbolAtom Kind = SymbolTable.getSymbol( "kind" );
		public static SymbolAtom LastParam = SymbolTable.getSymbol( "last-param" );
		public static SymbolAtom Params = SymbolTable.getSymbol( "params" );
		public static SymbolAtom PropSet = SymbolTable.getSymbol( "&prop-set" );
		public static SymbolAtom BuildProp = SymbolTable.getSymbol( "build-prop" );
		public static SymbolAtom Args = SymbolTable.getSymbol( "args" );
		public static SymbolAtom ArgList = SymbolTable.getSymbol( "&arg-list" );
		public static SymbolAtom Name = SymbolTable.getSymbol( "name" );
		public static SymbolAtom Type = SymbolTable.getSymbol( "type" );
		public static SymbolAtom Modifiers = SymbolTable.getSymbol( "modifiers" );
		public static SymbolAtom IsEqual = SymbolTable.getSymbol( "equal?" );
		public static SymbolAtom Renames = SymbolTable.getSymbol( "renames?" );
		public static SymbolAtom RenamesTo = SymbolTable.getSymbol( "&renames-to" );
		public static SymbolAtom SubDecl = SymbolTable.getSymbol( "&sub-decl" );
		public static SymbolAtom BuildSubDecl = SymbolTable.getSymbol( "build-sub-decl" );
		public static SymbolAtom IntegerMarker = SymbolTable.getSymbol( "&integer" );
		public static SymbolAtom ProcessingActiveX = SymbolTable.getSymbol( "*processing-activex*" );
		public static SymbolAtom ForceIntToShort = SymbolTable.getSymbol( "force-int-to-short" );
		public static SymbolAtom ReadFromString = SymbolTable.getSymbol( "read-from-string" );
		public static SymbolAtom ElemDesc = SymbolTable.getSymbol( "elemdesc" );
		public static SymbolAtom ElemDescGetName = SymbolTable.getSymbol( "celemdesc-getname" );
		public static SymbolAtom StringAppend = SymbolTable.getSymbol( "string-append" );
		public static SymbolAtom StrType = SymbolTable.getSymbol( "str-type" );
		public static SymbolAtom ElemDescToKtype = SymbolTable.getSymbol( "celemdesc->ktype" );
		public static SymbolAtom Segment = SymbolTable.getSymbol( "segment" );
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol( "callxoperator" );
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol( "original-structure" );
		public static SymbolAtom Functor = SymbolTable.getSymbol( "functor" );
		public static SymbolAtom Rest = SymbolTable.getSymbol( "rest" );
		public static SymbolAtom MapSegment = SymbolTable.getSymbol( "map-segment" );
		public static SymbolAtom NewRest = SymbolTable.getSymbol( "new-rest" );
		/// <summary>
		/// Operand resolves the one-letter symbol "x", so lookups by text must use "x".
		/// </summary>
		public static SymbolAtom Operand = SymbolTable.getSymbol( "x" );
		public static SymbolAtom Eval = SymbolTable.getSymbol( "eval" );
		public static SymbolAtom Result = SymbolTable.getSymbol( "result" );
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol( "eval-depth-first" );
		/// <summary>
		/// The symbol text is "*deff-identation*", spelled differently from the field name, and
		/// lookups must use the text exactly as written here.
		/// </summary>
		public static SymbolAtom DeffIndentation = SymbolTable.getSymbol( "*deff-identation*" );
	}
	/// <summary>
	/// Like SymbolNames, this class is marked serializable yet has only static members, so its
	/// instances carry no state.
	/// </summary>
	[Serializable()]
	public class AtomConstants
	{
		public AtomConstants()
		{
		}
		/// <summary>
		/// OneValue and ZeroValue hold integer atoms built from the long values 1L and 0L.
		/// </summary>
		public static IntegerAtom OneValue = new IntegerAtom( 1L );
		public static IntegerAtom ZeroValue = new IntegerAtom( 0L );
		/// <summary>
		/// The string atoms wrap literal text. DotString holds a single period, and GetKeyword,
		/// LetKeyword and SetKeyword hold the upper-case words "GET", "LET" and "SET".
		/// </summary>
		public static StringAtom DotString = new StringAtom( "." );
		public static StringAtom GetKeyword = new StringAtom( "GET" );
		public static StringAtom LetKeyword = new StringAtom( "LET" );
		public static StringAtom SetKeyword = new StringAtom( "SET" );
		/// <summary>
		/// CloseParen and OpenParen hold single parenthesis characters as string atoms, not as list
		/// structure.
		/// </summary>
		public static StringAtom CloseParen = new StringAtom( ")" );
		public static StringAtom OpenParen = new StringAtom( "(" );
		/// <summary>
		/// EmptyString wraps a zero-length string, so a caller that needs an empty string atom can
		/// reuse this one.
		/// </summary>
		public static StringAtom EmptyString = new StringAtom( "" );
	}
}
