/*
 * Pattern-matches the first value bound under z1521 and builds a result expression from closures
 * looked up in the environment. apply binds the call arguments, z1953 requires a one-argument m526
 * form and binds that argument as m954, and z1957 derives m958 from it, lets m960 possibly replace
 * m958, calls z1905 and hands over to z1991. z1991 tests m958 with three type checks and two shape
 * patterns in a fixed order, takes the first that matches and otherwise uses a fallback; each
 * branch composes closures such as z1437, z1789, z115 and m834 into the returned value. Matchers
 * return either a Frame of bindings or KStream.theEmptyStream, alternatives are joined lazily with
 * interleave or flatmap, and call and ifmethod run the deferred labels. Constant argument lists
 * are built on first use and kept in static xxxxx fields.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps {
    /// <summary>
    /// Transformation logics for native routine IsEmpty from VBScript_Global_GlobalObj class.
    /// </summary>
    [Serializable()]
    public class VBScript_Global_GlobalObj_IsEmpty : ClosureAtom {

        /// <summary>
        /// The env passed here is what apply later reads as this.env, the outer scope for argument
        /// binding.
        /// </summary>
        public VBScript_Global_GlobalObj_IsEmpty(Environment env) : base(env) {
        }

        /// <summary>
        /// Entry point: binds the incoming arguments on top of this.env and runs the pipeline
        /// through z1953. It returns Compound.nil when the argument lacks the expected shape,
        /// otherwise whatever the chosen branch of z1991 builds.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            // The resulting environment must define z1521, because z1953 reads the head of that
            // variable as the value to match.
            env = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521, args, this.env);
            return z1953(env, globals);
        }

        /// <summary>
        /// Requires the head of z1521 to be an m526 form with exactly one argument (m956 and
        /// z1955). Example: (m526 x) binds m954 to x and continues into z1957; (m526) or (m526 x y)
        /// give the empty stream, so Compound.nil is returned and nothing else runs.
        /// </summary>
        public Flowable z1953(Environment env, Globals globals) {
            Sexp value = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521).getHead();
            Flowable choiceStream = null;
            Frame frame = PairFrame.nil;
            if ((choiceStream = m956(@value, frame, env, globals)) != KStream.theEmptyStream) {
                // Every later step looks up m954 in this environment, so it depends on this
                // adjoin.
                env = env.adjoin((Frame)choiceStream.getHead());
                return z1957(env, globals);
            } else {
                choiceStream = PairFrame.nil;
                // No match: the call yields Compound.nil rather than an empty stream.
                return Compound.nil;
            }
        }

        /// <summary>
        /// Runs three steps in a fixed order before z1991: defines m958 as the_sexecuting(m678,
        /// z1679) applied to the one-item list (m954), lets m960 possibly rebind m958, then calls
        /// z1905 with a cached list. Each step is forced with forceAllSolutions, so its effects
        /// take place before the next step instead of lazily. z1991 reads m958, so reordering these
        /// steps changes which value it classifies.
        /// </summary>
        public Flowable z1957(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m958, MUtils.the_sexecuting(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m678, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1679)).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m954).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
            // Must come after m958 is defined, because m960 reads it and may set it.
            m960(env, globals).forceAllSolutions();
            Flowable function = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1905);
            // The two-item list (z1987 m988) is built on the first call and stored in xxxxx.z1989;
            // later calls pass that same instance.
            Compound args = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1989??new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1987, new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m988, (Compound)Compound.nil));
            priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1989 = args;
            // The result of this call is forced and then dropped.
            function.apply(args, null, globals).forceAllSolutions();
            return z1991(env, globals);
        }

        /// <summary>
        /// Classifies m958 and builds the result. Tests run in this order and the first non-empty
        /// match wins: type m680, type z1995, type z1997, the z1765 shapes (z11015), the
        /// z11027/m914/m1032 shapes (z11033); if none match, the final fallback applies. Only the
        /// head of a match stream is used. Moving a test earlier changes the outcome for values
        /// that satisfy more than one test.
        /// </summary>
        public Flowable z1991(Environment env, Globals globals) {
            Sexp value = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m958).getHead();
            Flowable choiceStream = null;
            Frame frame = PairFrame.nil;
            // Type tests bind nothing and return the frame they are given, so the frame adjoined
            // here is PairFrame.nil.
            bool cut = (choiceStream = m992(@value, PairFrame.nil, env, globals)) != KStream.theEmptyStream;
            if (cut) {
                env = env.adjoin((Frame)choiceStream.getHead());
                // Type m680 branch: the result is z1437 applied to the two items z1789(m834(m954),
                // z115(z1993)) and z1461.
                Flowable function = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
                Flowable function2 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
                Flowable function3 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m954).crossCons((Flowable)Compound.nil), null, globals);
                Flowable function4 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                // m994 holds the one-item list (z1993); the z1995, z1997 and z11033 branches read
                // the same field and build the identical list, so whichever branch runs first
                // creates it.
                Compound args = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m994??new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1993, (Compound)Compound.nil);
                priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m994 = args;
                // m834(m954) and z115(...) are built first and passed as a two-item list to z1789,
                // and that result is paired with z1461 as the arguments of z1437.
                return function.apply(function2.apply(function3.crossCons(function4.apply(args, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1461).crossCons((Flowable)Compound.nil)), null, globals);
            } else {
                // Type z1995: same construction as the m680 branch, except the second item passed
                // to z1437 is Globals.FALSE instead of z1461.
                cut = (choiceStream = m996(@value, PairFrame.nil, env, globals)) != KStream.theEmptyStream;
                if (cut) {
                    env = env.adjoin((Frame)choiceStream.getHead());
                    Flowable function5 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
                    Flowable function6 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
                    Flowable function7 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m954).crossCons((Flowable)Compound.nil), null, globals);
                    Flowable function8 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                    Compound args2 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m994??new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1993, (Compound)Compound.nil);
                    priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m994 = args2;
                    return function5.apply(function6.apply(function7.crossCons(function8.apply(args2, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil)), null, globals);
                } else {
                    // Type z1997: z1437 gets two items, the z1789 pair built as in the branches
                    // above and a nested z1437 of (z1789(z115(z1999), z115(z11001)), z1461).
                    cut = (choiceStream = m998(@value, PairFrame.nil, env, globals)) != KStream.theEmptyStream;
                    if (cut) {
                        env = env.adjoin((Frame)choiceStream.getHead());
                        Flowable function9 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
                        Flowable function10 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
                        Flowable function11 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m954).crossCons((Flowable)Compound.nil), null, globals);
                        Flowable function12 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                        Compound args3 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m994??new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1993, (Compound)Compound.nil);
                        priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m994 = args3;
                        Flowable function13 = function10.apply(function11.crossCons(function12.apply(args3, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
                        Flowable function14 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
                        Flowable function15 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
                        Flowable function16 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                        // m1000 holds (z1999), built once on first use.
                        Compound args4 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1000??new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1999, (Compound)Compound.nil);
                        priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1000 = args4;
                        Flowable function17 = function16.apply(args4, null, globals);
                        Flowable function18 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                        // m1002 holds (z11001), built once on first use.
                        Compound args5 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1002??new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11001, (Compound)Compound.nil);
                        priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1002 = args5;
                        // The outer z1437 (function9) receives function13 followed by the inner
                        // z1437 result.
                        return function9.apply(function13.crossCons(function14.apply(function15.apply(function17.crossCons(function18.apply(args5, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1461).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
                    } else {
                        // Shape test z11015: a bare (z1765) or an m686 form whose first argument
                        // is (z1765). The result is z1437 applied to z1789(z115(z11019),
                        // z115(z11021)) followed by the result of z1545(m954), which goes through
                        // crossAppend instead of being wrapped in a one-item list like the other
                        // branches.
                        cut = (choiceStream = z11015(@value, PairFrame.nil, env, globals)) != KStream.theEmptyStream;
                        if (cut) {
                            env = env.adjoin((Frame)choiceStream.getHead());
                            Flowable function19 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
                            Flowable function20 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
                            Flowable function21 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                            Compound args6 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1020??new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11019, (Compound)Compound.nil);
                            priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1020 = args6;
                            Flowable function22 = function21.apply(args6, null, globals);
                            Flowable function23 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                            Compound args7 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1022??new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11021, (Compound)Compound.nil);
                            priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1022 = args7;
                            return function19.apply(function20.apply(function22.crossCons(function23.apply(args7, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1545).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m954).crossCons((Flowable)Compound.nil), null, globals).crossAppend((Flowable)Compound.nil)), null, globals);
                        } else {
                            // Shape test z11033: any (z11027 ...) form, or (m914), or (m1032). The
                            // result is z1437 of three items: z1789(z115(m1038), z115(z1993)),
                            // m834(m954), and m1040 called with no arguments.
                            cut = (choiceStream = z11033(@value, PairFrame.nil, env, globals)) != KStream.theEmptyStream;
                            if (cut) {
                                env = env.adjoin((Frame)choiceStream.getHead());
                                Flowable function24 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
                                Flowable function25 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
                                Flowable function26 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                                // z11039 holds (m1038), built once on first use.
                                Compound args8 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11039??new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1038, (Compound)Compound.nil);
                                priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11039 = args8;
                                Flowable function27 = function26.apply(args8, null, globals);
                                Flowable function28 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                                Compound args9 = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m994??new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1993, (Compound)Compound.nil);
                                priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m994 = args9;
                                return function24.apply(function25.apply(function27.crossCons(function28.apply(args9, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m954).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1040).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil))), null, globals);
                            } else {
                                // No test matched: the result is z11041 applied to (m834(m954),
                                // m1040()), without the z1437 and z1789 wrapping the other
                                // branches use.
                                choiceStream = PairFrame.nil;
                                env = env.adjoin((Frame)choiceStream.getHead());
                                return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11041).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m954).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1040).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Three alternatives for z1991's fifth test: m1026 runs at once, and label 6 is deferred
        /// through a GenericPromise and combined with interleave; label 6 in turn tries m1036 and
        /// defers label 5.
        /// </summary>
        public Flowable z11033(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame aggregate = cframe;
            Flowable stream = null;
            stream = m1026(@exp, cframe, env, globals);
            return stream.interleave(new GenericPromise(this, 6, @exp, aggregate, env, globals));
        }

        /// <summary>
        /// Label 5 target, the last alternative: an m1032 form with no arguments.
        /// </summary>
        public Flowable z11037(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return @z11031(@exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 6 target: an m914 form with no arguments.
        /// </summary>
        public Flowable m1036(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return z11029(@exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches (m1032) exactly; any argument makes m1030 return the empty stream.
        /// </summary>
        public Flowable z11031(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((@exp = WfeHelper.wfeFunctorCheckExpression(@exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1032)) != null) {
                return m1030(((Compound)@exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an empty argument list and returns the frame unchanged.
        /// </summary>
        public Flowable m1030(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (@exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches (m914) exactly; any argument makes m1028 return the empty stream.
        /// </summary>
        public Flowable z11029(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((@exp = WfeHelper.wfeFunctorCheckExpression(@exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m914)) != null) {
                return m1028(((Compound)@exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an empty argument list and returns the frame unchanged.
        /// </summary>
        public Flowable m1028(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (@exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First alternative: any (z11027 ...) form, zero or more arguments. Example: (z11027 a b)
        /// binds m1024 to the segment (a b); (z11027) binds it to an empty segment.
        /// </summary>
        public Flowable m1026(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((@exp = WfeHelper.wfeFunctorCheckExpression(@exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11027)) != null) {
                return z11025(((Compound)@exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable z11025(Compound exp, Frame cframe, Environment env, Globals globals) {
            return z11023(@exp, @exp, cframe, env, globals);
        }

        /// <summary>
        /// The SegmentAtom spans from exp to Compound.nil, so it captures the whole remaining list;
        /// this step returns a single frame and does not fail.
        /// </summary>
        public Flowable z11023(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1024, new SegmentAtom(@exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Fourth test of z1991: m1004 matches a bare (z1765), and label 4 lazily adds the m1018
        /// alternative, an m686 form whose first argument is (z1765).
        /// </summary>
        public Flowable z11015(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame aggregate = cframe;
            Flowable stream = null;
            stream = m1004(@exp, cframe, env, globals);
            return stream.interleave(new GenericPromise(this, 4, @exp, aggregate, env, globals));
        }

        /// <summary>
        /// Label 4 target.
        /// </summary>
        public Flowable m1018(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return m1014(@exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires an m686 form. Example: (m686 (z1765) a b) matches; (m686) and (m686 (z1765 q))
        /// do not.
        /// </summary>
        public Flowable m1014(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((@exp = WfeHelper.wfeFunctorCheckExpression(@exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m686)) != null) {
                return z11013(((Compound)@exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument must match z11007; each frame that yields is handed to label 3 with
        /// the rest of the list, so the tail is checked once per frame.
        /// </summary>
        public Flowable z11013(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (@exp != Compound.nil) {
                Flowable aggregate = z11007(@exp.car, cframe, env, globals);
                return aggregate.flatmap(new GenericInternalFunction(this, 3, @exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 3 target: starts the walk over the arguments after the first, using the frame
        /// produced by z11007.
        /// </summary>
        public Flowable z11005(Compound exp, Frame cframe, Environment env, Globals globals) {
            return m1012(@exp, @exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the remaining arguments. z11009 accepts every element without adding bindings, so
        /// the walk reaches the end and m1010 returns the frame. If an element test yields several
        /// frames, the walk resumes per frame through label 2 with the rest of the list.
        /// </summary>
        public Flowable m1012(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable choiceStream = null;
            Frame aggregate = cframe;
            while (@exp != Compound.nil) {
                if ((choiceStream = @z11009(@exp.car, aggregate, env, globals)) != KStream.theEmptyStream) {
                    @exp = @exp.cdr;
                    // A singleton stream is unwrapped and reused as the frame, so the loop avoids
                    // a flatmap per element.
                    if (choiceStream.isSingletonStream()) {
                        aggregate = (Frame)choiceStream.getHead();
                    } else {
                        return choiceStream.flatmap(new GenericInternalFunction(this, 2, @exp, @iseg, env, globals));
                    }
                } else {
                    // An element failed: m1010 gets the unfinished list, which is not
                    // Compound.nil, so it returns the empty stream.
                    return m1010(@exp, cframe, env, globals);
                }
            }
            // The loop ended with exp at Compound.nil, so m1010 returns the frame.
            return m1010(@exp, cframe, env, globals);
        }

        /// <summary>
        /// Element test that accepts any value and leaves the frame as it is.
        /// </summary>
        public Flowable z11009(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        /// <summary>
        /// Succeeds only when the whole list was consumed.
        /// </summary>
        public Flowable m1010(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (@exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// (z1765) with no arguments; used for the first argument of the m686 form.
        /// </summary>
        public Flowable z11007(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((@exp = WfeHelper.wfeFunctorCheckExpression(@exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765)) != null) {
                return m1006(((Compound)@exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an empty argument list.
        /// </summary>
        public Flowable m1006(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (@exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// A bare (z1765) with no arguments; the first alternative of z11015.
        /// </summary>
        public Flowable m1004(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((@exp = WfeHelper.wfeFunctorCheckExpression(@exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765)) != null) {
                return z11003(((Compound)@exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an empty argument list.
        /// </summary>
        public Flowable z11003(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (@exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Type test for z1997: returns the given frame unchanged when AMHelper.isType accepts the
        /// value, otherwise the empty stream; it binds nothing.
        /// </summary>
        public Flowable m998(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1997, @expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Type test for z1995 with the same contract as m998.
        /// </summary>
        public Flowable m996(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1995, @expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Type test for m680 with the same contract as m998.
        /// </summary>
        public Flowable m992(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m680, @expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// May replace m958 before z1991 reads it. If m958 is an m686 form with at least one
        /// argument, m958 becomes that first argument; example: (m686 a b) binds m962 to a and
        /// z1683 to (b), and m958 is set to a. Otherwise a one-argument z1967 form or any z1975
        /// form goes to m980. In every other case Compound.nil is returned and m958 keeps the value
        /// from z1957.
        /// </summary>
        public Flowable m960(Environment env, Globals globals) {
            Sexp value = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m958).getHead();
            Flowable choiceStream = null;
            Frame frame = PairFrame.nil;
            bool cut = (choiceStream = m964(@value, frame, env, globals)) != KStream.theEmptyStream;
            if (cut) {
                env = env.adjoin((Frame)choiceStream.getHead());
                // m962 comes from the frame built by z1963 and adjoined just above.
                return env.setVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m958, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m962));
            } else {
                // Tried only when the m686 pattern failed.
                cut = (choiceStream = m976(@value, frame, env, globals)) != KStream.theEmptyStream;
                if (cut) {
                    env = env.adjoin((Frame)choiceStream.getHead());
                    return m980(env, globals);
                } else {
                    choiceStream = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }

        /// <summary>
        /// Defines z1981 as m982 applied to the_sexecuting(z1983, z1679)(m958), forced at once so
        /// z1981 exists before m986 reads it. m986(z1981) then passes through two
        /// ifinternalfunction steps: in ifmethod, labels 54 and 53 give FALSE and TRUE, and labels
        /// 56 and 55 either rebind m958 or give TRUE. Which label of each pair runs is decided by
        /// ifinternalfunction.
        /// </summary>
        public Flowable m980(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1981, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m982).apply(MUtils.the_sexecuting(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1983, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1679)).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m958).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m986).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1981).crossCons((Flowable)Compound.nil), null, globals).flatmap(new ifinternalfunction(54, 53, (Ifable)this, env, globals)).flatmap(new ifinternalfunction(56, 55, (Ifable)this, env, globals));
        }

        /// <summary>
        /// Alternatives for m960's second test: m966 (a one-argument z1967 form) runs first, and
        /// label 1 lazily adds z1979 (any z1975 form).
        /// </summary>
        public Flowable m976(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame aggregate = cframe;
            Flowable stream = null;
            stream = m966(@exp, cframe, env, globals);
            return stream.interleave(new GenericPromise(this, 1, @exp, aggregate, env, globals));
        }

        /// <summary>
        /// Label 1 target.
        /// </summary>
        public Flowable z1979(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return m974(@exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts (z1975 ...) with any number of arguments; the walk in m972 binds nothing.
        /// </summary>
        public Flowable m974(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((@exp = WfeHelper.wfeFunctorCheckExpression(@exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1975)) != null) {
                return z1973(((Compound)@exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable z1973(Compound exp, Frame cframe, Environment env, Globals globals) {
            return m972(@exp, @exp, cframe, env, globals);
        }

        /// <summary>
        /// Same walk as m1012: z1969 accepts every element, singleton frames are reused, and
        /// multiple frames resume through label 0.
        /// </summary>
        public Flowable m972(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable choiceStream = null;
            Frame aggregate = cframe;
            while (@exp != Compound.nil) {
                if ((choiceStream = @z1969(@exp.car, aggregate, env, globals)) != KStream.theEmptyStream) {
                    @exp = @exp.cdr;
                    if (choiceStream.isSingletonStream()) {
                        aggregate = (Frame)choiceStream.getHead();
                    } else {
                        return choiceStream.flatmap(new GenericInternalFunction(this, 0, @exp, @iseg, env, globals));
                    }
                } else {
                    return m970(@exp, cframe, env, globals);
                }
            }
            return m970(@exp, cframe, env, globals);
        }

        /// <summary>
        /// Element test that accepts any value and leaves the frame as it is.
        /// </summary>
        public Flowable z1969(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        /// <summary>
        /// Succeeds only when the whole list was consumed.
        /// </summary>
        public Flowable m970(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (@exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a z1967 form whose argument list z1965 then checks.
        /// </summary>
        public Flowable m966(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((@exp = WfeHelper.wfeFunctorCheckExpression(@exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1967)) != null) {
                return z1965(((Compound)@exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one argument, not bound: (z1967 a) matches, while (z1967) and (z1967 a b) do
        /// not.
        /// </summary>
        public Flowable z1965(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (@exp != Compound.nil && @exp.cdr == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires an m686 form with at least one argument.
        /// </summary>
        public Flowable m964(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((@exp = WfeHelper.wfeFunctorCheckExpression(@exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m686)) != null) {
                return z1963(((Compound)@exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds m962 to the first argument and passes the rest to z1961; an empty list gives the
        /// empty stream.
        /// </summary>
        public Flowable z1963(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (@exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m962, (Flowable)@exp.car));
                @exp = @exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return z1961(@exp, @exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds z1683 to the remaining arguments as a segment, which may be empty; this step does
        /// not fail.
        /// </summary>
        public Flowable z1961(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1683, new SegmentAtom(@exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Top-level shape check on the value from z1521: it must be an m526 form.
        /// </summary>
        public Flowable m956(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((@exp = WfeHelper.wfeFunctorCheckExpression(@exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null) {
                return z1955(((Compound)@exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one argument, bound as m954, which z1957, every branch of z1991 and label 56
        /// read.
        /// </summary>
        public Flowable z1955(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (@exp != Compound.nil && @exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m954, (Flowable)@exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs deferred work by label. GenericPromise labels (6, 5, 4, 1) carry exp, frame, env
        /// and globals in state. GenericInternalFunction labels (3, 2, 0) get the current frame as
        /// arg and their saved list(s), env and globals in state. Each label here must match the
        /// number passed where that promise or function is created.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable ret = null;
            switch (label) {
                // From z11033: tries the m914 form and defers the m1032 form as label 5.
                case 6:
                    Flowable aggregate = m1036((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    ret = aggregate.interleave(new GenericPromise(this, 5, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
                    break;
                case 5:
                    ret = z11037((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                // From z11015: the m686 alternative.
                case 4:
                    ret = m1018((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                // From z11013: checks the arguments after the first; state[0] is the saved cdr.
                case 3:
                    ret = z11005((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // From m1012 when an element gave several frames: continues the walk for each
                // frame.
                case 2:
                    ret = m1012((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                // From m976: the z1975 alternative.
                case 1:
                    ret = z1979((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                // From m972, the same role as label 2.
                case 0:
                    ret = m972((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Branch bodies for the ifinternalfunction steps created in m980.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable ret = null;
            switch (label) {
                case 55:
                    ret = Globals.TRUE;
                    break;
                // Rebinds m958 to the_sexecuting(m678, z1679), the same wrapper z1957 uses,
                // applied to m984(m954, z1985(z1981)); z1981 is the value defined earlier in m980.
                case 56:
                    ret = env.setVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m958, MUtils.the_sexecuting(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m678, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1679)).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m984).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m954).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1985).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1981).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals));
                    break;
                case 53:
                    ret = Globals.TRUE;
                    break;
                case 54:
                    ret = Globals.FALSE;
                    break;
            }
            return ret;
        }
    }
}
