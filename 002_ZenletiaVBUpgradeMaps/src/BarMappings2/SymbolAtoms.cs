/*
 * Holds a fixed set of Kablok symbol atoms as public static fields. Each field is filled once,
 * during type initialization, by passing its spelled-out name to SymbolTable.getSymbol. Callers
 * then refer to a symbol through a field of this class instead of through its text. The class has
 * no methods, and its instances carry no state.
 */
using System;
using Zenletia.VBUpgrade;
namespace Zenletia.VBUpgrade.Maps.BarMappings2
{
    /// <summary>
    /// Serialization covers instance fields only, and this class has none, so a serialized instance
    /// carries none of the static symbols below.
    /// </summary>
    [System.Serializable()]
    public class SymbolAtoms
    {
        /// <summary>
        /// The constructor does nothing, and creating an instance is not needed to use the symbols:
        /// every field is reached through the type, as SymbolAtoms.Name.
        /// </summary>
        public SymbolAtoms()
        {
        }
        /// <summary>
        /// Static initializers run in the order they are written, before the first access to any
        /// static member. If getSymbol throws here, the failure surfaces as a
        /// TypeInitializationException, and the whole class stays unusable for the rest of the
        /// process.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @NullPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @GetLibraryName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-library-name");
        /// <summary>
        /// The C# field name and the symbol text are independent. Renaming AmpersandId changes
        /// nothing the runtime sees, while editing the string "&amp;id" changes which symbol the
        /// field holds.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @AmpersandId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @AmpersandTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        /// <summary>
        /// The surrounding asterisks are part of the string handed to getSymbol, not decoration
        /// added by this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @CurrentActivebarPopupBandNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-activebar-popup-band-names*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @PopupBandName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("popup-band-name");
        /// <summary>
        /// The field names spell out punctuation in words, so AssignSymbol holds the atom for ":=".
        /// To trace where a symbol is used in Kablok code, search for the quoted text rather than
        /// the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @AssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
        /// <summary>
        /// AmpersandEquals holds the atom for "&amp;=" and is a separate field from AssignSymbol,
        /// which holds ":=".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @AmpersandEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @ColonId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        /// <summary>
        /// The field name is longer than its symbol text: ArrowResult is looked up as "-&gt;res".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @ArrowResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @ColonDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @AmpersandDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @MemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @Instance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @ColonSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @GetRescueInstanceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-rescue-instance-name");
        /// <summary>
        /// This field and CurrentActivebarPopupBandNames are two distinct lookups with different
        /// names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @CurrentActivebarToolNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-activebar-tool-names*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @ColonConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        /// <summary>
        /// The @ prefix used on every field does not change its name. Type is not a reserved word,
        /// so code refers to this field as SymbolAtoms.Type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// The field is named with one letter and looks up the one-character name "x".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// As the last initializer, this one runs after every other field here has been assigned. A
        /// new field whose initializer reads another field must be placed below the one it reads,
        /// or it will see null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom @DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
