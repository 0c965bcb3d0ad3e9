/*
 * Matches an expression against the numeric-char property by binding x to it in a fresh frame,
 * applying the environment's char-numeric? procedure to x, and keeping the frame only where the
 * answer is not false. smatch starts a match, ResolveMatch reads the answer, and call handles each
 * answer when there are several.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace TyperCorrector.PropertyRules {
    [System.Serializable]
    public class PropertyMatcher : Property {
        /// <summary>
        /// Registers this object under numeric-char in e, so code evaluated in e finds the matcher
        /// by that name.
        /// </summary>
        public PropertyMatcher(Environment e, Globals g) {
            ((TypeConstructor)this).env = e;
            ((TypeConstructor)this).globals = g;
            ((TypeConstructor)this).type = KnownSymbols.NumericCharSymbol;
            ((TypeConstructor)this).env.defineVariable(KnownSymbols.NumericCharSymbol, (Flowable)this);
        }

        public Flowable ResolveMatch(Flowable matchResult, Environment env, Globals globals) {
            if (ReferenceEquals(matchResult, KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            Flowable result = CheckNumericChar(env.adjoin((Frame)matchResult), globals);
            if (ReferenceEquals(result, KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            if (result.isSingletonStream()) {
                // A single answer is checked against Globals.FALSE by reference: false drops the
                // match, and any other value keeps the frame.
                return ReferenceEquals(result, Globals.FALSE) ? KStream.theEmptyStream : matchResult;
            }
            object[] state = new object[] { matchResult };
            // Several answers each pass through call with label 0 and the saved frame, giving
            // empty for false and the frame otherwise.
            return result.flatmap(new GenericInternalFunction(this, 0, state));
        }

        public Flowable CheckNumericChar(Environment env, Globals globals) {
            return env.lookupVariable(KnownSymbols.CharNumericSymbol).apply(env.lookupVariable(KnownSymbols.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }

        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KnownSymbols.XSymbol, (Flowable)exp));
            return cframe;
        }

        public override Flowable call(int label, object[] state, Sexp arg) {
            if (label != 0) {
                return null;
            }
            if (ReferenceEquals(arg, Globals.FALSE)) {
                return KStream.theEmptyStream;
            }
            return (Flowable)state[0];
        }

        public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
            // Starts from the empty frame so no earlier bindings carry over.
            Frame frame = PairFrame.nil;
            return ResolveMatch(BindExpression(exp, frame, env, globals), env, globals);
        }
    }
}
