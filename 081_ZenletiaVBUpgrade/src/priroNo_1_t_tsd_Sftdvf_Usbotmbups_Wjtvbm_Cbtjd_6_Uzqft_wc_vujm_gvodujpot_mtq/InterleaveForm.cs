/*
 * Matches an expression against ten digit-character symbols and reports success as a stream of
 * frames. smatch starts from the empty frame and hands off to Evaluate, which tests the zero
 * symbol at once and interleaves that outcome with a promise for the remaining tests. When that
 * promise is resumed, call dispatches on its label, tests the next digit and chains another
 * promise, counting labels down from 8 to 0 so that the digits one through nine follow in order.
 * Each test adds no bindings: it yields the incoming frame unchanged on a match and the empty
 * stream otherwise. The constructor registers the instance in its environment under the
 * numeric-character symbol.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    /// <summary>
    /// The match routines read only their parameters and never the env or globals fields stored by
    /// the constructor, so one registered instance serves every caller.
    /// </summary>
    [Serializable]
    public class InterleaveForm : Property
    {

        #region Generated Constructor

        /// <summary>
        /// Construction registers this rule in the environment under the numeric-character symbol.
        /// It becomes visible to lookups as soon as it is created, and any earlier non-property
        /// definition under that symbol in this environment is replaced.
        /// </summary>
        public InterleaveForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            this.env = e;
            this.globals = g;
            // The rule's type is the same symbol it is registered under in the next line.
            this.type = Symbols.NumericChar;
            this.env.defineVariable(Symbols.NumericChar, this);
        }     

        #endregion // Generated Constructor


        #region Generated match routine
        /// <summary>
        /// Every match starts from PairFrame.nil, so a successful result carries an empty frame
        /// rather than bindings from an earlier match. The env and globals parameters here shadow
        /// the fields of the same names, and these are the ones passed down the chain.
        /// </summary>
        override public Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result = null;
            Frame cframe =  PairFrame.nil;
            result = Evaluate(exp, cframe, env, globals);
            return result;
        }

		/// <summary>
		/// Only the zero test runs eagerly. For example, an exp equal to Digit0Char yields cframe
		/// right here, while one equal to Digit5Char yields the empty stream here and matches only
		/// when the chain reaches label 4, after the promises for labels 8 through 5 have tested
		/// one through four.
		/// </summary>
		public Flowable Evaluate(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame x_cframe = cframe;
			Flowable x_result1 = null;
			x_result1 = MatchTenthKeyword(exp, cframe, env, globals);
			Flowable x_result2 = null;
			Flowable x_result1_interleave_1 = x_result1;
			InterleaveForm x_this_3 = this;
			int x_label_3 = 8; 
			// call reads state[0] to state[3] as exp, frame, env and globals, so this order must
			// match the casts there.
			object[] x_state_3 = new object[]{exp, x_cframe, env, globals};
			// Label 8 is where call picks up the chain, starting with the test for Digit1Char.
			x_result2 = x_result1_interleave_1.interleave(new GenericPromise(x_this_3, x_label_3, x_state_3));
			return x_result2;
		}
		
		/// <summary>
		/// This test runs last, under label 0, and does not extend the chain. A match returns
		/// cframe itself as a one-frame result.
		/// </summary>
		public Flowable MatchLeadKeyword(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The comparison uses equalp rather than reference identity. Any mismatch, including a
			// non-atom expression, gives the empty stream, which drops out of the interleaving.
			if (!exp.equalp(UpgradeSymbols.Digit9Char)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(UpgradeSymbols.Digit8Char)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchThirdKeyword(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(UpgradeSymbols.Digit7Char)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchFourthKeyword(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(UpgradeSymbols.Digit6Char)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchFifthKeyword(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(UpgradeSymbols.Digit5Char)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchSixthKeyword(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(UpgradeSymbols.Digit4Char)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchSeventhKeyword(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(UpgradeSymbols.Digit3Char)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchEighthKeyword(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(UpgradeSymbols.Digit2Char)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchNinthKeyword(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(UpgradeSymbols.Digit1Char)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// This is the only test Evaluate calls directly. Every other test is reached through call.
		/// </summary>
		public Flowable MatchTenthKeyword(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(UpgradeSymbols.Digit0Char)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Labels 8 down to 1 each run one digit test and interleave its result with a promise for
		/// the label one lower. The arg parameter is not read; the four values in state are all
		/// that carry over between steps. A label outside 0 to 8 matches no case, and null is
		/// returned.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			
			switch (label) {
			case 8: {
					Flowable x_result2_interleave_2 = MatchNinthKeyword((Sexp) (state[0]), (Frame) (state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]));
					InterleaveForm x_this_4 = this;
					int x_label_4 = 7; 
					// Each step builds a fresh four-element array from the same values rather than
					// passing state on, so no two promises share an array.
					result = x_result2_interleave_2.interleave(new GenericPromise(x_this_4, x_label_4, new object[]{state[0], state[1], state[2], state[3]} ));
				}
				break;
			case 7: {
					Flowable x_result2_interleave_3 = MatchEighthKeyword((Sexp) (state[0]), (Frame) (state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]));
					InterleaveForm x_this_5 = this;
					int x_label_5 = 6; 
					result = x_result2_interleave_3.interleave(new GenericPromise(x_this_5, x_label_5, new object[]{state[0], state[1], state[2], state[3]} ));
				}
				break;
			case 6: {
					Flowable x_result2_interleave_4 = MatchSeventhKeyword((Sexp) (state[0]), (Frame) (state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]));
					InterleaveForm x_this_6 = this;
					int x_label_6 = 5; 
					result = x_result2_interleave_4.interleave(new GenericPromise(x_this_6, x_label_6, new object[]{state[0], state[1], state[2], state[3]} ));
				}
				break;
			case 5: {
					Flowable x_result2_interleave_5 = MatchSixthKeyword((Sexp) (state[0]), (Frame) (state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]));
					InterleaveForm x_this_7 = this;
					int x_label_7 = 4; 
					result = x_result2_interleave_5.interleave(new GenericPromise(x_this_7, x_label_7, new object[]{state[0], state[1], state[2], state[3]} ));
				}
				break;
			case 4: {
					Flowable x_result2_interleave_6 = MatchFifthKeyword((Sexp) (state[0]), (Frame) (state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]));
					InterleaveForm x_this_8 = this;
					int x_label_8 = 3; 
					result = x_result2_interleave_6.interleave(new GenericPromise(x_this_8, x_label_8, new object[]{state[0], state[1], state[2], state[3]} ));
				}
				break;
			case 3: {
					Flowable x_result2_interleave_7 = MatchFourthKeyword((Sexp) (state[0]), (Frame) (state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]));
					InterleaveForm x_this_9 = this;
					int x_label_9 = 2; 
					result = x_result2_interleave_7.interleave(new GenericPromise(x_this_9, x_label_9, new object[]{state[0], state[1], state[2], state[3]} ));
				}
				break;
			case 2: {
					Flowable x_result2_interleave_8 = MatchThirdKeyword((Sexp) (state[0]), (Frame) (state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]));
					InterleaveForm x_this_10 = this;
					int x_label_10 = 1; 
					result = x_result2_interleave_8.interleave(new GenericPromise(x_this_10, x_label_10, new object[]{state[0], state[1], state[2], state[3]} ));
				}
				break;
			case 1: {
					Flowable x_result2_interleave_9 = MatchSecondKeyword((Sexp) (state[0]), (Frame) (state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]));
					InterleaveForm x_this_11 = this;
					int x_label_11 = 0; 
					result = x_result2_interleave_9.interleave(new GenericPromise(x_this_11, x_label_11, new object[]{state[0], state[1], state[2], state[3]} ));
				}
				break;
			case 0:
				// Label 0 returns the test result directly without another promise, which ends the
				// chain after the Digit9Char test.
				result = MatchLeadKeyword((Sexp) (state[0]), (Frame) (state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]));
				break;
			}
			return result;
		}
		#endregion // Generated match routine
    }
}
