/*
 * Implements a family of interpreter closures whose behaviour is chosen by closureid. Id 0
 * evaluates its single argument in an optimized copy of the closure environment. Id 1 takes one
 * expression, binds its functor and remaining items, passes a new id-2 closure with those items to
 * the function bound to MapSegmentSymbol, then applies the evaluated functor to the outcome. Id 2
 * hands its single argument to the depth-first evaluator, and id 3, called with no arguments,
 * derives a boolean from typing settings. Matching yields frames that are adjoined to the
 * closure's environment, and lazy stream continuations built with GenericInternalFunction return
 * through call, whose label picks the helper and whose state array carries the captured values.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_uzqjoh_bttfttnfou_mtq
{
    [System.Serializable]
    public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Returns TRUE only when the assessment flag is non-FALSE and both LocalTypingMode and
        /// GenerateAsp are FALSE; otherwise FALSE. The flag is computed and stored only while
        /// IsNull reports it unset, so later calls reuse the stored value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLogicalNot(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flagResult;
            // The head is compared by reference with Globals.FALSE, so any other value, including
            // a non-boolean, counts as true here.
            if ((object)env.lookupVariable(TypingSymbols.IsNullSymbol).apply(env.lookupVariable(TypingSymbols.SupportTypingAssessmentFlagSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // Stores (ProjectInfoGetOption(project, AnalyzeVbaText) equals TrueText) in the
                // flag; when that test is FALSE, label 3 (ReduceConditionalChain) replaces it with
                // the result of probing for the assessment file, so the flag acts as
                // option-or-file-exists.
                flagResult = env.setVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)TypingSymbols.SupportTypingAssessmentFlagSymbol, env.lookupVariable(TypingSymbols.IsEqualSymbol).apply(env.lookupVariable(TypingSymbols.ProjectInfoGetOptionSymbol).apply(env.lookupVariable(TypingSymbols.GetProjectSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypingLiterals.AnalyzeVbaText).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypingLiterals.TrueText).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3, new object[] { env, globals })));
            }
            else
            {
                // The flag already has a value; TRUE only gives forceAllSolutions something to
                // force, and the flag itself is read again below.
                flagResult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            // Streams are lazy, so forcing here makes the setVariable above take effect before the
            // next line reads the flag.
            flagResult.forceAllSolutions();
            if ((object)env.lookupVariable(TypingSymbols.SupportTypingAssessmentFlagSymbol).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // Label 5 routes the mode value through ReduceIfNotFalse, so a FALSE
                // LocalTypingMode falls back to the value of GenerateAsp.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable modeResult = env.lookupVariable(TypingSymbols.LocalTypingModeSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5, new object[] { env, globals }));
                // The outcome is inverted: mode FALSE and GenerateAsp FALSE give modeResult FALSE,
                // so TRUE is returned; a non-FALSE mode gives FALSE without GenerateAsp mattering.
                if (!((object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)modeResult).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                else
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    return falseResult;
                }
            }
            else
            {
                // A FALSE flag short-circuits to FALSE without looking at LocalTypingMode or
                // GenerateAsp.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Continuation for label 5, acting as an "or": a symbolic value is rejected because the
        /// condition must reduce to a constant, FALSE defers to GenerateAsp checked through label
        /// 4, and any other constant passes through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIfNotFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(TypingSymbols.GenerateAspSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 4, new object[] { env, globals }));
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Continuation for label 4; both FALSE and any other constant come back unchanged, so its
        /// only effect is to raise an error on a symbolic value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepIfNotFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Continuation for label 3, the second half of the flag's "or": a non-FALSE option result
        /// is kept, while FALSE is replaced by the file probe below.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionalChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // The probed path is SourceProjectDirectory concatenated with
                // AssessmentFileNameText, and the probe result is checked by label 2 so a symbolic
                // answer raises the same error.
                return env.lookupVariable(TypingSymbols.ProbeFileSymbol).apply(env.lookupVariable(TypingSymbols.StringAppendSymbol).apply(env.lookupVariable(TypingSymbols.SourceProjectDirectorySymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypingLiterals.AssessmentFileNameText).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, new object[] { env, globals }));
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Continuation for label 2; same behaviour as KeepIfNotFalse, rejecting symbolic values
        /// and passing constants through.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseOrArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Accepts only a one-element argument list; nil or a longer list returns the empty stream,
        /// which apply treats as no match. Matching starts from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : false)
            {
                return EvaluateExpressionInFrame(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches exp into functor and rest bindings, then label 0 adds OriginalStructureSymbol to
        /// each resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
            rest = CheckAndEvaluateCompound(exp, cframe, env, globals);
            // The exp captured in state is the expression as passed in, not the value returned by
            // wfeCheckExpression inside CheckAndEvaluateCompound.
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)rest).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Continuation for label 0; adds the original expression to a frame produced by the match
        /// and returns that frame as the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TypingSymbols.OriginalStructureSymbol, exp));
            return cframe;
        }
        /// <summary>
        /// A null result from wfeCheckExpression means no match; a non-null result is cast to
        /// Compound, so a value of another type would make the cast throw.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndEvaluateCompound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return BindHeadAndRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the list head as FunctorSymbol and passes the tail on; for example (f a b) binds f
        /// and continues with (a b). Nil returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TypingSymbols.FunctorSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Wraps the tail in a SegmentAtom ending at nil, so RestSymbol stands for the whole
        /// remaining list, such as (a b); the updated frame itself is returned as the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TypingSymbols.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Order matters: NewRestSymbol must be defined and forced before the second statement
        /// reads it. The functor is evaluated in env.optimize(), and that value is then applied to
        /// NewRest appended with nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimizedBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(TypingSymbols.NewRestSymbol, env.lookupVariable(TypingSymbols.MapSegmentSymbol).apply(new SpecialFormClosure(2, env, globals).crossCons(env.lookupVariable(TypingSymbols.RestSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(TypingSymbols.ResultSymbol, env.lookupVariable(TypingSymbols.EvalSymbol).apply(env.lookupVariable(TypingSymbols.FunctorSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(TypingSymbols.NewRestSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // The result is read back from the environment, not taken from the forced stream
            // above.
            return env.lookupVariable(TypingSymbols.ResultSymbol);
        }
        /// <summary>
        /// Used by id 2: a one-element list binds XSymbol to that element in a new frame; any other
        /// shape returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : false)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TypingSymbols.XSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the bound XSymbol value as the sole argument to the function found under
        /// EvalDepthFirstSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyArgumentsList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(TypingSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(TypingSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Used by id 0, with the same one-element rule as BindSingleArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : false)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TypingSymbols.XSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Evaluates the XSymbol value in env.optimize(), forces it into ResultSymbol, and returns
        /// the stored value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimizedValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(TypingSymbols.ResultSymbol, env.lookupVariable(TypingSymbols.EvalSymbol).apply(env.lookupVariable(TypingSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            return env.lookupVariable(TypingSymbols.ResultSymbol);
        }
        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction. State layout depends on label:
        /// labels 2 to 5 carry {env, globals}, label 1 carries {globals}, label 0 carries {exp,
        /// env, globals}; arg is the stream element being mapped.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
            switch (label)
            {
                case 5:
                    rest = ReduceIfNotFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                case 4:
                    rest = KeepIfNotFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                case 3:
                    rest = ReduceConditionalChain(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                case 2:
                    rest = ReturnFalseOrArg(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                case 1:
                    // Label 1 receives a frame from EvaluateFirstForm and adjoins it to this
                    // closure's own env, since state holds only globals.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    rest = DefineOptimizedBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    rest = BindExpressionInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return rest;
        }
        /// <summary>
        /// Selects the branch in apply; ids 0 to 3 are handled there, and getcopy keeps the value.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; each call receives globals again.
        /// </summary>
        public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// exp is not evaluated here; it is only compared with CallXOperatorSymbol and, on a failed
        /// match, returned or reported.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
            switch (closureid)
            {
                case 2:
                    rest = BindSingleArgument(args, env, globals);
                    // Only the head of the match stream is used, that is the first frame.
                    if ((object)rest != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = ApplyArgumentsList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rest.getHead()), globals);
                    }
                    break;
                case 3:
                    // Id 3 takes no arguments; any argument makes the match fail and triggers the
                    // fallback below.
                    if ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        // An empty frame is adjoined so EvaluateLogicalNot runs in a new scope
                        // over the closure's env.
                        rest = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = EvaluateLogicalNot(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rest.getHead()), globals);
                    }
                    else
                    {
                        rest = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    rest = EvaluateFirstForm(args, env, globals);
                    if ((object)rest != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // When exp is not CallXOperatorSymbol only the first matched frame is
                        // evaluated; when it is, label 1 runs DefineOptimizedBody for every frame
                        // in the stream.
                        if (!((object)exp == (object)TypingSymbols.CallXOperatorSymbol))
                        {
                            result = DefineOptimizedBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rest.getHead()), globals);
                        }
                        else
                        {
                            result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)rest).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    rest = BindFirstArgument(args, env, globals);
                    if ((object)rest != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = DefineOptimizedValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)rest.getHead()), globals);
                    }
                    break;
            }
            // Fallback when the arguments did not match the shape the id expects.
            if (!((object)rest != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // With CallXOperatorSymbol as exp, a failed match produces the empty stream rather
                // than an error.
                if (!((object)exp != (object)TypingSymbols.CallXOperatorSymbol))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // A symbol is returned unchanged as the result.
                    result = exp;
                }
                else
                {
                    // Any other expression is outside the handled forms and raises
                    // OutOfTheLanguageException.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Produces a closure with the same id over a different environment; null globals is
        /// accepted because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SpecialFormClosure(closureid, env, null);
        }
    }
}
