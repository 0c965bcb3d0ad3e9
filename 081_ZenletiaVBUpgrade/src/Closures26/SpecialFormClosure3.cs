/*
 * Implements four special forms of an interpreted language, chosen by closureid. Each form first
 * pattern-matches its argument list into a frame of bindings, or returns KStream.theEmptyStream
 * when the match fails. On a match, it evaluates a body in the closure's environment extended by
 * that frame. apply tests for that empty-stream result and handles failure by the kind of exp: an
 * empty stream for the CallX operator, the expression itself for a symbol, and an exception
 * otherwise. For the CallX operator, forms 0 and 1 run their body under flatmap, which calls back
 * into call with a label naming the body to run.
 */
#pragma warning disable 1522
using Zenletia.VBUpgrade.Closures26;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures26
{
    [System.Serializable]
    public class SpecialFormClosure3:ClosureAtom
    {
        /// <summary>
        /// Selects which special form apply runs; getcopy passes it on, so a copy over a new
        /// environment keeps the same form.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only the id and the environment passed to the base
        /// constructor are kept.
        /// </summary>
        public SpecialFormClosure3(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable @base = null;
            switch (closureid)
            {
                // Form 3 succeeds on exactly one argument, binds nothing and yields FALSE.
                case 3:
                    @base = BuildEmptyFrame(args, env, globals);
                    if (@base != KStream.theEmptyStream)
                    {
                        retval = ReturnFalse(env.adjoin((Frame)@base.getHead()), globals);
                    }
                    break;
                // Form 2 binds its single argument to CompleteNameSymbol and returns the inverted
                // null test from NegateTest.
                case 2:
                    @base = BindSingleArgument(args, env, globals);
                    if (@base != KStream.theEmptyStream)
                    {
                        retval = NegateTest(env.adjoin((Frame)@base.getHead()), globals);
                    }
                    break;
                // Form 1 expects a single argument shaped (DotAmp ctrl id). Under the CallX
                // operator, flatmap runs call label 2 for each matched frame; otherwise only the
                // head frame is used.
                case 1:
                    @base = BindFirstArgument(args, env, globals);
                    if (@base != KStream.theEmptyStream)
                    {
                        if (exp != WellKnownSymbols.CallXOperatorSymbol)
                        {
                            retval = ApplyExecuting(env.adjoin((Frame)@base.getHead()), globals);
                        }
                        else if (exp == WellKnownSymbols.CallXOperatorSymbol)
                        {
                            retval = @base.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
                        }
                    }
                    break;
                // Form 0 expects a single argument shaped (DotAmp (Me) id). Its flatmap path runs
                // ApplyToList through call label 1.
                case 0:
                    @base = BindFirstFrame(args, env, globals);
                    if (@base != KStream.theEmptyStream)
                    {
                        if (exp != WellKnownSymbols.CallXOperatorSymbol)
                        {
                            retval = ApplyToList(env.adjoin((Frame)@base.getHead()), globals);
                        }
                        else if (exp == WellKnownSymbols.CallXOperatorSymbol)
                        {
                            retval = @base.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
                        }
                    }
                    break;
            }
            // Because this tests @base rather than retval, it covers a failure at any step of a
            // matcher chain.
            if (@base == KStream.theEmptyStream)
            {
                if (exp == WellKnownSymbols.CallXOperatorSymbol)
                {
                    retval = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    retval = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return retval;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure3(closureid, env, null);
        }
        /// <summary>
        /// Accepts only a one-element argument list; nil and lists of two or more elements fail.
        /// The element itself is ignored, and the empty PairFrame is the match.
        /// </summary>
        public Flowable BuildEmptyFrame(Compound exp, Environment env, Globals globals)
        {
            Frame retval = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return retval;
            }
        }
        public Flowable ReturnFalse(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame retval = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                retval = retval.addBinding(new Binding(WellKnownSymbols.CompleteNameSymbol, (Flowable)exp.car));
                return retval;
            }
        }
        /// <summary>
        /// Evaluates GetLastLeftSide on the CompleteName value, passes that result and
        /// ActiveXModulesTable to GetHash, and passes GetHash's result to Null. Each apply gets a
        /// list built with crossCons and a null exp. If the head of Null's result is anything but
        /// FALSE, this returns FALSE; otherwise it returns TRUE.
        /// </summary>
        public Flowable NegateTest(Environment env, Globals globals)
        {
            Flowable retval = null;
            if (env.lookupVariable(WellKnownSymbols.NullSymbol).apply(env.lookupVariable(WellKnownSymbols.GetHashSymbol).apply(env.lookupVariable(WellKnownSymbols.GetLastLeftSideSymbol).apply(env.lookupVariable(WellKnownSymbols.CompleteNameSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ActiveXModulesTableSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE)
            {
                retval = Globals.FALSE;
            }
            else
            {
                retval = Globals.TRUE;
            }
            return retval;
        }
        /// <summary>
        /// Applies the same one-argument check as BuildEmptyFrame, then matches that argument
        /// against a DotAmp form, starting from an empty frame.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame retval = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return BindExpressionArguments(exp.car, retval, env, globals);
            }
        }
        public Flowable BindExpressionArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result means exp has DotAmp as its functor. That result replaces exp, so
            // the cast and cdr give the operand list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.DotAmpSymbol)) != null)
            {
                return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two operands: for (DotAmp a b), Ctrl is bound to a and Id to b. Any
            // other count fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.CtrlSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Calls IsActiveX with a two-element list. The first element is the result of
        /// the_sexecuting on IdNameSymbol and the bound Id value; the second is the bound Ctrl
        /// value.
        /// </summary>
        public Flowable ApplyExecuting(Environment env, Globals globals)
        {
            return env.lookupVariable(WellKnownSymbols.IsActiveXSymbol).apply(MUtils.the_sexecuting(WellKnownSymbols.IdNameSymbol, env.lookupVariable(WellKnownSymbols.IdSymbol)).crossCons(env.lookupVariable(WellKnownSymbols.CtrlSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }
        /// <summary>
        /// Uses the same one-argument check as BindFirstArgument, but hands the argument to the
        /// form 0 matcher chain.
        /// </summary>
        public Flowable BindFirstFrame(Compound exp, Environment env, Globals globals)
        {
            Frame retval = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return BindFirstSexp(exp.car, retval, env, globals);
            }
        }
        public Flowable BindFirstSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.DotAmpSymbol)) != null)
            {
                return ApplyEachArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first operand with EvaluateOperand. flatmap passes each resulting frame to
        /// call label 0, with the remaining operands, environment and globals in state, so matching
        /// resumes there. An empty operand list fails.
        /// </summary>
        public Flowable ApplyEachArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable retval = null;
            if (exp != Compound.nil)
            {
                retval = EvaluateOperand(exp.car, cframe, env, globals);
                return retval.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr,env,globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Finishes the form 0 match. After the (Me) operand, exactly one operand must remain, and
        /// it is bound to Id; for (DotAmp (Me) x), Id becomes x.
        /// </summary>
        public Flowable BindSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol, (Flowable)exp.car));
                return cframe;
            }
        }
        /// <summary>
        /// Accepts only a compound whose functor is Me and passes its operand list on for checking.
        /// </summary>
        public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.MeSymbol)) != null)
            {
                return ReturnFrameIfNil(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when Me has no operands: (Me) returns the frame unchanged, while (Me y)
        /// fails.
        /// </summary>
        public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        /// <summary>
        /// Calls IsActiveX with a one-element list holding the bound Id value.
        /// </summary>
        public Flowable ApplyToList(Environment env, Globals globals)
        {
            return env.lookupVariable(WellKnownSymbols.IsActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }
        /// <summary>
        /// Callback target for the GenericInternalFunction objects created above. label is the
        /// number given at creation, and state holds the objects passed then.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label) {
                case 2:
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult before use, so each call overwrites the value
                    // held there.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = ApplyExecuting(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = ApplyToList(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    // Label 0 takes arg itself as the frame rather than its head. It resumes
                    // matching on the remaining operands saved in state[0], using the environment
                    // saved in state[1].
                    retval = BindSingleBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                default:
                    break;
            }
            return retval;
        }
    }

}
