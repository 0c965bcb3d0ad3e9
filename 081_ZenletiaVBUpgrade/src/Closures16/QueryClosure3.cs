/*
 * Matches the argument list of a rule call against one of four fixed shapes and, on a match,
 * builds a rewritten expression from the bound pieces. The shape is chosen by closureid. Matching
 * runs through chains of helpers that add named bindings to a Frame and return the empty stream on
 * any mismatch. Some steps continue through flatmap, which calls back into call with a label and a
 * state array. After a match, the first resulting frame is adjoined to the closure's environment
 * and builder methods read the bindings back by name. Shapes 3 and 1 take a single VbSubDecl and
 * hand it to GeneralEventCorrection; shapes 2 and 0 take a parameter name and a segment of two
 * VbArg items and build a Segment of two Def calls.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures16
{
    /// <summary>
    /// Closure whose rule body is picked at run time by closureid. It captures an environment
    /// through the base class, and every lookup and adjoin below starts from that environment.
    /// </summary>
    [System.Serializable]
    public class QueryClosure3 : ClosureAtom
    {
        /// <summary>
        /// Selects the rule body in apply: 0 to 3 are the ids handled there. getcopy carries it
        /// over unchanged.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only the id and the environment are kept.
        /// </summary>
        public QueryClosure3(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Matches args for the current closureid, then either rewrites or falls back. exp acts as
        /// a mode flag: when it is RuleSymbols.CallXOperator, a failed match gives the empty stream
        /// and, for ids 3 and 1, every matching frame is processed. Otherwise only the first frame
        /// is used, and a failed match returns exp if it is a SymbolAtom or throws.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable output = null;
            Flowable newframe = null;
            object[] state;

            switch (closureid)
            {
                // Shape: exactly one argument, a VbSubDecl with seven fields. The frame also binds
                // SubDecl to the whole argument.
                case 3:
                    newframe = this.EvaluateHead(args, this.env, globals);
                    if (newframe != KStream.theEmptyStream)
                    {
                        // Outside CallXOperator mode only the head frame is adjoined and
                        // rewritten, so any further matches are dropped.
                        if (exp != RuleSymbols.CallXOperator)
                            output = this.InvokeWithArguments(this.env.adjoin(newframe.getHead() as Frame), globals);
                        else
                        {
                            // Label 5 in call reads globals from state[0], so this one-slot array
                            // is all the continuation needs.
                            state = new object[1];
                            state[0] = globals;
                            output = newframe.flatmap(
                                new GenericInternalFunction(this, 5, state)
                            );
                        }
                    }
                    break;
                // Shape: exactly two arguments, a parameter name and a segment of two VbArg items.
                // Only the head frame is used, even in CallXOperator mode.
                case 2:
                    newframe = this.BindTwoArguments(args, this.env, globals);
                    if (newframe != KStream.theEmptyStream)
                    {
                        output = this.RunSequence(this.env.adjoin(newframe.getHead() as Frame), globals);
                    }
                    break;
                // Same match as id 3, but the rewrite goes through DefineAndInvoke, which also
                // defines CompNameKey before the correction call.
                case 1:
                    newframe = this.DispatchFirst(args, this.env, globals);
                    if (newframe != KStream.theEmptyStream)
                    {
                        if (exp != RuleSymbols.CallXOperator)
                            output = this.DefineAndInvoke(this.env.adjoin(newframe.getHead() as Frame), globals);
                        else
                        {
                            state = new object[1];
                            state[0] = globals;
                            // Label 2 in call repeats the DefineAndInvoke path once for each frame
                            // the match produced.
                            output = newframe.flatmap(new GenericInternalFunction(this, 2, state));
                        }
                    }
                    break;
                // Same match as id 2; RunPipeline differs from RunSequence only in wrapping each
                // DotKey result in a Plus call.
                case 0:
                    newframe = this.BindTwoFields(args, this.env, globals);
                    if (newframe != KStream.theEmptyStream)
                    {
                        output = this.RunPipeline(this.env.adjoin(newframe.getHead() as Frame), globals);
                    }
                    break;
            }

            // Runs only when the match for the chosen id failed. The returned value depends on
            // exp, not on args.
            if (newframe == KStream.theEmptyStream)
            {
                if (exp == RuleSymbols.CallXOperator)
                    output = KStream.theEmptyStream;
                else
                {
                    // A symbol mode is passed back unchanged as the result; any other non-symbol
                    // mode is treated as outside the language.
                    if (exp is SymbolAtom)
                        output = exp;
                    else
                        throw new OutOfTheLanguageException(exp);
                }
            }

            return output;
        }

        /// <summary>
        /// Continuation entry used by the GenericInternalFunction objects created in this class.
        /// label picks the step. Labels 5 and 2 take arg as a stream and use its head frame. Labels
        /// 4, 3, 1 and 0 take arg as the frame built so far and read the expression, environment
        /// and globals from state[0], state[1] and state[2].
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable output = null;

            switch (label)
            {
                case 5:
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult before use, so that field is shared by every
                    // closure that writes it.
                    InternalFunction.addjoinresult = this.env.adjoin(arg.getHead() as Frame);
                    output = this.InvokeWithArguments(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 4:
                    // state[0] is the original VbSubDecl expression, so SubDecl is bound to the
                    // whole argument, not to its fields.
                    output = this.BindExpression((Sexp) state[0], arg as Frame, (Environment) state[1], (Globals) state[2]);
                    break;
                case 3:
                    // state[0] is the rest of the segment list after the first VbArg item. The
                    // frame already holds F1, ColType and Col.
                    output = this.ProcessFirstClause((Compound) state[0], arg as Frame, (Environment) state[1], (Globals) state[2]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = this.env.adjoin(arg.getHead() as Frame);
                    output = this.DefineAndInvoke(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 1:
                    output = this.BindSelf((Sexp) state[0], arg as Frame, (Environment) state[1], (Globals) state[2]);
                    break;
                case 0:
                    // Same role as label 3, but for the id-0 pipeline.
                    output = this.ProcessSingleItem((Compound) state[0], arg as Frame, (Environment) state[1], (Globals) state[2]);
                    break;
            }

            return output;
        }

        /// <summary>
        /// Rebinds the same rule body to a new environment. Passing null for globals is harmless
        /// because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure3(this.closureid, env, null);
        }

        /// <summary>
        /// Accepts only a one-element list and starts matching from the empty PairFrame.nil. An
        /// empty list or one with two or more elements gives the empty stream.
        /// </summary>
        public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateAndChain(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable EvaluateAndChain(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable newframe = null;
            newframe = CheckFunctorAndBind(exp, cframe, env, globals);
            // For each frame from the field match, label 4 adds a SubDecl binding for exp. A
            // failed field match gives the empty stream and so no SubDecl binding.
            return newframe.flatmap(new GenericInternalFunction(this, 4, exp, env, globals));
        }

        /// <summary>
        /// Adds one binding and returns the frame itself as the result.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe =
                (Frame) cframe.addBinding(
                    new Binding(RuleSymbols.SubDecl, exp)
                );
            return
                cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not a VbSubDecl compound. Otherwise
        /// its cdr, the field list, is matched.
        /// </summary>
        public Flowable CheckFunctorAndBind(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDecl)) != null)
            {
                return BindSevenArguments((exp as Compound).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly seven fields, bound by position: Modifiers, TypeKey, MethodName, Args,
        /// Imps, Body, HandlesName. Example: fields (m t n a i b h) bind Modifiers=m through
        /// HandlesName=h. Six or eight fields give the empty stream.
        /// </summary>
        public Flowable BindSevenArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 7)
            {
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.Modifiers, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.TypeKey, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.MethodName, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.Args, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.Imps, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.Body, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.HandlesName, exp.car)
                    );
                exp = exp.cdr;
                return
                    cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Looks up GeneralEventCorrection and applies it to a two-element list: the value of
        /// SpreadEventChangeParamCorrection and the value bound to SubDecl. Both must be bound in
        /// env, which apply ensures by adjoining the match frame first.
        /// </summary>
        public Flowable InvokeWithArguments(Environment env, Globals globals)
        {
            Flowable output = null;
            output =
                env.lookupVariable(RuleSymbols.GeneralEventCorrection).apply(
                    env.lookupVariable(RuleSymbols.SpreadEventChangeParamCorrection).crossCons(
                        env.lookupVariable(RuleSymbols.SubDecl).crossCons(
                            Compound.nil
                        )
                    ),
                    null,
                    globals
                );

            return
                output;
        }

        /// <summary>
        /// Binds the two arguments by position to EventParamName and Args. Any other length gives
        /// the empty stream.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.EventParamName, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.Args, exp.car)
                    );
                exp = exp.cdr;
                return
                    cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Only delegates to RunSequenceCore.
        /// </summary>
        public Flowable RunSequence(Environment env, Globals globals)
        {
            return this.RunSequenceCore(env, globals);
        }

        /// <summary>
        /// Reads the value bound to Args and tries to match it as a segment of two VbArg items. On
        /// success it builds Segment applied to two Def calls, one for the column item and one for
        /// the row item. On failure it returns Segment applied to an empty list.
        /// </summary>
        public Flowable RunSequenceCore(Environment env, Globals globals)
        {
            Sexp openFile = env.lookupVariable(RuleSymbols.Args).getHead();
            Flowable result = null;
            Frame newframe = PairFrame.nil;
            // The match starts from an empty frame here, separate from the frame that holds
            // EventParamName and Args. The result is layered on top of env by the adjoin below.
            if ((result = this.ExpandSegment(openFile, newframe, env, globals)) != KStream.theEmptyStream)
            {
                // After this adjoin, Col and Row name the third fields of the two VbArg items.
                // EventParamName still comes from the outer frame.
                env = env.adjoin(result.getHead() as Frame);

                Flowable when = env.lookupVariable(RuleSymbols.Segment);
                Flowable dataEntry = env.lookupVariable(RuleSymbols.Def);
                Flowable sendAttentionKey = env.lookupVariable(RuleSymbols.Col);
                // IntegerP is applied to an empty argument list, and its result is used as a plain
                // argument to Def.
                Flowable status = env.lookupVariable(RuleSymbols.IntegerP).apply(Compound.nil, null, globals);
                Flowable getFundsTypesContract = env.lookupVariable(RuleSymbols.DotKey);
                // IdKey is applied to the bound parameter name, giving the left operand of the
                // DotKey call below.
                Flowable typeaheadField = env.lookupVariable(RuleSymbols.IdKey).apply(
                                env.lookupVariable(RuleSymbols.EventParamName).crossCons(
                                    Compound.nil
                                ),
                                null,
                                globals
                            );
                Flowable verif = env.lookupVariable(RuleSymbols.IdKey);
                // The one-element argument list is built on first use and stored in the shared
                // CompoundCache, then reused by later calls, including RunPipelineCore.
                if (CompoundCache.m256920 == null)
                    CompoundCache.m256920 =
                        new Compound(
                            CompoundCache.z1256919,
                            Compound.nil
                        );

                // Builds Def(Col, IntegerP(), DotKey(IdKey(param), IdKey(cached constant))) from
                // values looked up in env; crossCons chains build each argument list.
                Flowable output =
                    dataEntry.apply(
                        sendAttentionKey.crossCons(
                            status.crossCons(
                                getFundsTypesContract.apply(
                                    typeaheadField.crossCons(
                                        verif.apply(
                                            CompoundCache.m256920,
                                            null,
                                            globals
                                        ).crossCons(
                                            Compound.nil
                                        )
                                    ),
                                    null,
                                    globals
                                ).crossCons(
                                    Compound.nil
                                )
                            )
                        ),
                        null,
                        globals
                    );
                // Second Def for the row item. It mirrors the first, with Row in place of Col and
                // a different cached constant.
                Flowable dataEntry1 = env.lookupVariable(RuleSymbols.Def);
                Flowable sendAttentionKey1 = env.lookupVariable(RuleSymbols.Row);
                Flowable status1 = env.lookupVariable(RuleSymbols.IntegerP).apply(Compound.nil, null, globals);
                Flowable getFundsTypesContract1 = env.lookupVariable(RuleSymbols.DotKey);
                Flowable typeaheadField1 = env.lookupVariable(RuleSymbols.IdKey).apply(
                                env.lookupVariable(RuleSymbols.EventParamName).crossCons(
                                    Compound.nil
                                ),
                                null,
                                globals
                            );
                Flowable verif1 = env.lookupVariable(RuleSymbols.IdKey);
                // Same lazy caching as above, for the row's constant.
                if (CompoundCache.z1256923 == null)
                    CompoundCache.z1256923 =
                        new Compound(
                            CompoundCache.m256922,
                            Compound.nil
                        );

                // Wraps the two Def results, column first, in a call to the value bound to
                // Segment.
                return when.apply(
                            output.crossCons(
                                dataEntry1.apply(
                                    sendAttentionKey1.crossCons(
                                        status1.crossCons(
                                            getFundsTypesContract1.apply(
                                                typeaheadField1.crossCons(
                                                    verif1.apply(
                                                        CompoundCache.z1256923,
                                                        null,
                                                        globals
                                                    ).crossCons(
                                                        Compound.nil
                                                    )
                                                ),
                                                null,
                                                globals
                                            ).crossCons(
                                                Compound.nil
                                            )
                                        )
                                    ),
                                    null,
                                    globals
                                ).crossCons(
                                    Compound.nil
                                )
                            ),
                            null,
                            globals
                       );
            }

            // Fallback when Args is not a segment of exactly two VbArg items of three fields each:
            // Segment with no items.
            newframe = PairFrame.nil;
            env = env.adjoin(newframe.getHead() as Frame);
            return env.lookupVariable(RuleSymbols.Segment).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Any value other than a SegmentAtom fails the match.
        /// </summary>
        public Flowable ExpandSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp as Sexp) is SegmentAtom)
            {
                return this.ExpandSegmentItems((exp as SegmentAtom).segmentValue(), cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first item as the column VbArg. For each resulting frame, label 3 then
        /// requires the rest of the list to be exactly one row VbArg. Example: items (VbArg a b
        /// c)(VbArg d e f) bind F1=a, ColType=b, Col=c, F2=d, RowType=e, Row=f. With one item, the
        /// rest is nil and fails; with three, the rest has two and fails.
        /// </summary>
        public Flowable ExpandSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.ProcessThirdClause(exp.car, cframe, env, globals).flatmap(
                                     new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one element left, so the segment must have exactly two items in total.
        /// </summary>
        public Flowable ProcessFirstClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return this.ProcessClause(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Row item: only a VbArg compound passes, and its cdr must have three fields.
        /// </summary>
        public Flowable ProcessClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
            {
                return this.BindThreeArguments((exp as Compound).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the row fields by position to F2, RowType and Row on top of the column bindings
        /// already in cframe.
        /// </summary>
        public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.F2, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.RowType, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.Row, exp.car)
                    );
                exp = exp.cdr;
                return
                    cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Column item: only a VbArg compound passes.
        /// </summary>
        public Flowable ProcessThirdClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
            {
                return this.BindThreeTerms((exp as Compound).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the column fields by position to F1, ColType and Col. Any length other than three
        /// fails.
        /// </summary>
        public Flowable BindThreeTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.F1, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.ColType, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.Col, exp.car)
                    );
                exp = exp.cdr;
                return
                    cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same one-element requirement as EvaluateHead, feeding the id-1 chain.
        /// </summary>
        public Flowable DispatchFirst(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return this.ChainFirstStage(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable ChainFirstStage(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable newframe = null;
            newframe = this.ResolveFunctor(exp, cframe, env, globals);
            // Label 1 then binds SubDecl to exp for each frame the field match produced.
            return newframe.flatmap(new GenericInternalFunction(this, 1, exp, env, globals));
        }

        /// <summary>
        /// Same step as BindExpression, reached through label 1.
        /// </summary>
        public Flowable BindSelf(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe =
                (Frame) cframe.addBinding(
                    new Binding(RuleSymbols.SubDecl, exp)
                );
            return
                cframe;
        }

        /// <summary>
        /// Same VbSubDecl check as CheckFunctorAndBind.
        /// </summary>
        public Flowable ResolveFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDecl)) != null)
            {
                return this.BindSevenFields((exp as Compound).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same seven positional bindings as BindSevenArguments: exactly seven fields, or the empty
        /// stream.
        /// </summary>
        public Flowable BindSevenFields(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 7)
            {
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.Modifiers, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.TypeKey, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.MethodName, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.Args, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.Imps, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.Body, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.HandlesName, exp.car)
                    );
                exp = exp.cdr;
                return
                    cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Defines CompNameKey in env as ComponentNameFromEventName applied to the bound
        /// MethodName. It then calls GeneralEventCorrection with SpreadEventClickParamCorrection
        /// and SubDecl, in contrast to the change-param correction used for id 3.
        /// </summary>
        public Flowable DefineAndInvoke(Environment env, Globals globals)
        {
            Flowable output = null;
            Flowable ignore = env.defineVariable(
                            RuleSymbols.CompNameKey,
                            env.lookupVariable(RuleSymbols.ComponentNameFromEventName).apply(
                                env.lookupVariable(RuleSymbols.MethodName).crossCons(
                                    Compound.nil
                                ),
                                null,
                                globals
                            )
                        );
            // The result of defineVariable is not used as a value. It is forced here, before the
            // correction call below, so whatever that stream does runs first.
            ignore.forceAllSolutions();
            output =
                env.lookupVariable(RuleSymbols.GeneralEventCorrection).apply(
                    env.lookupVariable(RuleSymbols.SpreadEventClickParamCorrection).crossCons(
                        env.lookupVariable(RuleSymbols.SubDecl).crossCons(
                            Compound.nil
                        )
                    ),
                    null,
                    globals
                );

            return
                output;
        }

        /// <summary>
        /// Same two positional bindings as BindTwoArguments, feeding the id-0 pipeline.
        /// </summary>
        public Flowable BindTwoFields(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.EventParamName, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.Args, exp.car)
                    );
                exp = exp.cdr;
                return
                    cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Only delegates to RunPipelineCore.
        /// </summary>
        public Flowable RunPipeline(Environment env, Globals globals)
        {
            return this.RunPipelineCore(env, globals);
        }

        /// <summary>
        /// Same match and fallback as RunSequenceCore. Each Def's third argument is
        /// Plus(DotKey(...), a cached constant) instead of the bare DotKey call.
        /// </summary>
        public Flowable RunPipelineCore(Environment env, Globals globals)
        {
            Sexp openFile = env.lookupVariable(RuleSymbols.Args).getHead();
            Flowable result = null;
            Frame newframe = PairFrame.nil;
            // Same two-item segment match, reached through ExpandSegmentList and label 0.
            if ((result = this.ExpandSegmentAtom(openFile, newframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(result.getHead() as Frame);

                Flowable when = env.lookupVariable(RuleSymbols.Segment);
                Flowable dataEntry = env.lookupVariable(RuleSymbols.Def);
                Flowable sendAttentionKey = env.lookupVariable(RuleSymbols.Col);
                Flowable status = env.lookupVariable(RuleSymbols.IntegerP).apply(Compound.nil, null, globals);
                // The value bound to Plus takes the DotKey result as its first argument and
                // CompoundCache.z1256921 as its second.
                Flowable getFundsType = env.lookupVariable(RuleSymbols.Plus);
                Flowable getFundsTypesContract = env.lookupVariable(RuleSymbols.DotKey);
                Flowable typeaheadField = env.lookupVariable(RuleSymbols.IdKey).apply(
                                env.lookupVariable(RuleSymbols.EventParamName).crossCons(
                                    Compound.nil
                                ),
                                null,
                                globals
                            );
                Flowable verif = env.lookupVariable(RuleSymbols.IdKey);
                // Shares this cached list with RunSequenceCore; whichever method runs first
                // creates it.
                if (CompoundCache.m256920 == null)
                    CompoundCache.m256920 =
                        new Compound(
                            CompoundCache.z1256919,
                            Compound.nil
                        );

                // Builds Def(Col, IntegerP(), Plus(DotKey(IdKey(param), IdKey(cached constant)),
                // z1256921)).
                Flowable output =
                    dataEntry.apply(
                        sendAttentionKey.crossCons(
                            status.crossCons(
                                getFundsType.apply(
                                    getFundsTypesContract.apply(
                                        typeaheadField.crossCons(
                                            verif.apply(
                                                CompoundCache.m256920,
                                                null,
                                                globals
                                            ).crossCons(
                                                Compound.nil
                                            )
                                        ),
                                        null,
                                        globals
                                    ).crossCons(
                                        CompoundCache.z1256921.crossCons(
                                            Compound.nil
                                        )
                                    ),
                                    null,
                                    globals
                                ).crossCons(
                                    Compound.nil
                                )
                            )
                        ),
                        null,
                        globals
                    );
                // Row counterpart of the Def above, using Row and the row's cached constant.
                Flowable dataEntry1 = env.lookupVariable(RuleSymbols.Def);
                Flowable sendAttentionKey1 = env.lookupVariable(RuleSymbols.Row);
                Flowable status1 = env.lookupVariable(RuleSymbols.IntegerP).apply(Compound.nil, null, globals);
                Flowable getFundsType1 = env.lookupVariable(RuleSymbols.Plus);
                Flowable getFundsTypesContract1 = env.lookupVariable(RuleSymbols.DotKey);
                Flowable typeaheadField1 = env.lookupVariable(RuleSymbols.IdKey).apply(
                                env.lookupVariable(RuleSymbols.EventParamName).crossCons(
                                    Compound.nil
                                ),
                                null,
                                globals
                            );
                Flowable verif1 = env.lookupVariable(RuleSymbols.IdKey);
                if (CompoundCache.z1256923 == null)
                    CompoundCache.z1256923 =
                        new Compound(
                            CompoundCache.m256922,
                            Compound.nil
                        );

                // Segment of the two Def results, column first, as in RunSequenceCore.
                return when.apply(
                            output.crossCons(
                                dataEntry1.apply(
                                    sendAttentionKey1.crossCons(
                                        status1.crossCons(
                                            getFundsType1.apply(
                                                getFundsTypesContract1.apply(
                                                    typeaheadField1.crossCons(
                                                        verif1.apply(
                                                            CompoundCache.z1256923,
                                                            null,
                                                            globals
                                                        ).crossCons(
                                                            Compound.nil
                                                        )
                                                    ),
                                                    null,
                                                    globals
                                                ).crossCons(
                                                    CompoundCache.z1256921.crossCons(
                                                        Compound.nil
                                                    )
                                                ),
                                                null,
                                                globals
                                            ).crossCons(
                                                Compound.nil
                                            )
                                        )
                                    ),
                                    null,
                                    globals
                                ).crossCons(
                                    Compound.nil
                                )
                            ),
                            null,
                            globals
                       );
            }

            // Fallback when the segment match fails: Segment applied to an empty list.
            newframe = PairFrame.nil;
            env = env.adjoin(newframe.getHead() as Frame);
            return env.lookupVariable(RuleSymbols.Segment).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Same SegmentAtom test as ExpandSegment.
        /// </summary>
        public Flowable ExpandSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp as Sexp) is SegmentAtom)
            {
                return this.ExpandSegmentList((exp as SegmentAtom).segmentValue(), cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same two-step match as ExpandSegmentItems, with label 0 handling the rest of the list.
        /// </summary>
        public Flowable ExpandSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.ProcessHead(exp.car, cframe, env, globals).flatmap(
                                     new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rest of the segment must hold exactly one item.
        /// </summary>
        public Flowable ProcessSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return this.ResolveFunctorItem(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Row item check for the pipeline: must be a VbArg compound.
        /// </summary>
        public Flowable ResolveFunctorItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
            {
                return this.BindThreeSlots((exp as Compound).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds F2, RowType and Row by position; needs exactly three fields.
        /// </summary>
        public Flowable BindThreeSlots(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.F2, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.RowType, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.Row, exp.car)
                    );
                exp = exp.cdr;
                return
                    cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Column item check for the pipeline: must be a VbArg compound.
        /// </summary>
        public Flowable ProcessHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null)
            {
                return this.BindThreeItems((exp as Compound).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds F1, ColType and Col by position; needs exactly three fields, or the empty stream.
        /// </summary>
        public Flowable BindThreeItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.F1, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.ColType, exp.car)
                    );
                exp = exp.cdr;
                cframe =
                    (Frame) cframe.addBinding(
                        new Binding(RuleSymbols.Col, exp.car)
                    );
                exp = exp.cdr;
                return
                    cframe;
            }

            return KStream.theEmptyStream;
        }
    }
}
