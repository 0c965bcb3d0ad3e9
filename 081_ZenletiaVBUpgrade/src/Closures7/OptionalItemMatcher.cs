/*
 * Matches a three-element compound whose head is one of two marker symbols, whose second element
 * passes a type check against PixelsToTwipsYExpressionSymbol, and whose third element is bound to
 * NSymbol and then tested with the predicate found under NumberPredicateSymbol. Results are
 * streams of frames, where the empty stream means no match. smatch starts from an empty PairFrame.
 * Each step that can yield several frames hands its saved state to call, using a numeric label.
 * The constructor registers the matcher in the environment under the same symbol that the type
 * check uses.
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
public class OptionalItemMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
    /// <summary>
    /// WfeHelper.wfeCheckExpression returning null ends the match with no frames; any other result
    /// is treated as a Compound and matched from its head.
    /// </summary>
    public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
            return MatchCompound((Compound) exp, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The head is matched first and may yield several frames. Each frame then resumes in call
    /// label 2, which runs MatchSingleItem on the tail. The slots of the state array must match the
    /// order of the casts in call.
    /// </summary>
    public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            Flowable tmp_pn = MatchItemHead(exp.car, cframe, env, globals);
            OptionalItemMatcher this_ = this;
            int tmp_tno_flag = 2; // label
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
    /// The tail must hold exactly two elements. For a tail (t x), t must pass AMHelper.isType, and
    /// then x alone is left to be bound and tested. An empty tail or a failed type check yields no
    /// frames.
    /// </summary>
    public Flowable MatchSingleItem(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            if (!AMHelper.isType(RuleSymbols.PixelsToTwipsYExpressionSymbol, exp.car, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        // Continues only when exactly one element remains. A nil remainder, or one with two or
        // more elements, yields the empty stream.
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            return ResolveMatch(BindMatchedItem(exp.car, cframe, env, globals), env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Runs the predicate with the new frame adjoined to env and keeps matchresult as the answer
    /// wherever the predicate gives a value other than Globals.FALSE.
    /// </summary>
    public Flowable ResolveMatch(Flowable matchresult, Environment env, Globals globals) {
        if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        Flowable tmp_qhd = null;
        tmp_qhd = ApplyMatchRule(env.adjoin((Frame) matchresult), globals);
        if (tmp_qhd == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            tmp_qhd = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } else if (tmp_qhd.isSingletonStream()) {
            if (tmp_qhd != Globals.FALSE) {
                tmp_qhd = (matchresult);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        } else {
            // When the predicate yields several values, each one passes through call label 1. That
            // label keeps the frame for every non-FALSE value, so the same frame can appear more
            // than once.
            Flowable tmp_pn = tmp_qhd;
            OptionalItemMatcher this_ = this;
            int tmp_tno_flag = 1; // label
            object[] tmp_tno_level = new object[1]; // state
            tmp_tno_level[0] = matchresult;
            tmp_qhd = (tmp_pn.flatmap(new GenericInternalFunction(this_, tmp_tno_flag, tmp_tno_level)));
        }
        return tmp_qhd;
    }
    /// <summary>
    /// Both symbols are looked up in an environment that has the match frame adjoined, so NSymbol
    /// resolves to the item that was just bound.
    /// </summary>
    public Flowable ApplyMatchRule(Environment env, Globals globals) {
        return env.lookupVariable(RuleSymbols.NumberPredicateSymbol).apply(env.lookupVariable(RuleSymbols.NSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
    /// <summary>
    /// addBinding returns the extended frame, and that frame is itself the one-frame result stream
    /// handed to ResolveMatch.
    /// </summary>
    public Flowable BindMatchedItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
        cframe = (cframe.addBinding(new Binding(RuleSymbols.NSymbol, exp)));
        return cframe;
    }
    /// <summary>
    /// IsCommaMarker is evaluated now, while IsEscapeMarker is deferred through call label 0.
    /// interleave merges the two streams, so the head may match either marker starting from the
    /// same frame.
    /// </summary>
    public Flowable MatchItemHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame startFrame = cframe;
        Flowable headResult = null;
        headResult = IsCommaMarker(exp, cframe, env, globals);
        Flowable tmp_pn = headResult;
        OptionalItemMatcher this_ = this;
        int tmp_tno_flag = 0; // label
        object[] tmp_tno_level = new object[4]; // state
        tmp_tno_level[0] = exp;
        tmp_tno_level[1] = startFrame;
        tmp_tno_level[2] = env;
        tmp_tno_level[3] = globals;
        return tmp_pn.interleave(new GenericPromise(this_, tmp_tno_flag, tmp_tno_level));
    }
    /// <summary>
    /// Accepts DivOpSymbol itself or a typed expression that wraps it, and returns the frame
    /// unchanged.
    /// </summary>
    public Flowable IsEscapeMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp.equalp(RuleSymbols.DivOpSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.DivOpSymbol)))) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
    }
    public Flowable IsCommaMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp.equalp(RuleSymbols.MulOpSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.MulOpSymbol)))) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
    }
    /// <summary>
    /// Dispatches the continuations saved by the methods above. Each label casts state in the same
    /// order that its creator filled the array, and arg carries the frame or predicate value being
    /// passed on.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        Flowable result = null;
        switch (label) {
            case 2:
                result = MatchSingleItem((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
                break;
            case 1:
                if (!(arg == Globals.FALSE)) {
                    result = ((Flowable) state[0]);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 0:
                result = IsEscapeMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                break;
        }
        return result;
    }
    /// <summary>
    /// Sets the inherited env, globals and type fields, then defines this instance in the
    /// environment under PixelsToTwipsYExpressionSymbol.
    /// </summary>
    public OptionalItemMatcher(Environment e, Globals g) {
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
