/*
 * Builds two groups of shared, pre-made atoms for the Kablok s-expression runtime when each type
 * is first used, so other code can reuse them instead of building them again. ClassSymbols holds
 * symbol atoms, and each one is fetched once from SymbolTable.getSymbol by its exact name.
 * ComAttributeAtoms holds string, integer and character atoms made with new, plus seventeen
 * compound slots that start empty. All members are public static and not readonly, so every reader
 * shares one value per field, and any assignment is seen by all later readers. Instances of either
 * class carry no state.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dpn_wjtjcmf_mtq
{
	/// <summary>
	/// Serialization only covers instance fields, and neither class has any, so a serialized
	/// instance carries none of these atoms; they come back from type initialization in the
	/// receiving process.
	/// </summary>
	[System.Serializable()]
	public class ClassSymbols
	{
		/// <summary>
		/// The empty instance constructor does nothing, because every member is static and reached
		/// through the class name, not through an instance.
		/// </summary>
		public ClassSymbols ()
		{
		}
		/// <summary>
		/// Static field initializers run in the order they are written, at or before the first
		/// access to a static field of this class, so each getSymbol call here runs once per
		/// process. The text passed in must match the wanted symbol name exactly, character by
		/// character, including case and any punctuation.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attrs2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("attrs2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attrs1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("attrs1");
		/// <summary>
		/// The hyphenated names "before-ext" and "after-ext" are separate texts from the plain
		/// "before" and "after" that appear further down, so they come from separate getSymbol
		/// calls.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeforeExtSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("before-ext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AfterExtSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("after-ext");
		/// <summary>
		/// A trailing question mark is part of the name text. "must-impl-serviced-comp?" and
		/// "impl-serviced-component?" on a later line are two different names and must not be
		/// swapped.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MustImplServicedCompSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("must-impl-serviced-comp?");
		/// <summary>
		/// The names on this run of lines start with a percent sign. The field names mark them as
		/// keyword symbols, and the percent sign is part of the text looked up.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PartialKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%partial");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FriendKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%friend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%static");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProtectedKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%protected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%private");
		/// <summary>
		/// "modifier" and "parents" have no percent sign, so they are separate names from the
		/// percent-prefixed ones around them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("parents");
		/// <summary>
		/// "class-rest" and "new-class-rest" are distinct names, and "rest" and "new-rest" on later
		/// lines are two more distinct names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("class-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewClassRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("new-class-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplServicedComponentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("impl-serviced-component?");
		/// <summary>
		/// "addcomplus" here and "*add-complus*" in AddComplusGlobalSymbol differ both in the
		/// asterisks and in the hyphen, so they are two unrelated lookups. Pick the field whose
		/// text matches the name being used.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddComplusSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("addcomplus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("string?");
		/// <summary>
		/// The asterisks wrapping this name are part of its text; a lookup without them names a
		/// different symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WritingStubsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("*writing-stubs-or-native-classes?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringContainsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("string-contains?");
		/// <summary>
		/// "class-name" here and "classname" in ClassNameNoDashSymbol differ only by the hyphen,
		/// yet they are separate symbol names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("class-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArtificialClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("artificial-class?");
		/// <summary>
		/// "comvisibleattributeprop" and "*com-visible-attribute*" in ComVisibleAttributeSymbol are
		/// different texts, so they give different atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComVisibleAttributePropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("comvisibleattributeprop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%interface");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%enum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLineKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%blank-line");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PackageKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%package");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%true");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComVisibleAttributeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("*com-visible-attribute*");
		/// <summary>
		/// This is the longest name in the table. Any change to its spelling changes which symbol
		/// the field refers to.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConvertingComVisibleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("is-converting-current-class-with-com-visible-feature?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestAttrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("rest-attr");
		/// <summary>
		/// Three similar names are kept apart: "new-attr" here, "newattr" in NewAttrNoDashSymbol
		/// and "new-attribute" in NewAttributeSymbol. Each field must be paired with the exact text
		/// its user needs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewAttrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("new-attr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttrValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("attr-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassAttributesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("class-attributes");
		/// <summary>
		/// The short names "s2" to "s4" are declared here, while "s0" and "s1" are declared further
		/// down. All five are separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("s3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S4Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("s4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreatableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("creatable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertingComExposableClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("*converting-com-exposable-class*");
		/// <summary>
		/// The plus sign is part of this name's text, as are its hyphens.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureComVisibleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("sw-feature+com-visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("*switchable-feature-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOnSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("is-feature-on?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasTransactionAttributeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("has-transaction-attribute?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddProjectReferenceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("add-project-reference");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImportSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("add-import");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("other");
		/// <summary>
		/// "checkcomvisible" is written as one lowercase word with no hyphens, unlike most names in
		/// this table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckComVisibleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("checkcomvisible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("s0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("s1");
		/// <summary>
		/// The leading ampersand is part of the name, so "&amp;vb-attribute" and "vb-attribute"
		/// would be looked up as different names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAttributeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("&vb-attribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendsKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%extends");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddComplusGlobalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("*add-complus*");
		/// <summary>
		/// Names with a trailing question mark, such as "null?", "string?" and "equal?", are kept
		/// as written, question mark included.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("null?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewAttrNoDashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("newattr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%attribute");
		/// <summary>
		/// "empty-segment?" and "segment" are separate names, as are "progidseg" and "guidseg"
		/// below, which have no hyphen.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WcSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("wc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeforeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("before");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AfterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("after");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("epair");
		/// <summary>
		/// "progidseg" and "guidseg" here differ from "progid" and "guid" further down, so each
		/// pair gives two atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProgIdSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("progidseg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GuidSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("guidseg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TransactionOptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("transactionoption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("equal?");
		/// <summary>
		/// "key", "transaction", "guid" and "progid" are plain lowercase names. The mixed-case
		/// strings with similar wording in ComAttributeAtoms are string atoms, not symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("key");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TransactionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("transaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GuidSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("guid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProgIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("progid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetUserHintsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("get-user-hints");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComInfoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("cominfo");
		/// <summary>
		/// The hyphen-free "classname" is the second class-name variant; see ClassNameSymbol for
		/// the hyphenated one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassNameNoDashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("classname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("*project-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("complete-name");
		/// <summary>
		/// "addadditionalcominfo" has no hyphens, while "append-additional-com-attr" and
		/// "*additional-com-attrs*" below are hyphenated. All three are distinct names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddAdditionalComInfoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("addadditionalcominfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewAttributeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("new-attribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("%attribute-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttrsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("attrs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdditionalComAttrsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("*additional-com-attrs*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendAdditionalComAttrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("append-additional-com-attr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("segment");
		/// <summary>
		/// "callxoperator" is written as one unbroken lowercase word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("x");
		/// <summary>
		/// "eval" and "eval-depth-first" are two separate names; "result" between them is a third.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("eval-depth-first");
		/// <summary>
		/// The name text is kept exactly as spelled here; changing the letters would look up a
		/// different symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("*deff-identation*");
	}
    [System.Serializable()]
    public class ComAttributeAtoms
    {
        /// <summary>
        /// Like ClassSymbols, this class has only static members, so its empty constructor sets
        /// nothing.
        /// </summary>
        public ComAttributeAtoms()
        {
        }
		/// <summary>
		/// Each initializer here calls new, so two fields with equal text would still be two
		/// separate atom objects.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpgradeSupportAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("UpgradeSupport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedFilesBridgeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("SharedFilesBridge");
		/// <summary>
		/// "ComVisible", "Guid", "ProgId" and "ClassInterface" are short names of attributes in
		/// System.Runtime.InteropServices, and "AutoDual" is a member name of ClassInterfaceType.
		/// The namespace text itself is in InteropServicesNamespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComVisibleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ComVisible");
		/// <summary>
		/// The transaction option names come in pairs: a qualified "TransactionOption.X" string
		/// atom, followed by an IntegerAtom built from a long literal. The values as declared are
		/// RequiresNew 4, Supported 3, Required 2 and NotSupported 1, and NoneOptionValue below
		/// holds 0.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequiresNewOptionNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("TransactionOption.RequiresNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom RequiresNewOptionValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (4L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SupportedOptionNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("TransactionOption.Supported");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SupportedOptionValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (3L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RequiredOptionNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("TransactionOption.Required");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom RequiredOptionValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (2L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotSupportedOptionNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("TransactionOption.NotSupported");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NotSupportedOptionValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (1L);
		/// <summary>
		/// The names starting with "VB_" are attribute names found in VB6 class modules. They are
		/// kept as exact-case string atoms so the text can be compared or written as is.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMtsTransactionModeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("VB_MTSTransactionMode");
		/// <summary>
		/// NoneOptionValue has no paired name atom, unlike the four option values above it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NoneOptionValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbExposedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("VB_Exposed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbCreatableAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("VB_Creatable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbGlobalNameSpaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("VB_GlobalNameSpace");
		/// <summary>
		/// Both namespace strings are fully qualified and have no trailing dot; DotString holds the
		/// separator on its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnterpriseServicesNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.EnterpriseServices");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InteropServicesNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.Runtime.InteropServices");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("VB_Name");
		/// <summary>
		/// The plus sign at the end is part of this prefix text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JustComPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("JUSTCOM+");
		/// <summary>
		/// "TransactionOption" and "Transaction" are separate atoms, apart from the qualified
		/// option names above, which already include the "TransactionOption." prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionOptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("TransactionOption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransactionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Transaction");
		/// <summary>
		/// Full type name of the serviced-component base class, given with its namespace so it can
		/// be written without needing a separate import.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ServicedComponentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("System.EnterpriseServices.ServicedComponent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GuidName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("Guid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoDualName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("AutoDual");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassInterfaceTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ClassInterfaceType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassInterfaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ClassInterface");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProgIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("ProgId");
		/// <summary>
		/// The message text starts with the same word as ComSupportName, followed by two colons.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserHintFormatError = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("COMSupport::wrong user hint format");
		/// <summary>
		/// A CharacterAtom rather than a one-character string, so anything comparing against it
		/// must use a character value, not a string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom HintSeparatorChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom (';');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComSupportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("COMSupport");
		/// <summary>
		/// A single period as a string atom, separate from the character atom above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("");
		/// <summary>
		/// These seventeen compound fields, CachedCompound1 through CachedCompound17, start as
		/// null, and nothing in this class assigns them. Any reader must handle null until
		/// something stores a compound in the field, and because the fields are static, a stored
		/// compound is shared by every later reader.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound1 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound2 = null;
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
    }
}
