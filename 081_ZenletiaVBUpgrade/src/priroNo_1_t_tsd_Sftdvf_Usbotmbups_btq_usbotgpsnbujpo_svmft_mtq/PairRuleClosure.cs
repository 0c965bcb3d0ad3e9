/*
 * Two serializable closure types dispatch on closureid (0 to 3) to one of four bind/solve method
 * pairs. apply first calls the bind method, which matches only an argument list of exactly one
 * element and then yields a frame binding SymbolCatalog.XSymbol to it. That frame is adjoined to
 * the closure's environment and handed to the matching solve method. Each solve method forces a
 * call of the procedure bound to SymbolCatalog.EwiLog, then returns the procedure bound to
 * SymbolCatalog.IdKeyword applied to a one-element list cached in a static SerializableMarker
 * field. When binding fails, apply falls back on exp instead of solving.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq {
    [Serializable]
    public class PairRuleClosure : ClosureAtom {
        /// <summary>
        /// Chooses which bind/solve pair apply uses; only the values 0 to 3 have a case.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not used here, so getcopy can pass null for it.
        /// </summary>
        public PairRuleClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// With closureid outside 0 to 3, no case runs, first stays null, the fallback is skipped
        /// and null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable first = null;
            switch (closureid) {
                case 3:
                    first = BindHeadFrame(args, env, globals);
                    // Bind returns either theEmptyStream or a Frame; getHead of that result is
                    // cast to Frame and adjoined to env, so the solve method sees XSymbol bound to
                    // the single argument.
                    if (!(first == KStream.theEmptyStream)) {
                        ret = SolveFirstPair
                        (env.adjoin((Frame)first.getHead()), globals);
                    }
                    break;
                case 2:
                    first = BindSecondFrame(args, env, globals);
                    if (!(first == KStream.theEmptyStream)) {
                        ret = SolveSecondPair
                        (env.adjoin((Frame)first.getHead()), globals);
                    }
                    break;
                case 1:
                    first = BindThirdFrame(args, env, globals);
                    if (!(first == KStream.theEmptyStream)) {
                        ret = SolveThirdPair
                        (env.adjoin((Frame)first.getHead()), globals);
                    }
                    break;
                case 0:
                    first = BindFourthFrame(args, env, globals);
                    if (!(first == KStream.theEmptyStream)) {
                        ret = SolveFourthPair
                        (env.adjoin((Frame)first.getHead()), globals);
                    }
                    break;
            }
            // Reached only when binding failed, for example for args () or (a b), since every case
            // that binds also sets ret.
            if (first == KStream.theEmptyStream) {
                // The CallXOperatorSymbol check comes before the general SymbolAtom test, so that
                // symbol gives an empty stream rather than being returned itself.
                if (exp == SymbolCatalog.CallXOperatorSymbol) {
                    ret = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    ret = exp;
                } else
                    throw new OutOfTheLanguageException(exp);
            }
            return ret;
        }
        /// <summary>
        /// Builds a new closure with the same closureid over the given environment, so the copy
        /// runs the same bind/solve pair.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new PairRuleClosure(closureid, env, null);
        }
        /// <summary>
        /// Succeeds only when exp has exactly one element: for (a) it returns a frame with XSymbol
        /// bound to a, and for () or (a b) it returns theEmptyStream.
        /// </summary>
        public  Flowable BindHeadFrame(Compound exp, Environment env, Globals globals) {
            Frame ret = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
                return ret;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The bound XSymbol in env is not read directly here; env is used only to look up EwiLog,
        /// UndeclaredConstantLog and IdKeyword.
        /// </summary>
        public  Flowable SolveFirstPair(Environment env, Globals globals) {
            // Applies EwiLog to a three-element list built by crossCons from the value of
            // UndeclaredConstantLog and two SerializableMarker values, ending in Compound.nil;
            // forceAllSolutions drives the call to completion and its result is discarded.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(SerializableMarker.z1245967))
                .crossCons(((Sexp)(SerializableMarker.z1245953))
                    .crossCons((Flowable) Compound.nil))), null, globals)
                    .forceAllSolutions();
            // The argument list is created once on first use and stored in a static
            // SerializableMarker field, so later calls from any instance reuse the same Compound.
            return env.lookupVariable(SymbolCatalog.IdKeyword)
                .apply((SerializableMarker.m245968==null)?(SerializableMarker.m245968=new Compound(((Sexp)(SerializableMarker.z1245967)), Compound.nil)):SerializableMarker.m245968, null, globals)    ;
        }
        /// <summary>
        /// Same single-argument check as BindHeadFrame, feeding SolvePair case 2.
        /// </summary>
        public  Flowable BindSecondFrame(Compound exp, Environment env, Globals globals) {
            Frame ret = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
                return ret;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Follows the SolveFirstPair pattern with a different first marker value in both the
        /// EwiLog list and the cached IdKeyword argument.
        /// </summary>
        public  Flowable SolveSecondPair(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(SerializableMarker.z1245959))
                .crossCons(((Sexp)(SerializableMarker.z1245953))
                    .crossCons((Flowable) Compound.nil))), null, globals)
                    .forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword)
                .apply((SerializableMarker.m245960==null)?(SerializableMarker.m245960=new Compound(((Sexp)(SerializableMarker.z1245959)), Compound.nil)):SerializableMarker.m245960, null, globals)    ;
        }
        /// <summary>
        /// Same single-argument check, used for case 1.
        /// </summary>
        public  Flowable BindThirdFrame(Compound exp, Environment env, Globals globals) {
            Frame ret = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
                return ret;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Follows the SolveFirstPair pattern with its own marker value and cached list field.
        /// </summary>
        public  Flowable SolveThirdPair(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(SerializableMarker.m245952))
                .crossCons(((Sexp)(SerializableMarker.z1245953))
                    .crossCons((Flowable) Compound.nil))), null, globals)
                    .forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword)
                .apply((SerializableMarker.m245954==null)?(SerializableMarker.m245954=new Compound(((Sexp)(SerializableMarker.m245952)), Compound.nil)):SerializableMarker.m245954, null, globals)    ;
        }
        /// <summary>
        /// Same single-argument check, used for case 0.
        /// </summary>
        public  Flowable BindFourthFrame(Compound exp, Environment env, Globals globals) {
            Frame ret = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
                return ret;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The EwiLog list here uses SerializableMarker.m245464 as its second marker, as all
        /// ListRuleClosure solve methods do.
        /// </summary>
        public  Flowable SolveFourthPair(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(SerializableMarker.z1245945))
                .crossCons(((Sexp)(SerializableMarker.m245464))
                    .crossCons((Flowable) Compound.nil))), null, globals)
                    .forceAllSolutions();
            // The list is cached in z1245947 but holds m245946, so the cache field and its element
            // differ in name from the other pairs.
            return env.lookupVariable(SymbolCatalog.IdKeyword)
                .apply((SerializableMarker.z1245947==null)?(SerializableMarker.z1245947=new Compound(((Sexp)(SerializableMarker.m245946)), Compound.nil)):SerializableMarker.z1245947, null, globals)    ;
        }
    }

    /// <summary>
    /// Mirrors PairRuleClosure with the same dispatch and fallback, differing only in the
    /// SerializableMarker values its solve methods pass.
    /// </summary>
    [Serializable]
    public class ListRuleClosure : ClosureAtom {
        public int closureid = 0;
        public ListRuleClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Dispatch matches PairRuleClosure.apply: case 3 uses the head pair and case 0 the fourth;
        /// any other closureid returns null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable first = null;
            switch (closureid) {
                case 3:
                    first = BindListHeadFrame(args, env, globals);
                    if (!(first == KStream.theEmptyStream)) {
                        ret = SolveListHead
                        (env.adjoin((Frame)first.getHead()), globals);
                    }
                    break;
                case 2:
                    first = BindListSecondFrame(args, env, globals);
                    if (!(first == KStream.theEmptyStream)) {
                        ret = SolveListSecond
                        (env.adjoin((Frame)first.getHead()), globals);
                    }
                    break;
                case 1:
                    first = BindListThirdFrame(args, env, globals);
                    if (!(first == KStream.theEmptyStream)) {
                        ret = SolveListThird
                        (env.adjoin((Frame)first.getHead()), globals);
                    }
                    break;
                case 0:
                    first = BindListFourthFrame(args, env, globals);
                    if (!(first == KStream.theEmptyStream)) {
                        ret = SolveListFourth
                        (env.adjoin((Frame)first.getHead()), globals);
                    }
                    break;
            }
            // Failed binding falls back on exp: CallXOperatorSymbol gives theEmptyStream, another
            // SymbolAtom is returned as is, and anything else throws.
            if (first == KStream.theEmptyStream) {
                if (exp == SymbolCatalog.CallXOperatorSymbol) {
                    ret = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    ret = exp;
                } else
                    throw new OutOfTheLanguageException(exp);
            }
            return ret;
        }
        /// <summary>
        /// The copy keeps closureid and takes the new environment; globals is passed as null
        /// because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ListRuleClosure(closureid, env, null);
        }
        /// <summary>
        /// Returns a frame binding XSymbol only for a one-element list; otherwise theEmptyStream
        /// signals apply to use the fallback.
        /// </summary>
        public  Flowable BindListHeadFrame(Compound exp, Environment env, Globals globals) {
            Frame ret = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
                return ret;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Runs the EwiLog call for its effect, forcing all solutions, before computing the
        /// returned value.
        /// </summary>
        public  Flowable SolveListHead(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(SerializableMarker.m245938))
                .crossCons(((Sexp)(SerializableMarker.m245464))
                    .crossCons((Flowable) Compound.nil))), null, globals)
                    .forceAllSolutions();
            // The one-element argument for IdKeyword is built on the first call and reused from
            // the static m245940 field afterwards.
            return env.lookupVariable(SymbolCatalog.IdKeyword)
                .apply((SerializableMarker.m245940==null)?(SerializableMarker.m245940=new Compound(((Sexp)(SerializableMarker.z1245939)), Compound.nil)):SerializableMarker.m245940, null, globals)    ;
        }
        /// <summary>
        /// Same one-argument rule as BindListHeadFrame, for closureid 2.
        /// </summary>
        public  Flowable BindListSecondFrame(Compound exp, Environment env, Globals globals) {
            Frame ret = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
                return ret;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-step pattern as SolveListHead: a forced EwiLog call, then an IdKeyword call on
        /// a cached list.
        /// </summary>
        public  Flowable SolveListSecond(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(SerializableMarker.z1245929))
                .crossCons(((Sexp)(SerializableMarker.m245464))
                    .crossCons((Flowable) Compound.nil))), null, globals)
                    .forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword)
                .apply((SerializableMarker.z1245931==null)?(SerializableMarker.z1245931=new Compound(((Sexp)(SerializableMarker.m245930)), Compound.nil)):SerializableMarker.z1245931, null, globals)    ;
        }
        /// <summary>
        /// Same one-argument rule, for closureid 1.
        /// </summary>
        public  Flowable BindListThirdFrame(Compound exp, Environment env, Globals globals) {
            Frame ret = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
                return ret;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-step pattern, with its own marker value and cache field m245924.
        /// </summary>
        public  Flowable SolveListThird(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(SerializableMarker.m245922))
                .crossCons(((Sexp)(SerializableMarker.m245464))
                    .crossCons((Flowable) Compound.nil))), null, globals)
                    .forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword)
                .apply((SerializableMarker.m245924==null)?(SerializableMarker.m245924=new Compound(((Sexp)(SerializableMarker.z1245923)), Compound.nil)):SerializableMarker.m245924, null, globals)    ;
        }
        /// <summary>
        /// Same one-argument rule, for closureid 0.
        /// </summary>
        public  Flowable BindListFourthFrame(Compound exp, Environment env, Globals globals) {
            Frame ret = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
                return ret;
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-step pattern; the value of IdKeyword applied to the cached list is what apply
        /// returns for closureid 0.
        /// </summary>
        public  Flowable SolveListFourth(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(SerializableMarker.z1245915))
                .crossCons(((Sexp)(SerializableMarker.m245464))
                    .crossCons((Flowable) Compound.nil))), null, globals)
                    .forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword)
                .apply((SerializableMarker.z1245917==null)?(SerializableMarker.z1245917=new Compound(((Sexp)(SerializableMarker.m245916)), Compound.nil)):SerializableMarker.z1245917, null, globals)    ;
        }
    }
}
