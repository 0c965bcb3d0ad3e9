/*
 * Sixteen numbered pairs of methods test an expression against a fixed shape and return either the
 * current frame or an empty stream. A seventeenth method calls two procedures that it looks up in
 * the environment. Each DispatchForm method passes the expression and the symbol z149749 to
 * WfeHelper.wfeFunctorCheckExpression. When that call returns non-null, the result's cdr goes to
 * the MatchForm method with the same number. Each MatchForm method accepts only a one-element list
 * whose sole element equalp a keyword that differs per pair. RunSetupQueries applies a first
 * procedure to a cached argument list, forces it, then returns the unforced stream of a second
 * procedure.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
    public partial class AmbClosure : ClosureAtom {
        /// <summary>
        /// The helper's return value is written back into exp, so the cast below acts on what the
        /// helper returned, which need not be the argument that came in.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm01(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The (object) cast makes this a reference comparison with null, so any == operator
            // defined on Sexp is not used for this test.
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                // Only the cdr is matched, so the element the helper checked takes no part in the
                // keyword test; the cast relies on the helper returning a Compound whenever it
                // returns non-null.
                return MatchForm01(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                // Returning the shared empty stream, rather than throwing, lets a caller treat an
                // expression that fails the head check as yielding nothing.
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one shape: a list of length one whose element equalp Keywords.z153777.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm01(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The negated disjunction reads as: exp is not nil, exp.cdr is nil, and exp.car equalp
            // the keyword; testing nil first stops car and cdr being read from Compound.nil. For
            // example, (z153777) gives cframe, (z153777 x) fails on its cdr, and an empty list
            // fails at once.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.z153777))) {
                // On success the caller gets back the very frame it passed in; this method makes
                // no change to it.
                return cframe;
            }
            else {
                // An empty list, extra elements and a different first element all end here.
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Uses the same head check on z149749 as every other DispatchForm; only the MatchForm that
        /// is called differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm02(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchForm02(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only (z153773); (z153773 z153777), for example, fails because its cdr is not
        /// nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm02(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.z153773))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Forwards to MatchForm03 after the z149749 check; a null from the helper skips matching
        /// altogether.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm03(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchForm03(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm03(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Tests m53768: a non-nil list with a nil cdr but a car that is not equalp m53768
            // falls to the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.m53768))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pair 04 filter; like the others, it casts to Compound without a type test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm04(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchForm04(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm04(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Tests m53762; because the nil check comes first, car and cdr are never read from
            // Compound.nil.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.m53762))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pair 05 filter, with the same control flow as DispatchForm01.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm05(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchForm05(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm05(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Tests z153759; the match is decided by the car's equalp method, not by the ==
            // operator.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.z153759))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pair 06 filter; the helper's result without its car becomes the list that MatchForm06
        /// sees.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm06(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchForm06(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm06(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Tests m53756; a list of two or more elements fails whatever its first element is.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.m53756))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pair 07 filter on z149749.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm07(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchForm07(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm07(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Tests z153751: (z153751) returns cframe, while () returns the empty stream without
            // reaching equalp.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.z153751))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pair 08 filter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm08(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchForm08(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm08(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Tests m53702 under the same one-element rule.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.m53702))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pair 09 filter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm09(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchForm09(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm09(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Tests m53742; only a list whose single element equalp it yields cframe.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.m53742))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pair 10 filter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm10(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchForm10(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm10(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Tests z153737.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.z153737))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pair 11 filter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm11(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchForm11(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm11(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Tests m53734.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.m53734))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pair 12 filter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm12(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchForm12(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm12(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Tests z153731.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.z153731))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pair 13 filter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm13(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchForm13(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm13(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Tests m53726.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.m53726))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pair 14 filter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm14(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchForm14(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm14(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Tests z153721.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.z153721))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pair 15 filter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm15(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchForm15(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm15(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Tests m53718.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.m53718))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Calls two procedures in a fixed order: first the one bound to z153653, whose result is
        /// forced and dropped, then the one bound to z153613, whose stream is returned to the
        /// caller unforced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSetupQueries(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // lookupVariable resolves the symbol through env, so the procedure that is used
            // depends on the environment the caller passes.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable setupProcedure = env.lookupVariable(SymbolCatalog.z153653);
            Compound setupArgs;
            // Builds the argument list lazily and caches it in a static member of Keywords: the
            // first call builds it, and later calls find the member set and reuse the same
            // Compound.
            if (Keywords.m53716 != null) setupArgs = Keywords.m53716;
            else {
                // The nested Compound cells form the four-element list (z153713 z153709 m53714
                // z153715), ending in Compound.nil; z153709 is also the keyword that MatchForm16
                // accepts.
                setupArgs = new Compound(Keywords.z153713, new Compound(Keywords.z153709, new Compound(Keywords.m53714, new Compound(Keywords.z153715, Compound.nil))));
                Keywords.m53716 = setupArgs;
            }
            // forceAllSolutions runs this stream through before the second procedure is looked up;
            // its return value is dropped, so this call matters here only for what forcing it
            // does.
            setupProcedure.apply(setupArgs, null, globals).forceAllSolutions();
            // This lookup runs only after the first call's stream has been forced.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable queryProcedure = env.lookupVariable(SymbolCatalog.z153613);
            Compound queryArgs;
            // Uses the same lazy caching, under a separate Keywords member, for the second call's
            // three-element list.
            if (Keywords.z153717 != null) queryArgs = Keywords.z153717;
            else {
                // Builds (m53682 m53714 FALSE); m53714 is the same value used in the first list,
                // and Globals.FALSE is the last element.
                queryArgs = new Compound(Keywords.m53682, new Compound(Keywords.m53714, new Compound(Globals.FALSE, Compound.nil)));
                Keywords.z153717 = queryArgs;
            }
            // Unlike the first call, this stream is returned without forcing, so the caller
            // decides how far to draw on it.
            return queryProcedure.apply(queryArgs, null, globals);
        }
        /// <summary>
        /// Pair 16 filter, the last of the sixteen, with the same z149749 check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm16(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchForm16(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm16(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Tests z153709, the same keyword that is second in the argument list RunSetupQueries
            // builds for its first call.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Keywords.z153709))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
