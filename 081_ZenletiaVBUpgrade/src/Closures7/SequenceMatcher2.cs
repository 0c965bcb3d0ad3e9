/*
 * Matches a compound whose head is one of three marker symbols and whose remaining elements, zero
 * or more of them, each pass a type check against PixelsToTwipsYExpressionSymbol. Matching yields
 * a stream of frames, where the empty stream means failure. smatch begins with an empty PairFrame.
 * The head alternatives are chained lazily through call labels 1 and 0. Every frame from the head
 * then walks the tail in MatchSequenceItems through label 3. Because the marker and type checks
 * only return the frame they were given, a successful match adds no bindings. The constructor
 * registers the instance under the same symbol that the type check uses.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.Closures7 {
[System.Serializable]
public class SequenceMatcher2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
    /// <summary>
    /// A null result from WfeHelper.wfeCheckExpression yields no frames; otherwise the expression
    /// is matched as a Compound.
    /// </summary>
    public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
            return MatchCompound((Compound) exp, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Each frame produced by the head alternatives resumes in call label 3 with the tail, env and
    /// globals taken from the state array.
    /// </summary>
    public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            Flowable tmp_pn = MatchHeadWithRest(exp.car, cframe, env, globals);
            SequenceMatcher2 this_ = this;
            int tmp_tno_flag = 3; // label
            object[] tmp_tno_level = new object[3]; // state
            tmp_tno_level[0] = exp.cdr;
            tmp_tno_level[1] = env;
            tmp_tno_level[2] = globals;
            return tmp_pn.flatmap(new GenericInternalFunction(this_, tmp_tno_flag, tmp_tno_level));
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Passes the tail both as the list still to be walked and as iseg, which is carried along
    /// unchanged through later continuations.
    /// </summary>
    public Flowable MatchCompoundStart(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MatchSequenceItems(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Walks the list one element at a time. It stays in the loop while every step yields a single
    /// frame, and it hands the rest of the list to call label 2 when a step yields several frames.
    /// </summary>
    public Flowable MatchSequenceItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable tmp_hlk = null;
        Frame tmp_emr = cframe;
        while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            // Any element that fails the type check ends the whole match, even when the other
            // elements would pass.
            if (!((tmp_hlk = MatchTypeHead(exp.car, tmp_emr, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                exp = exp.cdr;
                // A singleton result keeps the loop going with its head frame. Any other result is
                // flat-mapped, so that each frame re-enters this method on the remaining elements.
                if (tmp_hlk.isSingletonStream()) {
                    tmp_emr = (Frame) tmp_hlk.getHead();
                } else {
                    Flowable tmp_pn = tmp_hlk;
                    SequenceMatcher2 this_ = this;
                    int tmp_tno_flag = 2; // label
                    object[] tmp_tno_level = new object[4]; // state
                    tmp_tno_level[0] = exp;
                    tmp_tno_level[1] = iseg;
                    tmp_tno_level[2] = env;
                    tmp_tno_level[3] = globals;
                    return tmp_pn.flatmap(new GenericInternalFunction(this_, tmp_tno_flag, tmp_tno_level));
                }
            } else {
                // The list is still non-nil here, so EndOfSequence returns the empty stream.
                return EndOfSequence(exp, cframe, env, globals);
            }
        }
        // The list is exhausted, so the match succeeds. For the tail (a b), where both elements
        // pass the type check, this yields a single frame. An empty tail also succeeds at once.
        return EndOfSequence(exp, cframe, env, globals);
    }
    /// <summary>
    /// Returns the given frame when AMHelper.isType accepts the element, and the empty stream
    /// otherwise.
    /// </summary>
    public Flowable MatchTypeHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!AMHelper.isType(RuleSymbols.PixelsToTwipsYExpressionSymbol, exp, env, globals)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
    }
    /// <summary>
    /// Succeeds only when the remaining list is nil, which makes a match that stops partway yield
    /// no frames.
    /// </summary>
    public Flowable EndOfSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return cframe;
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// IsEllipsisMarker is tried at once. The other two markers are deferred through call label 1,
    /// which in turn defers IsBindingMarker through label 0. Interleaving the three streams lets
    /// the head match any of PlusOpSymbol, MinusOpSymbol or ParenSymbol.
    /// </summary>
    public Flowable MatchHeadWithRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame startFrame = cframe;
        Flowable headResult = null;
        headResult = IsEllipsisMarker(exp, cframe, env, globals);
        Flowable tmp_pn = headResult;
        SequenceMatcher2 this_ = this;
        int tmp_tno_flag = 1; // label
        object[] tmp_tno_level = new object[4]; // state
        tmp_tno_level[0] = exp;
        tmp_tno_level[1] = startFrame;
        tmp_tno_level[2] = env;
        tmp_tno_level[3] = globals;
        return tmp_pn.interleave(new GenericPromise(this_, tmp_tno_flag, tmp_tno_level));
    }
    /// <summary>
    /// Each marker test accepts its symbol either directly or as the expression inside a typed
    /// expression, and returns the frame unchanged.
    /// </summary>
    public Flowable IsBindingMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp.equalp(RuleSymbols.ParenSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.ParenSymbol)))) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
    }
    public Flowable IsArrowMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp.equalp(RuleSymbols.MinusOpSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.MinusOpSymbol)))) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
    }
    public Flowable IsEllipsisMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp.equalp(RuleSymbols.PlusOpSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.PlusOpSymbol)))) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
    }
    /// <summary>
    /// Resumes the continuations saved by the methods above. The label selects which one runs, and
    /// state is cast in the order its creator filled it.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        Flowable result = null;
        switch (label) {
            case 3:
                result = MatchCompoundStart((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
                break;
            case 2:
                result = MatchSequenceItems((Compound) state[0], (Compound) state[1], ((Frame) arg), (Environment) state[2], (Globals) state[3]);
                break;
            // Tries the MinusOpSymbol marker and interleaves it with a promise for the ParenSymbol
            // test. The same state array is copied into a new one for label 0.
            case 1:
                Flowable tmp_pn = IsArrowMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                SequenceMatcher2 this_ = this;
                int tmp_tno_flag = 0; // label
                object[] tmp_tno_level = new object[4]; // state
                tmp_tno_level[0] = ((Sexp) state[0]);
                tmp_tno_level[1] = ((Frame) state[1]);
                tmp_tno_level[2] = ((Environment) state[2]);
                tmp_tno_level[3] = ((Globals) state[3]);
                result = tmp_pn.interleave(new GenericPromise(this_, tmp_tno_flag, tmp_tno_level));
                break;
            case 0:
                result = IsBindingMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                break;
        }
        return result;
    }
    /// <summary>
    /// Fills the inherited env, globals and type fields, and defines this instance under
    /// PixelsToTwipsYExpressionSymbol in the given environment.
    /// </summary>
    public SequenceMatcher2(Environment e, Globals g) {
        this.env = e;
        this.globals = g;
        this.type = RuleSymbols.PixelsToTwipsYExpressionSymbol;
        this.env.defineVariable(RuleSymbols.PixelsToTwipsYExpressionSymbol, this);
    }
    public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
        Flowable tmp_jvl = null;
        Frame tmp_oof = PairFrame.nil;
        tmp_jvl = MatchExpression(exp, tmp_oof, env, globals);
        return tmp_jvl;
    }
}

}
