/*
 * Gathers symbol atoms from the Kablok parser's symbol table into public static fields, so other
 * code can use a field instead of calling getSymbol with a string. The alias Drive stands for
 * SymbolAtom and SymbolTable for the parser's table. Each field is typed Drive and filled by one
 * getSymbol call with a literal name. Within this file the lookups run in textual order, no later
 * than the first access to a static field. Because the class is partial, C# leaves unspecified the
 * order of these initializers relative to any in other parts of the class.
 */
using Drive=Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using SymbolTable=Zenletia.Kablok.Runtime.parser.SymbolTable;

public partial class SymbolCatalog
{
	/// <summary>
	/// Every member is static, so creating an instance neither triggers nor repeats any lookup
	/// beyond the one-time static initialization.
	/// </summary>
	/// <summary>
	/// All these initializers run once, in the order written, when the class is first used. A
	/// failing getSymbol call at that point surfaces as a type initialization error and leaves the
	/// whole class unusable. The fields are public and not readonly, so any caller can replace one
	/// and every other user will see the new atom.
	/// </summary>
	public static Drive ImportsSymbol =  SymbolTable.getSymbol("%imports");
	/// <summary>
	/// Only the string literal decides which atom getSymbol returns. A field can be renamed without
	/// effect on the lookup, but editing the literal looks up a different name.
	/// </summary>
	public static Drive FileOptionFunctorSymbol =  SymbolTable.getSymbol("file-option-functor");
	public static Drive ElementsSymbol =  SymbolTable.getSymbol("elements");
	public static Drive GenWfcImportsSymbol =  SymbolTable.getSymbol("gen-wfc-imports");
	public static Drive OptionsSymbol =  SymbolTable.getSymbol("options");
	/// <summary>
	/// The whole text, with "ci", "&lt;=" and the trailing "?", is passed as one literal name, and
	/// nothing here splits or normalizes it.
	/// </summary>
	public static Drive StringCiLessEqualSymbol =  SymbolTable.getSymbol("string-ci<=?");
	/// <summary>
	/// A name wrapped in asterisks, as here and for GenerateCsharpSymbol, is a different literal
	/// from the same word without them, so it is a separate lookup.
	/// </summary>
	public static Drive ActivexImportsSymbol =  SymbolTable.getSymbol("*activex-imports*");
	public static Drive UnitSymbol =  SymbolTable.getSymbol("%unit");
	/// <summary>
	/// StrSymbol ("str") and StringSymbol ("string") further down are looked up with different
	/// literals and are kept in separate fields.
	/// </summary>
	public static Drive StrSymbol =  SymbolTable.getSymbol("str");
	public static Drive GenerateCsharpSymbol =  SymbolTable.getSymbol("*generate-csharp*");
	public static Drive CurrentMigrationToNewNetPlatformSymbol =  SymbolTable.getSymbol("current-migration-to-new-net-platform?");
	public static Drive AddProjectReferenceSymbol =  SymbolTable.getSymbol("add-project-reference");
	public static Drive AddImportSymbol =  SymbolTable.getSymbol("add-import");
	public static Drive ReturnNamespaceSymbol =  SymbolTable.getSymbol("return-namespace");
	public static Drive GetMostLeftSymbol =  SymbolTable.getSymbol("get-most-left");
	public static Drive LeftMostClassNameSymbol =  SymbolTable.getSymbol("left-most-class-name");
	public static Drive ANamespaceSymbol =  SymbolTable.getSymbol("a-namespace");
	public static Drive GetRightSideSymbol =  SymbolTable.getSymbol("get-right-side");
	public static Drive CutUnsecureNamespaceSymbol =  SymbolTable.getSymbol("cut-unsecure-namespace");
	public static Drive SegmentReverseSymbol =  SymbolTable.getSymbol("segment-reverse");
	public static Drive CheckAliasNamespaceSymbol =  SymbolTable.getSymbol("check-alias-namespace");
	public static Drive AnyotherSymbol =  SymbolTable.getSymbol("anyother");
	public static Drive IsDesignModeSymbol =  SymbolTable.getSymbol("*is-design-mode*");
	public static Drive GeneratingRescueSymbol =  SymbolTable.getSymbol("*generating-rescue*");
	/// <summary>
	/// "id" here and "&amp;id" in AmpIdSymbol differ only by the leading ampersand and are separate
	/// lookups. The same holds for "type?" against "&amp;type".
	/// </summary>
	public static Drive IdSymbol =  SymbolTable.getSymbol("id");
	/// <summary>
	/// CutNamespaceIdSymbol, CutNamespaceTypeSymbol and CutNamespaceSymbol use three distinct
	/// literals, so each field holds its own lookup.
	/// </summary>
	public static Drive CutNamespaceIdSymbol =  SymbolTable.getSymbol("cut-namespace-id");
	public static Drive ToImportSymbol =  SymbolTable.getSymbol("to-import");
	public static Drive StringSymbol =  SymbolTable.getSymbol("string");
	public static Drive CutNamespaceTypeSymbol =  SymbolTable.getSymbol("cut-namespace-type");
	public static Drive CutNamespaceSymbol =  SymbolTable.getSymbol("cut-namespace");
	public static Drive AllSkeletonsLoadedSymbol =  SymbolTable.getSymbol("*all-skeletons-loaded*");
	public static Drive GetInfoSymbol =  SymbolTable.getSymbol("get-info");
	public static Drive GetModuleSymbol =  SymbolTable.getSymbol("get-module");
	public static Drive IsDefinedInAnyClassSymbol =  SymbolTable.getSymbol("is-defined-in-any-class?");
	public static Drive InheritanceTableSymbol =  SymbolTable.getSymbol("*inheritance-table*");
	public static Drive CurrentModuleNameSymbol =  SymbolTable.getSymbol("*current-module-name*");
	public static Drive GethashSymbol =  SymbolTable.getSymbol("gethash");
	public static Drive ParentSymbol =  SymbolTable.getSymbol("parent");
	public static Drive IsFromCurrentProjectSymbol =  SymbolTable.getSymbol("is-from-current-project?");
	/// <summary>
	/// The trailing "?" belongs to the literal, so "type?" and a plain "type" would be two
	/// different lookups.
	/// </summary>
	public static Drive TypeQuerySymbol =  SymbolTable.getSymbol("type?");
	public static Drive AmpTypeSymbol =  SymbolTable.getSymbol("&type");
	public static Drive ClassNameSymbol =  SymbolTable.getSymbol("class-name");
	public static Drive ClassIdSymbol =  SymbolTable.getSymbol("class-id");
	public static Drive ExistsSymbolInPrjSymbol =  SymbolTable.getSymbol("exists-symbol-in-prj?");
	/// <summary>
	/// This literal extends the previous one with "+first-time". The two fields are filled by
	/// separate getSymbol calls with different names.
	/// </summary>
	public static Drive ExistsSymbolInPrjFirstTimeSymbol =  SymbolTable.getSymbol("exists-symbol-in-prj+first-time?");
	public static Drive StacktraceSymbol =  SymbolTable.getSymbol("stacktrace");
	/// <summary>
	/// The literal is written as one lowercase word, and this code passes it unchanged, so a
	/// hyphenated spelling would be a different literal.
	/// </summary>
	public static Drive ExceptionMessageSymbol =  SymbolTable.getSymbol("exceptionmessage");
	public static Drive WcSymbol =  SymbolTable.getSymbol("wc");
	public static Drive InterfacesManagerSymbol =  SymbolTable.getSymbol("*interfaces-manager*");
	public static Drive CurrentImplementsSymbol =  SymbolTable.getSymbol("current-implements");
	public static Drive AmpUnresolvedTypeSymbol =  SymbolTable.getSymbol("&unresolved-type");
	public static Drive MemberNameSymbol =  SymbolTable.getSymbol("member-name");
	public static Drive AmpIdSymbol =  SymbolTable.getSymbol("&id");
	public static Drive CurrentImplementTypeSymbol =  SymbolTable.getSymbol("current-implement-type");
	public static Drive SymbolTableSymbol =  SymbolTable.getSymbol("*symbol-table*");
	public static Drive GetDotTypeSymbol =  SymbolTable.getSymbol("get-dot-type");
	public static Drive EqualSymbol =  SymbolTable.getSymbol("equal?");
	public static Drive TmpAvoidCutNamespacesSymbol =  SymbolTable.getSymbol("tmp-avoid-cut-namespaces");
	public static Drive TryCatchSymbol =  SymbolTable.getSymbol("try-catch");
	public static Drive ExistsSymbolInCurrentClassSymbol =  SymbolTable.getSymbol("exists-symbol-in-current-class?");
	/// <summary>
	/// Initializers run in the order written, so "n2" is looked up before "n1" even though the
	/// field names suggest the opposite order.
	/// </summary>
	public static Drive N2Symbol =  SymbolTable.getSymbol("n2");
	public static Drive N1Symbol =  SymbolTable.getSymbol("n1");
	public static Drive ClassSymbol =  SymbolTable.getSymbol("class");
	public static Drive StringAppendSymbol =  SymbolTable.getSymbol("string-append");
	public static Drive SegmentIncludesSymbol =  SymbolTable.getSymbol("segment-includes?");
	public static Drive AnyoneSymbol =  SymbolTable.getSymbol("anyone");
	public static Drive ValidNamespaceSymbol =  SymbolTable.getSymbol("valid-namespace?");
	public static Drive ReverseStringsSymbol =  SymbolTable.getSymbol("reverse-strings");
	/// <summary>
	/// The reversed list and ListOfNamespacesToUseSymbol further down use different literals. This
	/// one is looked up first because it appears first.
	/// </summary>
	public static Drive ListOfNamespacesToUseReversedSymbol =  SymbolTable.getSymbol("*list-of-namespaces-to-use-reversed*");
	public static Drive NamespaceSymbol =  SymbolTable.getSymbol("namespace");
	public static Drive AddNamespaceToCutSymbol =  SymbolTable.getSymbol("add-namespace-to-cut");
	/// <summary>
	/// This literal differs from the two list-of-namespaces names above only in its last words, so
	/// it is a separate lookup.
	/// </summary>
	public static Drive ListOfNamespacesWithAliasSymbol =  SymbolTable.getSymbol("*list-of-namespaces-with-alias*");
	public static Drive StringGreaterEqualSymbol =  SymbolTable.getSymbol("string>=?");
	public static Drive AspSymbol =  SymbolTable.getSymbol("asp");
	public static Drive SegmentSortSymbol =  SymbolTable.getSymbol("segment-sort");
	public static Drive ListOfNamespacesToUseSymbol =  SymbolTable.getSymbol("*list-of-namespaces-to-use*");
	public static Drive NullQuerySymbol =  SymbolTable.getSymbol("null?");
	public static Drive SplitStringSymbol =  SymbolTable.getSymbol("split-string");
	/// <summary>
	/// The literal runs "justforcurrentproject" together without hyphens, and getSymbol receives
	/// exactly that spelling.
	/// </summary>
	public static Drive GetUserHintsJustForCurrentProjectSymbol =  SymbolTable.getSymbol("get-user-hints-justforcurrentproject");
	public static Drive HintSymbol =  SymbolTable.getSymbol("hint");
	public static Drive LoadCustomNamespacesSymbol =  SymbolTable.getSymbol("load-custom-namespaces");
	public static Drive CustomNamespacesSymbol =  SymbolTable.getSymbol("*custom-namespaces*");
	/// <summary>
	/// AvoidCutNamespacesSymbol is wrapped in asterisks while TmpAvoidCutNamespacesSymbol above is
	/// not, and the two literals also differ by the "tmp-" prefix.
	/// </summary>
	public static Drive AvoidCutNamespacesSymbol =  SymbolTable.getSymbol("*avoid-cut-namespaces*");
	public static Drive SegmentSymbol =  SymbolTable.getSymbol("segment");
	public static Drive CallxOperatorSymbol =  SymbolTable.getSymbol("callxoperator");
	public static Drive OriginalStructureSymbol =  SymbolTable.getSymbol("original-structure");
	public static Drive FunctorSymbol =  SymbolTable.getSymbol("functor");
	/// <summary>
	/// "rest" here and "new-rest" two lines below are different literals, each filling its own
	/// field.
	/// </summary>
	public static Drive RestSymbol =  SymbolTable.getSymbol("rest");
	public static Drive MapSegmentSymbol =  SymbolTable.getSymbol("map-segment");
	public static Drive NewRestSymbol =  SymbolTable.getSymbol("new-rest");
	public static Drive XSymbol =  SymbolTable.getSymbol("x");
	/// <summary>
	/// "eval" and "eval-depth-first" below are looked up separately, and the shorter name is
	/// resolved first.
	/// </summary>
	public static Drive EvalSymbol =  SymbolTable.getSymbol("eval");
	public static Drive ResultSymbol =  SymbolTable.getSymbol("result");
	public static Drive EvalDepthFirstSymbol =  SymbolTable.getSymbol("eval-depth-first");
	/// <summary>
	/// This is the last initializer in this part, so once it has run every field in the file holds
	/// its getSymbol result. The literal is passed exactly as spelled, so code that wants the same
	/// atom through getSymbol must use that exact spelling.
	/// </summary>
	public static Drive DeffIdentationSymbol =  SymbolTable.getSymbol("*deff-identation*");
}
