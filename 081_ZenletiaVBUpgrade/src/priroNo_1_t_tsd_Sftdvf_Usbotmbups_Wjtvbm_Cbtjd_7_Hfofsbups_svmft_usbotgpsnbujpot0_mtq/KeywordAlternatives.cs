/*
 * Tests one expression against eight fixed marker symbols and, for each marker that matches,
 * yields the frame it was given, as a chained stream of alternatives. smatch starts from an empty
 * PairFrame and calls MatchAnyKeyword, which tests OptionBase1Marker at once and hands the rest to
 * a GenericPromise. Each label that call handles tests one more marker and chains the next lower
 * label, from 6 down to 0, so the markers are tried in the order Eight, Seven, Six, Five, Four,
 * Three, Two, One. The four matching arguments travel unchanged in an object array that every step
 * copies. No bindings are ever added.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using IntegerAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom;
using FloatAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatAtom;
using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {
    /// <summary>
    /// A Property defined in its environment under FileOptionFunctor; the eight matchers and the
    /// label dispatch in call together form one ordered choice.
    /// </summary>
    [System.Serializable()]
    public class KeywordAlternatives : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {

        /// <summary>
        /// Entry of the choice: the result of MatchKeywordEight is the immediate stream, and the
        /// other seven markers sit behind a promise with label 6 that call handles; interleave
        /// joins the immediate stream with the deferred one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Saved so that the deferred alternatives get the same starting frame as
            // MatchKeywordEight.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;    
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = this.MatchKeywordEight(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
            KeywordAlternatives target = this;
            // Label 6 is the first case in call; each case passes on the next lower label until
            // label 0 ends the chain.
            int label = 6;
            // Slot order is shared with call: 0 expression, 1 frame, 2 environment, 3 globals;
            // call casts each slot back to that type, so a reordering here throws
            // InvalidCastException there.
            object[] state = new object[4];
            state[0] = exp;
            state[1] = startFrame;
            state[2] = env;
            state[3] = globals;
            return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target, label, state));    
        }
        /// <summary>
        /// Matches when exp is OptionStrictMarker itself or a typed expression whose inner
        /// expression is that marker, so an annotated marker counts like the bare one. On a match
        /// the frame is returned as the result stream; otherwise theEmptyStream. Reached last,
        /// through call label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The && short-circuit keeps getExpression from running on an expression that is not
            // typed.
            if (!(exp.equalp(SymbolRegistry.OptionStrictMarker) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.OptionStrictMarker)))) {    
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;    
            }    
            // No binding is added, so success is just the frame passed in, PairFrame.nil when
            // reached from smatch.
            return cframe;    
        }
        /// <summary>
        /// Same test as MatchKeywordOne against OptionPrivModMarker; reached through call label 1,
        /// the seventh alternative tried.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(SymbolRegistry.OptionPrivModMarker) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.OptionPrivModMarker)))) {    
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;    
            }    
            return cframe;    
        }
        /// <summary>
        /// Same test against OptionExplicitMarker; reached through call label 2, the sixth
        /// alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(SymbolRegistry.OptionExplicitMarker) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.OptionExplicitMarker)))) {    
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;    
            }    
            return cframe;    
        }
        /// <summary>
        /// Same test against OptionCmpTxtMarker; reached through call label 3, the fifth
        /// alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(SymbolRegistry.OptionCmpTxtMarker) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.OptionCmpTxtMarker)))) {    
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;    
            }    
            return cframe;    
        }
        /// <summary>
        /// Same test against OptionCmpDatabaseMarker; reached through call label 4, the fourth
        /// alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(SymbolRegistry.OptionCmpDatabaseMarker) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.OptionCmpDatabaseMarker)))) {    
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;    
            }    
            return cframe;    
        }
        /// <summary>
        /// Same test against OptionCmpBinMarker; reached through call label 5, the third
        /// alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(SymbolRegistry.OptionCmpBinMarker) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.OptionCmpBinMarker)))) {    
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;    
            }    
            return cframe;    
        }
        /// <summary>
        /// Same test against OptionBase0Marker; reached through call label 6, the second
        /// alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSeven(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(SymbolRegistry.OptionBase0Marker) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.OptionBase0Marker)))) {    
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;    
            }    
            return cframe;    
        }
        /// <summary>
        /// Same test against OptionBase1Marker; called directly by MatchAnyKeyword, so it is the
        /// first alternative and needs no promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordEight(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(SymbolRegistry.OptionBase1Marker) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.OptionBase1Marker)))) {    
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;    
            }    
            return cframe;    
        }
        /// <summary>
        /// Handles the labels given to the GenericPromise objects built in this class: labels 6 to
        /// 1 each run one matcher and interleave its result with a promise for the label one lower,
        /// and label 0 runs MatchKeywordOne alone. A label outside 0 to 6 matches no case and
        /// leaves _retval null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _retval = null;
            object[] nextState;    
            switch (label) {
    
                // Example: for an expression equal to OptionCmpBinMarker, Eight and Seven (this
                // case) give theEmptyStream, label 5 gives the frame from MatchKeywordSix, and
                // labels 4 to 0, when reached, give empty streams.
                case 6: 
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable sevenMatches = this.MatchKeywordSeven((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    KeywordAlternatives sevenTarget = this;
                    int sevenNextLabel = 5;
                    // A fresh array is built for each hop rather than passing state on, and the
                    // casts check each slot's type again at every hop.
                    nextState = new object[4];
                    nextState[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
                    nextState[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
                    nextState[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
                    nextState[3] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
                    _retval = sevenMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(sevenTarget, sevenNextLabel, nextState)); 
                    break; 
                case 5: 
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable sixMatches = this.MatchKeywordSix((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    KeywordAlternatives sixTarget = this;
                    int sixNextLabel = 4;
                    nextState = new object[4];
                    nextState[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
                    nextState[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
                    nextState[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
                    nextState[3] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
                    _retval = sixMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(sixTarget, sixNextLabel, nextState)); 
                    break; 
                case 4: 
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable fiveMatches = this.MatchKeywordFive((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    KeywordAlternatives fiveTarget = this;
                    int fiveNextLabel = 3;
                    nextState = new object[4];
                    nextState[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
                    nextState[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
                    nextState[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
                    nextState[3] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
                    _retval = fiveMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(fiveTarget, fiveNextLabel, nextState)); 
                    break; 
                case 3: 
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable fourMatches = this.MatchKeywordFour((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    KeywordAlternatives fourTarget = this;
                    int fourNextLabel = 2;
                    nextState = new object[4];
                    nextState[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
                    nextState[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
                    nextState[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
                    nextState[3] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
                    _retval = fourMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(fourTarget, fourNextLabel, nextState)); 
                    break; 
                case 2: 
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable threeMatches = this.MatchKeywordThree((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    KeywordAlternatives threeTarget = this;
                    int threeNextLabel = 1;
                    nextState = new object[4];
                    nextState[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
                    nextState[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
                    nextState[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
                    nextState[3] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
                    _retval = threeMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(threeTarget, threeNextLabel, nextState)); 
                    break; 
                case 1: 
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable twoMatches = this.MatchKeywordTwo((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    KeywordAlternatives twoTarget = this;
                    int twoNextLabel = 0;
                    nextState = new object[4];
                    nextState[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
                    nextState[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
                    nextState[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
                    nextState[3] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
                    _retval = twoMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(twoTarget, twoNextLabel, nextState)); 
                    break; 
                // Last alternative: its stream is returned directly, with no promise, so the chain
                // stops here.
                case 0: 
                    _retval = this.MatchKeywordOne((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); 
                    break; 
            }
            return _retval;
        }
        /// <summary>
        /// Stores the environment and globals, sets type to FileOptionFunctor and defines that
        /// symbol in e as this object, so the matcher can be looked up by that name once
        /// constructed; a null e throws at defineVariable.
        /// </summary>
        public KeywordAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
            this.env = e; 
            this.globals = g;
            this.type = SymbolRegistry.FileOptionFunctor;    
            this.env.defineVariable(SymbolRegistry.FileOptionFunctor, this);    
        }
        /// <summary>
        /// Starts from PairFrame.nil, the empty frame, so any frame produced holds no bindings; the
        /// env and globals passed here, not the fields set in the constructor, are what the
        /// matchers receive.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = this.MatchAnyKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
            return result;
        }
    }
}
