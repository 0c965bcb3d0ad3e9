/*
 * Checks an expression against fixed values from VbNameMappings, one method per value, and returns
 * streams of frames. Each MatchBranchN compares exp with an Int value and each MatchAlternateK
 * compares it with the Text value that has the same name stem; each returns either
 * KStream.theEmptyStream or the unchanged frame. Each InterleaveBranchN takes the result of the
 * MatchBranchN with the same number and interleaves it with a GenericPromise tagged N. That
 * promise carries this closure and all four arguments. No fields are read or written here, so
 * every result depends only on the arguments.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
    
    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;

    public partial class AmbClosure : ClosureAtom {
        /// <summary>
        /// Example: when exp equals Value16384Int, the left side of the interleave is cframe;
        /// otherwise it is the empty stream. In both cases the tagged promise is still interleaved
        /// in.
        /// </summary>
        public Flowable InterleaveBranch53(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The tag 53 and the array order exp, cframe, env, globals go with the promise as
            // plain values, so keep the tag equal to the method's number and keep the order when
            // adding or renumbering branches.
            return MatchBranch53(exp, cframe, env, globals).interleave(new GenericPromise(this, 53, new object[] {exp, cframe, env, globals}));
        }
        /// <summary>
        /// Same test as MatchBranch53 but against Value16384Text. Alternates pair with branches in
        /// reverse numbering: Alternate1 with Branch53, down to Alternate13 with Branch41.
        /// </summary>
        public Flowable MatchAlternate1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A mismatch returns KStream.theEmptyStream rather than null, so callers can always
            // call interleave on the result.
            if ((exp.equalp(VbNameMappings.Value16384Text) == false)) {
                return KStream.theEmptyStream;
            }
            // On a match the frame is returned unchanged as the Flowable result, and no bindings
            // are added to it.
            return cframe;
        }
        public Flowable MatchBranch53(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Only the Int form is tested here; exp holding Value16384Text fails this check and
            // matches only in MatchAlternate1.
            if ((exp.equalp(VbNameMappings.Value16384Int) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable InterleaveBranch52(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Same shape as InterleaveBranch53, with tag 52 and MatchBranch52, so the two streams
            // differ only in the tested value and the promise tag.
            return MatchBranch52(exp, cframe, env, globals).interleave(new GenericPromise(this, 52, new object[] {exp, cframe, env, globals}));
        }
        public Flowable MatchAlternate2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Value1048576Text is tested against exp itself; cframe is never inspected, so the
            // outcome does not depend on earlier bindings.
            if ((exp.equalp(VbNameMappings.Value1048576Text) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchBranch52(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Branch52 uses Value1048576Int, the Int value paired with MatchAlternate2.
            if ((exp.equalp(VbNameMappings.Value1048576Int) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable InterleaveBranch51(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Tag 51 in the promise matches this method's number, following the same convention as
            // the other InterleaveBranch methods.
            return MatchBranch51(exp, cframe, env, globals).interleave(new GenericPromise(this, 51, new object[] {exp, cframe, env, globals}));
        }
        public Flowable MatchAlternate3(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(VbNameMappings.Value524288Text) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchBranch51(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A match returns cframe as is; a miss returns the shared empty stream, and no new
            // object is created in either case.
            if ((exp.equalp(VbNameMappings.Value524288Int) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable InterleaveBranch50(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Branch 50 uses the Value65536 pair; only the Int form reaches this interleave
            // through MatchBranch50.
            return MatchBranch50(exp, cframe, env, globals).interleave(new GenericPromise(this, 50, new object[] {exp, cframe, env, globals}));
        }
        public Flowable MatchAlternate4(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(VbNameMappings.Value65536Text) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchBranch50(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(VbNameMappings.Value65536Int) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable InterleaveBranch49(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Tag 49 goes with MatchBranch49, which tests Value768Int.
            return MatchBranch49(exp, cframe, env, globals).interleave(new GenericPromise(this, 49, new object[] {exp, cframe, env, globals}));
        }
        public Flowable MatchAlternate5(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(VbNameMappings.Value768Text) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchBranch49(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The Value768 pair breaks the falling powers of two seen in branches 53 to 50, so
            // values are not ordered by size across branches.
            if ((exp.equalp(VbNameMappings.Value768Int) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable InterleaveBranch48(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchBranch48(exp, cframe, env, globals).interleave(new GenericPromise(this, 48, new object[] {exp, cframe, env, globals}));
        }
        public Flowable MatchAlternate6(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(VbNameMappings.Value512Text) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchBranch48(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Value512Int pairs with MatchAlternate6 (Value512Text), following the reverse
            // numbering.
            if ((exp.equalp(VbNameMappings.Value512Int) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable InterleaveBranch47(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchBranch47(exp, cframe, env, globals).interleave(new GenericPromise(this, 47, new object[] {exp, cframe, env, globals}));
        }
        public Flowable MatchAlternate7(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(VbNameMappings.Value256Text) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchBranch47(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(VbNameMappings.Value256Int) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable InterleaveBranch46(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchBranch46(exp, cframe, env, globals).interleave(new GenericPromise(this, 46, new object[] {exp, cframe, env, globals}));
        }
        public Flowable MatchAlternate8(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Pairs with MatchBranch46; the Text and Int forms are separate values, and exp must
            // equal one or the other exactly under equalp.
            if ((exp.equalp(VbNameMappings.ZeroText) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchBranch46(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Compares against ZeroInt by equalp, so this depends only on how
            // VbNameMappings.ZeroInt is defined.
            if ((exp.equalp(VbNameMappings.ZeroInt) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable InterleaveBranch45(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Tag 45 pairs with the Value64 test in MatchBranch45.
            return MatchBranch45(exp, cframe, env, globals).interleave(new GenericPromise(this, 45, new object[] {exp, cframe, env, globals}));
        }
        public Flowable MatchAlternate9(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(VbNameMappings.Value64Text) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchBranch45(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(VbNameMappings.Value64Int) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable InterleaveBranch44(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchBranch44(exp, cframe, env, globals).interleave(new GenericPromise(this, 44, new object[] {exp, cframe, env, globals}));
        }
        public Flowable MatchAlternate10(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(VbNameMappings.Value48Text) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchBranch44(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Branch 44 tests Value48Int, which is paired with MatchAlternate10.
            if ((exp.equalp(VbNameMappings.Value48Int) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable InterleaveBranch43(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchBranch43(exp, cframe, env, globals).interleave(new GenericPromise(this, 43, new object[] {exp, cframe, env, globals}));
        }
        public Flowable MatchAlternate11(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(VbNameMappings.Value32Text) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchBranch43(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(VbNameMappings.Value32Int) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable InterleaveBranch42(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Tag 42 pairs with the Value16 test in MatchBranch42.
            return MatchBranch42(exp, cframe, env, globals).interleave(new GenericPromise(this, 42, new object[] {exp, cframe, env, globals}));
        }
        public Flowable MatchAlternate12(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(VbNameMappings.Value16Text) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchBranch42(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(VbNameMappings.Value16Int) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable InterleaveBranch41(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Branch 41 is the last and lowest-numbered branch, paired with MatchAlternate13 and
            // tag 41.
            return MatchBranch41(exp, cframe, env, globals).interleave(new GenericPromise(this, 41, new object[] {exp, cframe, env, globals}));
        }
        public Flowable MatchAlternate13(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // MatchAlternate13 tests FiveText, the Text form paired with Branch41's FiveInt.
            if ((exp.equalp(VbNameMappings.FiveText) == false)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchBranch41(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A miss on FiveInt still leaves the tag-41 promise in the stream built by
            // InterleaveBranch41.
            if ((exp.equalp(VbNameMappings.FiveInt) == false)) {
                return KStream.theEmptyStream;
            }
            // A match returns cframe unchanged, as in every other method here.
            return cframe;
        }
    }
}
