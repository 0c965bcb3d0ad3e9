/*
 * Matches an expression headed by the :id keyword whose single argument equals the string atom for
 * PixelsToTwipsX or for PixelsToTwipsY, and returns the outcomes as a stream. smatch starts from
 * an empty frame and calls InterleaveConversions, which runs the X check at once and wraps the Y
 * check in a GenericPromise holding a four-slot state array. call unpacks that array for label 0
 * and runs the Y check. Each check returns the incoming frame unchanged on success and the empty
 * stream otherwise, so a match adds no bindings.
 */
namespace Zenletia.VBUpgrade.Closures7 {
    [global::System.Serializable]
    public class PixelsToTwipsRule : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
        /// <summary>
        /// Builds the result from two alternatives, the X match computed here and the Y match
        /// deferred, joined with interleave. With exp = (:id "VB~PixelsToTwipsY") the X side is the
        /// empty stream and only the deferred side can yield the frame.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveConversions(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchPixelsToTwipsX(exp, cframe, env, globals);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            PixelsToTwipsRule self = this;
            int label = 0;
            // The slot order is a contract with call, which casts state[0] to Sexp, state[1] to
            // Frame, state[2] to Environment and state[3] to Globals; reordering here without
            // changing call breaks those casts.
            object[] state = new object[4];
            state[0] = exp;
            state[1] = frame;
            state[2] = env;
            state[3] = globals;
            // The Y check is not run in this method; the promise holds this rule, label 0 and the
            // saved state, which are the inputs call uses to reach DelayedMatchY.
            return stream.interleave((global::Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new global::Zenletia.Kablok.Runtime.utils.GenericPromise((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, (object[])state));
        }
        
        /// <summary>
        /// Target of label 0 in call; it only forwards, so the deferred path and a direct call to
        /// MatchPixelsToTwipsY give the same result.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelayedMatchY(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchPixelsToTwipsY(exp, cframe, env, globals);
        }
        
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPixelsToTwipsY(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The helper's result replaces exp; a non-null result is treated as a Compound whose
            // cdr is the argument list after the :id head, and null gives no results.
            if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdKeywordSymbol)) != null) {
                return CheckPixelsToTwipsYArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPixelsToTwipsYArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Succeeds only when the argument list has exactly one element and that element is
            // equalp to the Y string atom. For example ("VB~PixelsToTwipsY") passes, nil fails the
            // first test, ("VB~PixelsToTwipsY" 1) fails because cdr is not nil, and
            // ("VB~PixelsToTwipsX") fails the equalp test.
            if (!((object)exp == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleStrings.PixelsToTwipsYAtom))) {
                // The frame itself is returned as the stream: one success carrying the caller's
                // bindings, with none added.
                return cframe;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPixelsToTwipsX(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdKeywordSymbol)) != null) {
                return CheckPixelsToTwipsXArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPixelsToTwipsXArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Mirrors CheckPixelsToTwipsYArgs: exactly one argument, equalp to the X string atom,
            // or else the empty stream.
            if (!((object)exp == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleStrings.PixelsToTwipsXAtom))) {
                return cframe;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Dispatches delayed work by label; label 0, the one InterleaveConversions stores, runs
        /// DelayedMatchY on the saved state. The arg parameter is not read.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            int selector = label;
            if (selector != 0) {
            } else {
                result = DelayedMatchY((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            }
            return result;
        }
        
        /// <summary>
        /// Stores env and globals on the base TypeConstructor and sets its type to
        /// r-pixels-to-twips-ref. It then defines that same symbol in env, bound to this instance,
        /// so creating the rule also registers it in the given environment. env must be non-null,
        /// since defineVariable is called on it.
        /// </summary>
        public PixelsToTwipsRule(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env = env;
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).globals = globals;
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).type = RuleSymbols.RulePixelsToTwipsRefSymbol;
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env.defineVariable(RuleSymbols.RulePixelsToTwipsRefSymbol, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
        
        /// <summary>
        /// Returns the stream from InterleaveConversions, starting from PairFrame.nil so that a
        /// successful match carries no bindings.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = InterleaveConversions(exp, frame, env, globals);
            return result;
        }
    }
}
