/*
 * Defines three closure atoms for the Kablok evaluator, plus two static holders of interned
 * symbols and string atoms. Every apply first calls its own matchArguments, which accepts only a
 * one-element argument list and returns a frame binding x to that element. Apply then adjoins that
 * frame to the closure's captured environment and looks up its operators by symbol there. The
 * first closure builds three values through the epair binding and passes them as one list to the
 * extend binding. The other two each apply the :id binding to a fixed one-element list. Operator
 * argument lists are built on first use, cached in static fields of xxxxx, and shared by later
 * calls.
 */
namespace Zenletia.VBUpgrade.Maps {
    using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_BvupTj_fTfuujoht_drarovel;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    /// <summary>
    /// One-argument closure whose result is the extend binding applied to a list of three values,
    /// each produced by the epair binding.
    /// </summary>
    [System.Serializable]
    public class _PRIDALIN_VSFlexGrid_AutoSizeSettings : ClosureAtom {
        /// <summary>
        /// Passes env to the base ClosureAtom; apply reads it back as this.env when adjoining the
        /// argument frame.
        /// </summary>
        public _PRIDALIN_VSFlexGrid_AutoSizeSettings(Environment env) : 
                base(env) {
        }
        /// <summary>
        /// Result comes from four environment lookups and five operator calls, all made in env3,
        /// which is the captured environment plus the argument frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env3 = null;
            Flowable frs0 = this.matchArguments(args, env3, globals);
            // This is a reference comparison against the shared empty-stream sentinel. Arguments
            // () or (a b) produce the sentinel and make apply throw, so no lookup runs on a bad
            // call.
            if ((object)frs0 == (object)KStream.theEmptyStream) {
                throw new System.Exception("Map out the language");
            }
            // Every lookup below resolves in this environment, so the argument bound as x is
            // visible to the operators that are called.
            env3 = this.env.adjoin((Frame)(object)frs0.getHead());
            // v_class holds the extend binding and extend holds the epair binding; go by the
            // symbols, not the local names.
            Flowable v_class = env3.lookupVariable(Symbols.extendSymbol);
            Flowable extend = env3.lookupVariable(Symbols.epairSymbol);
            // First value: epair applied to the list (z141 m42). The list is created on the first
            // call only, and every later call reuses the same Compound.
            Flowable val1 = extend.apply(
                    xxxxx.z1861 ?? (xxxxx.z1861 = (
                    new Compound(xxxxx.z141, 
                            new Compound(xxxxx.m42, Compound.nil)))), null, 
                        globals);
            // epair is looked up again for each value; all three lookups use the same symbol in
            // the same env3.
            Flowable bd_class = env3.lookupVariable(Symbols.epairSymbol);
            StringAtom type1 = xxxxx.m44;
            Flowable fun3 = env3.lookupVariable(Symbols.typeSymbol);
            // Second value: &type is applied to the cached list (m46), and its result is consed
            // after m44. This gives the two-element list (m44 typeResult) that is handed to epair.
            Flowable val3 = bd_class.apply(((Sexp)(Atom)type1).crossCons((Flowable)fun3.apply(
                                    xxxxx.z1863 ?? (xxxxx.z1863 = (new Compound((Atom)xxxxx.m46, 
                                    (Compound)Compound.nil))), null, 
                                globals)
                        .crossCons(Compound.nil)), 
                    null, globals);
            Flowable bd_segment = env3.lookupVariable(Symbols.epairSymbol);
            StringAtom type2 = xxxxx.m48;
            Flowable fun5 = env3.lookupVariable(Symbols.constructorSymbol);
            // Third value follows the same shape: :constructor is applied to the cached list
            // (m42), and the result is paired after m48. This reuses m42 from the first value.
            Flowable val4 = bd_segment.apply(((Sexp)(Atom)type2).crossCons((Flowable)fun5.apply(
                                    xxxxx.z1865 ?? (xxxxx.z1865 = (new Compound((Atom)xxxxx.m42, 
                                    (Compound)Compound.nil))), null, 
                                globals)
                        .crossCons(Compound.nil)), 
                    null, globals);
            // The nested crossCons calls build the list right to left and end at nil, so extend
            // receives (val1 val3 val4) in that order.
            return v_class.apply(val1
                        .crossCons(val3
                        .crossCons(val4
                        .crossCons(Compound.nil))), null, 
                    globals);
        }

        /// <summary>
        /// Accepts exactly one argument. For example, (a) yields a frame with x bound to a, while
        /// () fails the nil test and (a b) fails the cdr test; both return the empty-stream
        /// sentinel instead of a frame.
        /// </summary>
        public Flowable matchArguments(Compound exp, Environment env, Globals globals) {
            Frame frame2 = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            frame2 = frame2
                    .addBinding(new Binding(Symbols.xSymbol, (Flowable)exp.car));
            return frame2;
        }
    }
    /// <summary>
    /// One-argument closure that returns the :id binding applied to the fixed list (z165).
    /// </summary>
    [System.Serializable]
    public class _PRIDALIN_VSFlexGrid_AutoSizeSettings_flexAutoSizeColWidth : 
            ClosureAtom {
        public _PRIDALIN_VSFlexGrid_AutoSizeSettings_flexAutoSizeColWidth(
                Environment env) : 
                base(env) {
        }
        /// <summary>
        /// Uses the same one-argument check and frame adjoining as the first closure, then makes a
        /// single call.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env3 = null;
            Flowable frs0 = this.matchArguments(args, env3, globals);
            if ((object)frs0 == (object)KStream.theEmptyStream) {
                throw new System.Exception("Map out the language");
            }
            env3 = this.env.adjoin((Frame)(object)frs0.getHead());
            Flowable fun4 = env3.lookupVariable(Symbols.idSymbol);
            // The (z165) list is built on the first call and stored on xxxxx.m870, so later calls
            // share it.
            return fun4.apply(xxxxx.m870 ?? (xxxxx.m870 = (new Compound(xxxxx.z165, 
                            (Compound)Compound.nil))), null, globals);
        }

        /// <summary>
        /// Same rule as the other matchers: only a list whose cdr is nil, and which is not itself
        /// nil, produces a frame.
        /// </summary>
        public Flowable matchArguments(Compound exp, Environment env, Globals globals) {
            Frame frame3 = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            frame3 = frame3
                    .addBinding(new Binding(Symbols.xSymbol, (Flowable)exp.car));
            return frame3;
        }
    }
    /// <summary>
    /// One-argument closure that returns the :id binding applied to the fixed list (z175).
    /// </summary>
    [System.Serializable]
    public class _PRIDALIN_VSFlexGrid_AutoSizeSettings_flexAutoSizeRowHeight : 
            ClosureAtom {
        public _PRIDALIN_VSFlexGrid_AutoSizeSettings_flexAutoSizeRowHeight(
                Environment env) : 
                base(env) {
        }
        /// <summary>
        /// Mirrors the column-width closure; only the cached list and its field differ.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env4 = null;
            Flowable frs0 = this.matchArguments(args, env4, globals);
            if ((object)frs0 == (object)KStream.theEmptyStream) {
                throw new System.Exception("Map out the language");
            }
            env4 = this.env.adjoin((Frame)(object)frs0.getHead());
            Flowable fun5 = env4.lookupVariable(Symbols.idSymbol);
            // The (z175) list is built once and kept in xxxxx.m874 for reuse.
            return fun5.apply(xxxxx.m874 ?? (xxxxx.m874 = (new Compound(xxxxx.z175, 
                            (Compound)Compound.nil))), null, globals);
        }

        /// <summary>
        /// Binds the single argument as x; an empty or longer list returns the empty-stream
        /// sentinel, which apply turns into an exception.
        /// </summary>
        public Flowable matchArguments(Compound exp, Environment env, Globals globals) {
            Frame frame4 = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            frame4 = frame4
                    .addBinding(new Binding(Symbols.xSymbol, (Flowable)exp.car));
            return frame4;
        }
    }
}

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_BvupTj_fTfuujoht_drarovel {
    using Zenletia.VBUpgrade.Maps;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    /// <summary>
    /// Symbols are interned through SymbolTable when the class is first used. The closures pass
    /// these atoms to lookupVariable and addBinding, so a symbol's spelling decides which binding
    /// is found.
    /// </summary>
    [System.Serializable]
    public class Symbols {

        public static SymbolAtom idSymbol = SymbolTable.getSymbol(":id");
        public static SymbolAtom constructorSymbol = SymbolTable.getSymbol(":constructor");
        /// <summary>
        /// The leading ampersand is part of the name looked up, so the first closure resolves
        /// "&amp;type", not "type".
        /// </summary>
        public static SymbolAtom typeSymbol = SymbolTable.getSymbol("&type");
        public static SymbolAtom epairSymbol = SymbolTable.getSymbol("epair");
        public static SymbolAtom extendSymbol = SymbolTable.getSymbol("extend");
        public static SymbolAtom segmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom callxoperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom originalStructureSymbol = 
                SymbolTable.getSymbol("original-structure");
        public static SymbolAtom functorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom restSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom mapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom newRestSymbol = SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// Name under which every matchArguments binds the single argument.
        /// </summary>
        public static SymbolAtom xSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom evalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom resultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom evalDepthFirstSymbol = 
                SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom deffIdentationSymbol = 
                SymbolTable.getSymbol("*deff-identation*");
    }
}

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_BvupTfbsdiTfuujoht_drarovel {
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    /// <summary>
    /// String atoms holding fully qualified enum type and member names, plus a few marker strings.
    /// Each is followed by a Compound field that starts as null.
    /// </summary>
    [System.Serializable]
    public class Constants {

        public static StringAtom autoSearchNone = 
                new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
        /// <summary>
        /// Null at startup, so any reader must build the Compound before use, the way the closures
        /// do with their ?? caches.
        /// </summary>
        public static Compound cachedCompound1 = null;
        public static StringAtom autoSearchFromTop = 
                new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
        public static Compound cachedCompound2 = null;
        public static StringAtom autoSearchFromCursor = 
                new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
        public static Compound cachedCompound3 = null;
        /// <summary>
        /// Enum type name on its own, alongside the three member names above it.
        /// </summary>
        public static StringAtom autoSearchEnum = 
                new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
        public static Compound cachedCompound4 = null;
        public static StringAtom allowResizingRows = 
                new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
        public static Compound cachedCompound5 = null;
        public static StringAtom allowResizingNone = 
                new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
        public static Compound cachedCompound6 = null;
        public static StringAtom allowResizingColumns = 
                new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
        public static Compound cachedCompound7 = null;
        public static StringAtom allowResizingBothUniform = new StringAtom(
                "C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
        public static Compound cachedCompound8 = null;
        public static StringAtom allowResizingBoth = 
                new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
        public static Compound cachedCompound9 = null;
        public static StringAtom typeMaps = new StringAtom("TYPEMAPS");
        public static Compound cachedCompound10 = null;
        public static StringAtom vbControlExtenderIntrinsic = new StringAtom("_VbControlExtender_Intrinsic");
        public static Compound cachedCompound11 = null;
        public static StringAtom inheritance = new StringAtom("INHERITANCE");
        public static Compound cachedCompound12 = null;
        /// <summary>
        /// Type name for the five resizing member atoms declared above it.
        /// </summary>
        public static StringAtom allowResizingEnum = 
                new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
        public static Compound cachedCompound13 = null;
        public static StringAtom activeXToIntrinsic = new StringAtom("ACTIVEXTOINTRINSIC");
        public static Compound cachedCompound14 = null;
        public static StringAtom emptyString = new StringAtom("");
    }
}
