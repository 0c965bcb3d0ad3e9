/*
 * Provides a single static class whose public fields each hold a SymbolAtom. Each field is filled
 * by passing one fixed string literal to SymbolTable.getSymbol, and this happens once, when the
 * class is initialized. Other code can then use the field directly instead of repeating the lookup
 * by string. Many strings follow a symbolic-expression naming style: a leading percent sign, a
 * trailing question mark, starred names, or arrows such as "number->string". No initializer reads
 * another field, so the order of the declarations does not affect the values they get.
 */
using System;
using System.Reflection;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	/// <summary>
	/// The class has no instances and no instance fields; every member is a public static
	/// SymbolAtom. Because of that, the Serializable attribute carries no symbols when an object of
	/// this class is serialized. The C# field name does not always spell out its string:
	/// QualaraProjectInfoIsStandalone maps to "crsprojectinfo-isstandalone", CharC to "c", and
	/// TypeKey to "type". To find the field for a given symbol, search by the string literal rather
	/// than the field name. When adding a symbol, add a new field with its own literal. Changing an
	/// existing literal changes which symbol every user of that field receives.
	/// </summary>
	[Serializable()]
	public class SymbolRegistry{
		
		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileOptionFunctor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-option-functor");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Accessibility = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("accessibility");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PinvokeCommentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pinvoke-comment-statement");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromExitProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-exit-property?");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-statement");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%return");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-value");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributesAndArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes-and-args");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%with-events");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverloadsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%overloads");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-stats");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecimalMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%decimal");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecimalValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dec-value");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%single");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%sng-value");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%double");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dbl-value");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer?");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOrEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<=");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Struct1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("struct1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Struct2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("struct2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructFunctor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("struct-functor");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-element");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Module2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Structure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("structure");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Module1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-string");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("struct-name");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeStructurePublic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-%structure-public");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetClassMemberDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-class-member-declaration");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeUsedInPublicDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-type-used-in-public-decl");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elements");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arr");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeUsedInDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-type-used-in-decl");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharConstantMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%char-constant");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharC = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Char = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("char");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResChar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-char");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Start = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%int");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MyBase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mybase");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-side");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Anything = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableListFixed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable-list-fixed");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom M3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m3");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%string");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnvPostTranslation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*env-post-translation*");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Filename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filename");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Throw = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("throw");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tenv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tenv");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NamespaceAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("namespace");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MainclassInstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mainclass-instance");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assembly = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("assembly");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MyLoadCompiled = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("my-load-compiled");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefParamMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%ref-param");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PosDecrement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%pos--");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PosIncrement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%pos++");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideAssignMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/=");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplyAssignMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%*=");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubtractAssignMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-=");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddAssignMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+=");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Form = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stmts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmts");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Controls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("controls");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Control = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForElemMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%for-elem");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetSequenceEndingWithAspTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-sequence-ending-with-asp-tag");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seq");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewCodeBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-code-block");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AspTags = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp-tags");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Whatever = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("whatever");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractAspTags = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-asp-tags");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLines = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blank-lines");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitPropertyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exit-property");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFunctionMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exit-function");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSubMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exit-sub");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exit");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFinally = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finally?");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Finally = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finally");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-block");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetCommentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-comment-statement");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("void-stats");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-expr");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-expr");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Z = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Star = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Minus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNumeral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("numeral?");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PossibleSideEffectsIn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("possible-side-effects-in?");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r3");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom A2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom A1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat-opt");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-type");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDims = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-dims");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetDimensionsWithMagnitudes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-dimensions-with-magnitudes");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimensions");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveMagnitudesFromDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-magnitudes-from-dimensions");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarTypeParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-type-param-list");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%init-value");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vl2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vl2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheVarType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-var-type");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vl1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vl1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variable-elements");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-element");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVariableElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-variable-elements");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dimension-value");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyRangeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%empty-range");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sets2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sets2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sets1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sets1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gets2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gets2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gets1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gets1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetAttributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-attributes");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAttributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-attributes");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentUnique = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-unique");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attrs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attrs");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%colon");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MixingFiles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mixing-files*");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Header = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("header");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLineMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%blank-line");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stats2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stats1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-stats");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetFormName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-form-name");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureComVisible = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+com-visible");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatingComplusPrj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*translating-complus-prj*");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoIsStandalone = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-isstandalone");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualSign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%attribute");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%attribute-list");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Variable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variable");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementMethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implement-method-name");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c4");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Att4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("att4");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Replace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Att3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("att3");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InternalImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("internal-implements");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Att2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("att2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Att1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("att1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variable-rest");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom V2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom V1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c3");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Implements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-class-name");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var-name");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TermMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("term-method");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FalseMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%false");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%true");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverridableMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%overridable");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PartialMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%partial");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%static");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProtectedMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%protected");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%private");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassDestructorMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class-destructor");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Contents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("contents");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-name");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-method");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivexComponentsManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-components-manager*");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NeedsConstructorInternal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("needs-constructor-internal?");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FriendMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%friend");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassModules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*class-modules*");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom B = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BaseMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%base");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-call");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InvocationName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("invocation-name");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsReferenced = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("referenced?");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-item");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixClassInits = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-class-inits");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFixingClassInits = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-fixing-class-inits*");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%shared");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nop");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasClassConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-class-constructor?");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasInitializeMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-initialize-method?");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Base = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("base");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassConstructorMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class-constructor");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeConstructorsCallInitializeMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-constructors-call-initialize-method");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%upgrade-todo");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveMsg1047 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*remove-msg-1047?*");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom N = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom M2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m2");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom M1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-log");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionStrictMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-strict");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionPrivModMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-priv-mod");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionExplicitMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-explicit");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionCmpTxtMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-cmp-txt");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionCmpDatabaseMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-cmp-database");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionCmpBinMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-cmp-bin");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionBase0Marker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-base-0");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionBase1Marker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%option-base-1");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%implements");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%extends");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=>");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectCaseMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%select-case");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%valinarray");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%interface");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%finally");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PackageMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%package");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterOrEqualMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%>=");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOrEqualMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%<=");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%>");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%<");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%!=");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%==");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineIfMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%line-if");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%if");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%paren");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%catch");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConcatMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%concat");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exp-list");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEachMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%for-each");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%try");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%not");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%and");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%or");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusSimpMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%--simp");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusMinusSimpMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+-simp");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%*");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StarSimpMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%*-simp");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%module");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetPropertyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%set-property");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%get-property");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DummyStatementsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dummy-statements");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentOpenMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/*");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%enum");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnitMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%unit");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%for");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallExplicitMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call-explicit");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%property");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StructureMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%structure");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable-list");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");

		// SymbolAtom declaration.
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");	

	}

}
