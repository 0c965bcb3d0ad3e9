/*
 * Two classes are defined here. TrueDbGridSymbols is a bag of static atoms (method, property and
 * type-name strings plus small integers) and static Compound slots that start out null.
 * SSDataWidgets_B_ISSStyleSets is a closure whose apply accepts exactly one argument and binds it
 * into a new frame on top of the closure's environment. It then looks up the entry, inheritance,
 * type-maps and combine functions in that environment and builds three results from cached
 * argument lists. It hands those three results, in a fixed order, to combine. The cached lists are
 * static fields of GridMetadataConstants, built on the first call and reused afterwards.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTDpmvnot_drarovel
{
    /// <summary>
    /// Serializable marks instances for .NET serialization, but every member below is static, and
    /// static fields are never part of a serialized instance.
    /// </summary>
    [System.Serializable()]
    public class TrueDbGridSymbols
    {
        /// <summary>
        /// The constructor is empty and the class has no instance fields, so an instance carries no
        /// state; all values are reached through the type itself.
        /// </summary>
        public TrueDbGridSymbols()
        {
        }
        /// <summary>
        /// Each Compound field declared null here has no initializer in this class. The closure
        /// below uses the same pattern for its own cache fields, testing for null and building the
        /// list on first use.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedGridColumnExpr = null;
        /// <summary>
        /// Each StringAtom is created once, when the type is initialized, and is shared by every
        /// reader of the static field. Callers that reuse the field get the same atom object each
        /// time.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnNameName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnName");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedColumnListExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedRebindExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RebindName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexOfName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedVisibleExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedIndexOfExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedRemoveAtExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedAddExpr = null;
        /// <summary>
        /// A fully qualified type name held as a single string atom. The closure below passes atoms
        /// like this one as plain data inside argument lists rather than resolving them to a .NET
        /// Type.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayColumnTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedClearExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedColumnNameExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedDisplayColumnTypeExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedStringTypeExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedGetTypeExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedInsertExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempVarName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempVar");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTempVarExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedColumnExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCountExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        /// <summary>
        /// Upper-case names such as this one and TypeMapsKeyName, InheritanceName and
        /// ActiveXIntrinsicName match the key-style atoms that the closure below uses from
        /// GridMetadataConstants as entry keys.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnCollectionTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedItemExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellTextName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellText");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedDefaultPropertiesExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedColumnCollectionTypeExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCellTextExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockedName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locked");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignment");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedWidthExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedValueExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTextExpr = null;
        /// <summary>
        /// String atoms in this group hold the enumeration member names as text, so they can be
        /// placed into expression lists without referring to any enum type.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseColumnAlignmentName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignUseColumnAlignment");
        /// <summary>
        /// The IntegerAtom fields hold the small integers 0 through 3 as atoms, so code can place
        /// them directly into expression lists next to the string atoms.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ThreeValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedStyleExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellAlignCenterName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignCenter");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellAlignRightName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignRightJustify");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellAlignLeftName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignLeftJustify");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedLockedExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzCenterName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignCenterName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentCenter");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TwoValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzFarName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignRightName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentRight");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleHorzAlignmentName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.HorizontalAlignment");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzNearName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadingAlignmentName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.HorizontalAlignment");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayColumnsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayColumns");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignLeftName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentLeft");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKeyName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataColumnTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXIntrinsicName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedNearAlignExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedLeftAlignExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedHeadingAlignExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedHorzAlignStyleExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedRightAlignExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCenterAlignExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCaptionAlignmentValueExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCaptionAlignmentExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedDisplayColumnsExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSplitsExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedColumnsExpr = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTypeMapsExpr = null;
    }
}

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// A callable closure. apply checks that it got one argument and binds that argument in a new
    /// frame. It then evaluates three entry-building calls and returns what combine produces from
    /// them. Serializable lets the instance, including the base-class state, be serialized, but the
    /// static caches it fills are not part of that state.
    /// </summary>
    [System.Serializable()]
    public class SSDataWidgets_B_ISSStyleSets : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The environment goes to the ClosureAtom base, and apply later reads it as env. It is the
        /// parent onto which the argument frame is adjoined, so every symbol lookup in apply
        /// resolves through it.
        /// </summary>
        public SSDataWidgets_B_ISSStyleSets(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) :
            base(env)
        {
        }
        /// <summary>
        /// The result is combine applied to the list (intrinsicResult inheritanceResult
        /// typeMapsResult). Each element comes from an entry call, and inheritance and type maps
        /// first run a builder on a cached one-element list. The second parameter is not read here,
        /// and every nested apply call below passes null in that position.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // newenv is still null when it is handed to BindFirstArgument. That method never reads
            // its environment parameter, so the null has no effect on the frame it returns.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment newenv = null;
            // For args = (x), predTest is a frame binding ArgumentSymbol to x. For nil or for a
            // list of two or more elements, it is the shared empty stream.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable predTest = BindFirstArgument(args,newenv, globals);
            // The check compares by reference against the single theEmptyStream instance, which is
            // exactly what BindFirstArgument returns on failure.
            if (predTest == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Any argument count other than one ends here with a plain System.Exception. No
                // partial result is produced and the caches below are left untouched.
                throw new System.Exception("Map out the language");
            }
            // The head of the bound result is cast to Frame and adjoined to the closure's
            // environment. Lookups through newenv therefore see ArgumentSymbol first and fall back
            // to env for everything else.
            newenv = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)predTest.getHead());
            // combine is looked up first but is applied only at the very end, after the three
            // partial results exist.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable combine = newenv.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.SymbolAtoms.CombineSymbol);

            // This entry function handles the first of the three results: it gets the whole cached
            // list as its argument, with no key/value pair.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable intrinsicEntry = newenv.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.SymbolAtoms.EntrySymbol);
            // The cache is a static field shared by every instance of this closure and by any
            // other code that reads GridMetadataConstants. After the first call builds it, later
            // calls reuse the same Compound.
            if (global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.GridMetadataConstants.CachedActiveXToIntrinsicExpr == null)
            {
                // The inner Compound has nil as its tail, so the cached value is the two-element
                // list (ActiveXToIntrinsicName GridStyleCollectionTypeName).
                global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.GridMetadataConstants.CachedActiveXToIntrinsicExpr = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.GridMetadataConstants.ActiveXToIntrinsicName, new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.GridMetadataConstants.GridStyleCollectionTypeName, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            }
            // The entry is applied to the cached list directly. intrinsicResult becomes the first
            // element of the list passed to combine.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable intrinsicResult = intrinsicEntry.apply(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.GridMetadataConstants.CachedActiveXToIntrinsicExpr, null, globals);

            // The entry symbol is looked up again in the same newenv, once per section, instead of
            // reusing intrinsicEntry. Each of the three sections is therefore self-contained.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritanceEntry = newenv.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.SymbolAtoms.EntrySymbol);
            // The key atom becomes the first element of the pair passed to the entry function. Its
            // value is computed by the inheritance builder below.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp inheritanceKey = global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.GridMetadataConstants.InheritanceName;
            // The inheritance builder is the only function applied to the cached VbControlExtender
            // list, and its result becomes the value half of the pair.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritanceBuilder = newenv.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.SymbolAtoms.InheritanceSymbol);
            // Same lazy, shared static cache as above. A reassignment of the field elsewhere would
            // change what every later call passes to the builder.
            if (global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.GridMetadataConstants.CachedVbControlExtenderExpr == null)
            {
                // With a nil tail, this cache holds the one-element list
                // (VbControlExtenderIntrinsicName).
                global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.GridMetadataConstants.CachedVbControlExtenderExpr = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.GridMetadataConstants.VbControlExtenderIntrinsicName, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            // inheritanceValue is the builder's output for that one-element list. It must exist
            // before the pair can be formed on the next line.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritanceValue = inheritanceBuilder.apply(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.GridMetadataConstants.CachedVbControlExtenderExpr, null, globals);
            // The chained crossCons calls, ending in Compound.nil, form the list (inheritanceKey
            // inheritanceValue). That list is the entry function's only argument.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritanceResult = inheritanceEntry.apply(inheritanceKey.crossCons(inheritanceValue.crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

            // The third section repeats the inheritance pattern: a separate entry lookup, a key,
            // and a builder run on a cached one-element list.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMapsEntry = newenv.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.SymbolAtoms.EntrySymbol);
            // The type-maps key, taken from GridMetadataConstants, is the head of the second
            // key/value pair.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp typeMapsKey = global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.GridMetadataConstants.TypeMapsName;
            // The type-maps builder is resolved through newenv like the others. A binding for
            // TypeMapsSymbol must therefore be reachable from the closure's environment, or this
            // lookup's result is what gets applied.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMapsBuilder = newenv.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.SymbolAtoms.TypeMapsSymbol);
            // This cache is separate from the one used for the intrinsic call, although both are
            // built from GridStyleCollectionTypeName.
            if (global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.GridMetadataConstants.CachedGridStyleCollectionExpr == null)
            {
                // Here the type name stands alone as the one-element list
                // (GridStyleCollectionTypeName). In the intrinsic list it was instead the second
                // element after ActiveXToIntrinsicName.
                global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.GridMetadataConstants.CachedGridStyleCollectionExpr = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.GridMetadataConstants.GridStyleCollectionTypeName, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            // typeMapsValue comes from the builder and is paired with the key on the next line,
            // the same way inheritanceValue is.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMapsValue = typeMapsBuilder.apply(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.GridMetadataConstants.CachedGridStyleCollectionExpr, null, globals);
            // The list (typeMapsKey typeMapsValue) goes to the entry function, and its result
            // becomes the third element handed to combine.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMapsResult = typeMapsEntry.apply(typeMapsKey.crossCons(typeMapsValue.crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

            // Order matters to whatever combine does with its list. The call passes
            // (intrinsicResult inheritanceResult typeMapsResult), and the whole result of apply is
            // what combine returns.
            return combine.apply(intrinsicResult.crossCons(inheritanceResult.crossCons(typeMapsResult.crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// BindFirstArgument turns the argument list into a frame with one binding, or returns the
        /// empty stream when the list does not have exactly one element. The env parameter is not
        /// read anywhere in the body.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame starts as the empty PairFrame.nil. That value is never returned on its
            // own; it is either extended with one binding or discarded.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame arguments = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both tests are needed. exp must be non-nil and its tail must be nil, so (a) passes
            // while nil and (a b) both fail. For example, (a b) has cdr (b), which is not nil.
            if (((exp!=global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr==global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The single element exp.car is cast to Flowable and bound under ArgumentSymbol.
                // addBinding returns the extended frame, which replaces the empty one.
                arguments = arguments.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel.SymbolAtoms.ArgumentSymbol, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // The frame itself is returned in the Flowable slot. apply then compares it
                // against the empty stream and takes its head as the Frame to adjoin.
                return arguments;
            }
            // The shared theEmptyStream instance is returned on failure, because apply tests for
            // that exact object by reference.
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
