/*
 * Holds shared S-expression atoms for preprocessing-info code. The string atoms serve as lookup
 * keys, names, separators, log prefixes and message texts, the integer atoms cover -1 and 0
 * through 19, and the character atoms hold single letters and symbols. Three compound fields start
 * empty. All members are static, so every caller reads the same atom objects. None are readonly,
 * so any assignment to a field changes the value every later reader sees.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.PreprocessingInfo
{
    [System.Serializable]
	public partial class Constants
	{
		/// <summary>
		/// Each initializer runs once, when the type is first used, so repeated reads of a field
		/// return the same instance rather than a fresh atom.
		/// </summary>
		public static StringAtom ReadPropertyName = new StringAtom("ReadProperty");
        public static StringAtom UcPropertiesMapsInfoKey = new StringAtom("uc-properties-maps-info");
        /// <summary>
        /// Short separators kept as string atoms; they differ in type from the CharacterAtom fields
        /// further down, even where the text matches, as with DotString and CharDot.
        /// </summary>
        public static StringAtom ArrowString = new StringAtom("->");
        public static StringAtom PendingToTypeKey = new StringAtom("pendingToType");
        public static StringAtom TypeCorrectorInfoKey = new StringAtom("type-corrector-info");
        public static StringAtom ControlArrayInfoKey = new StringAtom("control-array-info");
        public static StringAtom IndexersInfoKey = new StringAtom("indexers-info");
        /// <summary>
        /// Both message texts end in ": ", so a full name appended directly reads as "...full name:
        /// X".
        /// </summary>
        public static StringAtom UnexpectedByRefParamMessage = new StringAtom("Unexpected byref-to-byval-param full name: ");
        public static StringAtom ByRefArgumentNotFoundMessage = new StringAtom("Could not find corresponding byref argument to correct in arguments info for: ");
        public static StringAtom ForceArgumentToByRefName = new StringAtom("ForceArgumentToByRef");
        public static StringAtom DashString = new StringAtom("-");
        public static StringAtom RegisterArgumentName = new StringAtom("RegisterArgument");
        public static StringAtom ByRefGraphName = new StringAtom("ByRefGraph");
        public static StringAtom AddDependencyName = new StringAtom("AddDependency");
        public static StringAtom ForceConstantToReadonlyName = new StringAtom("ForceConstantToReadonly");
        public static StringAtom RegisterConstantName = new StringAtom("RegisterConstant");
        public static StringAtom ConstantsGraphName = new StringAtom("ConstantsGraph");
        /// <summary>
        /// The key's leading '~' is the same character held by CharTilde.
        /// </summary>
        public static StringAtom UnresolvedEnumClassKey = new StringAtom("~unresolved-enum-class");
        /// <summary>
        /// The trailing '!' is part of the key text, so a lookup must include it to match.
        /// </summary>
        public static StringAtom MatchCaseKey = new StringAtom("match-case!");
        public static StringAtom CollectionName = new StringAtom("Collection");
        public static StringAtom EventKey = new StringAtom("event");
        /// <summary>
        /// Each integer atom wraps a long value. Nineteen down to Three are listed in descending
        /// order, so Nineteen holds 19L and Three holds 3L.
        /// </summary>
        public static IntegerAtom Nineteen = new IntegerAtom(19L);
        public static IntegerAtom Eighteen = new IntegerAtom(18L);
        public static IntegerAtom Seventeen = new IntegerAtom(17L);
        public static IntegerAtom Sixteen = new IntegerAtom(16L);
        public static IntegerAtom Fifteen = new IntegerAtom(15L);
        public static IntegerAtom Fourteen = new IntegerAtom(14L);
        public static IntegerAtom Thirteen = new IntegerAtom(13L);
        public static IntegerAtom Twelve = new IntegerAtom(12L);
        public static IntegerAtom Eleven = new IntegerAtom(11L);
        public static IntegerAtom Ten = new IntegerAtom(10L);
        public static IntegerAtom Nine = new IntegerAtom(9L);
        public static IntegerAtom Eight = new IntegerAtom(8L);
        public static IntegerAtom Seven = new IntegerAtom(7L);
        public static IntegerAtom Six = new IntegerAtom(6L);
        public static IntegerAtom Five = new IntegerAtom(5L);
        public static IntegerAtom Four = new IntegerAtom(4L);
        public static IntegerAtom Three = new IntegerAtom(3L);
        public static StringAtom SolutionFileKey = new StringAtom("SolutionFile");
        /// <summary>
        /// Together with Zero, One and Two declared later, this completes the range -1 to 19 with
        /// no gaps.
        /// </summary>
        public static IntegerAtom MinusOne = new IntegerAtom(-1L);
        /// <summary>
        /// The extension includes its leading dot, so appending it to a base name "proj" yields
        /// "proj.info".
        /// </summary>
        public static StringAtom InfoExtension = new StringAtom(".info");
        /// <summary>
        /// The C# escape "\\" produces a single backslash character, so this atom's text has length
        /// one.
        /// </summary>
        public static StringAtom BackslashString = new StringAtom("\\");
        /// <summary>
        /// Both log prefixes end in a space, so text appended after them is separated from the
        /// prefix.
        /// </summary>
        public static StringAtom ApplyAllProjectsLogPrefix = new StringAtom(">>>ppInfo-apply-all-projects ");
        public static StringAtom ApplyLogPrefix = new StringAtom(">>>ppInfo-apply ");
        public static StringAtom NativeVarRenamingsKey = new StringAtom("native-var-renamings");
        public static StringAtom DuplicatedTypesKey = new StringAtom("duplicated-types");
        public static StringAtom GlobalVarsKey = new StringAtom("global-vars");
        public static StringAtom ProjectTypeKey = new StringAtom("project-type");
        public static StringAtom EnumsQualificationTableKey = new StringAtom("enums-qualification-table");
        /// <summary>
        /// The '&amp;' belongs to the key text itself and must appear in any lookup that uses it.
        /// </summary>
        public static StringAtom SharedFilesNamespacesKey = new StringAtom("shared-files-namespaces-&-resxFullNames");
        public static StringAtom SharedFilesBridgeDataKey = new StringAtom("shared-files-bridge-data");
        public static StringAtom ArrayDimensionUsageKey = new StringAtom("array-dimension-usage");
        public static StringAtom TypesTableKey = new StringAtom("types-table");
        public static StringAtom TypeMapsTableKey = new StringAtom("type-maps-table");
        public static StringAtom MapsTableKey = new StringAtom("maps-table");
        public static StringAtom RenamingsKey = new StringAtom("renamings");
        public static StringAtom ArgumentsInfoKey = new StringAtom("arguments-info");
        public static StringAtom ConstantsInfoKey = new StringAtom("constants-info");
        public static StringAtom PublicClassesKey = new StringAtom("public-classes");
        public static StringAtom InterfaceInfoKey = new StringAtom("interface-info");
        public static StringAtom ClassesWithInterfaceKey = new StringAtom("classes-with-interface");
        public static StringAtom ProjectBinaryNameKey = new StringAtom("project-binary-name");
        public static StringAtom DotString = new StringAtom(".");
        /// <summary>
        /// Character atoms hold one char each. They include the dot and tilde characters that also
        /// start or separate text in the string atoms above.
        /// </summary>
        public static CharacterAtom CharS = new CharacterAtom('s');
        public static CharacterAtom CharT = new CharacterAtom('t');
        public static CharacterAtom CharN = new CharacterAtom('n');
        public static CharacterAtom CharV = new CharacterAtom('v');
        public static CharacterAtom CharE = new CharacterAtom('e');
        public static CharacterAtom CharTilde = new CharacterAtom('~');
        public static CharacterAtom CharDot = new CharacterAtom('.');
        public static StringAtom UserDefinedEventsKey = new StringAtom("user-defined-events");
        /// <summary>
        /// Zero, Two and One are declared apart from the other integers but belong to the same set
        /// of small integer atoms.
        /// </summary>
        public static IntegerAtom Zero = new IntegerAtom(0L);
        public static IntegerAtom Two = new IntegerAtom(2L);
        public static IntegerAtom One = new IntegerAtom(1L);
        public static StringAtom EmptyString = new StringAtom("");
        /// <summary>
        /// These three fields have no initializer, so they hold null until code assigns them.
        /// Reading them before that point gives null.
        /// </summary>
        public static Compound ByRefGraphInstance;
        public static Compound ConstantsGraphInstance;
        public static Compound SolutionInstance;
    }
}
