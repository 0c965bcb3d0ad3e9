/*
 * Implements four matching rules in one closure, selected by closureid. Each rule checks that the
 * call has exactly one argument of a given shape, records the parts it needs as bindings in a
 * frame, and then evaluates a body in the closure's environment extended by that frame. The
 * matchers return either a Frame or KStream.theEmptyStream, and only the empty stream is treated
 * as "no match". When apply is called with the CallXOperator marker, the body runs for every
 * matching frame through GenericInternalFunction callbacks, which come back into call. Otherwise
 * only the first frame is used.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_vujm_gvodujpot_mtq
{
    [Serializable()]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the rule that apply runs. Cases 0 to 3 are handled, and getcopy carries the
        /// value over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null for it.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;

        }
        /// <summary>
        /// Runs the matcher for the selected rule on args. On a match it evaluates that rule's
        /// body; on no match it falls through to the check after the switch. Here env is the
        /// inherited closure environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable auximatch = null;
            switch (closureid)
            {
                case 3:
                    auximatch = EvaluateFirstArgument(args, env, globals);
                    if (auximatch != KStream.theEmptyStream)
                    {
                        // With the CallXOperator marker the caller wants every result as a stream.
                        // In any other mode, only the head frame of the match is used.
                        if (exp != WellKnownSymbols.CallXOperator)
                        {
                            result = ExpandSegmentCall(env.adjoin((Frame) auximatch.getHead()), globals);
                        }
                        else
                        {
                            // The label numbers must line up with the cases in call. Label 4 there
                            // reruns ExpandSegmentCall once for each frame.
                            result = auximatch.flatmap(new GenericInternalFunction(this, 4, new Object[]{globals}));
                        }
                    }
                    break;
                case 2:
                    auximatch = EvaluateSegmentArguments(args, env, globals);
                    if (auximatch != KStream.theEmptyStream)
                    {
                        if (exp != WellKnownSymbols.CallXOperator)
                        {
                            result = TestPatternMatch(env.adjoin((Frame) auximatch.getHead()), globals);
                        }
                        else
                        {
                            result = auximatch.flatmap(new GenericInternalFunction(this, 3, new Object[]{globals}));
                        }
                    }
                    break;
                case 1:
                    auximatch = EvaluateTypeCheck(args, env, globals);
                    if (auximatch != KStream.theEmptyStream)
                    {
                        if (exp != WellKnownSymbols.CallXOperator)
                        {
                            result = TestOperandMatch(env.adjoin((Frame) auximatch.getHead()), globals);
                        }
                        else
                        {
                            result = auximatch.flatmap(new GenericInternalFunction(this, 1, new Object[]{globals}));
                        }
                    }
                    break;
                // Rule 0 has no stream branch. It takes the first frame even in CallXOperator mode
                // and always answers FALSE.
                case 0:
                    auximatch = BindFirstOperand(args, env, globals);
                    if (auximatch != KStream.theEmptyStream)
                    {
                        result = ReturnFalse(env.adjoin((Frame) auximatch.getHead()), globals);
                    }
                    break;
            }
            // Failure handling is the same for every rule. In stream mode it yields an empty
            // stream. A symbol exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException.
            if (auximatch == KStream.theEmptyStream)
            {
                if (exp == WellKnownSymbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Continuation entry point for the GenericInternalFunction objects created in this class.
        /// Labels 4, 3 and 1 evaluate a rule body on an environment extended by arg's head frame.
        /// Labels 2 and 0 finish a matcher by adding one more binding to the frame arg.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 4:
                    // addjoinresult is a static field reached through the type name, so every
                    // closure writes to it. Here it is assigned just before the body runs.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = ExpandSegmentCall(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 3:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = TestPatternMatch(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 2:
                    // For labels 2 and 0, state holds the original argument expression, the
                    // environment and the globals, in that order. MapSegmentExpansion and
                    // MapTypeCheck pack state in this layout.
                    result = BindSegmentValue((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = TestOperandMatch(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 0:
                    result = BindTypeValue((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Builds the same rule bound to a different environment. Only closureid is copied.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure(closureid, env, null);
        }
        public Flowable EvaluateFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Accepts exactly one argument. For example, (a) passes, while () and (a b) both give
            // the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchFunctorTail(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // On success, exp is replaced by the checked form, whose cdr holds the operands after
            // the DotWithSymbol functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.DotWithSymbol)) != null)
            {
                return BindRestArgument(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindRestArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // Requires exactly one operand and binds it as RightSide. The frame itself is
                // returned as the match result.
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.RightSide, (Flowable) exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable ExpandSegmentCall(Environment env, Globals globals)
        {
            // Reads from the inside out. GetFirstWithElement is called with no arguments, and its
            // result is consed with RightSide into a two-element list. Dot is applied to that
            // list, and VbExprWithGenericVar is applied to the one-element list holding Dot's
            // result.
            return env.lookupVariable(WellKnownSymbols.VbExprWithGenericVar).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.GetFirstWithElement).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(WellKnownSymbols.RightSide).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }
        public Flowable EvaluateSegmentArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MapSegmentExpansion(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MapSegmentExpansion(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable auxlookup = null;
            auxlookup = MatchSegmentFunctor(exp, cframe, env, globals);
            // The whole argument expression, not the checked form, is captured in state, so label
            // 2 binds TheFunc to the full call form.
            return auxlookup.flatmap(new GenericInternalFunction(this, 2, new Object[]{exp, env, globals}));
        }
        public Flowable BindSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.TheFunc, (Flowable) exp));
            return cframe;
        }

        public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.CallSymbol)) != null)
            {
                return MatchSegmentTail(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first operand after CallSymbol is bound as InnerType. A form with no
                // operands fails here.
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.InnerType, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The remaining operands become a SegmentAtom bound as Rest, which may be empty. For
            // (Call t a b), InnerType is t and Rest holds a b. For (Call t), Rest is an empty
            // segment.
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable TestPatternMatch(Environment env, Globals globals)
        {
            // When the function's type is not the intrinsic generic type, the form is rewritten as
            // VbExprWithGenericVar applied to InnerType alone. Otherwise the answer is TRUE.
            return MatchPatternEnvironment(env, globals).getHead() == Globals.FALSE ? env.lookupVariable(WellKnownSymbols.VbExprWithGenericVar).apply(env.lookupVariable(WellKnownSymbols.InnerType).crossCons(Compound.nil), null, globals) : Globals.TRUE;
        }
        public Flowable MatchPatternEnvironment(Environment env, Globals globals)
        {
            // Reads from the inside out. GetTypeSymbol is evaluated against the symbol table, and
            // the result is applied to TheFunc. GetInnerType is applied to that result, and its
            // head is the type that gets tested.
            Sexp pre = env.lookupVariable(WellKnownSymbols.GetInnerType).apply(MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableVar)).apply(env.lookupVariable(WellKnownSymbols.TheFunc).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
            Flowable strm = null;
            if ((strm = RequirePatternType(pre, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        public Flowable RequirePatternType(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // The frame is used only as a success marker. The caller reduces it to TRUE or FALSE.
            if (!AMHelper.isType(WellKnownSymbols.Vb6IntrinsicGenericType, expr, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable EvaluateTypeCheck(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MapTypeCheck(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MapTypeCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable auxlookup = null;
            auxlookup = MatchTypeFunctor(exp, cframe, env, globals);
            return auxlookup.flatmap(new GenericInternalFunction(this, 0, new Object[]{exp, env, globals}));
        }
        public Flowable BindTypeValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.TheId, (Flowable) exp));
            return cframe;
        }

        public Flowable MatchTypeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.IdSymbol)) != null)
            {
                return MatchTypeArgument(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one operand after IdSymbol and binds it as IdName.
        /// </summary>
        public Flowable MatchTypeArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdName, (Flowable) exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable TestOperandMatch(Environment env, Globals globals)
        {
            return MatchOperandEnvironment(env, globals);
        }
        public Flowable MatchOperandEnvironment(Environment env, Globals globals)
        {
            // Same type lookup as MatchPatternEnvironment, but applied to the whole Id form bound
            // as TheId. The TRUE or FALSE result is returned directly, with no rewrite.
            Sexp pre = env.lookupVariable(WellKnownSymbols.GetInnerType).apply(MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableVar)).apply(env.lookupVariable(WellKnownSymbols.TheId).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
            Flowable strm = null;
            if ((strm = RequireOperandType(pre, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        public Flowable RequireOperandType(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(WellKnownSymbols.Vb6IntrinsicGenericType, expr, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // Any single argument matches, bound as XSymbol. The body never reads this
                // binding.
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, (Flowable) exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of rule 0. It answers FALSE whatever the bindings are.
        /// </summary>
        public Flowable ReturnFalse(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }

    }

}
