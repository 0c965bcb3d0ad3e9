/*
 * Gathers named symbol atoms in one place: the class has no instance data, only public static
 * SymbolAtom fields, each initialized by passing a fixed text to the runtime parser's
 * SymbolTable.getSymbol. The initializers run once, in declaration order, during type
 * initialization, and none reads another field, so moving a declaration changes only when its
 * lookup happens. Texts are lower-case hyphenated words, sometimes marked with a leading colon or
 * ampersand, surrounding asterisks, a trailing question mark or an arrow, and field names recase
 * them into PascalCase. The recasing follows no single rule, so the literal text, not the name,
 * decides which atom each field receives.
 */
using System;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
	[Serializable]
	public partial class MigrationSymbols
	{
		/// <summary>
		/// The constructor sets nothing because the class declares no instance fields. Every symbol
		/// sits in a static field, shared by all instances and all callers, and present whether or
		/// not an instance is ever made. For the same reason the Serializable attribute carries no
		/// symbols with an instance: runtime serialization writes instance fields only, so a
		/// serialized MigrationSymbols holds nothing, and deserializing one restores nothing.
		/// </summary>
		public MigrationSymbols()
		{
		}

		/// <summary>
		/// Every field repeats one pattern: a SymbolAtom assigned from getSymbol called with a
		/// literal text. With no static constructor, the runtime may run these initializers at any
		/// moment before the first read of a static field, but it runs them exactly once and makes
		/// other threads wait until they finish, so no reader sees an unassigned field. The text
		/// 'vb-subscripts' here is separate from '&amp;subscripts' in AmpSubscripts and
		/// 'subscripts' in Subscripts further down, so each of the three is its own lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubscripts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-subscripts");
		/// <summary>
		/// Plain texts map to field names by capitalising each hyphen-separated word and dropping
		/// the hyphens, so 'vb-declaration' becomes VbDeclaration. The reverse does not hold,
		/// because some texts run words together with no hyphen. Code that builds a text from a
		/// field name, or searches for one, should use the literal text in the initializer.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-declaration");
		/// <summary>
		/// None of these fields is readonly or const, so any code that can see the class can assign
		/// a different atom to one. Every later reader then gets the assigned atom rather than the
		/// one getSymbol returned, and nothing in the class puts the original back.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCustomMappingToSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-custom-mapping-to-sub-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheFinalResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-final-result");
		/// <summary>
		/// Surrounding asterisks are dropped from the field name, so CurrentClassEventNameList is
		/// looked up under the starred '*current-class-event-name-list*'. When a bare text with the
		/// same words also has a field, the starred one needs a different name, as
		/// CreateReturnStatementsGlobal and ProjectNameGlobal show.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassEventNameList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-event-name-list*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Delegates = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("delegates");
		/// <summary>
		/// A leading colon becomes a Key suffix: ':vb-delegate-decl' gives VbDelegateDeclKey.
		/// HandlesKey, ConstructorKey, RemKey, FuncallKey, DotKey, IdKey and the modifier keys
		/// further down are formed the same way, so a field ending in Key usually means a
		/// colon-prefixed text. EqualsKey is the exception.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDelegateDeclKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-delegate-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConvertingSharedFilesBridgeElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-converting-shared-files-bridge-element*");
		/// <summary>
		/// Here the Is prefix comes from the text itself, which begins with 'is-'. The trailing
		/// question mark leaves no trace in the name. Elsewhere the scheme varies: IsOptional gets
		/// its Is from the question mark alone, while Body and EventDeclaration keep
		/// question-marked texts with no Is at all.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAnEventDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-an-event-declaration?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkDeadCodeForMethodDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mark-dead-code-for-method-declaration");
		/// <summary>
		/// CreateReturnStatementsGlobal and CreateReturnStatements share their words but not their
		/// texts. The first is looked up under the asterisk-wrapped form and the second under the
		/// bare form, so they are two separate getSymbol calls, and swapping the fields at a call
		/// site changes which atom the caller receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateReturnStatementsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*create-return-statements*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateReturnStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-return-statements");
		/// <summary>
		/// Both the Set prefix and the inner Is come straight from the text's words. The question
		/// mark at the end is dropped, so this name alone does not show that the text carries one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsThisAInheritClassImplementation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-this-a-inherit-class-implementation?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateExplicitInterfaceDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-explicit-interface-decls?");
		/// <summary>
		/// Its counterparts, GetLeftSide for 'get-left-side' and LeftSide for 'left-side', are
		/// declared much further down. The declarations are not grouped by stem, so related symbols
		/// can sit far apart, and searching for the text is the dependable way to find every field
		/// built on it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateExplicitInterfaceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-explicit-interface-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsAbstractClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements-abstract-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsMethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements-method-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-name");
		/// <summary>
		/// The text 'body?' ends in a question mark, but the field is plain Body with no Is prefix,
		/// unlike IsOptional or IsByval. The name does not tell which texts carry the mark, so the
		/// initializer has to be read to know the exact lookup text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body?");
		/// <summary>
		/// Three fields share this word: Handles for the bare 'handles', HandlesKey for ':handles'
		/// and HandlesNames for 'handles-names'. Each is a separate getSymbol call with its own
		/// text, so names that look alike still stand for different lookups and cannot be used in
		/// place of one another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Handles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":handles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles-names");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingAForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-form?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivexComponentsManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-components-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateClientCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-client-code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
		/// <summary>
		/// Here the field name does not follow the text. Its first word differs from the text's
		/// leading 'crsprojectinfo', and the fields ending in GetStartupModule and SetStartupModule
		/// with that same first word do the same. A search for the field's words will not find the
		/// text, nor the reverse.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoGetOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getoption");
		/// <summary>
		/// Several texts begin with 'logm-': this one, LogmMainFinishesPrjEnd,
		/// LogmFunReturnsCommondialog, LogmMethodMayNeedBeReplaced and LogmCommentLine. Each field
		/// keeps that prefix as the single word Logm, so searching for 'logm-' finds the whole set
		/// by text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmSubMainNotCalled = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-sub-main-not-called");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*forms-table*");
		/// <summary>
		/// An arrow inside a text becomes the word To, so 'hashtable-&gt;segment' gives
		/// HashtableToSegment, and CompleteNameToExp follows the same rule for
		/// 'complete-name-&gt;exp'. Texts that begin with an arrow are named differently, as
		/// ArrowRes and TypeDefinitionArrow show.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashtableToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hashtable->segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmMainFinishesPrjEnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-main-finishes-prj-end");
		/// <summary>
		/// An ampersand inside the text, as in 'log-&amp;-get-ewi', becomes the word And. A leading
		/// ampersand elsewhere becomes the prefix Amp, as in AmpSeq. The same character therefore
		/// yields two different spellings, depending on where it stands in the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogAndGetEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-&-get-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrateEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrate-event");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeneratingStatistics = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generating-statistics*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-reference");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDefinedInMappingEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isdefinedinmappingevents?");
		/// <summary>
		/// Short names such as M here, and En, Ecn, S, X, Sch, S1, S2 and Res elsewhere, are
		/// recased from texts just as short. M's text ends in a question mark that the field name
		/// drops, so writing 'm' alone would look up a different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom M = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-event-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom En = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("en");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetComponentId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-component-id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ecn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ecn");
		/// <summary>
		/// The starred '*migrating-event*' has a -backup twin, MigratingEventBackup. It also
		/// differs from MigrateEvent's 'migrate-event' both in the verb form and in the asterisks,
		/// so the three fields are three separate lookups that must not be interchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigratingEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*migrating-event*");
		/// <summary>
		/// 'newenum' is a single word in the text, so the field capitalises only its first letter:
		/// Newenum, not NewEnum. ChangeNewenumToGetenumerator does the same with 'getenumerator'.
		/// Guessing a text from a conventional .NET spelling of these words would give a text no
		/// field uses.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsANewenumForCollections = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-newenum-for-collections?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeNewenumToGetenumerator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-newenum-to-getenumerator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-decl");
		/// <summary>
		/// Punctuation with no letter counterpart is spelled out as a word. '^t' becomes CaretT,
		/// and the lone '^' further down becomes Caret. The character in the text, not the word in
		/// the name, is what getSymbol receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretT = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^t");
		/// <summary>
		/// 'wbitemevent' is one unhyphenated word in the text, yet the field splits it as
		/// WbitemEvent with a capital E. That is the opposite of Newenum, so neither case predicts
		/// how another run-together text will be cased.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAWbitemEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-wbitemevent?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoYouHaveThisEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("do-you-have-this-event?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamedCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renamed-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInterfaceMemberTypeInInterfaceInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-interface-member-type-in-interface-info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceFunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-fun-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Properties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
		/// <summary>
		/// Some texts run words together with no hyphens, as this one does. The field still splits
		/// them into capitalised words, so those capitals have no match in the text.
		/// CurrentProjectUsesHelp, NotEmptyProjectHelpFile, IsStartupModule and
		/// VbArgumentKeepInternalProperties work the same way, and a lookup by text must use the
		/// unbroken lower-case form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateAdditionalLinesWhenTypesAccessed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generateadditionallineswhentypesaccessed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingTypeDeclInitialization = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-type-decl-initialization*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetImplicitDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-implicit-declarations");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentProjectUsesHelp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("currentprojectuseshelp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEmptyProjectHelpFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("notemptyprojecthelpfile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentProjectHelpFilename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-project-help-filename*");
		/// <summary>
		/// ':=' begins with a colon and so takes the Key suffix as AssignKey, with the operator
		/// spelled out as Assign. Its neighbour in meaning, EqualsKey, does not follow this
		/// pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddHelpSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-help-support");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStartupModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isstartupmodule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stmts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultantBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DisposableObjsCollection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*disposable-objs-collection*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SequenceDepthCounter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*sequence-depth-counter*");
		/// <summary>
		/// This is distinct from TranslatingProp, whose starred text stops at 'prop'. Only
		/// TranslatingProp has a matching -backup field, TranslatingPropBackup, so this text has no
		/// backup counterpart in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatingPropGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*translating-prop-get*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultantArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MustRecordMethodTypeAccesses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*must-record-method-type-accesses*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypesAccessedInCurrentMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*types-accessed-in-current-method*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotifyDeclaredVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("notify-declared-var");
		/// <summary>
		/// A text with both asterisks and a question mark loses both in the name, and the Is comes
		/// from the text's own first word. The backup field IsCurrentSubAFunctionBackup adds
		/// '-backup' after the closing asterisk, not inside it, so the backup text is the full
		/// starred text plus the suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentSubAFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-current-sub-a-function?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmFunReturnsCommondialog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-fun-returns-commondialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentSubScopeStatic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-current-sub-scope-static?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StmtOptArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt-opt-arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom After = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("after");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMainMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ismainmethod?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoGetStartupModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getstartupmodule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartupModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("startup-module");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
		/// <summary>
		/// A plus sign inside the text becomes the word Plus: 'sw-feature+default-property' gives
		/// SwFeaturePlusDefaultProperty. The sign, not the word, is part of the lookup text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeaturePlusDefaultProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+default-property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPublicModifierIfNotPresent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-public-modifier-if-not-present");
		/// <summary>
		/// AmpSeq and SeqKey name the same word with different leading marks, '&amp;seq' and
		/// ':seq', and they are separate lookups. Every other Amp field in the class takes its
		/// prefix from a leading ampersand in the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeAttributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code-attributes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InternalAttributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("internal-attributes");
		/// <summary>
		/// The stem 'ppinfo' is kept as the single word Ppinfo. PpinfoConstructor and
		/// PpinfoPutTypeMap use bare texts without asterisks, so among the fields on this stem only
		/// this one is looked up under a starred text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoTypesTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ppinfo-types-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-type-name");
		/// <summary>
		/// Three texts are built on 'with-events': the starred '*with-events-table*' here, the bare
		/// 'with-events-segment' in WithEventsSegment, and '&amp;with-events' in AmpWithEvents
		/// further down. The marks differ, so each one is a separate lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*with-events-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("with-events-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceReturnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-return-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Class = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Method = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResetLocalScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-local-scope");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubEventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-event-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentSubAnEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-current-sub-an-event?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeToActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-type-to-activex?");
		/// <summary>
		/// This begins a run of twelve texts ending in '-backup'. Each adds that suffix to a text
		/// that another field here looks up; for example '*current-event-args*-backup' extends the
		/// text of CurrentEventArgs. CurrentSubBackup, declared later on its own, follows the same
		/// rule. Nothing ties a backup text to its base text, so changing one leaves the other as
		/// it is.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentEventArgsBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-event-args*-backup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigratingEventBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*migrating-event*-backup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentSubScopeStaticBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-current-sub-scope-static?*-backup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DisposableObjsCollectionBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*disposable-objs-collection*-backup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SequenceDepthCounterBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*sequence-depth-counter*-backup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentArgsEwisBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-args-ewis*-backup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingSubBodyBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-sub-body*-backup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentSubAFunctionBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-current-sub-a-function?*-backup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatingPropBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*translating-prop*-backup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubNameBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*-backup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubEventNameBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-event-name*-backup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentSubAnEventBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-current-sub-an-event?*-backup");
		/// <summary>
		/// Category and Editor have counterparts whose texts begin with 's-', namely SCategory and
		/// SEditor, and Procdata pairs the same way with SProcdata. The single letter becomes its
		/// own capitalised word, so SCategory is looked up under 's-category', not 'scategory'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Category = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("category");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Editor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("editor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SCategory = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s-category");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SEditor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s-editor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSplit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-split");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SProcdata = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s-procdata");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Appearance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("appearance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Browser = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("browser");
		/// <summary>
		/// Texts built on 'id' come in several forms: Id for 'id', IdKey for ':id', AmpId for
		/// '&amp;id' and IdSub for 'id-sub'. Each is a different text and therefore a separate
		/// field, and ProcId, ProcedureId and HelpId add still more variants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Procdata = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("procdata");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPrivate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-private?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Desc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("desc");
		/// <summary>
		/// The bare word 'default' is held under DefaultWord rather than Default. IsDefault holds
		/// 'default?', DefaultValue holds 'default-value', and HasDefaultValue holds
		/// 'default-value?', where the question-marked form takes a Has prefix instead of Is. So
		/// the field prefix cannot be used to rebuild the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultWord = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attrs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attrs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Browsable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("browsable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessInternalAttributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-internal-attributes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-declaration");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem");
		/// <summary>
		/// ProcId is looked up under 'proc-id' and ProcedureId under 'procedure-id', two texts
		/// rather than one spelled two ways. The fields HelpId and HelpIdSub that follow hide a
		/// further difference described there.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("proc-id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcedureId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("procedure-id");
		/// <summary>
		/// HelpId is looked up under 'help-id', but HelpIdSub under 'helpid-sub', with no hyphen
		/// between help and id. The two field names hide that difference, so a text written from
		/// the field names would not match either one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("help-id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpIdSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("helpid-sub");
		/// <summary>
		/// '&amp;vb-attribute' here and 'vb-attribute' in VbAttribute differ only by the leading
		/// ampersand. The Amp prefix is the only sign of it in the name, so the two fields must not
		/// be swapped.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVbAttribute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-attribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Description = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("description");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-sub");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DescSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("desc-sub");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessSubAttributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-sub-attributes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedNameForInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-renamed-name-for-interface");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Imps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-implements");
		/// <summary>
		/// Both texts end in a question mark and differ only by the leading 'set-'. Neither field
		/// carries an Is prefix, so only the initializer shows that both lookups include the mark.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetProcessOnErrorGoto = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-process-on-error-goto?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessOnErrorGoto = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-on-error-goto?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddTopLevelDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-top-level-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TopLevelDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("top-level-decls");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label-statements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
		/// <summary>
		/// This run-together text also ends in a question mark, which, as with IsMainMethod's
		/// 'ismainmethod?', leaves no mark in the field name. The text has no hyphens anywhere, so
		/// 'always-rename-main-method?' would be a different lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AlwaysRenameMainMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alwaysrenamemainmethod?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceArgTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-arg-types");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsAClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements-a-class?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberHasExternalCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-has-external-correction?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpFunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceMemberCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-member-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-declaration?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentEventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-event-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentEventArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-event-args*");
		/// <summary>
		/// A static field named GetType hides the GetType method that every class inherits from
		/// object. Inside this class, and in member access through any expression typed as
		/// MigrationSymbols, the name GetType finds this field. Getting an instance's runtime type
		/// therefore means calling GetType through a reference typed as object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInterfaceImplementedByClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-interface-implemented-by-class?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-args");
		/// <summary>
		/// Numbered texts such as 'arg-rest2', 'rest2' and 'rest1' keep their digit at the end of
		/// the field name. ArgRest2 and Rest2 differ only by the 'arg-' word, and ArgRest1 further
		/// down completes the pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgRest2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-rest2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgName1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddByrefUserHint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-byref-user-hint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadUserHints = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-user-hints");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		/// <summary>
		/// Modifiers2 and Modifiers1 are declared apart and out of numeric order, and Modifiers for
		/// the bare 'modifiers' comes much later. Only the digit separates their texts, so a
		/// missing or wrong digit selects a different atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementedArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implemented-arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgRest1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-rest1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgName2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");
		/// <summary>
		/// Three texts deal with 'com-interop': this question-marked one, 'force-to-com-interop' in
		/// ForceToComInterop, and 'force-types-to-com-interop' in ForceTypesToComInterop. Each is a
		/// separate lookup, and here the Is prefix comes from the text's own first word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsForcedToComInterop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-forced-to-com-interop?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementedArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implemented-args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MergeArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("merge-args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgumentKeepInternalProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbargumentkeepinternalproperties");
		/// <summary>
		/// Here the field adds an Is prefix that the text lacks: the text is just 'optional?'.
		/// IsByval ('byval?'), IsNull ('null?'), IsEqual ('equal?'), IsString ('string?') and
		/// IsDefault ('default?') are formed the same way, unlike IsAnEventDeclaration, whose text
		/// itself begins with 'is-'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOptional = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("optional?");
		/// <summary>
		/// Argname, for 'argname', and ArgName, for 'arg-name', differ only in the case of one
		/// letter. C# treats them as two fields, and their texts differ by a hyphen, so a typo in
		/// the capital silently selects the other symbol. ArgName1 and ArgName2 build on the
		/// hyphenated form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Argname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type");
		/// <summary>
		/// '&amp;void-arg' is separate from '&amp;void' in AmpVoid. The two share a leading word,
		/// and nothing but the trailing Arg in the field name keeps them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVoidArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void-arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyDeftypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-deftypes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplicitDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implicit-declarations");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnotherBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("another-body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImplicitVarsToBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-implicit-vars-to-body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpOptional = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&optional");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLiteralValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-literal-value");
		/// <summary>
		/// Digits inside a text stay where they are in the field name: 'vb6-ref' gives Vb6Ref. The
		/// hyphen after the digit is dropped along with the others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbNative = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-native?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNative = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-native?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Implements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("project-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-scope");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyRules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-rules");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentArgsEwis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-args-ewis*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveRepeatedItems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-repeated-items");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-array?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-complete-name");
		/// <summary>
		/// Unlike MigratingEvent, the starred '*migrating-args*' has no matching -backup text here,
		/// so the backup run does not cover every starred text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigratingArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*migrating-args*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingSubBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-sub-body*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpdateSubDeclTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("update-sub-decl-types");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Brackets = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("brackets");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingAWebclass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-webclass?*");
		/// <summary>
		/// The text runs 'nameinurl' together, yet the field splits it as NameInUrl. Only the
		/// hyphen between 'wc' and the rest appears in the text, so '*wc-name-in-url*' would be a
		/// different lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WcNameInUrl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wc-nameinurl*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsUpgradingMsg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-upgrading-msg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsUpdateStatus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-update-status");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatingProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*translating-prop*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingANativeDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-native-declaration?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmMethodMayNeedBeReplaced = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-method-may-need-be-replaced");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScopeInfoManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*scope-info-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-scope");
		/// <summary>
		/// '*current-sub*-backup' extends the text of CurrentSub. It sits apart from the other
		/// -backup fields, and CurrentSub itself is declared after it. That order does no harm,
		/// because each initializer passes only its own literal to getSymbol and reads no other
		/// field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubBackup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub*-backup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetImplementerInterfaceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-implementer-interface-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFullInterfaceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-full-interface-name");
		/// <summary>
		/// The text differs from IsTypeToActivex's 'is-type-to-activex?' only by the inserted
		/// 'complete-name'. Both end in a question mark that both names drop.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeCompleteNameToActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-type-complete-name-to-activex?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceTypeDots = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce-type-dots");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddGlobalSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-global-sub");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterNativeMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-native-method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StoreAccessModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("store-access-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeDefaultValuesOptionalParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-default-values-optional-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-element");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInActivexLib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-in-activex-lib");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variant-activex");
		/// <summary>
		/// The 'seg-' prefix is the only difference from ReviewDeftypes's 'review-deftypes', so
		/// SegReviewDeftypes and ReviewDeftypes are two lookups that differ in one leading word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegReviewDeftypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seg-review-deftypes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReviewDeftypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("review-deftypes");
		/// <summary>
		/// '&amp;uint32' keeps its digits at the end, giving AmpUint32. The ampersand becomes the
		/// Amp prefix as usual.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUint32 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&uint32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExtendsVbControlExtender = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-extends-vbcontrolextender");
		/// <summary>
		/// Digits inside a run-together word stay in place, so 'vb6activex' becomes Vb6Activex. The
		/// field copies the text's spelling letter for letter, and a lookup has to use exactly that
		/// spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVb6ActivexToInstrinsic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb6activex-to-instrinsic?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeArgsOleColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-args-ole-color");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetMappingOleColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-mapping-ole-color");
		/// <summary>
		/// This starred text has no Global suffix in its field name, because no field holds a bare
		/// 'apply-code-improvements'. The suffix appears only where the plain name is already
		/// taken.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCodeImprovements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*apply-code-improvements*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CsharpPreprocessOptionalArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("csharp-preprocess-optional-args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDeclsToInterfaceInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-decls-to-interface-info");
		/// <summary>
		/// 'getdefaultpropallsources' and GetMapAllSources's 'getmapallsources' are run-together
		/// texts that share the 'allsources' ending. Their field names split them into words the
		/// texts do not contain. DefaultProperties nearby is looked up under the starred,
		/// hyphenated '*default-properties*' instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdefaultpropallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*default-properties*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckImplementingMemberToPreprocess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-implementing-member-to-preprocess");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadingUserSkeletons = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*loading-user-skeletons*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefiningAClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*defining-a-class*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-classes*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoSetStartupModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-setstartupmodule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub*");
		/// <summary>
		/// 'byval?' and '&amp;byval' share the word but differ in their marks. The question mark
		/// becomes an Is prefix and the ampersand an Amp prefix, which is what keeps IsByval and
		/// AmpByval distinct.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsByval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byval?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpByval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddTypeForcedToPublic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-type-forced-to-public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessNativeArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-native-args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		/// <summary>
		/// EqualsKey is looked up under a bare '=' with no colon, so the Key suffix here does not
		/// mean a colon-prefixed text, unlike AssignKey with ':='. Code that rebuilds texts from
		/// field names would wrongly give ':=' or ':equals' for this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsFromDeclare = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params-from-declare");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryNameFromDeclare = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("library-name-from-declare");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AliasNameFromDeclare = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alias-name-from-declare");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfacesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*interfaces-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetImplementsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-implements-string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CorrectArgTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("correct-arg-types");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddRenaming = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-renaming");
		/// <summary>
		/// The two texts share the 'extensibility-' start and end in 'remaning' and 'rename'. Each
		/// field keeps its text's spelling exactly, so they are separate lookups, and
		/// 'extensibility-renaming' matches neither.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensibilityRemaning = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extensibility-remaning");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensibilityRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extensibility-rename");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Context = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("context");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAccessLevel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-access-level");
		/// <summary>
		/// A digit and a trailing question mark appear together here. The digit stays in the field
		/// name and the mark is dropped, with no Is prefix added.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb7NameConflict = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb7-name-conflict?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConflictResolutionScheme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-conflict-resolution-scheme");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOverridableProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-overridable-prop?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsShadowableProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-shadowable-prop?");
		/// <summary>
		/// The stem 'pme' is kept as the word Pme in AmpPmeSignature, PmeName, PmeClass and
		/// GeneratePmeSignature. This one carries a leading ampersand; the others use bare texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPmeSignature = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pme-signature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-types");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("access-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParserRename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parser-rename");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckDeclCsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-decl-cs-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CsRenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cs-renamed-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckCaseSensitiveName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-case-sensitive-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Self = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("self");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeneratePmeSignature = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-pme-signature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSubSignature = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-sub-signature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubSignature = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-signature");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renamed-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-events*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
		/// <summary>
		/// The starred text becomes LocalRenames. No field holds a bare 'local-renames', so no
		/// Global suffix is needed to keep the name free.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LocalRenames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*local-renames*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingUsercontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-usercontrol?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAReservedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-reserved-name?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ren-result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renaming-table*");
		/// <summary>
		/// Texts built on 'renamed' include 'get-renamed-name' here,
		/// 'get-renamed-name-for-interface', 'renamed-name' and 'renamed-call'. Each has its own
		/// field, so the longer names are not aliases of the shorter ones.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-renamed-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-value");
		/// <summary>
		/// One stem yields three fields: 'set-inner-sub-decl', the question-marked
		/// 'is-inner-sub-decl?' and the bare 'inner-sub-decl'. They are declared together, and only
		/// the leading word and the mark separate them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInnerSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inner-sub-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInnerSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-inner-sub-decl?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-sub-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDefault = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAttribute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-attribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpInterfaceSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&interface-sub-decl");
		/// <summary>
		/// The starred '*default-sub-name*' is separate from 'sub-name' in SubName, and from the
		/// other 'default' texts described at DefaultWord.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*default-sub-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConvertingCurrentClassWithComVisibleFeature = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-converting-current-class-with-com-visible-feature?");
		/// <summary>
		/// ':funcall', ':attribute' and ':attribute-list' follow the colon-to-Key rule.
		/// 'attributes' in Attributes and 'attrs' in Attrs are separate plain texts, so
		/// AttributeKey is not the keyed form of either.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeToInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-to-interface");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
		/// <summary>
		/// Inside this class the simple name String binds to this field rather than to
		/// System.String from the using directive, because members of the enclosing class are found
		/// before imported types. Code added to the class that needs the string type has to write
		/// string or System.String.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom String = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
		/// <summary>
		/// 'empty-segment?' ends in a question mark but its field has no Is prefix. SegmentIncludes
		/// for 'segment-includes?' is named the same way, so both have to be read from the
		/// initializer.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbctrlFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbctrl-flag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ren-name");
		/// <summary>
		/// 'renames-to-name' here, 'renames?' in Renames and '&amp;renames-to' in AmpRenamesTo
		/// share a stem. Renames drops its question mark without an Is, and AmpRenamesTo takes the
		/// Amp prefix, so the three names look close but stand for three lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamesToName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames-to-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Renames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renames?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropOriginally = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-prop-originally?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpRenamesTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&renames-to");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		/// <summary>
		/// This stretch lists numbered texts from 'sub2' and 'args3' down to 'args1' and 'sub1',
		/// with 'arg22', 'arg21', 'arg12' and 'arg11' between. Each digit pair is part of its own
		/// text, so Arg12 and Arg21 are different symbols; AmpArg for '&amp;arg' is mixed into the
		/// run.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sub2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg22 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg22");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg21 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg21");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg12 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg12");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg11 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg11");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sub1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub1");
		/// <summary>
		/// The starred '*all-skeletons-loaded*' is separate from '*loading-user-skeletons*' in
		/// LoadingUserSkeletons. Both are starred texts without Global suffixes, since neither has
		/// a bare twin.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AllSkeletonsLoaded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*all-skeletons-loaded*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-enum?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-type");
		/// <summary>
		/// 'force-int-to-short', 'the-int' and '&amp;integer' all involve integer wording. Only the
		/// last has an ampersand, and its word is 'integer', not 'int', so AmpInteger does not
		/// match the stem of the other two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceIntToShort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-int-to-short");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheInt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-int");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		/// <summary>
		/// Four texts end in 'from-declare': 'vb-string-from-declare', 'set-is-from-declare',
		/// 'string-from-declare' and the question-marked 'is-from-declare?'. Next to them,
		/// '&amp;string' and '&amp;declare' are single ampersand words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbStringFromDeclare = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-string-from-declare");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsFromDeclare = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-from-declare");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringFromDeclare = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-from-declare");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromDeclare = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-declare?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDeclare = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&declare");
		/// <summary>
		/// The starred text becomes FactorizeNativeDeclarations with its asterisks dropped. It is a
		/// separate text from 'add-native-declaration' in AddNativeDeclaration, which is declared a
		/// few fields further on.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FactorizeNativeDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*factorize-native-declarations*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentCurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comment-current-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmCommentLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-comment-line");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnsafeNativeDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*unsafe-native-decls*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddNativeDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-native-declaration");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		/// <summary>
		/// The lone '^' is spelled out as Caret, pairing in form with CaretT for '^t'. The
		/// character is the text passed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		/// <summary>
		/// ':dot' becomes DotKey and ':id' becomes IdKey, while '&amp;dot' and '&amp;type-dot'
		/// become AmpDot and AmpTypeDot further down. The colon and ampersand forms of the same
		/// word are separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDefaultSafeNativeDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-default-safe-native-declaration");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigratedSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrated-sub");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradingSpecialNativeMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*upgrading-special-native-method*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempUpgradingSpecialNativeMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-upgrading-special-native-method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAny = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&any");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
		/// <summary>
		/// ':empty' is keyed by its colon as EmptyKey, and is separate from the question-marked
		/// 'empty-segment?' in EmptySegment. The shared word 'empty' does not make them
		/// interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":empty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPretranslatedExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated-exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		/// <summary>
		/// ':declare' and ':seq' sit next to each other. Their ampersand counterparts, AmpDeclare
		/// for '&amp;declare' and AmpSeq for '&amp;seq', are separate lookups declared elsewhere.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclareKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":declare");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ewis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewis");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub");
		/// <summary>
		/// Texts on 'sub-decl' appear as ':vb-sub-decl' here, 'sub-decl' in SubDecl,
		/// '&amp;sub-decl' in AmpSubDecl and 'sub-declaration' in SubDeclaration. Each field maps
		/// to exactly one of these, and the shared stem does not make them alias one another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddByvalToAsAnyParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-byval-to-as-any-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-decl");
		/// <summary>
		/// 'res' is separate from '-&gt;res' in ArrowRes, 'to-res' in ToRes and 'ren-result' in
		/// RenResult. The short field Res holds only the bare three-letter text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixIdentifierName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-identifier-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewLibName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-lib-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndEntity = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end-entity");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Contents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("contents");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start-variable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMapAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getmapallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Before = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NativeMapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("native-mapping");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetRoutineDeclare = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-routine-declare");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*report-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartRoutine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start-routine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArgList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RoutineName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("routine-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RoutineKind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("routine-kind");
		/// <summary>
		/// The starred '*inc-var-size*' and the plain 'old-inc-var-size' in OldIncVarSize differ by
		/// the 'old-' word as well as the asterisks. So, unlike CreateReturnStatementsGlobal,
		/// neither field needs a Global suffix to stay distinct.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncVarSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inc-var-size*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldIncVarSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-inc-var-size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubHeader = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-header");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lib-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Alias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alias");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSubscripts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&subscripts");
		/// <summary>
		/// ':dimensions' takes the Key suffix. It sits between '&amp;subscripts' and 'subscripts',
		/// which, together with 'vb-subscripts' at the top of the class, give three fields on the
		/// same word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Subscripts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("subscripts");
		/// <summary>
		/// From here most fields come in pairs of an ampersand text and a colon text. The pattern
		/// is loose: '&amp;not-shadowable' pairs with ':not-shadowable' with no suffix,
		/// '&amp;shadows' with ':shadows-modifier', and '&amp;not-inheritable-modifier' already has
		/// the suffix on the ampersand side. Whether a keyed partner ends in '-modifier' must be
		/// read from each initializer.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNotShadowable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&not-shadowable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotShadowableKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not-shadowable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNotOverridable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&not-overridable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotOverridableKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not-overridable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpShadows = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&shadows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShadowsModifierKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":shadows-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpOverrides = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&overrides");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverridesModifierKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":overrides-modifier");
		/// <summary>
		/// '&amp;module' has no colon counterpart in the class. ':final-modifier', declared right
		/// after '&amp;const', does not repeat the word 'const', so the ampersand-and-colon pairing
		/// is not a simple word match for these.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&module");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&const");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalModifierKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":final-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&global");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalModifierKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":global-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpStatic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&static");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticModifierKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":static-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNotInheritableModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&not-inheritable-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotInheritableModifierKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not-inheritable-modifier");
		/// <summary>
		/// '&amp;vb-fixed-string' and ':vb-fixed-string' are split by ArrowRes for '-&gt;res'.
		/// There the Arrow comes first in the name because the arrow leads the text, whereas
		/// HashtableToSegment spells an inner arrow as To.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVbFixedString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-fixed-string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbFixedStringKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-fixed-string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Size = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpWithEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-events");
		/// <summary>
		/// '&amp;default-prop' is partnered by ':vb-default-prop', whose text adds 'vb-'. The keyed
		/// name VbDefaultPropKey carries that extra word, so the pair's names differ in more than
		/// their prefix and suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDefaultProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-prop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDefaultPropKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-default-prop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLineIf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&line-if");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineIfKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":line-if");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNative = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&native");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NativeModifierKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":native-modifier");
		/// <summary>
		/// 'vb-access-modifier' has no leading mark, so despite the word Modifier this is not one
		/// of the keyed texts around it. It is also separate from 'vb-modifier' in VbModifier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAccessModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-access-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpFriend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&friend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FriendModifierKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":friend-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPrivate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&private");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateModifierKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":private-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPublic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicModifierKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":public-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpInternal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&internal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InternalModifierKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":internal-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lprint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lprint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-activex*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenamedActivexName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renamed-activex-name*");
		/// <summary>
		/// The Global suffix marks the starred '*project-name*', because ProjectName already holds
		/// the bare 'project-name'. Swapping the two fields would swap the texts looked up.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectNameGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardTypeOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-type-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoPutTypeMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-put-type-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Else = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AliasesTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*aliases-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Puthash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
		/// <summary>
		/// This field shares its simple name with the runtime class whose getSymbol every
		/// initializer calls. Within the class the bare name SymbolTable binds to this field, which
		/// is why each initializer, this one included, reaches getSymbol through the full namespace
		/// path. Shortening one to SymbolTable.getSymbol would make it a member access on this
		/// SymbolAtom field instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddGlobalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-global-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-types*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gethash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
		/// <summary>
		/// A leading '&gt;&gt;' is spelled Arrow at the end of the name, the opposite placement
		/// from ArrowRes for '-&gt;res'. So no single rule turns these field names back into their
		/// texts, and the initializer is the only reliable source.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDefinitionArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>type-definition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
		/// <summary>
		/// '&amp;vb-alias' is separate from 'alias' in Alias and from the starred '*aliases-table*'
		/// in AliasesTable. Only this one carries the 'vb-' word and the ampersand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVbAlias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-alias");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnythingElse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything-else");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-argument");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceToComInterop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-to-com-interop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypesToComInterop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-types-to-com-interop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgOptionalKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg-optional");
		/// <summary>
		/// Like String, this field's name shadows an imported type. Within the class the simple
		/// name Type means this atom, so System.Type has to be written in full there.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveOptionalAttributeFromByrefArguments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-optional-attribute-from-byref-arguments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// Unlike the other run-together texts, 'callxoperator' is not split into capitalised
		/// words. The field keeps a single capital, so a field name built by splitting the text
		/// would not match this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// Type initialization ends with this initializer. If getSymbol throws for any text in the
		/// class, the runtime raises a TypeInitializationException on the access that started
		/// initialization, and throws it again on every later access to any field. One failing text
		/// therefore leaves every symbol unreachable for the life of the application domain.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
