/*
 * Matches the closure's argument list against one of four patterns chosen by closureid, then runs
 * the matching clause body. Each pattern is a chain of matcher methods: a method either returns
 * the empty stream for no match or returns frames with variables such as Key, Val, Rest, Args and
 * SegRest bound. Where a list still has elements left to match, the chain continues through
 * flatmap with a GenericInternalFunction whose label routes back into call. apply then adjoins a
 * matched frame to the closure environment and runs the body there; most bodies end by passing a
 * leftover list to StoreOcxStateProps2.
 */
namespace Zenletia.VBUpgrade.Evaluation5
{
    #region Using Directives
    using Zenletia.Kablok.Runtime.kni;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using System;
    using Zenletia.Kablok.Runtime.exceptions;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols;
    #endregion

    /// <summary>
    /// Handles closure ids 0 to 3 in apply, and continuation labels 0 to 6 in call.
    /// </summary>
    [Serializable()]
    public class QueryClosure2 : ClosureAtom
    {
        /// <summary>
        /// Selects the pattern and body in apply; getcopy carries it over to the copy.
        /// </summary>
        public int closureid = (int)0;

        /// <summary>
        /// Only env and cid are kept; globals is ignored, so getcopy can pass null.
        /// </summary>
        public QueryClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Entry point of pattern 3. The arguments must be exactly one element, and that element
        /// must be a segment.
        /// </summary>
        public Flowable EvaluateBodyStart(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            // A list of zero or two or more arguments fails the match at once.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return EvaluateSexpSegment(exp.car, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Unwraps the segment into its element list; any other kind of expression is a non-match.
        /// </summary>
        public Flowable EvaluateSexpSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return EvaluateSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The segment must be non-empty. Its first element goes to the Key/New/TypeAmpersand
        /// chain, and its remaining elements are bound later.
        /// </summary>
        public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Label 5 runs BindSegmentHead on each frame the first element produces, so SegRest
            // ends up holding the segment's other elements.
            if (exp != Compound.nil)
                return EvaluateFunctorTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 1 reaches this after pattern 2 matches the first segment element. It binds SegRest
        /// to the segment elements that follow it.
        /// </summary>
        public Flowable BindSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentPairTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentPairTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The remainder is wrapped as a new segment, so a body can pass it on as a single
            // value.
            return cframe.addBinding(new Binding(MigrationSymbols.SegRest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Entry point of pattern 1. It needs a single segment argument, which BindSingleArg then
        /// splits.
        /// </summary>
        public Flowable EvaluateFirstPair(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return EvaluateSegmentPair(exp.car, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Unwraps the segment and hands its element list to BindSingleArg; a non-segment fails.
        /// </summary>
        public Flowable EvaluateSegmentPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return BindSingleArg(((SegmentAtom)exp).segmentValue(), cframe, env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 4 reaches this. It binds Rest to whatever follows the Key argument and the New
        /// form inside the VbPropKeyword form.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentRestTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentRestTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Pattern 0 matches only when the arguments are exactly one segment and that segment is
        /// empty.
        /// </summary>
        public Flowable CheckEmptyArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            // The test fails on no arguments, on more than one argument, on a non-segment
            // argument, or on a non-empty segment.
            if (exp == Compound.nil || exp.cdr != Compound.nil ||
                !(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty()))
                return KStream.theEmptyStream;

            // On success the result is the empty frame, which carries no bindings.
            return cframe;
        }

        /// <summary>
        /// Entry point of pattern 2: a single segment argument whose first element must be a
        /// VbPropKeyword form.
        /// </summary>
        public Flowable EvaluateFirstSegment(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return EvaluateSegmentExpr(exp.car, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        public Flowable EvaluateSegmentExpr(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return EvaluateSegmentArgs(((SegmentAtom)exp).segmentValue(), cframe, env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first segment element with EvaluateFunctorPair. Label 1 then binds the other
        /// elements as SegRest.
        /// </summary>
        public Flowable EvaluateSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateFunctorPair(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds X to the first element and Rest to the others. For example, elements (a b c) give
        /// X=a and Rest=segment(b c). An empty list fails.
        /// </summary>
        public Flowable BindSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                cframe = cframe.addBinding(new Binding(MigrationSymbols.X, (Flowable)exp.car));
            else
                return KStream.theEmptyStream;
                
            // Moves past the element just bound, so the tail holds only the unmatched elements.
            exp = exp.cdr;

            return BindSingleTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindSingleTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Accepts only a form headed by VbPropKeyword and matches its arguments with BindTwoArgs.
        /// </summary>
        public Flowable EvaluateFunctorPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null)
                return BindTwoArgs(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least two arguments. For the form (VbPropKeyword k v e) this binds Key=k, Val=v
        /// and Rest=segment(e); fewer than two arguments fails.
        /// </summary>
        public Flowable BindTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Key, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;

            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Val, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;

            // Any extra arguments after the first two go into Rest, which may be an empty segment.
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Body of pattern 2. It logs an error, then stores the segment elements that followed the
        /// matched form.
        /// </summary>
        public Flowable RunNestedQuery(Environment env, Globals globals)
        {
            // The Format call gets a list of nil, AtTildeText and Val, and its result is appended
            // after ActiveXSerializeError. The text is logged at VbLogLevelError, and
            // forceAllSolutions makes the log call actually run before the store call.
            env.lookupVariable(MigrationSymbols.LogMessage).apply(
				env.lookupVariable(MigrationSymbols.StringAppend).apply(	
					SExpressionAtoms.ActiveXSerializeError.crossCons(
						env.lookupVariable(MigrationSymbols.Format).apply(
							Compound.nil.crossCons(
								SExpressionAtoms.AtTildeText.crossCons(
									env.lookupVariable(MigrationSymbols.Val).crossCons(Compound.nil)
								)
							)
						, null, globals
						).crossCons(Compound.nil)
					)
				, null, globals)
			.crossCons(env.lookupVariable(MigrationSymbols.VbLogLevelError).crossCons(Compound.nil))
			, null, globals).forceAllSolutions();

            // The result of this clause is whatever StoreOcxStateProps2 returns for the single
            // argument SegRest.
            return env.lookupVariable(MigrationSymbols.StoreOcxStateProps2).apply(env.lookupVariable(MigrationSymbols.SegRest).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Body of pattern 3. It saves the font state property first and then stores the segment
        /// elements that follow it.
        /// </summary>
        public Flowable RunAdjoinedQuery(Environment env, Globals globals)
        {
            // Forcing all solutions makes the save happen before the store is started.
            SaveStateProperty(env, globals).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.StoreOcxStateProps2).apply(env.lookupVariable(MigrationSymbols.SegRest).crossCons(Compound.nil), null, globals);
        }

        public Flowable SaveStateProperty(Environment env, Globals globals)
        {
            // Key and the FontToOcxString result for Args are both unwrapped to strings before
            // they are saved.
            Utils.SaveOcxStateProp(ImportUtils.unWrapAsString(env.lookupVariable(MigrationSymbols.Key)), ImportUtils.unWrapAsString(env.lookupVariable(MigrationSymbols.FontToOcxString).apply(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil), null, globals)));
            // Returns nil because the save is done only for its side effect.
            return Compound.nil;
        }

        /// <summary>
        /// Body of pattern 1. It stores the Rest segment, which holds the elements after X.
        /// </summary>
        public Flowable RunCollectedQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.StoreOcxStateProps2).apply(env.lookupVariable(MigrationSymbols.Rest).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Label 5 reaches this. SegRest holds the segment elements after the VbPropKeyword form.
        /// </summary>
        public Flowable BindSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentHeadTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Pattern 3 expects a form headed by VbPropKeyword. Its arguments go to
        /// BindArgAndEvaluateRest.
        /// </summary>
        public Flowable EvaluateFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null)
                return BindArgAndEvaluateRest(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Key to the first argument. The second argument must then match the New chain, and
        /// label 4 binds the arguments after it as Rest.
        /// </summary>
        public Flowable BindArgAndEvaluateRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool guard = exp == Compound.nil;
            if (!guard)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Key, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;

            // With no second argument the match fails, so a form with only a key never matches.
            guard = exp == Compound.nil;
            if (!guard)
                return EvaluateFunctorTailAlt(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The second argument must be a form headed by NewKeyword.
        /// </summary>
        public Flowable EvaluateFunctorTailAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.NewKeyword)) != null)
                return EvaluateAltArgs(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The New form needs at least one argument, which is matched as a TypeAmpersand form.
        /// Label 3 binds the arguments after it as Args.
        /// </summary>
        public Flowable EvaluateAltArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateAltFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a form headed by TypeAmpersand, then checks its arguments with
        /// ReturnFrameIfEmpty.
        /// </summary>
        public Flowable EvaluateAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null)
                return ReturnFrameIfEmpty(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when the TypeAmpersand form has exactly one argument equal to
        /// SystemDrawingFontName. It binds nothing and returns the frame unchanged.
        /// </summary>
        public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This is a negated failure test: there are no arguments, there is more than one
            // argument, or the single argument is different.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SExpressionAtoms.SystemDrawingFontName)))
                return cframe;

            return KStream.theEmptyStream;
        }

        public Flowable BindSegmentHeadTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MigrationSymbols.SegRest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Continuation dispatcher for flatmap. Labels 1, 3, 4 and 5 resume matching with a list,
        /// environment and globals taken from state. Labels 0, 2 and 6 run the bodies of patterns
        /// 1, 2 and 3 with only globals in state.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    // The adjoined environment is stored in InternalFunction.addjoinresult before
                    // the body reads it. Cases 2 and 6 do the same.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = RunCollectedQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    result = BindSegmentPair((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = RunNestedQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 3:
                    result = BindSegmentAltRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    result = BindSegmentRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    result = BindSegmentHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = RunAdjoinedQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }

        public Flowable BindSegmentAltRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentAltTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentAltTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MigrationSymbols.Args, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Each closureid chooses one pattern. A matched frame is adjoined to the closure
        /// environment, and the body runs in the result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable newArgs = null;
            bool guard;

            // An id outside 0 to 3 leaves newArgs null. That skips the no-match fallback, so apply
            // returns null.
            switch (closureid)
            {
                case 1:
                    newArgs = EvaluateFirstPair(args, env, globals);
                    guard = newArgs == KStream.theEmptyStream;
                    if (!guard)
                    {
                        // With CallXOperator the body runs once for each matched frame through
                        // call. Otherwise only the first frame, taken by getHead, is used.
                        guard = exp == MigrationSymbols.CallXOperator;
                        if (guard)
                        {
                            Flowable loopVar = newArgs;
                            result = loopVar.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                        else
                            result = RunCollectedQuery(env.adjoin((Frame)newArgs.getHead()), globals);
                    }
                    break;
                case 2:
                    newArgs = EvaluateFirstSegment(args, env, globals);
                    guard = newArgs == KStream.theEmptyStream;
                    if (!guard)
                    {
                        guard = exp == MigrationSymbols.CallXOperator;
                        if (guard)
                        {
                            Flowable loopVar = newArgs;
                            result = loopVar.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                        else
                            result = RunNestedQuery(env.adjoin((Frame)newArgs.getHead()), globals);
                    }
                    break;
                case 3:
                    newArgs = EvaluateBodyStart(args, env, globals);
                    guard = newArgs == KStream.theEmptyStream;
                    if (!guard)
                    {
                        guard = exp == MigrationSymbols.CallXOperator;
                        if (guard)
                        {
                            Flowable loopVar = newArgs;
                            result = loopVar.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
                        }
                        else
                            result = RunAdjoinedQuery(env.adjoin((Frame)newArgs.getHead()), globals);
                    }
                    break;
                // Pattern 0 returns nil whenever the single argument is an empty segment.
                case 0:
                    newArgs = CheckEmptyArgs(args, env, globals);
                    guard = newArgs == KStream.theEmptyStream;
                    if (!guard)
                        result = ReturnNil(env.adjoin((Frame)newArgs.getHead()), globals);
                    break;
            }

            // Fallback for no match. Under CallXOperator the result is the empty stream; otherwise
            // a symbol exp is returned as it is.
            guard = newArgs == KStream.theEmptyStream;
            if (guard)
            {
                guard = exp == MigrationSymbols.CallXOperator;
                if (guard)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    // Any other exp is rejected with OutOfTheLanguageException.
                    guard = exp is SymbolAtom;
                    if (guard)
                        result = exp;
                    else
                        throw new OutOfTheLanguageException(exp);
                }

            }

            return result;
        }

        public Flowable ReturnNil(Environment env, Globals globals)
        {
            return Compound.nil;
        }

        /// <summary>
        /// The copy keeps closureid but is bound to the given environment. Null globals is fine
        /// because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure2(this.closureid, env, null);
        }
    }
}
