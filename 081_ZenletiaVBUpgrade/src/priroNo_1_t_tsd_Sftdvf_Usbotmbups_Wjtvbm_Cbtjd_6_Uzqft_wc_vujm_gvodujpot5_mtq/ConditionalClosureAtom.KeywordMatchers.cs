/*
 * Pattern helpers for a closure atom in the Kablok runtime. Most methods here are keyword
 * matchers: each tests whether an expression is equalp to one fixed keyword, returns the incoming
 * frame as the result stream on success, and returns the shared KStream.theEmptyStream otherwise.
 * Two dispatchers pass one such matcher's result to interleave, together with a GenericPromise
 * that holds this instance, a number and the original arguments. Three runner methods look up
 * functions by symbol in the environment, force one of them to completion, and then apply another
 * to a list built from looked-up values. m52892 takes the first item of a looked-up list and
 * matches it against a functor pattern that binds m51810 to the pattern's argument segment; on a
 * match it returns that binding from the extended environment, and otherwise it applies the
 * function bound to z149699.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq{
      public partial class ConditionalClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom   {
        /// <summary>
        /// Keyword matcher that succeeds only when exp is equalp to Keywords.m52178. Success
        /// returns cframe unchanged, because a Frame is itself a Flowable and can stand as the
        /// result stream. Failure returns the shared KStream.theEmptyStream instance and never a
        /// fresh empty stream, so a caller can detect failure by reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z152927(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // equalp is called on exp itself, so exp must not be null when this matcher runs.
                if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m52178))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// First of three runner methods, and its steps must run in order. The function bound
            /// to SymbolCatalog.z152911 is applied to an empty argument list, and forceAllSolutions
            /// is called on its stream. The returned stream is discarded, so this first step only
            /// has to run to completion before the second step begins.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z152921(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z152911).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
                // The second step applies the function bound to m52806 to a list built right to
                // left by nested crossCons. That list is [value of m49676, value of m52286, value
                // of z151267, Keywords.m52262, Globals.TRUE], ending in Compound.nil. Both apply
                // calls pass null for the Flowable argument. Every lookup on this line runs after
                // the forced call, so it sees env as it stands then.
                return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m52806).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m52286).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151267).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m52262)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            /// <summary>
            /// Dispatcher that computes the keyword match of z152917 eagerly and returns it
            /// interleaved with a GenericPromise. The other side of the interleave is therefore a
            /// promise object and not a stream that has already been computed.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z152915(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
flow = z152917(exp, cframe, env, globals);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev = flow;
// The promise receives this instance, the number 5 and the four original arguments in the order
// exp, frame, env, globals. frame is the untouched cframe, so the promise carries the same
// bindings that the keyword match started from.
Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.ConditionalClosureAtom toPass = this;
int num = 5;
object[] toPass_0 = new object[] {exp, frame, env, globals};
return ev.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(toPass, num, toPass_0));
            }
            /// <summary>
            /// Same keyword test as z152927, this time against Keywords.m52914.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m52920(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m52914))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// Same keyword test, against Keywords.z152913.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z152919(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z152913))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// Same keyword test, against Keywords.m52912.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m52918(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m52912))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// Matcher for Keywords.z152139, which z152915 uses as the eager side of its
            /// interleave.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z152917(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z152139))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// Same two-step sequence as z152921. It first forces the z152911 function and then
            /// applies m52806, and the only difference is that Keywords.m52296 replaces m52262 as
            /// the fourth list element.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m52910(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z152911).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
                // The argument list again has five elements: three looked-up values, the keyword
                // and Globals.TRUE, closed by Compound.nil.
                return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m52806).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m52286).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151267).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m52296)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            /// <summary>
            /// Dispatcher built the same way as z152915, but it uses matcher m52906
            /// (Keywords.m52098) and gives the number 2 to the promise. The matcher and the number
            /// are the only things that differ between the two dispatchers.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m52904(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
flow = m52906(exp, cframe, env, globals);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev = flow;
Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.ConditionalClosureAtom toPass = this;
// Changing this number changes only what the promise is built with. The four arguments are packed
// exactly as in z152915.
int num = 2;
object[] toPass_0 = new object[] {exp, frame, env, globals};
return ev.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(toPass, num, toPass_0));
            }
            /// <summary>
            /// Same keyword test, against Keywords.z152903.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z152909(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z152903))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// Same keyword test, against Keywords.m52902.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m52908(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m52902))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// Same keyword test, against Keywords.z152901.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z152907(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z152901))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// Matcher for Keywords.m52098, which m52904 uses as its eager side.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m52906(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m52098))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// Third runner, which uses other functions than the first two. It forces the function
            /// bound to m52898 on no arguments and then applies m52864 to the three-element list
            /// [value of m49676, value of m52286, value of z151267]. No keyword and no TRUE are
            /// appended to that list.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z152897(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m52898).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
                return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m52864).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m52286).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151267).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            /// <summary>
            /// Looks up the list bound to m51252 and matches its first element against an empty
            /// PairFrame. On a match, the frame produced is adjoined to env, and the value that the
            /// match bound to m51810 is returned as it is, without being applied. On no match, the
            /// function bound to z149699 is applied to no arguments instead, and its stream is
            /// returned.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m52892(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // getHead takes only the first element of the looked-up list; any later elements
                // play no part in the match.
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51252).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The test is a reference comparison with the shared empty stream, which z152895 returns on
// failure. Any other result is the frame built by z152893.
if ((object) (result = z152895(exp, frame, env, globals)) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
// Only the head of the result is used, and that head is the frame holding the m51810 binding. env
// is reassigned so that the lookup on the next line sees that binding.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) result.getHead());
return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51810);
}
else {
// The failure branch also adjoins a layer to env, taken from the head of PairFrame.nil, before it
// calls the z149699 function.
result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) result.getHead());
return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}
            }
            /// <summary>
            /// Functor check: WfeHelper.wfeFunctorCheckExpression compares exp with the functor
            /// SymbolCatalog.m50608 and yields null when exp does not fit. A non-null result is
            /// treated as a Compound, and its cdr, the arguments after the functor, goes to m52894.
            /// For example, for a compound headed by m50608 with arguments a and b, the cdr is the
            /// list (a b).
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z152895(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // exp is reassigned to the checker's result, so the cast below works on what the
                // checker returned and not on the original argument.
                if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50608))) != null) {
                    return m52894(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
                }
                else {
                    // Returning the shared KStream.theEmptyStream instance is what lets m52892
                    // detect this failure with its reference test.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Passes the same argument list as both exp and iseg to z152893.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m52894(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return z152893(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds SymbolCatalog.m51810 in cframe to a SegmentAtom that runs from exp up to
            /// Compound.nil, which covers the whole argument list; for arguments (a b) the segment
            /// spans a and b. The frame returned by addBinding is assigned back to cframe and also
            /// returned, and it is the match result that m52892 adjoins to env.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z152893(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51810, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            }
      }
}
