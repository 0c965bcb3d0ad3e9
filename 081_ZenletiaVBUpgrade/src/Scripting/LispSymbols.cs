/*
 * Keeps a set of Lisp symbol atoms in public static fields, each fetched once by passing a fixed
 * name string to the runtime parser's SymbolTable.getSymbol. The class has no instance state and
 * no methods, so other code reads these fields instead of repeating the lookup with a literal
 * string. The initializers run in the order written, when the class is first initialized, which
 * happens on first access to any of its static members. Names wrapped in asterisks follow the
 * common Lisp naming convention for global variables. The other names are plain words or carry
 * prefixes such as ">>" and "&".
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Scripting {
	/// <summary>
	/// Serialization covers instance fields only, so a serialized instance of this class carries
	/// none of these static atoms.
	/// </summary>
	[Serializable]
	public class LispSymbols {
		/// <summary>
		/// The "&gt;&gt;" prefix is part of the name passed in, so this name differs from
		/// "*symbol-table*", which the SymbolTable field uses. The two names are fetched by
		/// separate calls.
		/// </summary>
		public static SymbolAtom SymbolTableKey = SymbolTable.getSymbol(">>symbol-table");
		public static SymbolAtom BlockInheritanceRecursion = SymbolTable.getSymbol("*block-inheritance-recursion*");
		public static SymbolAtom DefaultProperties = SymbolTable.getSymbol("*default-properties*");
		public static SymbolAtom InheritanceTable = SymbolTable.getSymbol("*inheritance-table*");
		public static SymbolAtom ModuleTmpTable = SymbolTable.getSymbol("*module-tmp-table*");
		/// <summary>
		/// The "!" belongs to the looked-up name; leaving it out asks getSymbol for a different
		/// name.
		/// </summary>
		public static SymbolAtom SetOperator = SymbolTable.getSymbol("set!");
		public static SymbolAtom TypeList = SymbolTable.getSymbol("type-list");
		public static SymbolAtom TypeKeyword = SymbolTable.getSymbol("type");
		/// <summary>
		/// A member named SymbolTable hides the parser's SymbolTable type inside this class body.
		/// For that reason this initializer and every one after it reach the type through its full
		/// namespace path.
		/// </summary>
		public static SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom GetInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-info");
		public static SymbolAtom ModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module-name");
		public static SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
		public static SymbolAtom IterSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
		public static SymbolAtom WriteKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("write");
		public static SymbolAtom BasicSkeletonsLoaded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*basic-skeletons-loaded*");
		public static SymbolAtom BagKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
		public static SymbolAtom BasicGlobalTypesTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("basic-global-types-table");
		/// <summary>
		/// This name and the one in BasicLibraryTypesVar differ only by the asterisks, so they are
		/// two separate names passed to getSymbol.
		/// </summary>
		public static SymbolAtom BasicLibraryTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("basic-library-types");
		public static SymbolAtom BasicLibraryGlobals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("basic-library-globals");
		public static SymbolAtom LoadFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-file");
		/// <summary>
		/// Paired with BasicLibraryTypes by name. The asterisks make this a different string, so
		/// code should pick the field that matches the name it needs.
		/// </summary>
		public static SymbolAtom BasicLibraryTypesVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*basic-library-types*");
		public static SymbolAtom BasicLibraryGlobalsVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*basic-library-globals*");
		public static SymbolAtom GlobalTypesToBeProcessed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-types-to-be-processed*");
		public static SymbolAtom LocalTypesToBeProcessed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*local-types-to-be-processed*");
		/// <summary>
		/// These fields cover names for library, user and permanent user types and globals. Each
		/// string is distinct, so swapping two fields changes which name a caller gets.
		/// </summary>
		public static SymbolAtom LibraryTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-types*");
		public static SymbolAtom UserTypesPermanent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-types-permanent*");
		public static SymbolAtom UserGlobalsPermanent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-globals-permanent*");
		public static SymbolAtom UserTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-types*");
		public static SymbolAtom LibraryGlobals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-globals*");
		public static SymbolAtom UserGlobals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-globals*");
		public static SymbolAtom CurrentLibraryName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-library-name*");
		/// <summary>
		/// Uses the same "&gt;&gt;" prefix as SymbolTableKey. The prefix must stay on the string
		/// for the name to remain the same.
		/// </summary>
		public static SymbolAtom MultipleHashtableKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>multiple-hashtable");
		public static SymbolAtom CurrentClassDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-definition*");
		public static SymbolAtom ProcessingGlobalClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-a-global-class*");
		public static SymbolAtom DefiningAClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*defining-a-class*");
		public static SymbolAtom HasCurrentModuleDeftypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*has-current-module-deftypes*");
		/// <summary>
		/// The trailing "?" inside the asterisks is part of the name here and on the next field.
		/// Any code that builds these names as text must include it.
		/// </summary>
		public static SymbolAtom IsCurrentSubScopeStatic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-current-sub-scope-static?*");
		public static SymbolAtom IsCurrentSubAFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-current-sub-a-function?*");
		public static SymbolAtom DefaultSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*default-sub-name*");
		public static SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
		public static SymbolAtom SequenceDepthCounter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*sequence-depth-counter*");
		public static SymbolAtom GlobalConstsValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-consts-values*");
		/// <summary>
		/// Unlike most of the nearby fields, this name has no asterisks.
		/// </summary>
		public static SymbolAtom MakehashEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash-equal");
		public static SymbolAtom LocalConstsValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*local-consts-values*");
		public static SymbolAtom DeclaredVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*declared-vars*");
		public static SymbolAtom LocalScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*local-scope*");
		public static SymbolAtom ClassesMigToDiffClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*classes-mig-to-diff-class*");
		public static SymbolAtom NotSupportedClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*not-supported-classes*");
		public static SymbolAtom EnumToClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*enum-to-class*");
		/// <summary>
		/// The "&amp;" prefix on this field and on TypeDotKey is part of the looked-up name.
		/// Dropping it asks getSymbol for a different name.
		/// </summary>
		public static SymbolAtom IdKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static SymbolAtom TypeDotKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		public static SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static SymbolAtom EnumProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*enum-props*");
		public static SymbolAtom ConstToVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*const-to-var*");
		public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// Holds the one-letter name "x". Because it is a static field, every reader shares the
		/// same atom object stored here.
		/// </summary>
		public static SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		/// <summary>
		/// "eval-depth-first" and the "eval" name held by Eval are separate strings, so each gets
		/// its own lookup.
		/// </summary>
		public static SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer. It runs after all the fields above, in textual order,
		/// during type initialization.
		/// </summary>
		public static SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
