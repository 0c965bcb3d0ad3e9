/*
 * Matches S-expressions against fixed shapes and then updates a shared object table. Each matcher
 * returns a Frame of new bindings on success, or KStream.theEmptyStream on failure. Run defines
 * the shared variables (VbObjects, SsIndexTabProps and the VbObject fields) and drives two
 * IterSegment passes. EvaluateHead, EvaluateTail and StoreResult run in that order against the
 * environment. Matching flows from MatchHeadFunctor down through ProcessList, ProcessItem and
 * ProcessRest, with later steps chained by flatmap through numbered GenericInternalFunction
 * callbacks. RunQuery resets the VbObject variables, evaluates a rule and calls ApplyRules only if
 * InsertVb was changed from FALSE.
 */
#pragma warning disable 0168

namespace Zenletia.VBUpgrade.PatternMatching3
{
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.utils;

    public partial class RuleClosure4 : ClosureAtom
    {
        /// <summary>
        /// Binds a two-element argument list to CtrlName and CtrlProps in a fresh frame. For
        /// example, (a b) yields CtrlName=a and CtrlProps=b, while (a) or (a b c) yields the empty
        /// stream.
        /// </summary>
        public Flowable BindPair(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.CtrlName, exp.car as Flowable));
                exp = exp.cdr as Compound;
                cframe = cframe.addBinding(new Binding(ParserSymbols.CtrlProps, exp.car as Flowable));
                exp = exp.cdr as Compound;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Every defineVariable result is forced before the next statement, so each definition
        /// exists before later lookups read it. VbObjects starts as the result of MakehashEqual and
        /// SsIndexTabProps as an empty Segment.
        /// </summary>
        public Flowable Run(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(ParserSymbols.VbObjects, env.lookupVariable(ParserSymbols.MakehashEqual).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(ParserSymbols.SsIndexTabProps, env.lookupVariable(ParserSymbols.Segment).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(ParserSymbols.VbObject, (Flowable)Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(ParserSymbols.VbObjectType, (Flowable)Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(ParserSymbols.VbObjectName, (Flowable)SexpressionAtomTable.EmptyText)).forceAllSolutions();
            ((Sexp)env.defineVariable(ParserSymbols.InsertVb, (Flowable)Globals.FALSE)).forceAllSolutions();
            // IterSegment receives a new RuleClosure4 built with 5 and the current CtrlProps value
            // as its two arguments.
            env.lookupVariable(ParserSymbols.IterSegment).apply(new RuleClosure4(5, env, globals).crossCons(env.lookupVariable(ParserSymbols.CtrlProps).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(ParserSymbols.RubyList, env.lookupVariable(ParserSymbols.HashtableValuesToSegment).apply(env.lookupVariable(ParserSymbols.VbObjects).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
            // The second pass applies a RuleClosure4 built with 6 to RubyList, which is the
            // snapshot taken on the line above.
            env.lookupVariable(ParserSymbols.IterSegment).apply(new RuleClosure4(6, env, globals).crossCons(env.lookupVariable(ParserSymbols.RubyList).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
            // The result is a Segment made from the VbObjects values, re-read after both passes,
            // combined by crossAppend with the current SsIndexTabProps.
            return env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.HashtableValuesToSegment).apply(env.lookupVariable(ParserSymbols.VbObjects).crossCons((Flowable)Compound.nil), null, globals).crossAppend(env.lookupVariable(ParserSymbols.SsIndexTabProps).crossAppend((Flowable)Compound.nil)), null, globals);
        }

        /// <summary>
        /// Succeeds only for a one-element list, binding that element to LetterX. Nil and longer
        /// lists give the empty stream.
        /// </summary>
        public Flowable BindSingle(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.LetterX, exp.car as Flowable));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        public Flowable Execute(Environment env, Globals globals)
        {
            return EvaluateHead(env, globals);
        }

        /// <summary>
        /// Reads only the first value of LetterX and requires it to match the RubyObject shape. On
        /// failure it returns Compound.nil rather than the empty stream.
        /// </summary>
        public Flowable EvaluateHead(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(ParserSymbols.LetterX).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((result = MatchHeadFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is adjoined, so any further alternative
                // bindings are dropped.
                env = env.adjoin((Frame)result.getHead());
                return EvaluateTail(env, globals);
            }
            else
            {
                result = PairFrame.nil;
                return Compound.nil;
            }
        }

        /// <summary>
        /// Relies on RName and RProps bound by EvaluateHead. ProcessCtabProperties receives those
        /// two values plus SsIndexTabProps, and only the head of its result is matched.
        /// </summary>
        public Flowable EvaluateTail(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(ParserSymbols.ProcessCtabProperties).apply(env.lookupVariable(ParserSymbols.RName).crossCons(env.lookupVariable(ParserSymbols.RProps).crossCons(env.lookupVariable(ParserSymbols.SsIndexTabProps).crossCons((Flowable)Compound.nil))), null, globals).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // A match against the Epair shape binds CtabProps and NewSsIndexTabProps, which
            // StoreResult then reads.
            if ((result = MatchFunctor2(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return StoreResult(env, globals);
            }
            else
            {
                result = PairFrame.nil;
                return Compound.nil;
            }
        }

        public Flowable StoreResult(Environment env, Globals globals)
        {
            // Stores a new RubyObject under RName in VbObjects. That object is built from RType,
            // RName and the CtabProps contents, which are joined by crossAppend.
            env.lookupVariable(ParserSymbols.Puthash).apply(env.lookupVariable(ParserSymbols.RName).crossCons(env.lookupVariable(ParserSymbols.VbObjects).crossCons(env.lookupVariable(ParserSymbols.RubyObject).apply(env.lookupVariable(ParserSymbols.RType).crossCons(env.lookupVariable(ParserSymbols.RName).crossCons(env.lookupVariable(ParserSymbols.CtabProps).crossAppend((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
            // Replaces SsIndexTabProps with the value returned by ProcessCtabProperties, so the
            // next call of EvaluateTail passes the updated value back in.
            return env.setVariable(ParserSymbols.SsIndexTabProps, env.lookupVariable(ParserSymbols.NewSsIndexTabProps));
        }

        public Flowable MatchFunctor2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null return from wfeFunctorCheckExpression counts as a match, and its cdr is
            // treated as the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Epair)) != null)
            {
                return BindTwo(((Compound)exp).cdr as Compound, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Adds to the frame passed in rather than a fresh one, binding the first element to
        /// CtabProps and the second to NewSsIndexTabProps. Any length other than 2 fails.
        /// </summary>
        public Flowable BindTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.CtabProps, exp.car as Flowable));
                exp = exp.cdr as Compound;
                cframe = cframe.addBinding(new Binding(ParserSymbols.NewSsIndexTabProps, exp.car as Flowable));
                exp = exp.cdr as Compound;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) != null)
            {
                return ProcessList(((Compound)exp).cdr as Compound, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first argument through ProcessItem. Each resulting frame is passed by
        /// flatmap to callback 38 together with the remaining arguments, env and globals. An empty
        /// argument list fails.
        /// </summary>
        public Flowable ProcessList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable result = ProcessItem(exp.car, cframe, env, globals);
                RuleClosure4 func = this;
                int id = 38;
                object[] parms = new object[3]{exp.cdr as Compound, env, globals};
                return result.flatmap(new GenericInternalFunction(func, id, parms));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// For (n p1 p2), this binds RName=n and gives BindSegment the tail (p1 p2). For (n), the
        /// tail is nil.
        /// </summary>
        public Flowable BindHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.RName, exp.car as Flowable));
                exp = (Compound)exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Wraps the whole remaining list in a SegmentAtom and binds it to RProps, so every
            // remaining element is captured.
            return cframe = cframe.addBinding(new Binding(ParserSymbols.RProps, new SegmentAtom((Compound)exp, Compound.nil)));
        }

        /// <summary>
        /// The original item expression, not its arguments, goes to callback 37 for every frame
        /// produced by MatchFirstFunctor.
        /// </summary>
        public Flowable ProcessItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            result = MatchFirstFunctor(exp, cframe, env, globals);
            Flowable result_local = result;
            RuleClosure4 func = this;
            int id = 37;
            object[] parms = new object[3]{exp, env, globals};
            return result_local.flatmap(new GenericInternalFunction(func, id, parms));
        }

        /// <summary>
        /// Binds the entire expression as RType, with no check on its shape.
        /// </summary>
        public Flowable BindItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ParserSymbols.RType, exp as Flowable));
            return cframe;
        }

        /// <summary>
        /// Requires the TypeDotMarker functor and hands its argument list to ProcessRest.
        /// </summary>
        public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
            {
                return ProcessRest(((Compound)exp).cdr as Compound, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument must match the IdMarker shape through MatchOtherFunctor. The rest of
        /// the list is passed with each frame to callback 36.
        /// </summary>
        public Flowable ProcessRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable result = MatchOtherFunctor(exp.car, cframe, env, globals);
                RuleClosure4 func = this;
                int id = 36;
                object[] parms = new object[3]{exp.cdr as Compound, env, globals};
                return result.flatmap(new GenericInternalFunction(func, id, parms));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exactly one element and checks it with MatchNamedFunctor.
        /// </summary>
        public Flowable ProcessSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchNamedFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchNamedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
            {
                return CheckEndMarker(((Compound)exp).cdr as Compound, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds, returning the frame unchanged, only when the arguments are a single element
        /// that is equalp to CTabName.
        /// </summary>
        public Flowable CheckEndMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)SexpressionAtomTable.CTabName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same IdMarker check as MatchNamedFunctor, but the argument must equal
        /// SSDesignerWidgetsTabsName instead of CTabName.
        /// </summary>
        public Flowable MatchOtherFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
            {
                return CheckOtherMarker(((Compound)exp).cdr as Compound, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable CheckOtherMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)SexpressionAtomTable.SSDesignerWidgetsTabsName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds a single-element list to Arg. Any other length fails.
        /// </summary>
        public Flowable BindSingleTerm(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.Arg, exp.car as Flowable));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The four VbObject variables are reset with setVariable, not defined, so they must
        /// already exist, as Run arranges. This means values from a previous query do not carry
        /// over.
        /// </summary>
        public Flowable RunQuery(Environment env, Globals globals)
        {
            env.setVariable(ParserSymbols.InsertVb, (Flowable)Globals.FALSE).forceAllSolutions();
            env.setVariable(ParserSymbols.VbObject, (Flowable)Compound.nil).forceAllSolutions();
            env.setVariable(ParserSymbols.VbObjectType, (Flowable)Compound.nil).forceAllSolutions();
            env.setVariable(ParserSymbols.VbObjectName, (Flowable)SexpressionAtomTable.EmptyText).forceAllSolutions();
            EvaluateRule(env, globals).forceAllSolutions();
            // InsertVb is compared by reference with Globals.FALSE. If EvaluateRule leaves it
            // unchanged, the result is TRUE and nothing is recorded.
            return (env.lookupVariable(ParserSymbols.InsertVb).getHead() == Globals.FALSE) ? Globals.TRUE : ApplyRules(env, globals);
        }

        public Flowable ApplyRules(Environment env, Globals globals)
        {
            // Marks a key in PropertiesTable with IsAVariable. The key is CurrentModuleName,
            // DotText and VbObjectName joined by StringAppend.
            env.lookupVariable(ParserSymbols.PutPropCharac).apply(env.lookupVariable(ParserSymbols.PropertiesTable).crossCons(env.lookupVariable(ParserSymbols.StringAppend).apply(env.lookupVariable(ParserSymbols.CurrentModuleName).crossCons(((Sexp)SexpressionAtomTable.DotText).crossCons(env.lookupVariable(ParserSymbols.VbObjectName).crossCons((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.IsAVariable).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
            // Registers VbObjectName under CurrentModuleName in UserTypes, together with
            // VbObjectType.
            env.lookupVariable(ParserSymbols.AddtoMultiplehash).apply(env.lookupVariable(ParserSymbols.VbObjectName).crossCons(env.lookupVariable(ParserSymbols.CurrentModuleName).crossCons(env.lookupVariable(ParserSymbols.UserTypes).crossCons(env.lookupVariable(ParserSymbols.VbObjectType).crossCons((Flowable)Compound.nil)))), null, globals).forceAllSolutions();
            // Finally stores VbObject in VbObjects under VbObjectName and returns the result of
            // Puthash.
            return env.lookupVariable(ParserSymbols.Puthash).apply(env.lookupVariable(ParserSymbols.VbObjectName).crossCons(env.lookupVariable(ParserSymbols.VbObjects).crossCons(env.lookupVariable(ParserSymbols.VbObject).crossCons((Flowable)Compound.nil))), null, globals);
        }
    }
}
