/*
 * Checks whether an S-expression names one of seven numeric types by trying each type keyword in
 * turn, and yields the unchanged binding frame for each keyword that matches. smatch starts from
 * an empty frame and hands control to MatchNumericType, which runs the Byte test at once and
 * chains the other tests as lazy promises interleaved into the result stream. Each promise carries
 * a label and a state array that call dispatches on, so the tests are reached in the order Byte,
 * Integer, Long, Currency, Decimal, Single, Double. Every MatchX method accepts only the bare
 * keyword with nothing after it and returns the empty stream otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using utils = Zenletia.Kablok.Runtime.utils;
using matcher = Zenletia.Kablok.Runtime.matcher;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq {
    /// <summary>
    /// Property bound in the evaluation environment under the numeric-type symbol, so lookups of
    /// that symbol reach this instance.
    /// </summary>
    [Serializable()]
    public class NumericTypeProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {

        #region Header

          /// <summary>
          /// Stores the environment and globals, tags the property with the numeric-type symbol,
          /// and binds that symbol to this instance in env. The fields are set before the binding,
          /// so the instance is fully set up when it becomes visible there.
          /// </summary>
          public NumericTypeProperty(environments.Environment env, evaluator.Globals globals) {
            this.env = env;
            this.globals = globals;
            this.type = ParserSymbols.RNumericType;
            this.env.defineVariable(ParserSymbols.RNumericType, (Flowable)this);
          }

          /// <summary>
          /// A match always begins with PairFrame.nil, so a success yields a frame with no bindings
          /// added by this property.
          /// </summary>
          public override Flowable smatch(Sexp exp, environments.Environment env, evaluator.Globals globals) {
            Flowable result = null;
            environments.Frame emptyFrame = environments.PairFrame.nil;
            result = MatchNumericType(exp, emptyFrame, env, globals);
            return result;
          }

          /// <summary>
          /// Resumes a deferred step when a promise created in this class is forced. The state
          /// array always holds exp, frame, environment and globals in that order, and the casts
          /// below depend on it. Each label runs one type test and, except label 0, adds a promise
          /// for the next lower label: 5 tests Integer, 4 Long, 3 Currency, 2 Decimal, 1 Single and
          /// 0 Double, which ends the chain. A label outside 0 to 5 leaves result null.
          /// </summary>
          public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
            case (0):
              result = TryDouble(((Sexp)state[0]), ((environments.Frame)state[1]), ((environments.Environment)state[2]), ((evaluator.Globals)state[3]));
                break;
            case (1):
              // Example: forcing label 1 runs the Single test now and wraps the same four state
              // values in a label-0 promise, so Double is only tried when that promise is forced
              // in turn.
              result = ((TrySingle(((Sexp)state[0]), ((environments.Frame)state[1]), ((environments.Environment)state[2]), ((evaluator.Globals)state[3]))).interleave((Forzable)new utils.GenericPromise(this, (0), new Object[]{((Sexp)state[0]), ((environments.Frame)state[1]), ((environments.Environment)state[2]), ((evaluator.Globals)state[3])})));
                break;
            case (2):
              result = ((TryDecimal(((Sexp)state[0]), ((environments.Frame)state[1]), ((environments.Environment)state[2]), ((evaluator.Globals)state[3]))).interleave((Forzable)new utils.GenericPromise(this, (1), new Object[]{((Sexp)state[0]), ((environments.Frame)state[1]), ((environments.Environment)state[2]), ((evaluator.Globals)state[3])})));
                break;
            case (3):
              result = ((TryCurrency(((Sexp)state[0]), ((environments.Frame)state[1]), ((environments.Environment)state[2]), ((evaluator.Globals)state[3]))).interleave((Forzable)new utils.GenericPromise(this, (2), new Object[]{((Sexp)state[0]), ((environments.Frame)state[1]), ((environments.Environment)state[2]), ((evaluator.Globals)state[3])})));
                break;
            case (4):
              result = ((TryLong(((Sexp)state[0]), ((environments.Frame)state[1]), ((environments.Environment)state[2]), ((evaluator.Globals)state[3]))).interleave((Forzable)new utils.GenericPromise(this, (3), new Object[]{((Sexp)state[0]), ((environments.Frame)state[1]), ((environments.Environment)state[2]), ((evaluator.Globals)state[3])})));
                break;
            case (5):
              result = ((TryInteger(((Sexp)state[0]), ((environments.Frame)state[1]), ((environments.Environment)state[2]), ((evaluator.Globals)state[3]))).interleave((Forzable)new utils.GenericPromise(this, (4), new Object[]{((Sexp)state[0]), ((environments.Frame)state[1]), ((environments.Environment)state[2]), ((evaluator.Globals)state[3])})));
                break;
            }
            return result;
          }

          /// <summary>
          /// Starts the chain. The Byte test runs eagerly and the other six follow through the
          /// label-5 promise. acc0 holds the incoming frame, and the promise passes that same frame
          /// to every later test, so no test sees bindings from another.
          /// </summary>
          public Flowable MatchNumericType(Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
            environments.Frame acc0 = cframe;
            Flowable preResult = null;/*ATTENTION: Necesaria inicializacion antes del match que puede o no asignar la variable.*/
            // Byte is the only test evaluated before any promise is forced, so a Byte match is
            // available without running the remaining tests.
            preResult = MatchByte(exp, cframe, env, globals);
            //NOT ITERATIVE EXPRESSION!!! GENERATE PROMISE
            return preResult.interleave((Forzable)new utils.GenericPromise(this, (5), new Object[]{((Sexp)exp), ((environments.Frame)acc0), ((environments.Environment)env), ((evaluator.Globals)globals)}));
          }

          /// <summary>
          /// Last link in the chain, reached through label 0. Unlike the other labels it adds no
          /// further promise, so the stream ends after the Double result.
          /// </summary>
          public Flowable TryDouble(Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
            return MatchDouble(exp, cframe, env, globals);
          }

        #endregion

        #region General methods

        /// <summary>
        /// The TryX wrappers are the targets called from call. Each forwards its four arguments
        /// unchanged to the matching MatchX method.
        /// </summary>
        public Flowable TrySingle(Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          return MatchSingle(exp, cframe, env, globals);
        }

        public Flowable TryDecimal(Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          return MatchDecimal(exp, cframe, env, globals);
        }

        public Flowable TryCurrency(Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          return MatchCurrency(exp, cframe, env, globals);
        }

        public Flowable TryLong(Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          return MatchLong(exp, cframe, env, globals);
        }

        public Flowable TryInteger(Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          return MatchInteger(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts exp only when the helper returns a non-null compound for the Double keyword. The
        /// cdr of that compound, the part after the head, then goes to MatchDoubleRest. Any other
        /// expression yields the empty stream, which adds nothing to the interleaved result.
        /// </summary>
        public Flowable MatchDouble(Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          Sexp matched;

          if ((matched = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DoubleKeyword)) != null) {
            return MatchDoubleRest(((compounds.Compound)matched).cdr, cframe, env, globals);
          } else {
            return evaluator.streams.KStream.theEmptyStream;
          }

        }

        /// <summary>
        /// Succeeds only when nothing follows the keyword. When exp is Compound.nil, the incoming
        /// frame itself is returned as the result. So the bare Double form matches, while Double
        /// followed by any argument gives the empty stream.
        /// </summary>
        public Flowable MatchDoubleRest(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          if (exp == compounds.Compound.nil) {
            return cframe;
          } else {
            return evaluator.streams.KStream.theEmptyStream;
          }
        }

        /// <summary>
        /// Same two-step test as MatchDouble, with the Single keyword.
        /// </summary>
        public Flowable MatchSingle(Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          Sexp matched;

          if ((matched = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SingleKeyword)) != null) {
            return MatchSingleRest(((compounds.Compound)matched).cdr, cframe, env, globals);
          } else {
            return evaluator.streams.KStream.theEmptyStream;
          }

        }

        /// <summary>
        /// Succeeds only for an empty tail, returning cframe unchanged.
        /// </summary>
        public Flowable MatchSingleRest(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          if (exp == compounds.Compound.nil) {
            return cframe;
          } else {
            return evaluator.streams.KStream.theEmptyStream;
          }
        }

        /// <summary>
        /// Same two-step test, with the Decimal keyword.
        /// </summary>
        public Flowable MatchDecimal(Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          Sexp matched;

          if ((matched = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DecimalKeyword)) != null) {
            return MatchDecimalRest(((compounds.Compound)matched).cdr, cframe, env, globals);
          } else {
            return evaluator.streams.KStream.theEmptyStream;
          }

        }

        /// <summary>
        /// An empty tail returns cframe. Any argument after the keyword fails the match.
        /// </summary>
        public Flowable MatchDecimalRest(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          if (exp == compounds.Compound.nil) {
            return cframe;
          } else {
            return evaluator.streams.KStream.theEmptyStream;
          }
        }

        /// <summary>
        /// Same two-step test, with the Currency keyword.
        /// </summary>
        public Flowable MatchCurrency(Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          Sexp matched;

          if ((matched = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CurrencyKeyword)) != null) {
            return MatchCurrencyRest(((compounds.Compound)matched).cdr, cframe, env, globals);
          } else {
            return evaluator.streams.KStream.theEmptyStream;
          }

        }

        /// <summary>
        /// An empty tail returns cframe. Any other tail gives the empty stream.
        /// </summary>
        public Flowable MatchCurrencyRest(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          if (exp == compounds.Compound.nil) {
            return cframe;
          } else {
            return evaluator.streams.KStream.theEmptyStream;
          }
        }

        /// <summary>
        /// Same two-step test, with the Long keyword.
        /// </summary>
        public Flowable MatchLong(Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          Sexp matched;

          if ((matched = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.LongKeyword)) != null) {
            return MatchLongRest(((compounds.Compound)matched).cdr, cframe, env, globals);
          } else {
            return evaluator.streams.KStream.theEmptyStream;
          }

        }

        /// <summary>
        /// An empty tail returns cframe. Any other tail gives the empty stream.
        /// </summary>
        public Flowable MatchLongRest(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          if (exp == compounds.Compound.nil) {
            return cframe;
          } else {
            return evaluator.streams.KStream.theEmptyStream;
          }
        }

        /// <summary>
        /// Same two-step test, with the Integer keyword. This is the first test run through a
        /// promise, from label 5.
        /// </summary>
        public Flowable MatchInteger(Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          Sexp matched;

          if ((matched = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IntegerKeyword)) != null) {
            return MatchIntegerRest(((compounds.Compound)matched).cdr, cframe, env, globals);
          } else {
            return evaluator.streams.KStream.theEmptyStream;
          }

        }
        /// <summary>
        /// An empty tail returns cframe. Any other tail gives the empty stream.
        /// </summary>
        public Flowable MatchIntegerRest(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          if (exp == compounds.Compound.nil) {
            return cframe;
          } else {
            return evaluator.streams.KStream.theEmptyStream;
          }
        }

        /// <summary>
        /// Same two-step test, with the Byte keyword. It is called directly from MatchNumericType
        /// rather than through call, so it has no Try wrapper or label.
        /// </summary>
        public Flowable MatchByte(Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          Sexp matched;

          if ((matched = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ByteKeyword)) != null) {
            return MatchByteRest(((compounds.Compound)matched).cdr, cframe, env, globals);
          } else {
            return evaluator.streams.KStream.theEmptyStream;
          }

        }

        /// <summary>
        /// An empty tail returns cframe, making the bare Byte form the first result the chain can
        /// produce.
        /// </summary>
        public Flowable MatchByteRest(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals) {
          if (exp == compounds.Compound.nil) {
            return cframe;
          } else {
            return evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion
    }
}
