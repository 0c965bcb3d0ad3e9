/*
 * Implements closures whose behaviour is chosen by closureid, from 0 to 3. apply checks the
 * argument list for the chosen id and, if the check passes, runs the matching body in the
 * closure's environment extended with a frame. EvaluateQuery and DefineRuleBindings build calls to
 * other environment functions from variables they expect to find bound: HandleName, Recnumber and
 * OutputBuffer from ClauseTypeConstructor.match, or Exp from BindSingleArgument. Two prebuilt
 * compounds are cached in static VbKeywordAtoms slots and shared by every instance.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

    [Serializable]
    public class QueryClosureAtom : ClosureAtom
    {
        // Methods
        public Flowable EvaluateQuery(Environment env, Globals globals)
        {
            Flowable flowable = env.lookupVariable(VbSymbols.LogDifferentBehaviorEwi);
            // The compound is built once, on the first call that finds the slot null, and is then
            // reused from the static slot by later calls.
            Compound arg = VbKeywordAtoms.CompoundSlot01;
            if (arg == null)
            {
                arg = new Compound(VbKeywordAtoms.PutStatement, new Compound(VbKeywordAtoms.FilePutObject, Compound.nil));
                VbKeywordAtoms.CompoundSlot01 = arg;
            }
            // The result of this call is not used; it runs only for what LogDifferentBehaviorEwi
            // does with the cached compound.
            flowable.apply(arg, null, globals).forceAllSolutions();
            // Both branches call ColonVbPut with a three-element list. The list is built with
            // crossCons, so a.crossCons(b.crossCons(nil)) gives (a b). The second element is
            // LongStrictForceType(Recnumber) and the third is ArrowRes(OutputBuffer). Only the
            // first element differs: when HandleName's type fails the AmpVariant test, it is
            // ForceType(AmpLong(), HandleName).
            if (this.TestSolutionExists(env, globals).getHead() == Globals.FALSE)
                return env.lookupVariable(VbSymbols.ColonVbPut).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.HandleName).crossCons(Compound.nil.asFlowable())), null, globals).crossCons(env.lookupVariable(VbSymbols.LongStrictForceType).apply(env.lookupVariable(VbSymbols.Recnumber).crossCons(Compound.nil.asFlowable()), null, globals).crossCons(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.OutputBuffer).crossCons(Compound.nil.asFlowable()), null, globals).crossCons(Compound.nil.asFlowable()))), null, globals);
            // Here the type passed the AmpVariant test, so the first element is
            // LongStrictForceType(HandleName).
            return env.lookupVariable(VbSymbols.ColonVbPut).apply(env.lookupVariable(VbSymbols.LongStrictForceType).apply(env.lookupVariable(VbSymbols.HandleName).crossCons(Compound.nil.asFlowable()), null, globals).crossCons(env.lookupVariable(VbSymbols.LongStrictForceType).apply(env.lookupVariable(VbSymbols.Recnumber).crossCons(Compound.nil.asFlowable()), null, globals).crossCons(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.OutputBuffer).crossCons(Compound.nil.asFlowable()), null, globals).crossCons(Compound.nil.asFlowable()))), null, globals);
        }

        public Flowable TestSolutionExists(Environment env, Globals globals)
        {
            // Runs GetTypeSymbol against the SymbolTableName value, with HandleName as the only
            // argument, and keeps the head of the result as the type expression.
            Sexp expr = MUtils.the_sexecuting(VbSymbols.GetTypeSymbol, env.lookupVariable(VbSymbols.SymbolTableName)).apply(env.lookupVariable(VbSymbols.HandleName).crossCons(Compound.nil.asFlowable()), null, globals).getHead();
            Frame cframe1 = PairFrame.nil;
            Flowable flowable2 = this.MatchOperands(expr, cframe1, env, globals);
            // Only the identity of the empty stream is checked here; any frame at all counts as a
            // match.
            if (!ReferenceEquals(flowable2, KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        public Flowable MatchOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from the functor check means the expression does not have AmpVariant
            // as its functor, and that is reported as no match.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpVariant);
            if (exp != null)
            {
                // After the functor matches, the remaining operands must be empty, so only a form
                // with no operands succeeds.
                return this.MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;

        }

        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // On success the incoming frame is returned unchanged, because no bindings are needed.
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Exactly one argument is required. For example, (x) binds Exp to x, while () or (x y)
            // gives the empty stream.
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(VbSymbols.Exp, exp.car.asFlowable()));
            return cframe;
        }

        public Flowable DefineRuleBindings(Environment env, Globals globals)
        {
            // TypeKeyword holds the result of AmpLong(), and the comparisons below test Type2
            // against it.
            env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil, null, globals)).forceAllSolutions();

            // Type2 starts as the symbol-table type of Exp.
            env.defineVariable(VbSymbols.Type2, MUtils.the_sexecuting(VbSymbols.GetTypeSymbol, env.lookupVariable(VbSymbols.SymbolTableName)).apply(env.lookupVariable(VbSymbols.Exp).crossCons(Compound.nil.asFlowable()), null, globals)).forceAllSolutions();
            // The ternary keeps Type2 when Equal reports that it differs from AmpVariant(). If it
            // equals AmpVariant(), Type2 is replaced by AmpObj().
            env.setVariable(VbSymbols.Type2, env.lookupVariable(VbSymbols.Equal).apply(env.lookupVariable(VbSymbols.Type2).crossCons(env.lookupVariable(VbSymbols.AmpVariant).apply(Compound.nil, null, globals).crossCons(Compound.nil.asFlowable())), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(VbSymbols.Type2) : env.lookupVariable(VbSymbols.AmpObj).apply(Compound.nil, null, globals)).forceAllSolutions();
            Flowable needsConversion = Globals.FALSE;
            // needsConversion becomes TRUE only when all four tests pass: Type2 is of
            // VbNumericType, and it differs from TypeKeyword, AmpInteger() and AmpByte(). For
            // example, a numeric Type2 equal to AmpInteger() leaves it FALSE.
            if (this.ValidateExpression(env, globals).getHead() != Globals.FALSE)
            {
                // Each ternary inverts the result of Equal, so the test passes when the two types
                // differ.
                if (((env.lookupVariable(VbSymbols.Equal).apply(env.lookupVariable(VbSymbols.TypeKeyword).crossCons(env.lookupVariable(VbSymbols.Type2).crossCons(Compound.nil.asFlowable())), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE)
                {
                    if (((env.lookupVariable(VbSymbols.Equal).apply(env.lookupVariable(VbSymbols.AmpInteger).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.Type2).crossCons(Compound.nil.asFlowable())), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE)
                        needsConversion = (env.lookupVariable(VbSymbols.Equal).apply(env.lookupVariable(VbSymbols.AmpByte).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.Type2).crossCons(Compound.nil.asFlowable())), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
                }
            }
            if (needsConversion.getHead() != Globals.FALSE)
            {
                // The conversion path returns ColonFuncall applied to (ColonId(cached CIntFunction
                // compound), ArrowRes(Exp)).
                Flowable funcall = env.lookupVariable(VbSymbols.ColonFuncall);
                Flowable id = env.lookupVariable(VbSymbols.ColonId);
                Compound arg = VbKeywordAtoms.CompoundSlot02;
                if (arg == null)
                {
                    arg = new Compound(VbKeywordAtoms.CIntFunction, Compound.nil);
                    VbKeywordAtoms.CompoundSlot02 = arg;
                }
                return funcall.apply(id.apply(arg, null, globals).crossCons(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Exp).crossCons(Compound.nil.asFlowable()), null, globals).crossCons(Compound.nil.asFlowable())), null, globals);
            }
            // Without conversion, Exp is passed to StrictForceType together with AmpLong().
            return env.lookupVariable(VbSymbols.StrictForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.Exp).crossCons(Compound.nil.asFlowable())), null, globals);
        }

        /// <summary>
        /// Type2 must already be defined; DefineRuleBindings sets it before calling this method.
        /// </summary>
        public Flowable ValidateExpression(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(VbSymbols.Type2).getHead();
            Flowable flowable = null;
            Frame frame = PairFrame.nil;
            // Each case is tried on its own empty frame, and the first that does not return the
            // empty stream decides the result: TRUE for a numeric type.
            flowable = this.RequireTypeMatch(expr, PairFrame.nil, env, globals);
            if (!ReferenceEquals(flowable, KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            // The fallback case binds Else to the type and gives FALSE. The exception is reached
            // only if that frame is the empty stream as well.
            flowable = this.AddExpressionBinding(expr, PairFrame.nil, env, globals);
            if (!ReferenceEquals(flowable, KStream.theEmptyStream))
            {
                return Globals.FALSE;
            }
            throw new OutOfTheLanguageException(VbKeywordAtoms.MatchCaseOption);
        }

        public Flowable AddExpressionBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(VbSymbols.Else, expr.asFlowable()));
            return cframe;
        }

        public Flowable RequireTypeMatch(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // The test is delegated to AMHelper.isType with VbNumericType; a failure gives the
            // empty stream.
            if (!AMHelper.isType(VbSymbols.VbNumericType, expr, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable ReturnAtomOne(Environment env, Globals globals)
        {
            return VbKeywordAtoms.PutStatement;
        }

        public Flowable ReturnAtomZero(Environment env, Globals globals)
        {
            return VbKeywordAtoms.EmptyString;
        }

        /// <summary>
        /// cid is the value that apply switches on. globals is not stored here.
        /// </summary>
        public QueryClosureAtom(int cid, Environment env, Globals globals)
                    : base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            bool flag;
            Flowable flowable = null;
            Flowable flowable2 = null;
            // Ids 0, 1 and 3 accept only an empty argument list, and id 2 accepts exactly one
            // argument. When a check passes, flowable2 holds a frame and the body runs in env
            // adjoined with that frame. An id outside 0 to 3 leaves both locals null, so apply
            // returns null.
            switch (this.closureid)
            {
                case 3:
                    flag = args != Compound.nil;
                    if (!flag)
                    {
                        flowable2 = PairFrame.nil;
                        // The frame is empty, so the adjoined environment adds no bindings.
                        flowable = this.EvaluateQuery(this.env.adjoin((Frame)flowable2.getHead()), globals);
                    }
                    else
                    {
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;

                case 2:
                    flowable2 = this.BindSingleArgument(args, this.env, globals);
                    flag = flowable2 == KStream.theEmptyStream;
                    if (!flag)
                    {
                        // The frame binds Exp, which DefineRuleBindings reads from the adjoined
                        // environment.
                        flowable = this.DefineRuleBindings(this.env.adjoin((Frame)flowable2.getHead()), globals);
                    }
                    break;

                case 1:
                    flag = args != Compound.nil;
                    if (!flag)
                    {
                        flowable2 = PairFrame.nil;
                        flowable = this.ReturnAtomOne(this.env.adjoin((Frame)flowable2.getHead()), globals);
                    }
                    else
                    {
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;

                case 0:
                    flag = args != Compound.nil;
                    if (!flag)
                    {
                        flowable2 = PairFrame.nil;
                        flowable = this.ReturnAtomZero(this.env.adjoin((Frame)flowable2.getHead()), globals);
                    }
                    else
                    {
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;
            }
            // When the arguments do not fit, the result depends on exp. If exp is Callxoperator,
            // the result is the empty stream. If exp is some other SymbolAtom, exp itself is
            // returned. Anything else throws.
            flag = flowable2 != KStream.theEmptyStream;
            if (!flag)
            {
                flag = exp == VbSymbols.Callxoperator;
                if (!flag)
                {
                    flag = exp is SymbolAtom;
                    if (!flag)
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                    flowable = exp;
                }
                else
                {
                    flowable = KStream.theEmptyStream;
                }
            }
            return flowable;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Keeps the same id but binds the copy to the new environment. Passing null for
            // globals loses nothing, because the constructor does not use it.
            return new QueryClosureAtom(this.closureid, env, null);
        }

        // Fields
        public int closureid = 0;
    }
}
