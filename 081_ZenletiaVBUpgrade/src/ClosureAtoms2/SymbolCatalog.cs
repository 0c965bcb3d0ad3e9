using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.ClosureAtoms2
{
	[Serializable()]
	public class SymbolCatalog
	{
		/// <summary>
		/// The public parameterless constructor does nothing and an instance holds no state, since
		/// every member is static. Constructing one still triggers the static initializers on first
		/// use of the type, so it can raise the same TypeInitializationException as reading a
		/// field.
		/// </summary>
		public SymbolCatalog() {}
		//Constant Definitions:
		///<summary>
		///Scheme Atom: 'vb-defaultfont
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultFontSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-defaultfont");
		///<summary>
		///Scheme Atom: 'vb-expression
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbExpressionSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-expression");
		///<summary>
		///Scheme Atom: 'vb-attribute
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAttributeSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-attribute");
		///<summary>
		///Scheme Atom: 'ruby-object
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyObjectSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-object");
		///<summary>
		///Scheme Atom: 'to-activex?
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToActiveXSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-activex?");
		///<summary>
		///Scheme Atom: &pretranslated
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated");
		///<summary>
		///Scheme Atom: 'vb-property
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropertySymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-property");
		///<summary>
		///Scheme Atom: 'vb-option
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOptionSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-option");
		///<summary>
		///Scheme Atom: '*format-expression*
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpressionSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
		///<summary>
		///Scheme Atom: 'get-expr
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExprSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
		///<summary>
		///Scheme Atom: &rem
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&rem");
		///<summary>
		///Scheme Atom: '&upgrade-todo
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&upgrade-todo");
		///<summary>
		///Scheme Atom: &seq
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
		///<summary>
		///Scheme Atom: 'comp-error-stat
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompErrorStatSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-error-stat");
		///<summary>
		///Scheme Atom: 'epair
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		///<summary>
		///Scheme Atom: 'num
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("num");
		///<summary>
		///Scheme Atom: 'error-num
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorNumSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("error-num");
		///<summary>
		///Scheme Atom: 'logm-syntax-parse-error
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmSyntaxParseErrorSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-syntax-parse-error");
		///<summary>
		///Scheme Atom: 'display-log
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DisplayLogSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("display-log");
		///<summary>
		///Scheme Atom: 'vb-compilation-error-comp
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCompilationErrorCompSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-compilation-error-comp");
		///<summary>
		///Scheme Atom: 'cons-segment
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegmentSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
		///<summary>
		///Scheme Atom: 'vb-declaration
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDeclarationSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-declaration");
		///<summary>
		///Scheme Atom: 'class-implementation
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassImplementationSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-implementation");
		///<summary>
		///Scheme Atom: 'i
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
		///<summary>
		///Scheme Atom: 'segment-ref
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRefSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-ref");
		///<summary>
		///Scheme Atom: 'elem
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElemSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem");
		///<summary>
		///Scheme Atom: 'elements
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementsSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elements");
		///<summary>
		///Scheme Atom: 'iter-n
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterNSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-n");
		///<summary>
		///Scheme Atom: 'opts
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptsSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("opts");
		///<summary>
		///Scheme Atom: 'decls
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclsSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls");
		///<summary>
		///Scheme Atom: 'attrs
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttrsSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attrs");
		///<summary>
		///Scheme Atom: 'divide-form
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideFormSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("divide-form");
		///<summary>
		///Scheme Atom: 'name
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		///<summary>
		///Scheme Atom: 'segment-includes?
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludesSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
		///<summary>
		///Scheme Atom: 'is-activex-common-property
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActiveXCommonPropertySymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex-common-property");
		///<summary>
		///Scheme Atom: '*activex-common-properties*
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveXCommonPropertiesSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-common-properties*");
		///<summary>
		///Scheme Atom: 'options
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionsSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("options");
		///<summary>
		///Scheme Atom: 'declarations
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclarationsSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
		///<summary>
		///Scheme Atom: 'attributes
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributesSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
		///<summary>
		///Scheme Atom: 'objects
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectsSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
		///<summary>
		///Scheme Atom: 'properties
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
		///<summary>
		///Scheme Atom: 'segment-reverse
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentReverseSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-reverse");
		///<summary>
		///Scheme Atom: 'divide-form2
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideForm2Symbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("divide-form2");
		///<summary>
		///Scheme Atom: 'empty-segment?
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		///<summary>
		///Scheme Atom: 'segment-length
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLengthSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		///<summary>
		///Scheme Atom: '>
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThanSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
		///<summary>
		///Scheme Atom: 'set-is-bit-exp
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsBitExpSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-bit-exp");
		///<summary>
		///Scheme Atom: &or
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&or");
		///<summary>
		///Scheme Atom: 'the-bit-or
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheBitOrSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-bit-or");
		///<summary>
		///Scheme Atom: 'number->string
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToStringSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
		///<summary>
		///Scheme Atom: '&sng-value
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SngValueSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sng-value");
		///<summary>
		///Scheme Atom: '&param-list
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		///<summary>
		///Scheme Atom: '&id
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		///<summary>
		///Scheme Atom: '&call
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		///<summary>
		///Scheme Atom: 'number?
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPredicateSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		///<summary>
		///Scheme Atom: 'font-charset-value2
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontCharsetValue2Symbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-charset-value2");
		///<summary>
		///Scheme Atom: 'null?
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicateSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		///<summary>
		///Scheme Atom: 'font-size-value
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontSizeValueSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-size-value");
		///<summary>
		///Scheme Atom: 'font-charset-value
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontCharsetValueSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-charset-value");
		///<summary>
		///Scheme Atom: '&long
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
		///<summary>
		///Scheme Atom: 'segment-minus
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentMinusSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");
		///<summary>
		///Scheme Atom: 'font-args
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontArgsSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-args");
		///<summary>
		///Scheme Atom: 'font-charset
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontCharsetSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-charset");
		///<summary>
		///Scheme Atom: 'props
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropsSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props");
		///<summary>
		///Scheme Atom: 'font-name
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontNameSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-name");
		///<summary>
		///Scheme Atom: 'process-font-props
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessFontPropsSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-font-props");
		///<summary>
		///Scheme Atom: '&pretranslated-exp
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedExpSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated-exp");
		///<summary>
		///Scheme Atom: 'get-type
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		///<summary>
		///Scheme Atom: 'new-type
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewTypeSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
		///<summary>
		///Scheme Atom: 'set-type
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetTypeSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");
		///<summary>
		///Scheme Atom: '&unresolved-type
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnresolvedTypeSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
		///<summary>
		///Scheme Atom: 'type
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		///<summary>
		///Scheme Atom: 'exp
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		///<summary>
		///Scheme Atom: 'vb-nosupported-font
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNoSupportedFontSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-nosupported-font");
		///<summary>
		///Scheme Atom: '&unsupported-font
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnsupportedFontSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unsupported-font");
		///<summary>
		///Scheme Atom: ':nop
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		///<summary>
		///Scheme Atom: ':id
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		///<summary>
		///Scheme Atom: 'to-res
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
		///<summary>
		///Scheme Atom: 'get-str
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStrSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
		///<summary>
		///Scheme Atom: '&default-font-name
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultFontNameSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-font-name");
		///<summary>
		///Scheme Atom: 'other
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
		///<summary>
		///Scheme Atom: 'size
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SizeSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");
		///<summary>
		///Scheme Atom: 'check-default-size
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckDefaultSizeSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-default-size");
		///<summary>
		///Scheme Atom: 'true-type-flag
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueTypeFlagSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("true-type-flag");
		///<summary>
		///Scheme Atom: 'other-font
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherFontSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-font");
		///<summary>
		///Scheme Atom: 'check-font-name
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckFontNameSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-font-name");
		///<summary>
		///Scheme Atom: 'val
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
		///<summary>
		///Scheme Atom: 'style
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StyleSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("style");
		///<summary>
		///Scheme Atom: 'eq?
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqPredicateSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eq?");
		///<summary>
		///Scheme Atom: 'number
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
		///<summary>
		///Scheme Atom: 'process-font-style
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessFontStyleSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-font-style");
		///<summary>
		///Scheme Atom: 'before
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeforeSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before");
		///<summary>
		///Scheme Atom: 'after
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AfterSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("after");
		///<summary>
		///Scheme Atom: 'prop
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
		///<summary>
		///Scheme Atom: 'default-flag
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultFlagSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-flag");
		///<summary>
		///Scheme Atom: 'value
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		///<summary>
		///Scheme Atom: 'process-font-property
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessFontPropertySymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-font-property");
		///<summary>
		///Scheme Atom: 'list
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
		///<summary>
		///Scheme Atom: 'itemdata
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemDataSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("itemdata");
		///<summary>
		///Scheme Atom: 'e2
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E2Symbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e2");
		///<summary>
		///Scheme Atom: 'e1
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E1Symbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e1");
		///<summary>
		///Scheme Atom: 'default-flag4
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultFlag4Symbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-flag4");
		///<summary>
		///Scheme Atom: 'default-flag3
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultFlag3Symbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-flag3");
		///<summary>
		///Scheme Atom: 'default-flag2
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultFlag2Symbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-flag2");
		///<summary>
		///Scheme Atom: 'default-flag1
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultFlag1Symbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-flag1");
		///<summary>
		///Scheme Atom: 's4
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S4Symbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");
		///<summary>
		///Scheme Atom: 's3
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3Symbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
		///<summary>
		///Scheme Atom: 's2
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		///<summary>
		///Scheme Atom: 's1
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		///<summary>
		///Scheme Atom: 'y
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		///<summary>
		///Scheme Atom: 'h
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("h");
		///<summary>
		///Scheme Atom: 'map-vertical-twips
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapVerticalTwipsSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-vertical-twips");
		///<summary>
		///Scheme Atom: 'w
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w");
		///<summary>
		///Scheme Atom: 'map-horizontal-twips
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapHorizontalTwipsSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-horizontal-twips");
		///<summary>
		///Scheme Atom: '&type
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpTypeSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		///<summary>
		///Scheme Atom: '&new
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&new");
		///<summary>
		///Scheme Atom: '&vb-prop
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop");
		///<summary>
		///Scheme Atom: 's0
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0Symbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
		///<summary>
		///Scheme Atom: 's
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		///<summary>
		///Scheme Atom: 'process-props
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessPropsSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-props");
		///<summary>
		///Scheme Atom: 'segment
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		///<summary>
		///Scheme Atom: 'callxoperator
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		///<summary>
		///Scheme Atom: 'original-structure
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		///<summary>
		///Scheme Atom: 'functor
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		///<summary>
		///Scheme Atom: 'rest
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		///<summary>
		///Scheme Atom: 'map-segment
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		///<summary>
		///Scheme Atom: 'new-rest
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		///<summary>
		///Scheme Atom: 'x
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		///<summary>
		///Scheme Atom: 'eval
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		///<summary>
		///Scheme Atom: 'result
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		///<summary>
		///Scheme Atom: 'eval-depth-first
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		///<summary>
		///Scheme Atom: '*deff-identation*
		///</summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
