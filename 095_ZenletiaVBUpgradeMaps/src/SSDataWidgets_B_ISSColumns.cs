/*
 * Defines a callable closure that takes exactly one argument, binds it in a new frame, and returns
 * the result of combining several lookups. The closure adjoins that frame to its captured
 * environment, then looks up four functions by the keyword symbols m194, z1195, m198 and m200. It
 * calls z1195 three times, each time with an argument list that is built once and kept in
 * MappingCache. Two of those calls also include a value from m198 or m200. The three results are
 * passed together as one list to m194. The file also defines GridColumnMaps, which repeats
 * GridSymbolMaps' field set under another namespace.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using k_environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Instances are created with an environment, and apply resolves every function it calls
    /// through that environment, extended with the argument frame.
    /// </summary>
    [System.Serializable]
    public class SSDataWidgets_B_ISSColumns : ClosureAtom
    {
        /// <summary>
        /// The environment is handed to the base class. apply later reads it as env, the base of
        /// every lookup.
        /// </summary>
        public SSDataWidgets_B_ISSColumns(k_environment env) : base(env) { }
        /// <summary>
        /// apply reads only args. The exp parameter is never read, and each inner call below passes
        /// null for exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // env_0 is still null when it is passed to BuildBindings. That causes no problem
            // because BuildBindings never reads its env parameter.
            k_environment env_0 = null;
            Flowable value_2 = BuildBindings(args, env_0, globals);
            // BuildBindings returns the empty stream for anything but a one-element list, so calls
            // with () or (a b) end in a System.Exception here.
            if (value_2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            // The argument frame is taken from getHead and cast to Frame, then adjoined to the
            // captured environment. All lookups below go through env_0.
            env_0 = env.adjoin((Frame)value_2.getHead());
            // m194 is looked up first, but it is called last, with the three results built below.
            Flowable tmp3786 = env_0.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m194);
            Flowable tmp3787 = env_0.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1195);
            Compound tmp3790;
            // The list (z141 m196) is built on the first call only and then stored in a static
            // field. Every later call, from any instance, reuses that same Compound.
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.z1197 != null)
                tmp3790 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.z1197;
            else
            {
                tmp3790 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.z141, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.m196, Compound.nil)
);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.z1197 = tmp3790;
            }
            // This is the first result. The inner calls pass null for exp, just as apply itself
            // ignores exp.
            Flowable tmp3788 = tmp3787.apply(tmp3790, null, globals);
            // z1195 is looked up again instead of reusing tmp3787. Each lookup result serves
            // exactly one call.
            Flowable tmp3791 = env_0.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1195);
            StringAtom tmp3792 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.m44;
            Flowable tmp3793 = env_0.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m198);
            Compound tmp3794;
            // The one-element list (m46) is cached the same way, in MappingCache.z1199.
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.z1199 != null)
                tmp3794 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.z1199;
            else
            {
                tmp3794 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.m46, Compound.nil
);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.z1199 = tmp3794;
            }
            // This is the second result. m198's function runs first on (m46). C# evaluates that
            // inner argument before the outer call, and z1195's function then receives (m44, that
            // value).
            Flowable tmp3799 = tmp3791.apply(tmp3792.crossCons(tmp3793.apply(tmp3794, null, globals).crossCons(Compound.nil)), null, globals);
            Flowable tmp3795 = env_0.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1195);
            StringAtom tmp3796 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.m48;
            Flowable tmp3797 = env_0.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.m200);
            Compound tmp3798;
            // The one-element list (m196) is cached in z1201. It is a separate Compound from the
            // two-element list in z1197, even though both contain m196.
            if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.z1201 != null)
                tmp3798 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.z1201;
            else
            {
                tmp3798 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.m196, Compound.nil
);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.z1201 = tmp3798;
            }
            // The third result is computed here. m200's function runs on (m196), then z1195's
            // function runs on (m48, that value). The call order is therefore first result, second
            // result, m200, third z1195 call, and finally m194 on the list (first, second, third).
            // m194's result is returned unchanged.
            return tmp3786.apply(tmp3788.crossCons(tmp3799.crossCons(tmp3795.apply(tmp3796.crossCons(tmp3797.apply(tmp3798, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Builds the one-binding frame that apply adjoins. For (a) it returns a frame binding
        /// z1167 to a. For any other length it returns the empty-stream sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame resultFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test passes only when exp is non-empty and its cdr is nil, that is, for exactly
            // one element. For (a b) the cdr is not nil, so the else branch runs.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The element is cast to Flowable, so a car that is not a Flowable throws
                // InvalidCastException here.
                resultFrame = resultFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.KeywordSymbols.z1167, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return resultFrame;
            }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
    }
}
namespace Zenletia.VBUpgrade.Maps.ColumnSwapping
{
    /// <summary>
    /// GridColumnMaps has the same fields and initial values as GridSymbolMaps but its own static
    /// storage. Assigning a list here leaves the GridSymbolMaps field of the same name unchanged.
    /// </summary>
    [System.Serializable]
    public class GridColumnMaps
    {
        public GridColumnMaps(){}
        /// <summary>
        /// These slots start as null, and nothing in this class assigns them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CellSelectionList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SelectionValueList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SelectionStartList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SelectionLengthList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ColumnSwapList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ColumnSwapDefaultList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CellTypeList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ColumnSwapWithinList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ColumnSwapBlockedList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TypeMapList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound InheritanceList = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExtenderList = null;
        /// <summary>
        /// Each atom here is a new object, distinct from its counterpart in GridSymbolMaps even
        /// when the text is equal, so reference comparisons between the two classes' atoms see
        /// different objects.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelStartKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelLengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridCellTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColSwapWithinGroupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColSwapNotAllowedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColSwapDefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
