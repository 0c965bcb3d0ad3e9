/*
 * Registers a pattern for the VbConstantExpression type that succeeds on an expression headed by
 * VbSymbols.EmptyOperator or VbSymbols.NothingOperator that has no operands. smatch starts from
 * the empty PairFrame.nil and passes it to EvaluateInterleaved. That method checks the
 * EmptyOperator alternative at once and defers the NothingOperator alternative behind a
 * GenericPromise. The promise comes back through call with label 0, which unpacks the saved
 * arguments and runs EvaluateBody. On success each alternative returns the incoming frame
 * unchanged, and otherwise KStream.theEmptyStream, so a match adds no bindings.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dpotubout_mtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;

    [System.SerializableAttribute()]
    public class InterleaveSpecialForm : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {

        #region Methods

        #region smatch methods

        /// <summary>
        /// Combines both alternatives into one stream. The EmptyOperator check runs now, and the
        /// NothingOperator check is supplied lazily, so its result is only computed when the
        /// interleaved stream is consumed that far.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternates = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // For example, (EmptyOperator) yields cframe here, while (EmptyOperator x) or any
            // other head yields the empty stream.
            alternates = EvaluateAlternate(exp, cframe, env, globals);
            // The state array order (exp, cframe, env, globals) and the label 0 must match the
            // unpacking in call. Changing either one here without changing call would cast the
            // wrong values or reach no case.
            result = alternates.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {exp,cframe,env,globals}));
            return result;
        }
        #endregion
        #region smatch-selected-expr methods

        /// <summary>
        /// Entry point for the deferred alternative, reached only from call with label 0.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateOperands(exp, cframe, env, globals);
        }
        #endregion
        #region m methods

        /// <summary>
        /// Second alternative: succeeds when the expression is headed by VbSymbols.NothingOperator.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched = default(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
            // A non-null result from the helper is taken as a match and is then treated as a
            // Compound whose cdr holds the operands.
            if ((object) (matched = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbSymbols.NothingOperator)) != null)
            {
                // Only the operand list is passed on, so the arity check in ReturnFrameAtEnd
                // decides the final result.
                return ReturnFrameAtEnd(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr, cframe, env, globals);
            }
            // Any other head contributes nothing to the interleaved stream.
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only an empty operand list. For example, (NothingOperator) has cdr equal to
        /// Compound.nil and returns the frame, while (NothingOperator 1) does not.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameAtEnd(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The comparison is by reference against the shared Compound.nil instance, not by
            // structural equality.
            if ((object)exp == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The frame is returned as the stream value itself, unchanged, so a match
                // introduces no variable bindings.
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion

        #region Alternate methods

        /// <summary>
        /// First alternative, evaluated eagerly: succeeds when the expression is headed by
        /// VbSymbols.EmptyOperator.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternate(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matched = default(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
            // The same helper pattern as in EvaluateOperands, with the EmptyOperator symbol in
            // place of NothingOperator.
            if ((object) (matched = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbSymbols.EmptyOperator)) != null)
            {
                return ReturnFrameAtAlternateEnd(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)matched).cdr, cframe, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same rule as ReturnFrameAtEnd: a zero-operand form yields cframe, and any operand yields
        /// the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameAtAlternateEnd(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region call method

        /// <summary>
        /// Call method for the delayed promises created by this form
        /// </summary>
        /// <param name="label"> Promise label </param>
        /// <param name="state"> State array</param>
        /// <param name="arg"> Sexp argument </param>
        /// <returns> Flowable value</returns>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // Label 0 is the only label this form creates, at the GenericPromise in
            // EvaluateInterleaved.
            switch(label)
            {
                case 0:
                    {
                        // The casts rely on the element order of the state array built in
                        // EvaluateInterleaved.
                        return EvaluateBody((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                            (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                            (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                            (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    }
            }
            return result;
        }
        #endregion

        #endregion

        #region Constructors
        /// <summary>
        /// Stores the environment and globals in inherited fields, then binds the form into that
        /// environment. From then on, lookups of the constant-expression symbol reach this matcher.
        /// </summary>
        public InterleaveSpecialForm(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e, global::Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            this.env = e;
            this.globals = g;
            // The form registers itself under the constant-expression symbol, so building a second
            // instance on the same environment adds it as an alternative tried before the first.
            this.type = VbSymbols.VbConstantExpression;
            this.env.defineVariable(VbSymbols.VbConstantExpression, this);
        }
        #endregion

        #region MatchMethod
        /// <summary>
        /// Matching entry point. It ignores any previously bound frame and always starts from an
        /// empty one, so this pattern cannot see or extend bindings from an enclosing match.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch
        (
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
            global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            global::Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);

            // PairFrame.nil is the empty frame, and it is returned as is by whichever alternative
            // succeeds.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            result = EvaluateInterleaved(exp, cframe, env, globals);

            return result;
        }
        #endregion
    }
}
