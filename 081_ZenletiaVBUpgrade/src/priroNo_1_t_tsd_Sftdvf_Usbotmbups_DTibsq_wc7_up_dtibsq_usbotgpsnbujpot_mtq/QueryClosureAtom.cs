/*
 * Implements four rewrite rules over lists of s-expressions, with closureid choosing which one
 * runs. apply runs the matcher for its rule, a chain of small methods that each check one form
 * head or one arity and add bindings to a Frame. Each step returns that frame as its single
 * result, or KStream.theEmptyStream on failure, which ends the chain. A matching frame is adjoined
 * to env, and an Apply...Procedure method looks up the bound names and applies Do or Cast to a
 * rebuilt list. Steps that run once per result are deferred through call, keyed by integer labels
 * whose state arrays hold the extra arguments given to GenericInternalFunction or GenericPromise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
    /// <summary>
    /// Each instance is one rule, and closureid picks its matcher and its rebuild; env reaches
    /// ClosureAtom through the base constructor.
    /// </summary>
    [Serializable]
    public class QueryClosureAtom : ClosureAtom
    {
        /// <summary>
        /// Starts the rule-3 search at the head of exp with an empty frame. Passing exp as both the
        /// list and the segment start makes the first prefix empty.
        /// </summary>
        public Flowable EvaluateBody(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return EvaluateBodyFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans exp for the first element that EvaluateFirst accepts. For args [s1, D, s2] where
        /// only D matches, s1 fails and the prefix grows to cover s1. D then matches, so StOne
        /// holds [s1] and label 5 later binds StTwo to [s2].
        /// </summary>
        public Flowable EvaluateBodyFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Kept so that a later resumption (label 6) restarts from the caller's frame rather
            // than from one that already carries StOne.
            Frame save = cframe;

            Flowable result = null;
            // nseg spans from iseg up to the current position. It starts empty because exp equals
            // iseg on the first call.
            SegmentAtom nseg = new SegmentAtom(iseg, exp);

            // The binding is added only once. setEnd below grows this same SegmentAtom in place,
            // so the frame sees every extension without being rebound.
            cframe = cframe.addBinding(new Binding(TransformationSymbols.StOne, nseg));
            while (exp != Compound.nil)
            {

                if ((result = EvaluateFirst(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Returns the first hit's results interleaved with a label-6 promise, which
                    // resumes the scan after this element so that later matches are produced
                    // lazily.
                    return result.interleave(new GenericPromise(this, 6, exp, iseg, save, env, globals));
                }

                // Advances exp and extends the prefix to include the element just rejected.
                nseg.setEnd(exp = exp.cdr);

            }

            // Reached only once exp is nil, so this yields the empty stream.
            return EvaluateFirst(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches exp.car as the target element. For each resulting frame, label 5 then binds the
        /// remainder exp.cdr as StTwo.
        /// </summary>
        public Flowable EvaluateFirst(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateOperands(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds StTwo to the segment from exp to the end of the list and returns the frame itself
        /// as the single result.
        /// </summary>
        public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(
                        new Binding(TransformationSymbols.StTwo,
                                    new SegmentAtom(exp, Compound.nil))
                        );
        }

        /// <summary>
        /// First level of the rule-3 element pattern, which is nested as DoWhile, then Not, then
        /// GreaterOp with two operands. wfeFunctorCheckExpression is given DoWhile, and a non-null
        /// result is cast to Compound with its cdr taken as the operands.
        /// </summary>
        public Flowable EvaluateOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.DoWhile)) != null)
            {
                return EvaluateSingleOperand(
                    ((Compound)(object)exp).cdr
                    , cframe
                    , env, globals
                    );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This test accepts only a list of exactly one element: non-nil with a nil cdr. Zero
            // or several operands give the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return EvaluateOperandForm(
                    exp.car
                    , cframe
                    , env, globals
                    );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        public Flowable EvaluateOperandForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Second level: the single DoWhile operand must pass the check for Not.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Not)) != null)
            {
                return EvaluateSingleArgument(
                    ((Compound)(object)exp).cdr
                    , cframe
                    , env, globals
                    );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same one-element test as in EvaluateSingleOperand, applied here to the operands of
            // Not.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return EvaluateArgumentForm(
                    exp.car
                    , cframe
                    , env, globals
                    );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        public Flowable EvaluateArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Third level: the Not operand must pass the check for GreaterOp, and its operands go
            // to BindTwoOperands.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.GreaterOp)) != null)
            {
                return BindTwoOperands(
                    ((Compound)(object)exp).cdr
                    , cframe
                    , env, globals
                    );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two operands, with the first bound as ExprOne and the second as
            // ExprTwo; one or three operands give the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe
                            .addBinding(new Binding(TransformationSymbols.ExprOne,
                                             exp.car)
                            );
                exp = exp.cdr;
                cframe = cframe
                            .addBinding(new Binding(TransformationSymbols.ExprTwo,
                                             exp.car)
                            );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }

        public Flowable ApplyPairProcedure(Environment env, Globals globals)
        {
            // Rule-3 rebuild: applies Do to the StOne elements, then to DoWhile applied to
            // LessEqualOp of ExprOne and ExprTwo, then to the StTwo elements. Segments are
            // crossAppended, while single values are crossConsed. For [s1, D, s2] with operands a
            // and b, this gives Do over s1, DoWhile(LessEqualOp(a, b)) and s2.
            return env.lookupVariable(TransformationSymbols.Do)
            .apply(env.lookupVariable(TransformationSymbols.StOne)
                   .crossAppend(env.lookupVariable(TransformationSymbols.DoWhile)
                                .apply(env.lookupVariable(TransformationSymbols.LessEqualOp)
                                          .apply(env.lookupVariable(TransformationSymbols.ExprOne)
                                                    .crossCons(env.lookupVariable(TransformationSymbols.ExprTwo)
                                                               .crossCons(Compound.nil)), null, globals)
                                          .crossCons(Compound.nil), null, globals)
                                          .crossCons(env.lookupVariable(TransformationSymbols.StTwo)
                                                     .crossAppend(Compound.nil))), null, globals);

        }
        public Flowable EvaluateSecondOperands(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Rule-2 matcher: the first element must be a DoUntil form with one operand, which is
            // bound as Condition. Label 3 then requires exactly one further element and binds it
            // as Statement.
            if (exp != Compound.nil)
            {
                return EvaluateFirstForm(
                    exp.car
                    , cframe
                    , env, globals
                    ).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds Statement only when exactly one element remains, so any args list that is not
            // two items long fails here.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(TransformationSymbols.Statement, exp.car));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }


        public Flowable EvaluateFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Checks the first element for DoUntil and passes its operands on.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.DoUntil)) != null)
            {
                return BindSingleBinding(
                    ((Compound)(object)exp).cdr
                    , cframe
                    , env, globals
                    );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Condition is bound only when DoUntil has exactly one operand.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(TransformationSymbols.Condition, exp.car));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable ApplyListProcedure(Environment env, Globals globals)
        {
            // Rule-2 rebuild: applies Do to DoWhile(Not(Condition)) followed by Statement, so the
            // loop test comes first.
            return env.lookupVariable(TransformationSymbols.Do)
            .apply(env.lookupVariable(TransformationSymbols.DoWhile)
                   .apply(env.lookupVariable(TransformationSymbols.Not)
                          .apply(env.lookupVariable(TransformationSymbols.Condition)
                                 .crossCons(Compound.nil), null, globals)
                          .crossCons(Compound.nil), null, globals)
                   .crossCons(env.lookupVariable(TransformationSymbols.Statement)
                              .crossCons(Compound.nil)), null, globals);
        }

        public Flowable EvaluateHeadOperands(Compound exp, Environment env, Globals globals)
        {
            // Rule-1 matcher, the mirror of rule 2: the first element is bound directly as
            // Statement, so no flatmap is needed. The remainder must be exactly one DoUntil form.
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(TransformationSymbols.Statement, exp.car));

                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // Exactly one element may follow the statement.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return EvaluateHeadForm(
                            exp.car
                            , cframe
                            , env, globals
                            );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The element after the statement must pass the check for DoUntil.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.DoUntil)) != null)
            {
                return BindHeadOperand(
                    ((Compound)(object)exp).cdr
                    , cframe
                    , env, globals
                    );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindHeadOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Condition is bound only when DoUntil has exactly one operand.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(TransformationSymbols.Condition, exp.car));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable ApplyConsProcedure(Environment env, Globals globals)
        {
            // Rule-1 rebuild: applies Do to Statement followed by DoWhile(Not(Condition)), so the
            // statement stays first.
            return env.lookupVariable(TransformationSymbols.Do)
            .apply(env.lookupVariable(TransformationSymbols.Statement)
                   .crossCons(env.lookupVariable(TransformationSymbols.DoWhile)
                              .apply(env.lookupVariable(TransformationSymbols.Not)
                                     .apply(env.lookupVariable(TransformationSymbols.Condition)
                                            .crossCons(Compound.nil), null, globals)
                                     .crossCons(Compound.nil), null, globals)
                              .crossCons(Compound.nil)), null, globals);
        }

        public Flowable EvaluateRestOperands(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Rule-0 matcher: the first element must be an Id form naming CVarFunctionName. Label
            // 0 then requires the rest to be a single ParamMarker form, whose operand is bound.
            if (exp != Compound.nil)
            {
                return EvaluateMarkedForm(
                    exp.car
                    , cframe
                    , env, globals
                    ).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateRestMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one element after the Id form.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {

                return EvaluateRestForm(
                    exp.car
                    , cframe
                    , env, globals
                    );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateRestForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The remaining element must pass the check for ParamMarker.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.ParamMarker)) != null)
            {
                return BindRestOperand(
                    ((Compound)(object)exp).cdr
                    , cframe
                    , env, globals
                );

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindRestOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The ParamMarker form must have exactly one operand, which is bound as
            // ExpressionName.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(TransformationSymbols.ExpressionName, exp.car));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable EvaluateMarkedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The first element must pass the check for Id.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Id)) != null)
            {
                return CheckEmptyMarker(
                    ((Compound)(object)exp).cdr
                    , cframe
                    , env, globals
                    );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable CheckEmptyMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for exactly one operand that is equalp to KnownAtoms.CVarFunctionName.
            // It adds no binding and returns the frame unchanged.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(KnownAtoms.CVarFunctionName)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ApplyNullProcedure(Environment env, Globals globals)
        {
            // Rule-0 rebuild: applies Cast to UserType(VariantTypeName) followed by
            // ExpressionName.
            Flowable foo1 = env.lookupVariable(TransformationSymbols.Cast);
            Flowable foo3 = env.lookupVariable(TransformationSymbols.UserType);
            // The one-element compound is built on first use and cached in
            // KnownAtoms.CompoundSlot6, so later calls reuse that same instance.
            Compound foo2 = KnownAtoms.CompoundSlot6 ?? (KnownAtoms.CompoundSlot6 = new Compound(KnownAtoms.VariantTypeName, Compound.nil));
            return foo1
            .apply(foo3
                   .apply(foo2, null, globals)
                   .crossCons(env.lookupVariable(TransformationSymbols.ExpressionName)
                              .crossCons(Compound.nil)), null, globals);

        }

        //BAPI - Base S-Exp Processor services
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            // Each label reads state by index in the order its creator passed the extra arguments;
            // for example, label 5 from EvaluateFirst carries exp.cdr, env and globals. Changing
            // either side requires changing the other.
            Flowable result = null;

            switch (label)
            {

                case 7:
                    // Labels 7, 4, 2 and 1 are the per-result rebuilds that apply schedules under
                    // CallXOperator. Each adjoins the head of arg, cast to Frame, onto this
                    // closure's env. The result passes through the static
                    // InternalFunction.addjoinresult, which all instances share.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

                    result = ApplyPairProcedure(
                             InternalFunction.addjoinresult,
                            (Globals)state[0]);


                    break;

                case 6:

                    // Resumes the rule-3 scan one element past the previous match, keeping the
                    // original segment start and the saved frame.
                    result = EvaluateBodyFrom(((Compound)state[0]).cdr, //iexp
                            (Compound)state[1], //iseg
                            (Frame)state[2], //save
                            (Environment)state[3], //env
                            (Globals)state[4]); //globals

                    break;

                case 5:

                    // Completes a rule-3 element match by binding StTwo; here arg itself is the
                    // frame.
                    result =
BindSegmentFrame((Compound)state[0]/*exp*/,
                            (Frame)arg,
(Environment)state[1]/*env*/,
(Globals)state[2]/*globals*/);

                    break;

                case 4:


                    // Per-result rebuild for rule 2.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

                    result = ApplyListProcedure(
                             InternalFunction.addjoinresult,
                            (Globals)state[0]);



                    break;

                case 3:


                    // Second half of the rule-2 match: binds Statement onto the frame from the
                    // DoUntil match.
                    result =
BindSingleOperand((Compound)state[0]/*exp*/,
                            (Frame)arg,
(Environment)state[1]/*env*/,
(Globals)state[2]/*globals*/);

                    break;

                case 2:

                    // Per-result rebuild for rule 1.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

                    result = ApplyConsProcedure(
                             InternalFunction.addjoinresult,
                            (Globals)state[0]);



                    break;

                case 1:

                    // Per-result rebuild for rule 0.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

                    result = ApplyNullProcedure(
                             InternalFunction.addjoinresult,
                            (Globals)state[0]);

                    break;


                case 0:

                    // Second half of the rule-0 match: checks the ParamMarker element against the
                    // frame from the Id match.
                    result =
EvaluateRestMarker((Compound)state[0]/*exp*/,
           (Frame)arg,
(Environment)state[1]/*env*/,
(Globals)state[2]/*globals*/);

                    break;


            }
            return result;
        }

        //BAPI - variables
        public int closureid = (int)0;

        /// <summary>
        /// Only cid and env are kept; globals is not stored.
        /// </summary>
        public QueryClosureAtom(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        //BAPI - Call inserter
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable match = null;
            // Each case runs one matcher. When exp is not CallXOperator, only the first matching
            // frame is used and the rebuild is computed at once. Under CallXOperator, every frame
            // is rebuilt lazily through flatmap and that stream is returned directly.
            switch (closureid)
            {
                case 3:
                    {
                        if ((match = EvaluateBody(args, env, globals)) != KStream.theEmptyStream)
                        {
                            if (exp != TransformationSymbols.CallXOperator)
                            {
                                result = ApplyPairProcedure(
                                    env.adjoin((Frame)match.getHead()),
                                                       globals);
                            }
                            else
                            {
                                return match.flatmap(new GenericInternalFunction(this, 7, globals));
                            }
                        }
                        break;
                    }

                case 2:
                    {
                        if ((match = EvaluateSecondOperands(args, env, globals)) != KStream.theEmptyStream)
                        {
                            if (exp != TransformationSymbols.CallXOperator)
                            {
                                result = ApplyListProcedure(
                                    env.adjoin((Frame)match.getHead()),
                                                       globals);
                            }
                            else
                            {
                                return match.flatmap(new GenericInternalFunction(this, 4, globals));
                            }
                        }
                        break;
                    }



                case 1:
                    {
                        if ((match = EvaluateHeadOperands(args, env, globals)) != KStream.theEmptyStream)
                        {
                            if (exp != TransformationSymbols.CallXOperator)
                            {
                                result = ApplyConsProcedure(
                                    env.adjoin((Frame)match.getHead()),
                                                       globals);
                            }
                            else
                            {
                                return match.flatmap(new GenericInternalFunction(this, 2, globals));
                            }
                        }
                        break;
                    }


                case 0:
                    {
                        if ((match = EvaluateRestOperands(args, env, globals)) != KStream.theEmptyStream)
                        {
                            if (exp != TransformationSymbols.CallXOperator)
                            {
                                result = ApplyNullProcedure(
                                    env.adjoin((Frame)match.getHead()),
                                                       globals);
                            }
                            else
                            {
                                return match.flatmap(new GenericInternalFunction(this, 1, globals));
                            }
                        }
                        break;
                    }


            }

            // On no match, CallXOperator yields the empty stream and a SymbolAtom exp is returned
            // unchanged. Any other exp raises OutOfTheLanguageException.
            if (match == KStream.theEmptyStream)
            {

                if (exp == TransformationSymbols.CallXOperator)
                {

                    result = KStream.theEmptyStream;

                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }



            return result;
        }



        /// <summary>
        /// Keeps the rule id and binds it to the new environment; null is passed for globals
        /// because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosureAtom(closureid, env, null);
        }
    }
}
