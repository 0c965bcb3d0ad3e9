/*
 * Matches Kablok s-expressions against fixed shapes, one piece per method. Each step either
 * extends the frame with bindings (Arg1, Arg2, Arg3, Arg4Opt, X, Rest) and returns it as a
 * one-solution Flowable, or returns KStream.theEmptyStream for no match. Functor tests go through
 * WfeHelper.wfeFunctorCheckExpression, and the matched form's argument list is handed to a method
 * that walks it element by element. Multi-element lists are solved by matching the head, then
 * flatmapping the resulting frames through numbered GenericInternalFunction continuations that
 * carry the rest of the list. EvaluateFullQuery builds a new call form from the bound symbols
 * after eagerly running a pre-statement form.
 */
using System;
using System.Reflection.Emit;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
    public partial class QueryClosure3: ClosureAtom
    {
        /// <summary>
        /// Matches the first element through MatchFunctor. For each frame that yields, it continues
        /// on the rest of the list via a GenericInternalFunction with selector 8 carrying exp.cdr,
        /// env and globals, and flatmap merges the resulting streams. An empty list yields no
        /// frames rather than the incoming frame.
        /// </summary>
        public Flowable SolveConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                Flowable _ce1 = MatchFunctor(exp.car, cframe, env, globals);
                return _ce1.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Rest to a segment spanning the whole list by passing the list to BindSegmentTail;
        /// for (a b), Rest holds a segment covering a and b.
        /// </summary>
        public Flowable MatchWholeList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // SegmentAtom(exp, nil) covers exp up to its nil end, so Rest captures every remaining
            // element. The extended frame is itself the returned Flowable.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));

        }
        /// <summary>
        /// Accepts only an AmpParamList form, since wfeFunctorCheckExpression returns null on a
        /// mismatch. The matched form's cdr, its argument list, goes to MatchTernaryArguments.
        /// </summary>
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp match;
            if((match = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
            {
                return MatchTernaryArguments(((Compound)match).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least three arguments, bound in order to Arg1, Arg2 and Arg3; a shorter list
        /// fails with the empty stream. With (a b c d e), Arg1=a, Arg2=b, Arg3=c and Arg4Opt covers
        /// (d e); with (a b c), Arg4Opt gets an empty segment.
        /// </summary>
        public Flowable MatchTernaryArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                // Each step reassigns cframe to the extended frame, so later bindings stack on the
                // earlier ones.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg1, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if(exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg2, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if(exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg3, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Arg4Opt to a segment from exp to the end of the list. When exp is already nil, the
        /// segment is empty and the match still succeeds.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg4Opt, new SegmentAtom(exp, Compound.nil)));

        }
        /// <summary>
        /// Same functor test as MatchFunctor, but for AmpDot; the arguments go to
        /// MatchBinaryArguments.
        /// </summary>
        public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp match;
            if((match = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
            {
                return MatchBinaryArguments(((Compound)match).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X to the first argument, then insists on exactly one more. With (x y), y goes to
        /// MatchOperand, while (x) or (x y z) fail.
        /// </summary>
        public Flowable MatchBinaryArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The exp.cdr == nil test is what rejects a third argument.
            if(exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only AmpId forms and passes their arguments to RequireEmptyTail.
        /// </summary>
        public Flowable MatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp match;
            if((match = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
            {
                return RequireEmptyTail(((Compound)match).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable RequireEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The AmpId form must carry exactly one argument that compares equalp to
            // VbNameMappings.AddName. No binding is added; the frame passes through unchanged.
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbNameMappings.AddName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs in two phases. First it builds a form nesting ColonThrow, ColonExceptionInstance,
        /// ColonNew and ColonConstructor around (SystemExceptionTypeText), followed by ColonParam
        /// applied to (CollectionAddBeforeAfterErrorText). It hands this form to the executor that
        /// MUtils.the_sexecuting returns for AddPreStats and the StarStatementsControl value.
        /// Forcing all solutions makes that work happen before the return value is built.
        /// </summary>
        public Flowable EvaluateFullQuery(Environment env, Globals globals)
        {
            Flowable preStats = MUtils.the_sexecuting(SymbolCatalog.AddPreStats, env.lookupVariable(SymbolCatalog.StarStatementsControl));
            // Each PendingCompound field is filled on first use and reused afterward, so each
            // constant one-element list is allocated once.
            preStats.apply(env.lookupVariable(SymbolCatalog.ColonThrow).apply(env.lookupVariable(SymbolCatalog.ColonExceptionInstance).apply(env.lookupVariable(SymbolCatalog.ColonNew).apply(env.lookupVariable(SymbolCatalog.ColonConstructor).apply(VbNameMappings.PendingCompound167 != null ? VbNameMappings.PendingCompound167 : VbNameMappings.PendingCompound167 = new Compound(VbNameMappings.SystemExceptionTypeText, Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ColonParam).apply(VbNameMappings.PendingCompound166 != null ? VbNameMappings.PendingCompound166 : VbNameMappings.PendingCompound166 = new Compound(VbNameMappings.CollectionAddBeforeAfterErrorText, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
            // Builds (AmpCall (AmpDot X (AmpId AddName)) (AmpParamList Arg1 Arg2 (AmpDefaultValue)
            // (AmpDefaultValue)) with Rest spliced on by crossAppend. It reads X, Arg1, Arg2 and
            // Rest from env and passes the form as a one-element list to what
            // LogFunNotSupportedInWfcFunc returns for (AddName).
            return env.lookupVariable(SymbolCatalog.LogFunNotSupportedInWfcFunc).apply(VbNameMappings.PendingCompound172 != null ? VbNameMappings.PendingCompound172 : VbNameMappings.PendingCompound172 = new Compound(VbNameMappings.AddName, Compound.nil), null, globals).apply(env.lookupVariable(SymbolCatalog.AmpCall).apply(env.lookupVariable(SymbolCatalog.AmpDot).apply(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(VbNameMappings.PendingCompound172 != null ? VbNameMappings.PendingCompound172 : VbNameMappings.PendingCompound172 = new Compound(VbNameMappings.AddName, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AmpParamList).apply(env.lookupVariable(SymbolCatalog.Arg1).crossCons(env.lookupVariable(SymbolCatalog.Arg2).crossCons(env.lookupVariable(SymbolCatalog.AmpDefaultValue).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.AmpDefaultValue).apply(Compound.nil, null, globals).crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Accepts only AmpCall forms and hands their argument list to SolveQueryTail.
        /// </summary>
        public Flowable MatchQueryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp match;
            if((match = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
            {
                return SolveQueryTail(((Compound)match).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first argument with MatchLeadFunctor and continues on the remaining
        /// arguments through the selector 7 continuation. An empty argument list fails.
        /// </summary>
        public Flowable SolveQueryTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                Flowable _ce2 = MatchLeadFunctor(exp.car, cframe, env, globals);
                return _ce2.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape as SolveQueryTail, using MatchHeadFunctor and the selector 6 continuation.
        /// </summary>
        public Flowable SolveFirstGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                Flowable _ce3 = MatchHeadFunctor(exp.car, cframe, env, globals);
                return _ce3.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Rest to all of exp, the same binding MatchWholeList produces.
        /// </summary>
        public Flowable BindWholeList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFullSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindFullSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));

        }
        /// <summary>
        /// Sends AmpParamList forms to MatchQuaternaryArguments, which demands an exact argument
        /// count, unlike MatchTernaryArguments.
        /// </summary>
        public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp match;
            if((match = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
            {
                return MatchQuaternaryArguments(((Compound)match).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checking Length() == 4 first means the later car and cdr steps cannot run past the end
        /// of the list; any other length fails. Arg1 and Arg2 come from the first two elements, and
        /// the third and fourth go in order to MatchFirstSubgoal and MatchEndOfList.
        /// </summary>
        public Flowable MatchQuaternaryArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg1, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg2, exp.car));
                exp = exp.cdr;
                if(MatchFirstSubgoal(exp.car, cframe, env, globals) != KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if(MatchEndOfList(exp.car, cframe, env, globals) != KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts an AmpDefaultValue form with no arguments, because RequireNilTail returns the
        /// frame only for a nil argument list. So (AmpDefaultValue) matches and (AmpDefaultValue v)
        /// does not.
        /// </summary>
        public Flowable MatchEndOfList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp match;
            if((match = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null)
            {
                return RequireNilTail(((Compound)match).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable RequireNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same test as MatchEndOfList, routed through RequireNilEnd.
        /// </summary>
        public Flowable MatchFirstSubgoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp match;
            if((match = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null)
            {
                return RequireNilEnd(((Compound)match).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable RequireNilEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only AmpDot forms and passes their arguments to MatchTwoArgumentsTail.
        /// </summary>
        public Flowable MatchLeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp match;
            if((match = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
            {
                return MatchTwoArgumentsTail(((Compound)match).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Mirrors MatchBinaryArguments: binds X, then requires exactly one more argument. That
        /// argument goes to EvaluateGuardedCdr instead of MatchOperand.
        /// </summary>
        public Flowable MatchTwoArgumentsTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if(exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateGuardedCdr(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
