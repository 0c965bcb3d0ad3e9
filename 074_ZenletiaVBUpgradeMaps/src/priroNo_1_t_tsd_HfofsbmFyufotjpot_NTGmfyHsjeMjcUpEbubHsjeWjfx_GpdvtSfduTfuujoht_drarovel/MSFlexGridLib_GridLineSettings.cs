/*
 * Holds interned symbols and shared string and compound atoms for a mapping, plus three closures
 * that the evaluator calls with a single argument. Each closure's apply first calls its binder
 * method, which puts the lone argument in a fresh frame under one symbol or returns the empty
 * stream. apply then joins that frame onto the captured environment, looks functions up there by
 * symbol and calls them. Constant argument lists are built on first use and stored in static
 * fields, so later calls reuse the same list. The first closure combines three looked-up results
 * into one list for an outer function; the other two each make a single call.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using s = Zenletia.Kablok.Runtime.parser.SymbolTable;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_GpdvtSfduTfuujoht_drarovel
{
    /// <summary>
    /// Shared symbol atoms, each fetched from the symbol table once, when the class is initialised,
    /// and then read through these static fields.
    /// </summary>
    [Serializable]
    public class @xxxx
    {
        /// <summary>
        /// Every field here is fixed at type initialisation and read by reference, so all readers
        /// share the same atom.
        /// </summary>
        public static SymbolAtom z1161 = s.getSymbol("sc+field-ref");

        public static SymbolAtom z1157 = s.getSymbol(":constructor");

        public static SymbolAtom z1155 = s.getSymbol("&type");

        public static SymbolAtom m152 = s.getSymbol("*helpers*");

        public static SymbolAtom z1151 = s.getSymbol("sc+class-ref-str");

        public static SymbolAtom m150 = s.getSymbol("epair");

        public static SymbolAtom z1149 = s.getSymbol("extend");

        public static SymbolAtom z1145 = s.getSymbol("segment");

        public static SymbolAtom m144 = s.getSymbol("callxoperator");

        public static SymbolAtom z1139 = s.getSymbol("original-structure");

        public static SymbolAtom m132 = s.getSymbol("functor");

        public static SymbolAtom z1131 = s.getSymbol("rest");

        public static SymbolAtom z1127 = s.getSymbol("map-segment");

        public static SymbolAtom m126 = s.getSymbol("new-rest");

        public static SymbolAtom m122 = s.getSymbol("x");

        public static SymbolAtom z1121 = s.getSymbol("eval");

        public static SymbolAtom m120 = s.getSymbol("result");

        public static SymbolAtom z1117 = s.getSymbol("eval-depth-first");

        public static SymbolAtom m116 = s.getSymbol("*deff-identation*");

    } // End xxxx class definition
} // End of namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_GpdvtSfduTfuujoht_drarovel

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_GpdvtSfduTfuujoht_drarovel
{
    /// <summary>
    /// Shared compound and string atoms that calls can reuse without building new objects.
    /// </summary>
    [Serializable]
    public class @xxxxx
    {
        /// <summary>
        /// Compound fields start null; in the lazy pattern the closures below use, null means the
        /// list has not been built yet.
        /// </summary>
        public static Compound z1173 = null;

        public static Compound m168 = null;

        public static Compound z1163 = null;

        public static Compound m156 = null;

        public static Compound m154 = null;

        public static Compound z1113 = null;

        public static Compound z1109 = null;

        public static Compound z1103 = null;

        public static Compound z1101 = null;

        public static Compound z199 = null;

        public static Compound z161 = null;

        public static Compound m56 = null;

        public static Compound m50 = null;

        public static Compound z147 = null;

        public static Compound z143 = null;

        /// <summary>
        /// String atoms are created once at type initialisation and shared by every reader of the
        /// field.
        /// </summary>
        public static StringAtom m172 = new StringAtom("FocusHeavy");

        public static StringAtom z1167 = new StringAtom("FocusLight");

        public static StringAtom m162 = new StringAtom("FocusNone");

        public static StringAtom z1153 = new StringAtom("FocusRectSettings");

        public static StringAtom m108 = new StringAtom("System.Windows.Forms.BorderStyle.None");

        public static StringAtom m60 = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");

        public static StringAtom z155 = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");

        public static StringAtom m48 = new StringAtom("TYPEMAPS");

        public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");

        public static StringAtom m44 = new StringAtom("INHERITANCE");

        public static StringAtom m42 = new StringAtom("System.Windows.Forms.BorderStyle");

        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");

        public static StringAtom m6 = new StringAtom("");
    } // End xxxxx class definition
} // End of namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_GpdvtSfduTfuujoht_drarovel

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure whose result is a three-element list, assembled from calls to functions found in its
    /// environment.
    /// </summary>
    [Serializable]
    public class MSFlexGridLib_GridLineSettings : ClosureAtom
    {
        /// <summary>
        /// The environment passed here is kept by the base class and later extended by each call's
        /// parameter frame.
        /// </summary>
        public MSFlexGridLib_GridLineSettings(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// Steps run in a fixed order: bind the argument, extend the environment, look functions
        /// up, then call them, because lookups must see the new frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment closureenv = null;
            Flowable boundParameters;
            // The environment argument is still null at this point; the binder builds its frame
            // from the arguments alone.
            boundParameters = z1207(args, closureenv, globals);
            // The empty stream means the arguments did not have exactly one element, so the call
            // fails with an exception and nothing is evaluated.
            if (boundParameters == KStream.theEmptyStream)
                throw new Exception("Map out the language");
            // Lookups below resolve in the new frame first and then in the captured environment.
            closureenv = env.adjoin((Frame)boundParameters.getHead());
            Flowable outerFunction;
            // Looked up here but called last, once all three entries exist.
            outerFunction = closureenv.lookupVariable(@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxx.z1209);
            Flowable firstListFunction;
            firstListFunction = closureenv.lookupVariable(@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxx.m210);
            Compound firstExpression;
            // Lazy cache: if the static field is null, the list is built and stored, and later
            // calls reuse that same object.
            if ((@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m212) != null)
                firstExpression = @Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m212;
            else
            {
                // Builds a two-element list, the first field followed by the second, ending in
                // nil.
                firstExpression = new Compound((Sexp)@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.z141, new Compound((Sexp)@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.z1211, (Compound)Compound.nil));
                @Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m212 = firstExpression;
            }
            Flowable firstEntry;
            // First entry, computed before the other two.
            firstEntry = firstListFunction.apply(firstExpression, null, globals);
            Flowable secondListFunction;
            secondListFunction = closureenv.lookupVariable(@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxx.m210);
            StringAtom inheritanceKey;
            // Key that heads the second entry's list.
            inheritanceKey = @Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m44;
            Flowable secondArgumentFunction;
            secondArgumentFunction = closureenv.lookupVariable(@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxx.z1213);
            Compound extenderExpression;
            if ((@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m214) != null)
                extenderExpression = @Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m214;
            else
            {
                extenderExpression = new Compound((Sexp)@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m46, (Compound)Compound.nil);
                @Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m214 = extenderExpression;
            }
            Flowable inheritanceEntry;
            // Calls the inner function on the one-element extender list, wraps the result as (key
            // result), and passes that two-element list to the list function.
            inheritanceEntry = secondListFunction.apply(inheritanceKey.crossCons(secondArgumentFunction.apply(extenderExpression, null, globals)
                                        .crossCons((Flowable)Compound.nil)), null, globals);
            Flowable thirdListFunction;
            thirdListFunction = closureenv.lookupVariable(@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxx.m210);
            StringAtom typeMapsKey;
            // Key that heads the third entry's list, built in the same shape as the second.
            typeMapsKey = @Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m48;
            Flowable thirdArgumentFunction;
            thirdArgumentFunction = closureenv.lookupVariable(@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxx.z1215);
            Compound typeMapsExpression;
            // Same lazy cache as above, here for a one-element list.
            if ((@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m216) != null)
                typeMapsExpression = @Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m216;
            else
            {
                typeMapsExpression = new Compound((Sexp)@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.z1211, (Compound)Compound.nil);
                @Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m216 = typeMapsExpression;
            }
            // The third entry is computed inside this expression, so the outer function is called
            // only after all three are ready; it receives (first second third) as one list.
            return outerFunction.apply(firstEntry.crossCons(inheritanceEntry.crossCons(thirdListFunction.apply(
                                                                         typeMapsKey.crossCons(thirdArgumentFunction.apply(typeMapsExpression, null, globals)
                                                                                                                                             .crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
        }

        /// <summary>
        /// Binds the sole argument to a fixed symbol in a new frame. Example: (a) gives a frame
        /// with that symbol bound to a; () and (a b) give the empty stream.
        /// </summary>
        public Flowable z1207(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Fails when the list is empty or has a second element, so exactly one argument is
            // accepted.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
                return KStream.theEmptyStream;
            // Takes the first element of the argument list and binds it, adding it to the empty
            // frame.
            frame = frame.addBinding(new Binding(@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxx.m182, (Flowable)exp.car));
            return frame;
        }
    }

    /// <summary>
    /// Closure that checks its single argument and returns the result of one call on a fixed,
    /// cached argument list.
    /// </summary>
    [Serializable]
    public class MSFlexGridLib_GridLineSettings_flexGridNone : ClosureAtom
    {
        public MSFlexGridLib_GridLineSettings_flexGridNone(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// Same binding and environment steps as the three-entry closure, followed by a single
        /// call.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment closureenv = null;
            Flowable boundParameters;
            // An argument list of any length other than one yields the empty stream and leads to
            // the exception below.
            boundParameters = m218(args, closureenv, globals);
            if (boundParameters == KStream.theEmptyStream)
                throw new Exception("Map out the language");
            // The bound argument is visible to the function lookup through this extended
            // environment.
            closureenv = env.adjoin((Frame)boundParameters.getHead());
            Flowable function;
            function = closureenv.lookupVariable(@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxx.m220);
            Compound expression;
            // The one-element list is built on the first call and reused on every later call.
            if ((@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m222) != null)
                expression = @Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m222;
            else
            {
                expression = new Compound((Sexp)@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.z1221, (Compound)Compound.nil);
                @Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m222 = expression;
            }
            // The looked-up function's result is returned as is.
            return function.apply(expression, null, globals);
        }

        /// <summary>
        /// Same one-argument check and binding as the other binders: (a) binds a, anything else
        /// yields the empty stream.
        /// </summary>
        public Flowable m218(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
                return KStream.theEmptyStream;
            frame = frame.addBinding(new Binding(@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxx.m182, (Flowable)exp.car));
            return frame;
        }
    }

    /// <summary>
    /// Structured like the closure above, but caches and passes a different one-element list.
    /// </summary>
    [Serializable]
    public class MSFlexGridLib_GridLineSettings_flexGridFlat : ClosureAtom
    {
        public MSFlexGridLib_GridLineSettings_flexGridFlat(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// The binder's result must be checked before it is used as a frame, since the empty stream
        /// cannot be cast to one.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment closureenv = null;
            Flowable boundParameters;
            boundParameters = m224(args, closureenv, globals);
            if (boundParameters == KStream.theEmptyStream)
                throw new Exception("Map out the language");
            closureenv = env.adjoin((Frame)boundParameters.getHead());
            Flowable function;
            function = closureenv.lookupVariable(@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxx.m220);
            Compound expression;
            // Uses its own cache field, so this closure's list is built and kept apart from the
            // other closures' lists.
            if ((@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.z1227) != null)
                expression = @Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.z1227;
            else
            {
                expression = new Compound((Sexp)@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.m226, (Compound)Compound.nil);
                @Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxxx.z1227 = expression;
            }
            // Calls the function found under the same symbol as the closure above, but on this
            // closure's own list.
            return function.apply(expression, null, globals);
        }

        /// <summary>
        /// Accepts only a one-element argument list and binds that element under the same fixed
        /// symbol as the other binders.
        /// </summary>
        public Flowable m224(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Example: an empty list, or one with two items such as (a b), returns the empty
            // stream.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
                return KStream.theEmptyStream;
            frame = frame.addBinding(new Binding(@Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_HsjeMjofTfuujoht_drarovel.@xxxx.m182, (Flowable)exp.car));
            return frame;
        }
    }

} // End of namespace Zenletia.VBUpgrade.Maps
