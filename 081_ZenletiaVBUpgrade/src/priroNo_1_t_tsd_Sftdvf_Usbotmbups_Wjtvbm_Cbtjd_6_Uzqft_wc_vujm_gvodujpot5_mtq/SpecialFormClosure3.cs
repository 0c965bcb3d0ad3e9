/*
 * Implements four pattern-matching special forms in one closure, chosen by closureid. apply runs
 * the matcher for that id, which returns either a binding frame or KStream.theEmptyStream, then
 * adjoins the first frame to the closure's environment and evaluates that form's body. Bodies call
 * functions looked up by name in the environment and chain later steps through flatmap and
 * interleave, handing a numbered label and a state array back to call, which routes each label to
 * its continuation. Form 1 splits a string argument at separator characters and can yield several
 * split frames lazily. When nothing matches, apply returns the expression, an empty stream, or
 * throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    /// <summary>
    /// This is a generated pattern matching function closure sub-class.
    /// </summary>
    [Serializable()]
    public class SpecialFormClosure3 : ClosureAtom
    {
        /// <summary>
        /// Selects which matcher and body apply runs: 3 one operand, 2 two operands with a
        /// disjunction test, 1 a string split plus one operand, 0 two operands returning FALSE.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null.
        /// </summary>
        public SpecialFormClosure3(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable cframe = null;
            Flowable flatten_var0 = null;
            switch (closureid)
            {
                case 3:
                    // Matchers signal failure with the shared KStream.theEmptyStream instance, so
                    // the reference comparisons below detect a failed match.
                    flatten_var0 = BindSingleOperand(args, env, globals);
                    if (flatten_var0 != KStream.theEmptyStream)
                    {
                        return EvaluateThenBranch(env.adjoin((Frame)flatten_var0.getHead()), globals);
                    }
                    break;
                case 2:
                    flatten_var0 = BindTwoOperands(args, env, globals);
                    if (flatten_var0 != KStream.theEmptyStream)
                    {
                        return EvaluateDisjunction(env.adjoin((Frame)flatten_var0.getHead()), globals);
                    }
                    break;
                case 1:
                    flatten_var0 = EvaluateSequence(args, env, globals);
                    if (flatten_var0 != KStream.theEmptyStream)
                    {
                        // With any other exp only the first split frame is used; with EndMarker
                        // every frame the lazy split produces is run through DefineSolutions via
                        // label 2.
                        if (exp != SymbolCatalog.EndMarker)
                        {
                            return DefineSolutions(env.adjoin((Frame)flatten_var0.getHead()), globals);
                        }
                        else
                        {
                            return flatten_var0.flatmap(new GenericInternalFunction(this, 2, new Object[1] { globals }));
                        }
                    }
                    break;
                case 0:
                    flatten_var0 = BindTwoPairOperands(args, env, globals);
                    if (flatten_var0 != KStream.theEmptyStream)
                    {
                        return ReturnFalse(env.adjoin((Frame)flatten_var0.getHead()), globals);
                    }
                    break;
            }
            // Fallback when the pattern failed: EndMarker yields no results, a symbol is returned
            // unchanged as a value, and any other expression is rejected as outside the language.
            if (flatten_var0 == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.EndMarker)
                {
                    return KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    return exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            else
            {
                return cframe;
            }
        }

        /// <summary>
        /// Rebinds the same form to another environment; the copy keeps closureid so apply picks
        /// the same case.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure3(closureid, env, null);
        }

        public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // True only for a list of exactly one element: (x) binds x, while () and (x y) both
            // fail.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SingleOperandVar, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateThenBranch(Environment env, Globals globals)
        {
            // Calls CombineFunction with (operand context) and feeds each result to
            // ReduceConditional through label 4, with env and globals carried in the state array.
            return env.lookupVariable(SymbolCatalog.CombineFunction).apply(env.lookupVariable(SymbolCatalog.SingleOperandVar).crossCons(env.lookupVariable(SymbolCatalog.ContextVar).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 4, new Object[] { env, globals }));
        }

        /// <summary>
        /// A non-FALSE constant is returned as is; FALSE triggers a second CombineFunction call on
        /// the transformed operand, whose results go through ReduceUnlessFalse via label 3. A
        /// symbolic result at either stage throws.
        /// </summary>
        public Flowable ReduceConditional(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.CombineFunction).apply(env.lookupVariable(SymbolCatalog.TransformFunction).apply(env.lookupVariable(SymbolCatalog.SingleOperandVar).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ContextVar).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 3, new Object[] { env, globals }));
            }
            return arg;
        }

        /// <summary>
        /// Accepts any non-symbolic result and returns it; FALSE comes back as Globals.FALSE.
        /// </summary>
        public Flowable ReduceUnlessFalse(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            return arg;
        }

        /// <summary>
        /// Length must be exactly 2; the operands are bound in order to FirstOperandVar and
        /// SecondOperandVar.
        /// </summary>
        public Flowable BindTwoOperands(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.FirstOperandVar, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SecondOperandVar, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateDisjunction(Environment env, Globals globals)
        {
            Flowable result = null;
            // Only the head of ApplySymbol's result is tested, so later results of that stream are
            // ignored.
            if (env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.FirstOperandVar).crossCons(Keywords.DisjunctionKeyword.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                // First test held: the result is CombineFunction applied to the second operand and
                // the disjunction context.
                result = env.lookupVariable(SymbolCatalog.CombineFunction).apply(env.lookupVariable(SymbolCatalog.SecondOperandVar).crossCons(env.lookupVariable(SymbolCatalog.DisjunctionContextVar).crossCons(Compound.nil)), null, globals);
            }
            else if (((Sexp)Globals.TRUE).getHead() != Globals.FALSE)
            {
                Flowable disjunct_result = Globals.FALSE;
                result = disjunct_result;
            }
            else
            {
                result = Globals.FALSE;
            }
            return result;
        }

        public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // The first element must be a StringAtom, and each split frame is then passed through
            // label 1 with the remaining arguments, so the full shape is (string x).
            if (exp != Compound.nil)
            {
                return EvaluateStringAtom(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindSingleFrameOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same one-element test as BindSingleOperand, but it extends the split frame and binds
            // PairSecondVar instead.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.PairSecondVar, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return EvaluateCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the split with the segment beginning and current position both at the head of the
        /// char list.
        /// </summary>
        public Flowable EvaluateCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Finds split points one at a time. iter covers the chars from iseg up to the current
        /// position and is bound as SegmentVar; at each separator the first frame is returned and
        /// later separators are reached lazily through the label 0 promise. For chars a S b S c,
        /// where S equals SeparatorKeyword, the first frame has SegmentVar a and rest b S c, and
        /// the promise then yields a S b with rest c.
        /// </summary>
        public Flowable EvaluateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The unextended frame is kept so the resumed search builds its own SegmentAtom
            // binding instead of reusing this one.
            Frame here = cframe;
            Flowable flatten_var0 = null;
            SegmentAtom iter = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentVar, (Flowable)iter));
            while (exp != Compound.nil)
            {
                if ((flatten_var0 = EvaluateRemainingSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable ret_val = flatten_var0;
                    // Returning here leaves iter's end fixed at this separator; the promise
                    // resumes from exp.cdr, just past it.
                    return ret_val.interleave(new GenericPromise(this, 0, new Object[5] { exp, iseg, here, env, globals }));
                }
                exp = exp.cdr;
                // iter is mutated in place, so the binding added above sees the longer segment
                // without rebinding.
                iter.setEnd(exp);
            }
            // exp is nil here, so this call always returns the empty stream: no separator means no
            // split.
            return EvaluateRemainingSegment(exp, cframe, env, globals);
        }

        public Flowable EvaluateRemainingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the current char equals SeparatorKeyword; the rest is taken from
            // the char after it.
            if (!(exp == Compound.nil || !exp.car.equalp(Keywords.SeparatorKeyword)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MakeSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Flowable MakeSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The rest segment runs from just after the separator to the end of the char list.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentRestVar, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Collects solutions for the text before the separator using RulesVar, resets ResultVar to
        /// FALSE, and runs ExecuteRules only when HasSolutionsFunction's first result is not FALSE.
        /// forceAllSolutions makes each step fully evaluate before the next. The value returned is
        /// whatever ResultVar holds afterwards.
        /// </summary>
        public Flowable DefineSolutions(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.SolutionsVar, env.lookupVariable(SymbolCatalog.CollectFunction).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.SegmentVar).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.RulesVar).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.ResultVar, Globals.FALSE)).forceAllSolutions();
            (env.lookupVariable(SymbolCatalog.HasSolutionsFunction).apply(env.lookupVariable(SymbolCatalog.SolutionsVar).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : ExecuteRules(env, globals)).forceAllSolutions();
            // Returns FALSE when no solutions were found, otherwise the value ExecuteRules stored.
            return env.lookupVariable(SymbolCatalog.ResultVar);
        }

        public Flowable ExecuteRules(Environment env, Globals globals)
        {
            // First attempt: combine the text after the separator with the collected solutions and
            // store it in ResultVar.
            env.setVariable(SymbolCatalog.ResultVar, env.lookupVariable(SymbolCatalog.CombineFunction).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.SegmentRestVar).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SolutionsVar).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            Flowable flatten_var0 = null;
            // Negates the stored result: a non-FALSE result gives FALSE here, a FALSE result gives
            // TRUE.
            flatten_var0 = (env.lookupVariable(SymbolCatalog.ResultVar).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE);
            // A successful first attempt keeps its ResultVar and returns TRUE; otherwise ResultVar
            // is replaced by BuildResultFunction applied to the executed, wrapped prefix text, the
            // text after the separator, and the converted second operand.
            return flatten_var0.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.ResultVar, env.lookupVariable(SymbolCatalog.BuildResultFunction).apply(MUtils.the_sexecuting(SymbolCatalog.ExecutingSymbol, env.lookupVariable(SymbolCatalog.ExecutingTarget)).apply(env.lookupVariable(SymbolCatalog.WrapFunction).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.SegmentVar).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.SegmentRestVar).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ConvertFunction).apply(env.lookupVariable(SymbolCatalog.PairSecondVar).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals));
        }

        public Flowable BindTwoPairOperands(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Same two-element shape as BindTwoOperands, but it binds the names used by the split
            // form; the body ignores both bindings.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentRestVar, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.PairSecondVar, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ReturnFalse(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }

        /// <summary>
        /// Continuation entry for flatmap and promises; each label's state layout must match the
        /// Object array built where that label is created.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 4:
                    result = ReduceConditional(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 3:
                    result = ReduceUnlessFalse(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 2:
                    // Label 2 takes the closure's own environment rather than one from state,
                    // adjoining the head of each split frame; state holds only globals.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = DefineSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    result = BindSingleFrameOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    // Resumes the split one position past the separator found earlier, keeping the
                    // original segment start and the unextended frame.
                    result = EvaluateSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
            }
            return result;
        }
    }
}
