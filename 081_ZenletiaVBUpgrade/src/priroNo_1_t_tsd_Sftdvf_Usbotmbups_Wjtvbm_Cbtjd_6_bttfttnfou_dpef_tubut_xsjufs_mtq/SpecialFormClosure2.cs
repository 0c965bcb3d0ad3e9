/*
 * Implements four special forms chosen by closureid and entered through apply, where a failed
 * argument match shows up as KStream.theEmptyStream. Form 3 takes one operand headed by ArrayRef,
 * binds that operand's single argument to ArrayT in a new frame, and builds text between
 * ArrayOpenText and CloseParenText. Forms 2, 1 and 0 take no arguments and return Itemscope, a
 * choice between Itemparameters and Issueaffectedobject, or EmptyText. Steps that run over a
 * stream are resumed through call: a GenericInternalFunction carries a label and a state array,
 * and call sends that label back to a method here with the environment and globals taken from the
 * array. Labels 3 to 0 form a chain of equality tests, and each step runs only when the previous
 * one yielded FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using TheEnvironment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_xsjufs_mtq
{
    /// <summary>
    /// Every form adjoins its new frame to the env given to the base constructor.
    /// </summary>
    [Serializable]
    public class SpecialFormClosure2 : ClosureAtom
    {
        /// <summary>
        /// Succeeds only when args is a one-element list, and that element goes on to the ArrayRef
        /// check; an empty or longer list yields the empty stream.
        /// </summary>
        public Flowable BindFirstOperand(Compound exp, TheEnvironment env, Globals globals)
        {
            // Binding starts from an empty frame, so the result holds only the bindings added
            // further down.
            Frame cframe = PairFrame.nil;
            if (((Object) (exp) != (Object) (Compound.nil) && ((Object) (exp.cdr) == (Object) Compound.nil)))
                return BindIfFunctor(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindIfFunctor(Sexp  exp, Frame cframe, TheEnvironment env, Globals globals)
        {
            // The helper's result replaces exp, so the cast below works on what it returned; null
            // means the operand did not match.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KablokSymbols.ArrayRef)) != null)
                return AddArgumentBinding(((Compound) (object) (exp)).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable AddArgumentBinding(Compound exp, Frame cframe, TheEnvironment env, Globals globals)
        {
            // Exactly one argument after the functor is accepted: (ArrayRef x) binds ArrayT to x,
            // while (ArrayRef x y) gives the empty stream.
            if (((Object) (exp) != (Object) (Compound.nil) && ((Object) (exp.cdr) == (Object) Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(KablokSymbols.ArrayT, exp.car));
                // The frame itself is returned as the Flowable; apply takes its getHead() and
                // adjoins that to the environment.
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// apply and call label 4 both enter the body through this method.
        /// </summary>
        public Flowable DispatchEvaluation(TheEnvironment env, Globals globals)
        {
            return EvaluateBody(env, globals);
        }

        public Flowable EvaluateBody(TheEnvironment env, Globals globals)
        {
            // The value bound to ArrayT by AddArgumentBinding; its head decides which formatting
            // branch runs.
            Sexp head = env.lookupVariable(KablokSymbols.ArrayT).getHead();
            Flowable bindings = null;
            Frame cframe = PairFrame.nil;
            // A SegmentAtom head yields a frame binding S, which is adjoined before formatting;
            // any other head takes the else branch.
            if (((Object) (bindings = BindSegmentAtom(head, cframe, env, globals)) != (Object) KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) (object) bindings.getHead());
                // The three pieces are consed into a list for StringAppend. The middle piece is
                // Formatlist applied to Compound.nil and to the result of GetTypeNames on ArrayT's
                // value.
                return env.lookupVariable(KablokSymbols.StringAppend).apply(MessageLabels.ArrayOpenText.crossCons(env.lookupVariable(KablokSymbols.Formatlist).apply(Compound.nil.crossCons(env.lookupVariable(KablokSymbols.GetTypeNames).apply(env.lookupVariable(KablokSymbols.ArrayT).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(MessageLabels.CloseParenText.crossCons(Compound.nil))), null, globals);
            }
            else
            {
                // Adjoining an empty frame gives this branch a freshly extended environment, as
                // the other branch has.
                bindings = PairFrame.nil;
                env = env.adjoin((Frame) (object) bindings.getHead());
                // Here the middle piece is FormatExpression, invoked through MUtils.the_sexecuting
                // with GetExpr on ArrayT's value.
                return env.lookupVariable(KablokSymbols.StringAppend).apply(MessageLabels.ArrayOpenText.crossCons(MUtils.the_sexecuting(KablokSymbols.GetExpr, env.lookupVariable(KablokSymbols.FormatExpression)).apply(env.lookupVariable(KablokSymbols.ArrayT).crossCons(Compound.nil), null, globals).crossCons(MessageLabels.CloseParenText.crossCons(Compound.nil))), null, globals);
            }
        }

        public Flowable BindSegmentAtom(Sexp  exp, Frame cframe, TheEnvironment env, Globals globals)
        {
            // Only a SegmentAtom is unwrapped, and its segmentValue() list is what gets rebound.
            if ((exp is SegmentAtom))
                return BindSegment(((SegmentAtom) (exp)).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindSegment(Compound exp, Frame cframe, TheEnvironment env, Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, TheEnvironment env, Globals globals)
        {
            // The segment list is wrapped in a new SegmentAtom ending at Compound.nil and bound to
            // S on top of cframe.
            return cframe = cframe.addBinding(new Binding(KablokSymbols.S, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable ReturnLookupResult(TheEnvironment env, Globals globals)
        {
            // Form 2 returns the current value of Itemscope unchanged.
            return env.lookupVariable(KablokSymbols.Itemscope);
        }

        public Flowable EvaluateConditional(TheEnvironment env, Globals globals)
        {
            Flowable result;
            // If NullP of Issueewiid yields anything but the FALSE object, the result is
            // Itemparameters and no equality test runs.
            if (((Object) (env.lookupVariable(KablokSymbols.NullP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(Compound.nil), null, globals).getHead()) != (Object) (Globals.FALSE)))
                result = env.lookupVariable(KablokSymbols.Itemparameters);
            else {
                // First of four EqualP tests on Issueewiid. Its stream is flatmapped through label
                // 3, which starts the chain ReduceCaseThree, Two, One, Zero.
                Flowable fargs = env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.LogmNotNewRulesArrays).crossCons(Compound.nil)), null, globals);
                int globalAuxilVar = 3;
                // Slot 0 holds env and slot 1 holds globals, matching the casts call applies for
                // labels 0 to 3.
                Object[] auxilVar = new Object[2];
                auxilVar[0] = env;
                auxilVar[1] = globals;
                // A non-FALSE head means one of the four tests matched, giving Itemparameters.
                // Otherwise the result is Issueaffectedobject, or FALSE if Globals.TRUE's head is
                // the FALSE object. Example: if Issueewiid equals IssueExternaldocref, the first
                // two tests yield FALSE and the third does not. ReduceCaseOne returns that value
                // back up the chain, so the result is Itemparameters.
                result = (Object) (fargs.flatmap(new GenericInternalFunction(this, globalAuxilVar, auxilVar)).getHead()) == (Object) (Globals.FALSE) ? (Object) (((Sexp) (Globals.TRUE)).getHead()) == (Object) (Globals.FALSE) ? Globals.FALSE : env.lookupVariable(KablokSymbols.Issueaffectedobject) : env.lookupVariable(KablokSymbols.Itemparameters);
            }
            return result;
        }

        public Flowable ReduceCaseThree(Sexp  arg, TheEnvironment env, Globals globals)
        {
            // A symbolic test result can't be decided here, so evaluation stops with an exception
            // instead of choosing a branch. Every ReduceCase method opens with this guard.
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");

            // Only the FALSE object continues the chain; any other constant is returned as is,
            // ending the search as a match.
            if (((Object) (arg) == (Object) (Globals.FALSE)))
            {
                Flowable fargs = env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.LogmCollectionIndexLowerbChanged).crossCons(Compound.nil)), null, globals);
                // Label 2 passes the next test's result to ReduceCaseTwo.
                int globalAuxilVar = 2;
                Object[] auxilVar = new Object[2];
                auxilVar[0] = env;
                auxilVar[1] = globals;
                return fargs.flatmap(new GenericInternalFunction(this, globalAuxilVar, auxilVar));
            }
            else
                return arg;
        }

        public Flowable ReduceCaseTwo(Sexp  arg, TheEnvironment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");

            if (((Object) (arg) == (Object) (Globals.FALSE)))
            {
                Flowable fargs = env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.IssueExternaldocref).crossCons(Compound.nil)), null, globals);
                // Label 1 passes the third test's result to ReduceCaseOne.
                int globalAuxilVar = 1;
                Object[] auxilVar = new Object[2];
                auxilVar[0] = env;
                auxilVar[1] = globals;
                return fargs.flatmap(new GenericInternalFunction(this, globalAuxilVar, auxilVar));
            }
            else
                return arg;
        }

        public Flowable ReduceCaseOne(Sexp  arg, TheEnvironment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");

            if (((Object) (arg) == (Object) (Globals.FALSE)))
            {
                Flowable fargs = env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.IssueParamarrayargumentdeclarationandusage).crossCons(Compound.nil)), null, globals);
                // Label 0 passes the last test's result to ReduceCaseZero, which ends the chain.
                int globalAuxilVar = 0;
                Object[] auxilVar = new Object[2];
                auxilVar[0] = env;
                auxilVar[1] = globals;
                return fargs.flatmap(new GenericInternalFunction(this, globalAuxilVar, auxilVar));
            }
            else
                return (Flowable) arg;
        }

        public Flowable ReduceCaseZero(Sexp  arg, TheEnvironment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");

            // FALSE at the end of the chain means none of the four values matched.
            if (((Object) (arg) == (Object) (Globals.FALSE)))
                return Globals.FALSE;
            else
                return arg;
        }

        public Flowable ReturnDefaultResult(TheEnvironment env, Globals globals)
        {
            // Form 0 always yields EmptyText.
            return MessageLabels.EmptyText;
        }

        public SpecialFormClosure2(int cid, TheEnvironment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Set by the constructor and kept by getcopy; it selects the form that apply runs.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// GenericInternalFunction calls back here: label is the globalAuxilVar it was built with
        /// and state is its auxilVar array. An unlisted label returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp  arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 4:
                    // Label 4's state holds only globals; the frame comes from the streamed value
                    // and is adjoined to this closure's env. The result is also written to the
                    // static InternalFunction.addjoinresult.
                    InternalFunction.addjoinresult = env.adjoin((Frame) (object) (((Sexp) (arg)).getHead()));
                    result = DispatchEvaluation(InternalFunction.addjoinresult, (Globals) (state[0]));
                    break;
                case 3:
                    result = ReduceCaseThree(arg, (TheEnvironment) (state[0]), (Globals) (state[1]));
                    break;
                case 2:
                    result = ReduceCaseTwo(arg, (TheEnvironment) (state[0]), (Globals) (state[1]));
                    break;
                case 1:
                    result = ReduceCaseOne(arg, (TheEnvironment) (state[0]), (Globals) (state[1]));
                    break;
                case 0:
                    result = ReduceCaseZero(arg, (TheEnvironment) (state[0]), (Globals) (state[1]));
                    break;
            }
            return result;
        }

        /// <summary>
        /// A mismatched argument list leaves aux as the empty stream, and the block after the
        /// switch turns that into a fallback result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable aux = null;
            switch (closureid)
            {
                case 3:
                    aux = BindFirstOperand(args, env, globals);
                    if (((Object) (aux) != (Object) KStream.theEmptyStream))
                    {
                        // For Callxoperator the frame is not used directly; it is flatmapped
                        // through call label 4.
                        if (((Object) (exp) != (Object) KablokSymbols.Callxoperator))
                            result = DispatchEvaluation(env.adjoin((Frame) (object) (aux.getHead())), globals);
                        else
                        {
                            Flowable currentArg = aux;
                            int globalAuxilVar = 4;
                            Object[] auxilVar = new Object[1];
                            auxilVar[0] = globals;
                            result = currentArg.flatmap(new GenericInternalFunction(this, globalAuxilVar, auxilVar));
                        }
                    }
                    break;
                case 2:
                    // Forms 2, 1 and 0 accept only an empty argument list, and each adjoins an
                    // empty frame before evaluating.
                    if (((Object) (args) == (Object) Compound.nil))
                    {
                        PairFrame bframe = PairFrame.nil;
                        result = ReturnLookupResult(env.adjoin((Frame) (object) (bframe.getHead())), globals);
                    }
                    else
                        aux = KStream.theEmptyStream;
                    break;
                case 1:
                    if (((Object) (args) == (Object) Compound.nil))
                    {
                        PairFrame bframe = PairFrame.nil;
                        result = EvaluateConditional(env.adjoin((Frame) (object) (bframe.getHead())), globals);
                    }
                    else
                        aux = KStream.theEmptyStream;
                    break;
                case 0:
                    if (((Object) (args) == (Object) Compound.nil))
                    {
                        PairFrame bframe = PairFrame.nil;
                        result = ReturnDefaultResult(env.adjoin((Frame) (object) (bframe.getHead())), globals);
                    }
                    else
                        aux = KStream.theEmptyStream;
                    break;
            }
            // On a failed match, Callxoperator gets the empty stream, a SymbolAtom exp is returned
            // unchanged, and anything else raises OutOfTheLanguageException. For a closureid
            // outside 0 to 3, aux stays null, this block is skipped and null is returned.
            if (((Object) (aux) == (Object) KStream.theEmptyStream))
            {
                if (((Object) (exp) == (Object) KablokSymbols.Callxoperator))
                    result = KStream.theEmptyStream;
                else if ((exp is SymbolAtom))
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }

        public override ClosureAtom getcopy(TheEnvironment env)
        {
            // The copy keeps closureid but takes the new environment; globals is passed as null,
            // which the constructor does not read.
            return new SpecialFormClosure2(closureid, env, null);
        }
    }
}
