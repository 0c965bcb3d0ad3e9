/*
 * Matches one expression against eleven character constants from VbNameMappings and succeeds once
 * for each constant it equals, leaving the match frame unchanged. smatch starts from the empty
 * PairFrame.nil and hands off to MatchPipeline, which tests CharDollar and interleaves that result
 * with a GenericPromise carrying label 9. call turns each label back into one comparison plus a
 * promise for the next lower label. The constants are therefore tried from CharDollar down to
 * CharOpenParen, and label 0 ends the chain. Every Match...Keyword method has the same shape:
 * equalp against one constant, the shared empty stream on mismatch, the incoming frame on match.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using System;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;


    /// <summary>
    /// The constructor binds the matcher in its environment under SymbolCatalog.CiFormatStringChar;
    /// the env, globals and type fields it assigns are inherited from Property.
    /// </summary>
    [Serializable]
    public class ChainedPropertyMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {


        /// <summary>
        /// Start of the alternative chain. Only the CharDollar test runs here; the other ten run
        /// through call, reached by the promise with label 9. That promise carries the four
        /// arguments in the order call casts them: expression, frame, environment, globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPipeline(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result0 = null;
            result0 = this.MatchEleventhKeyword(exp, cframe, env, globals);
            // cframe2 is the same frame reference as cframe, so every deferred alternative matches
            // against the frame the pipeline began with. Reordering this state array would make
            // the casts in call throw.
            return result0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { exp, cframe2, env, globals }));
        }


        /// <summary>
        /// Last alternative, reached through label 0 of call, and the only keyword test after which
        /// no further promise is scheduled. A match returns cframe itself as the Flowable result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!exp.equalp(VbNameMappings.CharOpenParen)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Reached through label 1 of call, tenth in the order of trial; yields cframe on a match,
        /// otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!exp.equalp(VbNameMappings.CharCloseParen)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Reached through label 2 of call, ninth in the order of trial.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!exp.equalp(VbNameMappings.CharColon)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Reached through label 3 of call, eighth in the order of trial.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!exp.equalp(VbNameMappings.CharDash)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Reached through label 4 of call, seventh in the order of trial.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!exp.equalp(VbNameMappings.CharPlus)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Reached through label 5 of call, sixth in the order of trial.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!exp.equalp(VbNameMappings.CharComma)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Reached through label 6 of call, fifth in the order of trial.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!exp.equalp(VbNameMappings.CharPeriod)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Reached through label 7 of call, fourth in the order of trial.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEighthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!exp.equalp(VbNameMappings.CharZero)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Reached through label 8 of call, third in the order of trial.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNinthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!exp.equalp(VbNameMappings.CharHash)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Reached through label 9 of call, second in the order of trial, right after the
        /// CharDollar test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTenthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!exp.equalp(VbNameMappings.CharPercent)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Tried first, called directly from MatchPipeline, so it is the only comparison here not
        /// routed through a promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEleventhKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!exp.equalp(VbNameMappings.CharDollar)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Runs a deferred alternative chosen by label. Label n runs the keyword test at position
        /// n+1 and interleaves it with a promise for label n-1, passing the same four state values
        /// on. Example: for exp equal to CharPercent, the dollar test gives the empty stream, label
        /// 9 gives cframe, and labels 8 down to 0 give empty, so the combined stream holds one
        /// frame. The arg parameter is not read, and a label outside 0 to 9 returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_compute = null;
            // Labels count down so each case names the next lower label. Adding a constant needs a
            // new method, a new case and a new starting label in MatchPipeline.
            switch (label) {
                case 9:
                    result_compute = this.MatchTenthKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])) }));
                    break;
                case 8:
                    result_compute = this.MatchNinthKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])) }));
                    break;
                case 7:
                    result_compute = this.MatchEighthKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])) }));
                    break;
                case 6:
                    result_compute = this.MatchSeventhKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])) }));
                    break;
                case 5:
                    result_compute = this.MatchSixthKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])) }));
                    break;
                case 4:
                    result_compute = this.MatchFifthKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])) }));
                    break;
                case 3:
                    result_compute = this.MatchFourthKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])) }));
                    break;
                case 2:
                    result_compute = this.MatchThirdKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])) }));
                    break;
                case 1:
                    result_compute = this.MatchSecondKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])) }));
                    break;
                // Label 0 ends the chain: no promise is attached, so no alternatives remain after
                // this comparison.
                case 0:
                    result_compute = this.MatchFirstKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
            }
            return result_compute;
        }


        /// <summary>
        /// Construction binds the matcher into the given environment under its type symbol as a
        /// side effect. Building a second instance on the same environment adds the newer one to
        /// that name, tried first.
        /// </summary>
        public ChainedPropertyMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
            this.env = e;
            this.globals = g;
            // type and the symbol passed to defineVariable are the same catalog entry. Changing
            // one without the other would register the matcher under a name that differs from its
            // type.
            this.type = SymbolCatalog.CiFormatStringChar;
            // The binding is made during construction, so creating an instance is what adds it to
            // e.
            this.env.defineVariable(SymbolCatalog.CiFormatStringChar, this);
        }


        /// <summary>
        /// Public entry point. It starts from the empty frame PairFrame.nil, so every frame in the
        /// result is that empty frame. It uses the env and globals passed here, which shadow the
        /// fields set in the constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_compute = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result_compute = this.MatchPipeline(exp, cframe, env, globals);
            return result_compute;
        }
    }
}
