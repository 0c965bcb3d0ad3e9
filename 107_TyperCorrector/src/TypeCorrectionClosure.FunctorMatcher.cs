/*
 * Matches pattern expressions against frames and returns a Flowable, which is either a frame or
 * the empty stream. DispatchMatcher resumes a suspended matching step: an integer label picks the
 * target method, and that method's arguments come from positional slots of the saved state array.
 * FunctorMatcher accepts an expression only when the functor check against the AmpId symbol
 * succeeds and exactly one argument follows. In that case the incoming frame is returned
 * unchanged.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace TyperCorrector {
    public partial class TypeCorrectionClosure : ClosureAtom {
        public partial class DispatchMatcher : SchMatcherFunc {
            /// <summary>
            /// The state slots are cast by position, so their order must match the order in which
            /// each label's step was saved. Labels 12, 10, 9, 7, 6, 4, 3, 2 and 1 take the current
            /// frame from arg. Labels 11, 8, 5 and 0 take it from state and ignore arg.
            /// </summary>
            public override Flowable call(int label, Object[] state, Sexp arg) {
                Flowable retVal = null;
                switch (label) {
                    case 12:
                    retVal = MatchSegmentLoop(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3])); break;
                    case 11:
                    // Labels 11, 5 and 0 hand on the cdr of the first saved compound, which drops
                    // its head element.
                    retVal = MatchSegmentPattern(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4])); break;
                    case 10:
                    retVal = BindRemainder(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2])); break;
                    case 9:
                    retVal = BindSexp(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2])); break;
                    case 8:
                    retVal = MatchFunctorExpression(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])); break;
                    case 7:
                    retVal = MatchSegmentVariable(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3])); break;
                    case 6:
                    // A new compound is built with Globals.TRUE as its head and the saved
                    // compound's tail as its rest, and that is passed as the expression.
                    retVal = MatchFirstElement(((new Compound(((Sexp)Globals.TRUE), ((Compound)state[0]).cdr))), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2])); break;
                    case 5:
                    retVal = MatchSegmentBinding(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4])); break;
                    case 4:
                    retVal = MatchSegmentStart(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3])); break;
                    case 3:
                    retVal = MatchSegmentRestLoop(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3])); break;
                    case 2:
                    retVal = MatchSegmentAdvance(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3])); break;
                    case 1:
                    retVal = MatchSegmentOptionalLoop(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3])); break;
                    case 0:
                    retVal = MatchUnboundSegment(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4])); break;
                }
                // A label not listed in the switch leaves retVal null, so the call returns null.
                return retVal;
            }
            
            /// <summary>
            /// A fresh match starts at MatchSegment rather than at any labelled step.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchSegment(exp, cframe, env, globals);
            }
        }
        [Serializable]
        public class FunctorMatcher : SchMatcherFunc {
            private Environment env = null;
            /// <summary>
            /// The constructor stores the given environment in the env field.
            /// </summary>
            public FunctorMatcher(Environment e) {
                env = e;
            }
            
            /// <summary>
            /// When the check succeeds, exp is reassigned to the value it returns, and the cdr of
            /// that value, the list after the functor, is examined.
            /// </summary>
            public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolCatalog.AmpId))) != null) {
                    return MatchSingleArgument(((Compound)exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }
            
            public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
                // This passes only when the argument list has exactly one element. For example, a
                // tail of (x) returns the frame, while an empty tail or (x y) returns the empty
                // stream.
                if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
                    return cframe;
                } else {
                    return KStream.theEmptyStream;
                }
            }
            
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchFunctorExpression(exp, cframe, env, globals);
            }
        }
    }
}
