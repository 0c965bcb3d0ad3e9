/*
 * Pattern matchers and rule bodies for an upgrade pass over s-expression trees. Each Match method
 * tests one node shape and returns either the frame of bindings it built, as a one-solution
 * stream, or KStream.theEmptyStream when there is no match. Functor tests go through
 * WfeHelper.wfeFunctorCheckExpression, and a paired Args method then walks the argument list;
 * flatmap and interleave chain further steps that are registered on this object by index. The Is
 * predicates read the head of the Expression variable, match from an empty PairFrame and turn the
 * stream into Globals.TRUE or Globals.FALSE. The Convert and Evaluate bodies define Result and
 * helper variables in the shared Environment, forcing each definition before later lookups read
 * it.
 */
#region Using directives

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

#endregion

namespace Zenletia.VBUpgrade.Closures20
{
    public partial class ConditionalAtom : ClosureAtom
    {
        #region Class methods

        /// <summary>
        /// Combines the solutions of the AmpInteger match with those of a deferred step registered
        /// under index 30 on this object. That step receives the same expression, the starting
        /// frame, env and globals.
        /// </summary>
        public Flowable MatchIntegerOrLongType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Because the starting frame is captured here, the deferred step never sees bindings
            // from the integer match.
            Frame result = cframe;
            Flowable fwrTemp = null;
            fwrTemp = MatchAmpInteger(exp, cframe, env, globals);
            return fwrTemp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 30, new object[]{exp, result, env, globals}));
        }

        /// <summary>
        /// Delegates unchanged to MatchAmpLong, so both methods accept exactly the same
        /// expressions.
        /// </summary>
        public Flowable MatchLongAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchAmpLong(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when exp has the AmpLong functor. The argument list after the functor is
        /// handed to MatchAmpLongArgs.
        /// </summary>
        public Flowable MatchAmpLong(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null))
            {
                return MatchAmpLongArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only an empty argument list is accepted, and the frame comes back unchanged, so the
        /// match binds nothing. For example, the AmpLong functor followed by any argument yields
        /// the empty stream.
        /// </summary>
        public Flowable MatchAmpLongArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Mirrors MatchAmpLong for the AmpInteger functor. MatchIntegerOrLongType uses it as its
        /// first alternative.
        /// </summary>
        public Flowable MatchAmpInteger(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null))
            {
                return MatchAmpIntegerArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an empty argument list and returns the incoming frame as the single
        /// solution.
        /// </summary>
        public Flowable MatchAmpIntegerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Tests whether the current Expression is a call whose first argument is the QBColor
        /// identifier. Any bindings the match produces are discarded; only success or failure is
        /// reported.
        /// </summary>
        public Flowable IsQBColorCall(Environment env, Globals globals)
        {
            Sexp xs = env.lookupVariable(UpgradeSymbols.Expression).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // Success means any non-empty stream. The test compares by reference against the
            // shared empty-stream instance.
            if ((!((result = MatchQBColorCall(xs, cframe, env, globals)) == KStream.theEmptyStream)))
            {
                return Globals.TRUE;
            }
            else
            {
                result = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        public Flowable MatchQBColorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall)) != null))
            {
                return MatchQBColorCallArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs at least one argument. The first must match MatchQBColorId, and every frame it
        /// yields is passed with the remaining arguments, env and globals to the step registered
        /// under index 29. An empty list fails outright.
        /// </summary>
        public Flowable MatchQBColorCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                Flowable ds = MatchQBColorId(exp.car, cframe, env, globals);
                return ds.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Params to all of exp as a segment. It always yields exactly one frame, even when
        /// exp is empty.
        /// </summary>
        public Flowable MatchCallParams(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindParamsSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The segment runs from exp to Compound.nil, so it covers the whole remaining list. For
        /// example, for args (a b) Params becomes the segment a b.
        /// </summary>
        public Flowable BindParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Params, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public Flowable MatchQBColorId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId)) != null))
            {
                return MatchQBColorIdArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only for exactly one argument that is equalp to VbNameTable.QBColorName. An
        /// empty list fails, as do two or more arguments (even when the first matches) and a single
        /// argument with another name.
        /// </summary>
        public Flowable MatchQBColorIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(((exp == Compound.nil || (exp.cdr != Compound.nil)) 
            || !exp.car.equalp(VbNameTable.QBColorName))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Sets Result to ToRes applied to Expression. If Result equals the identifier built from
        /// DrawingColorPrefix and the ColorName text, Result is wrapped in a function call to the
        /// ConvertToInt32Name identifier. Otherwise Result is returned as it is.
        /// </summary>
        public Flowable ConvertColorToInt32(Environment env, Globals globals)
        {
            // The definition is forced before the comparison below, because that comparison looks
            // Result up again.
            env.defineVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            Flowable currentFlowable_9;
            // ColorName is passed with crossAppend rather than crossCons, so its value is spread
            // as the argument list of String instead of being wrapped as one argument. The string
            // joined to the prefix is then turned into an identifier with KeywordId.
            if ((env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.Result).crossCons(env.lookupVariable(UpgradeSymbols.KeywordId).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(VbNameTable.DrawingColorPrefix.crossCons(env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.ColorName).crossAppend(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE))
            {
                Flowable x = env.lookupVariable(UpgradeSymbols.KeywordFuncall);
                Flowable y = env.lookupVariable(UpgradeSymbols.KeywordId);
                Compound z;
                // The one-element argument list for KeywordId is built once and cached in
                // CompoundSlot53. Later calls reuse the same Compound instance.
                if ((VbNameTable.CompoundSlot53 != null))
                {
                    z = VbNameTable.CompoundSlot53;
                }
                else
                {
                    z = new Compound(VbNameTable.ConvertToInt32Name, Compound.nil);
                    VbNameTable.CompoundSlot53 = z;
                }
                // Builds KeywordFuncall with the identifier as callee and a single argument,
                // Result.
                currentFlowable_9 = x.apply(y.apply(z, (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Result).crossCons(Compound.nil)), (Flowable)null, globals);
            }
            else
            {
                currentFlowable_9 = env.lookupVariable(UpgradeSymbols.Result);
            }
            return currentFlowable_9;
        }

        /// <summary>
        /// Matches the current Expression against the call pattern, which binds Expr and Rest. Each
        /// resulting frame is then passed, with env and globals, to the step registered under index
        /// 28. The answer is TRUE when at least one solution survives that step.
        /// </summary>
        public Flowable IsIntrinsicCall(Environment env, Globals globals)
        {
            Sexp xs = env.lookupVariable(UpgradeSymbols.Expression).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((!((result = MatchCallPattern(xs, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, new object[]{env, globals}))) == KStream.theEmptyStream)))
            {
                return Globals.TRUE;
            }
            else
            {
                result = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Returns FALSE unless GenerateCsharp is set, IncVarSizeStar is unset and Type equals the
        /// value of AmpInteger applied to no arguments. In that case it returns whatever
        /// IsIntrinsic yields for the complete name of Expr.
        /// </summary>
        public Flowable CheckIntrinsicCall(Environment env, Globals globals)
        {
            if ((env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead() != Globals.FALSE))
            {
                Flowable currentFlowable_9;
                // Inverts IncVarSizeStar into currentFlowable_9, so a set flag ends the check with
                // FALSE.
                if ((env.lookupVariable(UpgradeSymbols.IncVarSizeStar).getHead() != Globals.FALSE))
                {
                    Flowable currentFlowable_10 = Globals.FALSE;
                    currentFlowable_9 = currentFlowable_10;
                }
                else
                {
                    currentFlowable_9 = Globals.TRUE;
                }
                if ((currentFlowable_9.getHead() != Globals.FALSE))
                {
                    Flowable currentFlowable_11;
                    if ((env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(env.lookupVariable(UpgradeSymbols.AmpInteger).apply(Compound.nil, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE))
                    {
                        currentFlowable_11 = Globals.FALSE;
                    }
                    else
                    {
                        // The complete name comes from the GetCompleteName operation obtained
                        // through MUtils.the_sexecuting on the SymbolTableStar value, applied to
                        // Expr.
                        currentFlowable_11 = env.lookupVariable(UpgradeSymbols.IsIntrinsic).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals);
                    }
                    return currentFlowable_11;
                }
                else
                {
                    return Globals.FALSE;
                }
            }
            else
            {
                return Globals.FALSE;
            }
        }

        public Flowable MatchCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchAmpCall(exp, cframe, env, globals);
        }

        public Flowable MatchAmpCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall)) != null))
            {
                return MatchAmpCallArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires at least one argument; an empty call yields the empty stream. For the call form
        /// with arguments f a b, Expr is bound to f and Rest to the segment a b.
        /// </summary>
        public Flowable MatchAmpCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expr, exp.car));
                exp = exp.cdr;
            }
            return BindRestSegment2(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Always succeeds and yields one frame. When only Expr was present, Rest is bound to an
        /// empty segment.
        /// </summary>
        public Flowable BindRestSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Defines Result, ResourcesNameFinal and ResourcesNameGetObject (ResourcesNameFinal joined
        /// to ResourceManagerSuffix), then runs one set of clauses. Result is read back from env at
        /// the end rather than reusing the earlier value, so a clause that redefines it changes
        /// what is returned.
        /// </summary>
        public Flowable EvaluateResourcesAccess(Environment env, Globals globals)
        {
            env.defineVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            env.defineVariable(UpgradeSymbols.ResourcesNameFinal, env.lookupVariable(UpgradeSymbols.GetResourcesNameFinal).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            env.defineVariable(UpgradeSymbols.ResourcesNameGetObject, env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.ResourcesNameFinal).crossCons(VbNameTable.ResourceManagerSuffix.crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
            Flowable currentFlowable_9;
            // A set GenerateCsharp flag maps to FALSE here, and that FALSE selects
            // EvaluateCsharpClauses. Otherwise EvaluateClauses runs.
            if ((env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead() != Globals.FALSE))
            {
                Flowable currentFlowable_10 = Globals.FALSE;
                currentFlowable_9 = currentFlowable_10;
            }
            else
            {
                currentFlowable_9 = Globals.TRUE;
            }
            (currentFlowable_9.getHead() == Globals.FALSE ? EvaluateCsharpClauses(env, globals) : EvaluateClauses(env, globals)).forceAllSolutions();
            return env.lookupVariable(UpgradeSymbols.Result);
        }
        #endregion

    }
}
