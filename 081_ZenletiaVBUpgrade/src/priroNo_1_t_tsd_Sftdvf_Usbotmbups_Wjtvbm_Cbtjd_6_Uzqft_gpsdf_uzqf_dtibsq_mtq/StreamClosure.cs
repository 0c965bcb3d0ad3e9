/*
 * Implements four argument-matching rules in one closure, where closureid picks which rule apply
 * runs. Each rule walks the argument list one element at a time. For each element it checks a
 * type-symbol form and produces a lazy stream of frames, and the last argument is bound to
 * ExprSymbol. Steps are chained in continuation style: a step returns a stream and hands each
 * frame to the next step through a GenericInternalFunction or GenericPromise object, which carries
 * a numeric label and saved state that call later routes back to the right method. Alternatives
 * for one argument position are merged with interleave, and rule 0 also filters frames on an
 * IsConstantReference test. On success a result is built by applying functions looked up in the
 * environment extended with a matching frame; on failure apply returns an empty stream, returns a
 * symbol unchanged, or throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq
{
    /// <summary>
    /// One class serves all four rules, and the helpers below fall into groups. The Head/Operand
    /// methods serve rule 3, the Fourth/Second/Third methods serve rule 2, the First methods serve
    /// rule 1, and the Binding/Seed methods serve rule 0. Each instance only ever runs the group
    /// its closureid selects.
    /// </summary>
    [System.Serializable]
    public class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry matcher for rule 3. It needs a non-empty argument list and checks the first
        /// element with EvaluateHeadForm. Each frame that survives goes through label 14 to
        /// EvaluateOperandsInFrame with the rest of the list. Example: for args (a b c), a is
        /// checked here, b under label 14 and c under label 13.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching begins with no bindings; each later step receives the frame the previous
            // step produced.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // An empty argument list can't match, so the rule yields the empty stream, which apply
            // treats as a failed match.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The head check returns either the incoming frame itself or the empty stream, so
                // this stream holds at most one frame.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = EvaluateHeadForm(exp.car, cframe, env, globals);
                // flatmap runs label 14 once for each frame, passing the frame as arg and the
                // saved cdr, env and globals as state[0], state[1] and state[2]. The label number
                // must match the case in call that unpacks this state.
                return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second step of rule 3, reached through label 14 with a frame from the head check. It
        /// matches the second argument against BooleanTypeSymbol and continues through label 13 to
        /// bind the last argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandsInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // exp.car is the second argument of the original list, because label 14 saved only
                // the cdr left after the first.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = MatchOperandFunctor(exp.car, cframe, env, globals);
                // Label 13 passes each surviving frame to BindOperand along with whatever follows
                // the second argument.
                return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Final step of rule 3. It succeeds only when exactly one argument is left, and returns
        /// cframe with ExprSymbol bound to that argument. For a remaining list (x) the result is a
        /// frame with Expr = x; for () or (x y) it is the empty stream. Together with the two
        /// checks before it, this means rule 3 accepts exactly three arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The condition rejects both a nil list and a list whose cdr is not nil, leaving only
            // one-element lists.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The frame returned by addBinding is the one passed on. BuildSeedStream later
                // reads this value back through lookupVariable(ExprSymbol) once the frame is
                // adjoined to the environment.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ExprSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts rule 3's second argument only when wfeFunctorCheckExpression returns non-null
        /// for BooleanTypeSymbol. A null result gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The helper's result replaces exp and is then cast to Compound, so any non-null value
            // it returns must be a Compound for the following cast to succeed.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.BooleanTypeSymbol)) != null)
            {
                return CollectOperandFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the checked form to carry nothing after its first element. A nil cdr passes
        /// cframe through unchanged as the single result, while any extra element rejects the
        /// match. The form itself contributes no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Head check for rule 3 against ShortTypeSymbol. MatchBindingThree, MatchFirstHead and
        /// EvaluateFourthForm check the same symbol for rules 0, 1 and 2, so all four rules demand
        /// the same first argument and differ only in the second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ShortTypeSymbol)) != null)
            {
                return CollectHeadFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same nil-cdr test as CollectOperandFrame, applied to the head form: a head with trailing
        /// elements makes rule 3 fail at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds rule 3's result in an environment that already contains the matched frame. It
        /// applies the function bound to QuestionSymbol to three arguments: ToRes of the bound
        /// expression, a Cast of MinusOneInteger with a Short result, and a Cast of ZeroInteger
        /// with another Short result. Every lookupVariable here depends on env holding the
        /// ExprSymbol binding, so this must run only after adjoin with a frame that BindOperand
        /// produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSeedStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Read from the inside out, ToRes(Expr) and the two Cast calls are evaluated first,
            // each Cast given a constant and a fresh Short applied to an empty list, and Question
            // receives all three. Each crossCons chain ends in Compound.nil to close its argument
            // list, and every inner apply gets null as its exp argument.
            return env.lookupVariable(TranslationSymbols.QuestionSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.CastSymbol).apply(ConversionSymbols.MinusOneInteger.crossCons(env.lookupVariable(TranslationSymbols.ShortSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(TranslationSymbols.CastSymbol).apply(ConversionSymbols.ZeroInteger.crossCons(env.lookupVariable(TranslationSymbols.ShortSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Entry matcher for rule 2. The first argument must pass EvaluateFourthForm against
        /// ShortTypeSymbol, and each frame then moves through label 11 to the step for the second
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Rule 2 also starts from the frame with no bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = EvaluateFourthForm(exp.car, cframe, env, globals);
                // Label 11 receives the frame as arg and the rest of the list, env and globals as
                // saved state.
                return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second step of rule 2. Its second argument may match any of three type symbols, which
        /// InterleaveOperandEvaluation tries. Each frame it yields goes through label 10 to bind
        /// the last argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondOperandsInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = InterleaveOperandEvaluation(exp.car, cframe, env, globals);
                // The flatmap sees frames from all three alternatives, so a second argument that
                // matched more than one symbol would carry on once per match.
                return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same one-argument-left rule as BindOperand, ending rule 2 with ExprSymbol bound to its
        /// third argument; rule 2 therefore also takes exactly three arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Rejects an empty remainder and any remainder longer than one element.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ExprSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tries SingleTypeSymbol now and puts the other alternatives in a GenericPromise with
        /// label 9. interleave then merges the immediate stream with the deferred one. The
        /// alternatives run in the order Single, then Double under label 9, then Currency under
        /// label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveOperandEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // incomingcframe keeps the frame as it arrived, so each deferred alternative starts
            // from the same bindings as the first.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame incomingcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frst = null;
            frst = MatchFourthFunctor(exp, cframe, env, globals);
            // The promise saves exp, the incoming frame, env and globals in the order in which
            // label 9 reads them back from state[0] through state[3].
            return frst.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { exp, incomingcframe, env, globals }));
        }
        
        /// <summary>
        /// Target of label 8 and the last alternative for rule 2's second argument. It matches
        /// CurrencyTypeSymbol and defers nothing further.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardOperandEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // No interleave here, so the chain of alternatives ends with this check.
            return MatchSecondFunctor(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Target of label 9. It matches DoubleTypeSymbol; call then interleaves this result with a
        /// further promise for label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardPromiseStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchThirdFunctor(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Currency alternative: succeeds only when the helper recognises exp against
        /// CurrencyTypeSymbol, otherwise yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null from the helper means this alternative fails; the other interleaved
            // alternatives are unaffected.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CurrencyTypeSymbol)) != null)
            {
                return CollectSecondFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts the Currency form only with a nil cdr and passes the frame through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Double alternative, reached through ForwardPromiseStep; it has the same shape as the
        /// Currency check but tests DoubleTypeSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DoubleTypeSymbol)) != null)
            {
                return CollectThirdFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Nil-cdr test for the Double form; extra elements after the head drop this alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectThirdFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First alternative tried for rule 2's second argument, checked against SingleTypeSymbol
        /// before any promise is forced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.SingleTypeSymbol)) != null)
            {
                return CollectFourthFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Nil-cdr test for the Single form; on success the unchanged frame joins the interleaved
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFourthFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Head check for rule 2 against ShortTypeSymbol, the same first-argument requirement the
        /// other three rules use.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ShortTypeSymbol)) != null)
            {
                return CollectFourthTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the Short head form to have nothing after it; otherwise rule 2 fails before its
        /// second argument is examined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFourthTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds rule 2's result. It calls the FuncallSymbol function with two arguments: the Id
        /// function applied to a list holding ConvertToInt16Method, and ToRes applied to the bound
        /// expression. The frame's ExprSymbol binding must already be in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSecondSeedStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallFunction = env.lookupVariable(TranslationSymbols.FuncallSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(TranslationSymbols.IdSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cachedArgs;
            // Id's argument list is built once and kept in the static
            // ConversionSymbols.CachedCompound12, which BuildMatchStream shares. Whichever method
            // runs first creates it, and later calls reuse that same Compound.
            if (ConversionSymbols.CachedCompound12 != null)
                cachedArgs = ConversionSymbols.CachedCompound12;
            else
            {
                // The list has one element, ConvertToInt16Method, closed with Compound.nil.
                cachedArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ConversionSymbols.ConvertToInt16Method, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                ConversionSymbols.CachedCompound12 = cachedArgs;
            }
            // Funcall gets a two-element list: the Id result, then the ToRes result, closed with
            // Compound.nil.
            return funcallFunction.apply(idFunction.apply(cachedArgs, null, globals).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Entry matcher for rule 1. The first argument must match ShortTypeSymbol through
        /// MatchFirstHead, and each frame continues through label 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // At most one frame results here, because the head check either passes cframe
                // through or fails.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = MatchFirstHead(exp.car, cframe, env, globals);
                // Label 6 carries the remaining arguments, env and globals into
                // EvaluateFirstOperandsInFrame.
                return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second step of rule 1. The second argument must match ByteTypeSymbol, with no
        /// interleaved alternatives, and each frame continues through label 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperandsInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = MatchFirstFunctor(exp.car, cframe, env, globals);
                // Label 5 passes the remaining list to BindFirstOperand, which expects exactly one
                // element.
                return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Final step of rule 1. It binds ExprSymbol to the single remaining argument; any other
        /// remainder length fails. For args (h b x), this frame holds Expr = x.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // True only when the remaining list has exactly one element.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ExprSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts rule 1's second argument only as a form recognised against ByteTypeSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ByteTypeSymbol)) != null)
            {
                return CollectFirstFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The Byte form must have a nil cdr; otherwise rule 1 fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFirstFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Head check for rule 1 against ShortTypeSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ShortTypeSymbol)) != null)
            {
                return CollectFirstHeadFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Nil-cdr test for rule 1's head form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFirstHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds rule 1's result, which is only ToRes applied to the bound expression. Unlike
        /// rules 0 and 2, no Funcall or Cast is wrapped around it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLookupStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Expr must resolve in env, so env has to be adjoined with a frame from
            // BindFirstOperand first.
            return env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Entry matcher for rule 0. The first argument must match ShortTypeSymbol through
        /// MatchBindingThree, and each frame continues through label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSeedFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = MatchBindingThree(exp.car, cframe, env, globals);
                // Label 3 sends each frame to EvaluateSeedOperands together with the rest of the
                // list.
                return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second step of rule 0. The second argument may match IntegerTypeSymbol or
        /// LongTypeSymbol, merged by InterleaveMatchBinding, and each frame continues through label
        /// 2 to the guarded final step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSeedOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = InterleaveMatchBinding(exp.car, cframe, env, globals);
                // Label 2 leads to ValidateSeedOperand, which binds and also filters.
                return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Final step of rule 0. Like the other rules it needs exactly one remaining argument, but
        /// it also runs the new frame through FilterMatchResult, so the third argument has to pass
        /// the IsConstantReference test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateSeedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The binding has to come first, because the filter resolves ExprSymbol in env
                // adjoined with this frame.
                return FilterMatchResult(AddMatchBinding(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Guards one frame. It extends env with the frame, evaluates IsConstantReference on the
        /// bound expression, and keeps the frame only for non-FALSE answers. An empty answer drops
        /// the frame, and a single answer is tested here. A longer answer stream is expanded
        /// through label 1, which yields the frame once for every element that isn't FALSE.
        /// Example: for answers a, FALSE, b, where a and b aren't FALSE, the frame comes out twice.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty input stays empty, and the cast to Frame below is reached only for a
            // non-empty input.
            if (!(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchmappingstate = null;
            // env is the environment given to the rule, not the closure's; adjoining the frame is
            // what lets ExprSymbol resolve to the third argument.
            matchmappingstate = AdjoinEnvironmentStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            // If the test produces nothing, the result is the empty stream, which is returned at
            // the end.
            if (!(matchmappingstate != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                matchmappingstate = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (!(matchmappingstate.isSingletonStream()))
            {
                // Label 1 saves the frame as its only state, so each stream element maps either to
                // that frame or to nothing.
                return matchmappingstate.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { matchresult }));
            }
            else
            {
                // A single answer is compared by reference with Globals.FALSE; any other value
                // counts as success.
                if (matchmappingstate == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    matchmappingstate = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // On success the candidate frame itself becomes the result, so callers still
                    // get a stream of frames.
                    matchmappingstate = matchresult;
                }
            }
            return matchmappingstate;
        }
        
        /// <summary>
        /// Applies the function bound to IsConstantReferenceSymbol to a one-element list holding
        /// the value of ExprSymbol in the given env, and returns whatever stream that call yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AdjoinEnvironmentStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(TranslationSymbols.IsConstantReferenceSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binds ExprSymbol to exp on top of cframe and returns the new frame. It has no failing
        /// branch of its own, unlike the Bind methods of the other rules.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddMatchBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ExprSymbol, exp));
            return cframe;
        }
        
        /// <summary>
        /// Tries IntegerTypeSymbol at once and defers LongTypeSymbol in a promise with label 0;
        /// interleave merges the two.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatchBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The deferred Long check starts from this same frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame incomingcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frst = null;
            frst = MatchBindingTwo(exp, cframe, env, globals);
            // State order (exp, frame, env, globals) must match the order in which label 0 reads
            // it.
            return frst.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, incomingcframe, env, globals }));
        }
        
        /// <summary>
        /// Target of label 0; it only forwards to the Long check and adds no further alternatives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardMatchStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchBindingPattern(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Long alternative for rule 0's second argument, tested against LongTypeSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.LongTypeSymbol)) != null)
            {
                return CollectBindingFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The Long form must have a nil cdr; the frame passes through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Integer alternative for rule 0's second argument, the one tried first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.IntegerTypeSymbol)) != null)
            {
                return CollectBindingTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The Integer form must have a nil cdr; extra elements drop this alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectBindingTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Head check for rule 0 against ShortTypeSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ShortTypeSymbol)) != null)
            {
                return CollectBindingThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Nil-cdr test for rule 0's head form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectBindingThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds rule 0's result, which has the same shape as rule 2's: Funcall of
        /// Id(ConvertToInt16Method) together with ToRes of the bound expression. It uses the same
        /// cached argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallFunction = env.lookupVariable(TranslationSymbols.FuncallSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(TranslationSymbols.IdSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cachedArgs;
            // Reuses ConversionSymbols.CachedCompound12 if BuildSecondSeedStream or an earlier
            // call already filled it.
            if (ConversionSymbols.CachedCompound12 != null)
                cachedArgs = ConversionSymbols.CachedCompound12;
            else
            {
                cachedArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ConversionSymbols.ConvertToInt16Method, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                ConversionSymbols.CachedCompound12 = cachedArgs;
            }
            // Both Funcall arguments are assembled with crossCons and closed with Compound.nil.
            return funcallFunction.apply(idFunction.apply(cachedArgs, null, globals).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Dispatcher for deferred steps. When the runtime invokes a GenericInternalFunction or
        /// GenericPromise created here, this method routes its label to the right step and unpacks
        /// state in the order it was saved. Labels 15, 12, 7 and 4 build one result per frame for
        /// rules 3, 2, 1 and 0. Labels 14/13, 11/10, 6/5 and 3/2 continue matching, 9, 8 and 0 run
        /// deferred alternatives, and 1 filters guard answers. Any other label gives null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _returnv;
            switch (label)
            {
                case 15:
                    // Builds a result for one frame of rule 3. The frame is taken from
                    // arg.getHead() and adjoined to the closure's own env, because only globals
                    // was saved in state. The adjoined env is stored in the static
                    // InternalFunction.addjoinresult and then read right away.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    _returnv = BuildSeedStream(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 14:
                    // state holds the remaining list, env and globals, and arg is the frame
                    // flatmap is currently visiting.
                    _returnv = EvaluateOperandsInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 13:
                    // Third-argument step of rule 3, run once for each frame that passed the
                    // Boolean check.
                    _returnv = BindOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 12:
                    // Same per-frame result building as label 15, but for rule 2, using
                    // BuildSecondSeedStream.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    _returnv = BuildSecondSeedStream(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 11:
                    // Continues rule 2 with the frame from its head check.
                    _returnv = EvaluateSecondOperandsInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 10:
                    // Binds rule 2's third argument on each frame from the interleaved
                    // alternatives.
                    _returnv = BindSecondOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 9:
                    // Runs the Double alternative and defers Currency as label 8 with the same
                    // four state values, which completes the Single, Double, Currency chain.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable fst = ForwardPromiseStep((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    _returnv = fst.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3] }));
                    break;
                case 8:
                    // Last deferred alternative of rule 2; state carries exp and the original
                    // incoming frame.
                    _returnv = ForwardOperandEvaluation((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 7:
                    // Per-frame result for rule 1: the adjoined env is stored the same way, then
                    // BuildLookupStream runs.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    _returnv = BuildLookupStream(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 6:
                    // Continues rule 1 with the second-argument Byte check.
                    _returnv = EvaluateFirstOperandsInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 5:
                    // Binds rule 1's last argument.
                    _returnv = BindFirstOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 4:
                    // Per-frame result for rule 0, built by BuildMatchStream after adjoining.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    _returnv = BuildMatchStream(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 3:
                    // Continues rule 0 with the interleaved Integer/Long check.
                    _returnv = EvaluateSeedOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 2:
                    // Binds and filters rule 0's last argument through ValidateSeedOperand.
                    _returnv = ValidateSeedOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    // arg is one element of the IsConstantReference answer stream. A non-FALSE
                    // element yields the saved frame, while FALSE yields the empty stream.
                    if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        _returnv = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    // Deferred Long alternative of rule 0, starting from the saved incoming frame.
                    _returnv = ForwardMatchStep((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                default:
                    // Unknown labels produce null instead of a stream.
                    _returnv = null;
                    break;
            }
            return _returnv;
        }
        
        /// <summary>
        /// Selects the rule apply runs: 3, 2, 1 or 0. For any other value no case sets matchFrames,
        /// so apply returns null.
        /// </summary>
        public int closureid;
        
        /// <summary>
        /// Runs the selected rule on args. If matching yields frames and exp is not
        /// CallXOperatorSymbol, only the first frame is used and one result is built directly. If
        /// exp is CallXOperatorSymbol, every frame is mapped through the rule's result label,
        /// giving a stream of results. If nothing matches, CallXOperatorSymbol gets the empty
        /// stream, a SymbolAtom exp is returned unchanged, and any other exp raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _returnv = null;
            // matchFrames stays null for an unknown closureid, which keeps it out of the failure
            // branch at the end.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFrames = null;
            switch (closureid)
            {
                case 3:
                    // env here is the inherited field of the closure, so matching and result
                    // building use the environment this instance was created or copied with.
                    matchFrames = EvaluateOperands(args, env, globals);
                    if (matchFrames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // exp is compared by reference with CallXOperatorSymbol to choose between
                        // the single-result path and the per-frame path.
                        if (exp != TranslationSymbols.CallXOperatorSymbol)
                        {
                            // getHead takes the first frame only; any further frames the rule
                            // produced are ignored on this path.
                            _returnv = BuildSeedStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchFrames.getHead()), globals);
                        }
                        else
                        {
                            // Label 15 builds one result per frame. Only globals is saved because
                            // call reuses the closure's env.
                            _returnv = matchFrames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    matchFrames = EvaluateSecondOperands(args, env, globals);
                    if (matchFrames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != TranslationSymbols.CallXOperatorSymbol)
                        {
                            // Single-result path for rule 2, built from its first frame.
                            _returnv = BuildSecondSeedStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchFrames.getHead()), globals);
                        }
                        else
                        {
                            // Per-frame path for rule 2, through label 12.
                            _returnv = matchFrames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    matchFrames = EvaluateFirstOperands(args, env, globals);
                    if (matchFrames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != TranslationSymbols.CallXOperatorSymbol)
                        {
                            // Single-result path for rule 1, giving just ToRes of the bound
                            // expression.
                            _returnv = BuildLookupStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchFrames.getHead()), globals);
                        }
                        else
                        {
                            // Per-frame path for rule 1, through label 7.
                            _returnv = matchFrames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    // Rule 0's frames have already passed the IsConstantReference guard by this
                    // point.
                    matchFrames = EvaluateSeedFirst(args, env, globals);
                    if (matchFrames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != TranslationSymbols.CallXOperatorSymbol)
                        {
                            // Single-result path for rule 0, built from its first guarded frame.
                            _returnv = BuildMatchStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchFrames.getHead()), globals);
                        }
                        else
                        {
                            // Per-frame path for rule 0, through label 4.
                            _returnv = matchFrames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
                        }
                    }
                    break;
                default:
                    break;
            }
            // Failure handling shared by all four rules, reached only when the chosen rule
            // produced no frames.
            if (matchFrames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The per-frame caller gets an empty result stream rather than an error.
                if (exp == TranslationSymbols.CallXOperatorSymbol)
                {
                    _returnv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // A symbol exp is returned unchanged when the arguments don't match.
                    _returnv = exp;
                }
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                
            }
            // For a successful match this is the built result, or the stream of results on the
            // CallXOperatorSymbol path.
            return _returnv;
        }
        
        /// <summary>
        /// closureid fixes the rule for the lifetime of the instance, and env goes to the
        /// ClosureAtom base, where apply and call read it as env.
        /// </summary>
        public StreamClosure (int cid,
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            // Values other than 0 to 3 are stored as given; the check happens only when apply
            // dispatches.
            closureid = cid;
        }
        
        /// <summary>
        /// Returns a closure with the same rule bound to the given env, and leaves this instance
        /// unchanged.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // Passes null for globals, which the constructor doesn't read.
            return new StreamClosure(closureid, env, null);
        }
    }
}
