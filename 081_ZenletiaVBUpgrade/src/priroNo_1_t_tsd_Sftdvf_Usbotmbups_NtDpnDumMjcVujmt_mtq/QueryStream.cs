using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_NtDpnDumMjcVujmt_mtq
{
    /// <summary>
    /// A closure atom whose behaviour depends only on closureid; the environment given to the base
    /// constructor is the one apply adjoins argument frames onto and the one getcopy replaces.
    /// </summary>
    [System.Serializable]
    public class QueryStream : ClosureAtom
    {
        /// <summary>
        /// Chooses both the argument shape and the body in apply; ids 0 to 6 have cases, and with
        /// any other id no case runs, aframe stays null, and apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only the id and the environment are kept, which is
        /// why getcopy can pass null for globals.
        /// </summary>
        public QueryStream(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args against the shape for closureid, then runs the body in env extended by the
        /// matched frame; exp is the calling context, which only decides what happens when the
        /// argument shape does not match.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // tmpret holds the body result, and aframe holds the binding result, which is compared
            // by reference against the shared empty stream to detect a failed match.
            Flowable tmpret = null;
            Flowable aframe = null;
            switch (closureid)
            {
                // Closure 6 is the per-element mapper built in RewriteExpressionBinding: it takes
                // exactly one argument, bound to FuncSymbol, and returns that function's value for
                // the next parameter.
                case 6:
                    aframe = BindSingleElement(args, env, globals);
                    if ((object)aframe != (object)KStream.theEmptyStream)
                    {
                        tmpret = ApplyElementSubstitution(env.adjoin((Frame)aframe.getHead()), globals);
                    };
                    break;
                // Closure 5 takes exactly one expression, bound to ExpressionSymbol, and runs the
                // whole rewrite through EvaluateMatchedBody.
                case 5:
                    aframe = BindSingleArgument(args, env, globals);
                    if ((object)aframe != (object)KStream.theEmptyStream)
                    {
                        tmpret = EvaluateSingleBody(env.adjoin((Frame)aframe.getHead()), globals);
                    };
                    break;
                // Closure 3 takes exactly two arguments, bound to Owner and ParamsSymbol, and
                // picks the created type in ExpandTemplate.
                case 3:
                    aframe = BindPairOfArguments(args, env, globals);
                    if ((object)aframe != (object)KStream.theEmptyStream)
                    {
                        tmpret = EvaluateTemplateResult(env.adjoin((Frame)aframe.getHead()), globals);
                    };
                    break;
                // Closure 1 has the same two-argument shape as closure 3, but its body ignores
                // both values and uses the CtrlName bound when closure 0 created it.
                case 1:
                    aframe = BindPairArguments(args, env, globals);
                    if ((object)aframe != (object)KStream.theEmptyStream)
                    {
                        tmpret = ExpandSingleTemplate(env.adjoin((Frame)aframe.getHead()), globals);
                    };
                    break;
                // Closure 4 needs at least two arguments: the first goes to ObjectType, the second
                // to TargetCtrlNameFunction, and any further ones go to ParamFunctions as a
                // segment.
                case 4:
                    aframe = BindArgumentPair(args, env, globals);
                    if ((object)aframe != (object)KStream.theEmptyStream)
                    {
                        // Outside a CallXOperator context the single frame is used directly to
                        // build closure 5; under CallXOperator the frame is kept as a stream, and
                        // label 11 in call builds closure 5 for each frame it yields.
                        if ((object)exp != (object)SymbolCatalog.CallXOperator)
                        {
                            tmpret = CreateSingleArgClosure(env.adjoin((Frame)aframe.getHead()), globals);
                        }
                        else
                        {
                            Flowable aflow = aframe;
                            QueryStream c = this;
                            int m = 11;
                            tmpret = aflow.flatmap(
                              new GenericInternalFunction(c, m, new object[] { globals })
                            );
                        }
                        ;
                    };
                    break;
                // Closure 2 accepts only an empty argument list; the nil frame's head is adjoined
                // as an empty frame, and any argument at all makes the match fail.
                case 2:
                    if (args == Compound.nil)
                    {
                        aframe = PairFrame.nil;
                        tmpret = CreateMatchClosure(env.adjoin((Frame)aframe.getHead()), globals);
                    }
                    else
                    {
                        aframe = KStream.theEmptyStream;
                    };
                    break;
                // Closure 0 takes exactly one argument, the control name, and returns closure 1
                // whose environment carries it as CtrlName.
                case 0:
                    aframe = BindSingleArgumentPattern(args, env, globals);
                    if ((object)aframe != (object)KStream.theEmptyStream)
                    {
                        tmpret = CreateFirstClosure(env.adjoin((Frame)aframe.getHead()), globals);
                    };
                    break;
            }
            ;
            // On a failed match the outcome depends on the call context: CallXOperator gets the
            // empty stream (no solutions), a symbol context is returned unchanged, and any other
            // context raises OutOfTheLanguageException.
            if ((object)aframe == (object)KStream.theEmptyStream)
            {
                if ((object)exp == (object)SymbolCatalog.CallXOperator)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        return exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            };
            return tmpret;
        }

        #region cloneable_object_implementation
        /// <summary>
        /// Makes a copy with the same closureid bound to a different environment; globals is passed
        /// as null because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryStream(closureid, env, null);
        }
        #endregion cloneable_object_implementation

        #region continuations_and_calls_functions
        /// <summary>
        /// Resumes a suspended match step; label is the number given to a GenericInternalFunction
        /// or GenericPromise, state is the object array captured then, and arg is the frame or
        /// value produced by the preceding stream.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable tmpret = null;
            switch (label)
            {
                // Continuation from closure 4 under CallXOperator: arg is one binding frame, and
                // closure 5 is built over env extended with it.
                case 11:
                    // The extended environment passes through the static
                    // InternalFunction.addjoinresult field, so its value is replaced on every
                    // label 11 call.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    tmpret = CreateSingleArgClosure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Second alternative of MatchAndInterleave: try the CompoundAssignMarker form,
                // then interleave with label 9 so the remaining alternatives are reached through
                // call and not built up front.
                case 10:
                    {
                        Flowable ht = MatchExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        tmpret = ht.interleave(new GenericPromise(this, 9, new object[] { state[0], state[1], state[2], state[3] }));
                    }
                    break;
                // Third alternative: the DotAmpMarker form through SingleItemMatcher, interleaved
                // with label 8 for the last one.
                case 9:
                    {
                        Flowable ht = MatchSegmentArguments((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        tmpret = ht.interleave(new GenericPromise(this, 8, new object[] { state[0], state[1], state[2], state[3] }));
                    }
                    break;
                // Last alternative: the CallMarker form through SegmentPatternMatcher, where the
                // expression may sit anywhere in the argument list.
                case 8:
                    tmpret = MatchArgumentsWithMatchers((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                // Predicate filters from ResolveMatchBranch (6) and ResolveMatchResult (7): each
                // non-FALSE predicate value keeps the saved frame in state[0], and a FALSE one
                // yields no solution.
                case 7:
                case 6:
                    if ((object)arg != (object)Globals.FALSE)
                    {
                        tmpret = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                // After the ConstructorMarker element matched, binds the remaining elements of the
                // NewMarker form to Rest.
                case 5:
                    tmpret = BindTailSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // After the expression matched either accepted shape, binds the whole expression
                // (state[0]) to ExprSymbol so later predicates can compare statements against it.
                case 4:
                    tmpret = BindTemplateItem((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Second alternative of MatchAndInterleaveExpression: the CallMarker form.
                case 3:
                    tmpret = MatchWithCompoundHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                // After the CallMarker head element matched, the next element must be a
                // ParamListMarker form.
                case 2:
                    tmpret = MatchCompoundElements((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // After the ParamListMarker element, the remaining elements of the call are
                // handled by MatchOptionalElements.
                case 1:
                    tmpret = BindCompoundSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Resumes MatchOptionalElements with the rest of the list when an element yielded
                // several frames; state[1] carries the segment start.
                case 0:
                    tmpret = MatchOptionalElements((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return tmpret;
        }

        /// <summary>
        /// Binds the argument list of closure 4: first element to ObjectType, second to
        /// TargetCtrlNameFunction, the rest to ParamFunctions; with fewer than two elements it
        /// returns the empty stream.
        /// </summary>
        public Flowable BindArgumentPair(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((object)exp == (Flowable)Compound.nil))
            {
                frame = frame.addBinding(
                  new Binding(SymbolCatalog.ObjectType, (Flowable)exp.car)
                );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            ;
            if (!((object)exp == (Flowable)Compound.nil))
            {
                frame = frame.addBinding(
                  new Binding(SymbolCatalog.TargetCtrlNameFunction, (Flowable)exp.car)
                );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            ;
            // exp now points past the first two elements, so an argument list of exactly two gives
            // an empty ParamFunctions segment.
            return BindRemainderSegment(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Binds ParamFunctions to a segment running from exp to the end of the list; iseg is not
        /// read.
        /// </summary>
        public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(
              new Binding(SymbolCatalog.ParamFunctions, (Flowable)new SegmentAtom(exp, Compound.nil))
            );
        }

        /// <summary>
        /// Closure 5 captures env, which already holds ObjectType, TargetCtrlNameFunction and
        /// ParamFunctions from closure 4's arguments.
        /// </summary>
        public Flowable CreateSingleArgClosure(Environment env, Globals globals)
        {
            return new QueryStream(5, env, globals);
        }

        /// <summary>
        /// Succeeds only for a one-element list, binding that element to ExpressionSymbol.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // The test passes only when exp is non-nil and its cdr is nil: (e) matches, while ()
            // and (e f) give the empty stream.
            if (!((object)exp == (Flowable)Compound.nil || ((object)exp.cdr != (Flowable)Compound.nil)))
            {
                frame = frame.addBinding(
                  new Binding(SymbolCatalog.ExpressionSymbol, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Closure 5's body; it only forwards to EvaluateMatchedBody.
        /// </summary>
        public Flowable EvaluateSingleBody(Environment env, Globals globals)
        {
            return EvaluateMatchedBody(env, globals);
        }

        /// <summary>
        /// Matches the expression given to closure 5 against the accepted shapes; only the first
        /// frame from the match is used, and with no match the result is Compound.nil and nothing
        /// is defined or emitted.
        /// </summary>
        public Flowable EvaluateMatchedBody(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
            Flowable aframe = null;
            // The assignment inside the condition keeps the match stream so its head frame can be
            // adjoined below.
            if ((object)(aframe = MatchExpressionResult(expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)aframe.getHead());
                return ExecuteMainBody(env, globals);
            }
            else
            {
                return Compound.nil;
            }
        }

        /// <summary>
        /// Runs the main rewrite in one environment: it defines ParamsSymbol from the matched call
        /// arguments, notifies RsSetObjectType and LogEwi, builds the constructor value, works out
        /// whether an index argument is present, computes the initializers, lets RunDefinitionBody
        /// reshape the constructor, and finally emits the container call.
        /// </summary>
        public Flowable ExecuteMainBody(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.ParamsSymbol, ResolveEnvironmentValue(env, globals))).forceAllSolutions();
            // Calls RsSetObjectType with the ObjectType given to closure 4; forceAllSolutions
            // makes each side-effecting call run at once, in this order.
            env.lookupVariable(SymbolCatalog.RsSetObjectType).apply(env.lookupVariable(SymbolCatalog.ObjectType).crossCons(Compound.nil), null, globals).forceAllSolutions();
            // Calls LogEwi with LogErrorBehaviorDifferent and the AddText literal.
            env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogErrorBehaviorDifferent).crossCons(((Sexp)LiteralCatalog.AddText).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            Flowable setObjectType = env.lookupVariable(SymbolCatalog.RsSetObjectType);
            // The one-element argument list holding EmptyText is built once and kept in a static
            // on LiteralCatalog, then passed to RsSetObjectType on each run.
            if ((object)LiteralCatalog.PendingCompoundB == null)
            {
                LiteralCatalog.PendingCompoundB = new Compound((Sexp)LiteralCatalog.EmptyText, Compound.nil);
            }
            setObjectType.apply(LiteralCatalog.PendingCompoundB, null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.ConstructorSymbol, env.lookupVariable(SymbolCatalog.TargetCtrlNameFunction).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(env.lookupVariable(SymbolCatalog.ParamsSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // The container call later uses InsertText with an index argument when this is TRUE,
            // and AddText without one otherwise.
            Flowable hasIndex;
            // TRUE only when ParamsSymbol is non-empty and its first element is not equal to the
            // DefaultValueMarker value: parameters (3 x) give TRUE, an empty list gives FALSE, and
            // a list starting with the default marker gives FALSE.
            if ((object)env.lookupVariable(SymbolCatalog.GreaterOperator).apply(
                    env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.ParamsSymbol).crossCons(Compound.nil), null, globals)
                      .crossCons(((Sexp)LiteralCatalog.ZeroValue).crossCons(Compound.nil)), null, globals).getHead() != (object)Globals.FALSE
                && (object)env.lookupVariable(SymbolCatalog.EqualPredicate).apply(
                    env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.ParamsSymbol).crossCons(Compound.nil), null, globals)
                      .crossCons(env.lookupVariable(SymbolCatalog.DefaultValueMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == (object)Globals.FALSE)
            {
                hasIndex = Globals.TRUE;
            }
            else
            {
                hasIndex = Globals.FALSE;
            }
            ((Sexp)env.defineVariable(SymbolCatalog.HasIndexPredicate, hasIndex)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.Initializers, RewriteExpressionBinding(env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.CtrlName, (Flowable)LiteralCatalog.EmptyText)).forceAllSolutions();
            // RunDefinitionBody reads ConstructorSymbol, CtrlName and Initializers, so it must
            // follow the three definitions above; it may replace ConstructorSymbol and CtrlName
            // before ExecuteTailBody reads them.
            RunDefinitionBody(env, globals).forceAllSolutions();
            // The result of the tail body is the value closure 5 returns for the expression.
            return ExecuteTailBody(env, globals);
        }

        /// <summary>
        /// Decides how the rewritten construction is emitted, depending on whether CurrentStatement
        /// uses the matched expression in a recognised form.
        /// </summary>
        public Flowable ExecuteTailBody(Environment env, Globals globals)
        {
            Sexp statement = env.lookupVariable(SymbolCatalog.CurrentStatement).getHead();
            Flowable aframe = null;
            // When the statement matches, the construction is moved into a temporary variable by
            // EmitTempVarStatements; otherwise a single call expression is returned.
            if ((object)(aframe = MatchAndInterleave(statement, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)aframe.getHead());
                return EmitTempVarStatements(env, globals);
            }
            else
            {
                // No statement form matched, so an empty frame is adjoined and the result is built
                // inline.
                aframe = PairFrame.nil;
                env = env.adjoin((Frame)aframe.getHead());
                Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallMarker);
                Flowable dot = env.lookupVariable(SymbolCatalog.DotMarker);
                // The call target is ResArrow applied to the XSymbol value bound while matching
                // the expression.
                Flowable target = env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
                Flowable id = env.lookupVariable(SymbolCatalog.IdKeyword);
                // The member name is InsertText when HasIndexPredicate is not FALSE, and AddText
                // otherwise.
                Flowable methodName = (object)env.lookupVariable(SymbolCatalog.HasIndexPredicate).getHead() != (object)Globals.FALSE
                    ? (Flowable)LiteralCatalog.InsertText
                    : (Flowable)LiteralCatalog.AddText;
                Flowable member = dot.apply(target.crossCons(id.apply(methodName.crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                // With an index, the argument is the simplified result of MinusOperator over the
                // first parameter forced to IntegerTypeMarker's type and OneValue; for a first
                // parameter 5 this is the simplified form of (integer 5) minus 1, and without an
                // index the argument segment is empty.
                Flowable indexArgs = (object)env.lookupVariable(SymbolCatalog.HasIndexPredicate).getHead() == (object)Globals.FALSE
                    ? env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals)
                    : env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(
                        env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(
                          env.lookupVariable(SymbolCatalog.MinusOperator).apply(
                            env.lookupVariable(SymbolCatalog.ForceType).apply(
                              env.lookupVariable(SymbolCatalog.IntegerTypeMarker).apply(Compound.nil, null, globals)
                                .crossCons(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.ParamsSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
                            .crossCons(((Sexp)LiteralCatalog.OneValue).crossCons(Compound.nil)), null, globals)
                          .crossCons(Compound.nil), null, globals)
                        .crossCons(Compound.nil), null, globals);
                // Builds funcall(target.Add or target.Insert, index arguments followed by the
                // constructor value); crossAppend splices the index segment in front of the
                // constructor.
                return funcall.apply(member.crossCons(indexArgs.crossAppend(env.lookupVariable(SymbolCatalog.ConstructorSymbol).crossCons(Compound.nil))), null, globals);
            }
        }

        /// <summary>
        /// Used when the statement already refers to the expression: creates a fresh variable name,
        /// queues two pre-statements through AddPreStats, and returns a reference to the variable
        /// as the expression's result.
        /// </summary>
        public Flowable EmitTempVarStatements(Environment env, Globals globals)
        {
            Flowable newVarName = env.lookupVariable(SymbolCatalog.GetNewVarName);
            // The one-element argument for GetNewVarName, holding TempCtrlVarText, is cached in a
            // static the first time it is needed.
            if ((object)LiteralCatalog.PendingCompoundA == null)
            {
                LiteralCatalog.PendingCompoundA = new Compound((Sexp)LiteralCatalog.TempCtrlVarText, Compound.nil);
            }
            ((Sexp)env.defineVariable(SymbolCatalog.TempVarName, newVarName.apply(LiteralCatalog.PendingCompoundA, null, globals))).forceAllSolutions();
            // AddPreStats is taken from StatementsControl through MUtils.the_sexecuting, once here
            // and again further down for the second statement.
            Flowable addPreStats = MUtils.the_sexecuting(SymbolCatalog.AddPreStats, env.lookupVariable(SymbolCatalog.StatementsControl));
            Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallMarker);
            Flowable dot = env.lookupVariable(SymbolCatalog.DotMarker);
            Flowable target = env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
            Flowable id = env.lookupVariable(SymbolCatalog.IdKeyword);
            Flowable methodName = (object)env.lookupVariable(SymbolCatalog.HasIndexPredicate).getHead() != (object)Globals.FALSE
                ? (Flowable)LiteralCatalog.InsertText
                : (Flowable)LiteralCatalog.AddText;
            Flowable member = dot.apply(target.crossCons(id.apply(methodName.crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            Flowable indexArgs = (object)env.lookupVariable(SymbolCatalog.HasIndexPredicate).getHead() == (object)Globals.FALSE
                ? env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals)
                : env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(
                    env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(
                      env.lookupVariable(SymbolCatalog.MinusOperator).apply(
                        env.lookupVariable(SymbolCatalog.ForceType).apply(
                          env.lookupVariable(SymbolCatalog.IntegerTypeMarker).apply(Compound.nil, null, globals)
                            .crossCons(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.ParamsSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
                        .crossCons(((Sexp)LiteralCatalog.OneValue).crossCons(Compound.nil)), null, globals)
                      .crossCons(Compound.nil), null, globals)
                    .crossCons(Compound.nil), null, globals);
            // Reference to the temporary, used as the value argument of the Add or Insert call in
            // place of the constructor.
            Flowable tempVarRef = env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.TempVarName).crossCons(Compound.nil), null, globals);
            // First queued statement: target.Add or target.Insert with the index arguments and the
            // temporary; the index rules match the inline branch of ExecuteTailBody.
            addPreStats.apply(funcall.apply(member.crossCons(indexArgs.crossAppend(tempVarRef.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
            // Second queued statement: DefMarker over the temporary name, ConstructorMarker of
            // CtrlName, and the constructor value.
            MUtils.the_sexecuting(SymbolCatalog.AddPreStats, env.lookupVariable(SymbolCatalog.StatementsControl))
              .apply(env.lookupVariable(SymbolCatalog.DefMarker).apply(
                  env.lookupVariable(SymbolCatalog.TempVarName).crossCons(
                    env.lookupVariable(SymbolCatalog.ConstructorMarker).apply(env.lookupVariable(SymbolCatalog.CtrlName).crossCons(Compound.nil), null, globals)
                      .crossCons(env.lookupVariable(SymbolCatalog.ConstructorSymbol).crossCons(Compound.nil))), null, globals)
                .crossCons(Compound.nil), null, globals).forceAllSolutions();
            // The returned identifier stands in for the original expression in the statement.
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.TempVarName).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Tries the statement shapes as interleaved alternatives: SetMarker here, then labels 10,
        /// 9 and 8 for CompoundAssignMarker, the DotAmpMarker form and the CallMarker form; every
        /// shape requires the expression bound to ExprSymbol to appear in a set position.
        /// </summary>
        public Flowable MatchAndInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable ht = null;
            ht = MatchFunctorPattern(exp, cframe, env, globals);
            return ht.interleave(new GenericPromise(this, 10, new object[] { exp, cframe, env, globals }));
        }

        /// <summary>
        /// Runs MatchSchArgs with a single SegmentPatternMatcher and passes each resulting frame
        /// through SchMatcherInternalFunction tagged with SchSymbol.
        /// </summary>
        public Flowable MatchArgumentsWithMatchers(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return new MatchSchArgs().apply(
                new SchMatcherFuncList(new SegmentPatternMatcher(env), (SchMatcherFuncList)null),
                exp, cframe, env, globals)
              .flatmap(new SchMatcherInternalFunction(SymbolCatalog.SchSymbol,
                new SchMatcherFuncList(new SegmentPatternMatcher(env), (SchMatcherFuncList)null), exp, env));
        }

        /// <summary>
        /// Same composition as MatchArgumentsWithMatchers but with SingleItemMatcher and the
        /// Sch2Symbol tag.
        /// </summary>
        public Flowable MatchSegmentArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return new MatchSchArgs().apply(
                new SchMatcherFuncList(new SingleItemMatcher(env), (SchMatcherFuncList)null),
                exp, cframe, env, globals)
              .flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch2Symbol,
                new SchMatcherFuncList(new SingleItemMatcher(env), (SchMatcherFuncList)null), exp, env));
        }

        /// <summary>
        /// Forwards to MatchFunctorBody.
        /// </summary>
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorBody(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts only a CompoundAssignMarker form; a null from wfeFunctorCheckExpression means
        /// failure, and otherwise its cdr is matched as the argument list.
        /// </summary>
        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CompoundAssignMarker)) != (object)null)
            {
                return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs exactly two arguments: the first is bound to Left, and the second must equal
        /// ExprSymbol's value as checked by ResolveMatchResult.
        /// </summary>
        public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (Flowable)Compound.nil))
            {
                cframe = cframe.addBinding(
                  new Binding(SymbolCatalog.Left, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            ;
            // After Left is consumed, the rest must hold exactly one element; (a e) matches, while
            // (a) and (a e f) do not.
            if (!((object)exp == (Flowable)Compound.nil || ((object)exp.cdr != (Flowable)Compound.nil)))
            {
                return ResolveMatchResult(BindMatchedItem(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Keeps matchresult only when the EqualPredicate check of Expr5Symbol against ExprSymbol
        /// is not FALSE, evaluating it in env extended by the candidate frame.
        /// </summary>
        public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable tmpret = BuildMatchPredicate(env.adjoin((Frame)matchresult), globals);
            if ((object)tmpret == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            // A singleton predicate result is the value itself, so it is compared directly with
            // FALSE; a longer stream is filtered value by value through label 7.
            if (tmpret.isSingletonStream())
            {
                return (object)tmpret == (object)Globals.FALSE ? (Flowable)KStream.theEmptyStream : matchresult;
            }
            Flowable aflow = tmpret;
            QueryStream c = this;
            int m = 7;
            return aflow.flatmap(
              new GenericInternalFunction(c, m, new object[] { matchresult })
            );
        }

        /// <summary>
        /// Compares the second assignment operand, bound as Expr5Symbol, with the expression
        /// closure 5 matched.
        /// </summary>
        public Flowable BuildMatchPredicate(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.Expr5Symbol).crossCons(env.lookupVariable(SymbolCatalog.ExprSymbol).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the candidate operand to Expr5Symbol so BuildMatchPredicate can read it from the
        /// environment.
        /// </summary>
        public Flowable BindMatchedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(
              new Binding(SymbolCatalog.Expr5Symbol, (Flowable)exp)
            );
        }

        /// <summary>
        /// Accepts only a SetMarker form, whose cdr is checked by MatchPatternArguments.
        /// </summary>
        public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.SetMarker)) != (object)null)
            {
                return MatchPatternArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same two-argument rule as MatchFunctorArguments, but the second argument is bound to
        /// Expr2Symbol and checked by ResolveMatchBranch.
        /// </summary>
        public Flowable MatchPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (Flowable)Compound.nil))
            {
                cframe = cframe.addBinding(
                  new Binding(SymbolCatalog.Left, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            ;
            if (!((object)exp == (Flowable)Compound.nil || ((object)exp.cdr != (Flowable)Compound.nil)))
            {
                return ResolveMatchBranch(BindBranchItem(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same filtering as ResolveMatchResult, using BuildBranchPredicate and continuation label
        /// 6.
        /// </summary>
        public Flowable ResolveMatchBranch(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable tmpret = BuildBranchPredicate(env.adjoin((Frame)matchresult), globals);
            if ((object)tmpret == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            if (tmpret.isSingletonStream())
            {
                return (object)tmpret == (object)Globals.FALSE ? (Flowable)KStream.theEmptyStream : matchresult;
            }
            Flowable aflow = tmpret;
            QueryStream c = this;
            int m = 6;
            return aflow.flatmap(
              new GenericInternalFunction(c, m, new object[] { matchresult })
            );
        }

        /// <summary>
        /// Compares Expr2Symbol, the right side of a SetMarker form, with ExprSymbol.
        /// </summary>
        public Flowable BuildBranchPredicate(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.Expr2Symbol).crossCons(env.lookupVariable(SymbolCatalog.ExprSymbol).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the candidate right-hand side to Expr2Symbol for the predicate.
        /// </summary>
        public Flowable BindBranchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(
              new Binding(SymbolCatalog.Expr2Symbol, (Flowable)exp)
            );
        }

        /// <summary>
        /// Reshapes the constructor value: a NewMarker form headed by a ConstructorMarker element
        /// keeps its name and extra arguments, a nil constructor falls back to
        /// ToolStripSeparatorType, and any other value leaves the variables unchanged and yields
        /// nil.
        /// </summary>
        public Flowable RunDefinitionBody(Environment env, Globals globals)
        {
            Sexp constructor = env.lookupVariable(SymbolCatalog.ConstructorSymbol).getHead();
            Flowable aframe = null;
            // The first branch needs the frame from MatchDefinitionHead, which binds NameSymbol
            // and Rest.
            if ((object)(aframe = MatchDefinitionHead(constructor, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)aframe.getHead());
                return AssignAndApplyResult(env, globals);
            }
            else if ((object)(aframe = CheckEmptyRemainder(constructor, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                // Reached only when the constructor value is Compound.nil itself;
                // CheckEmptyRemainder returns the empty frame in that case.
                env = env.adjoin((Frame)aframe.getHead());
                return ExecuteAssignmentBranch(env, globals);
            }
            else
            {
                // Neither shape matched, so ConstructorSymbol and CtrlName keep the values
                // ExecuteMainBody gave them.
                return Compound.nil;
            }
        }

        /// <summary>
        /// Handles a nil constructor: sets CtrlName to ToolStripSeparatorType and rebuilds
        /// ConstructorSymbol as NewMarker over ConstructorMarker of that name followed by the
        /// initializers.
        /// </summary>
        public Flowable ExecuteAssignmentBranch(Environment env, Globals globals)
        {
            // CtrlName must be set first because the next line reads it back to build the
            // ConstructorMarker form.
            env.setVariable(SymbolCatalog.CtrlName, (Flowable)LiteralCatalog.ToolStripSeparatorType).forceAllSolutions();
            return env.setVariable(SymbolCatalog.ConstructorSymbol, env.lookupVariable(SymbolCatalog.NewMarker).apply(env.lookupVariable(SymbolCatalog.ConstructorMarker).apply(env.lookupVariable(SymbolCatalog.CtrlName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Initializers).crossAppend(Compound.nil)), null, globals));
        }

        /// <summary>
        /// Succeeds with the unchanged frame only when expr is Compound.nil; any other value gives
        /// the empty stream.
        /// </summary>
        public Flowable CheckEmptyRemainder(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)expr == (Flowable)Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }

        /// <summary>
        /// Sets CtrlName to the matched NameSymbol and rebuilds ConstructorSymbol as NewMarker over
        /// ConstructorMarker(name), then the original extra arguments in Rest, then the
        /// initializers.
        /// </summary>
        public Flowable AssignAndApplyResult(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.CtrlName, env.lookupVariable(SymbolCatalog.NameSymbol)).forceAllSolutions();
            // Rest comes before Initializers, so for a matched form with extra arguments (a b) and
            // initializers (i j) the argument order is a, b, i, j.
            return env.setVariable(SymbolCatalog.ConstructorSymbol, env.lookupVariable(SymbolCatalog.NewMarker).apply(env.lookupVariable(SymbolCatalog.ConstructorMarker).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(env.lookupVariable(SymbolCatalog.Initializers).crossAppend(Compound.nil))), null, globals));
        }

        /// <summary>
        /// Accepts only a NewMarker form; its arguments go to MatchDefinitionArguments.
        /// </summary>
        public Flowable MatchDefinitionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.NewMarker)) != (object)null)
            {
                return MatchDefinitionArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument must be a ConstructorMarker form with one name; each frame from that
        /// match is then passed to label 5 together with the remaining arguments.
        /// </summary>
        public Flowable MatchDefinitionArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (Flowable)Compound.nil))
            {
                Flowable aflow = MatchDefinitionFunctor(exp.car, cframe, env, globals);
                QueryStream c = this;
                int m = 5;
                return aflow.flatmap(
                  new GenericInternalFunction(c, m, new object[] { exp.cdr, env, globals })
                );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Forwards the remaining arguments so they are bound as one segment.
        /// </summary>
        public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegmentValue(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a segment from exp to the end of the list; with no remaining arguments the
        /// segment is empty, and iseg is not read.
        /// </summary>
        public Flowable BindTailSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(
              new Binding(SymbolCatalog.Rest, (Flowable)new SegmentAtom(exp, Compound.nil))
            );
        }

        /// <summary>
        /// Accepts only a ConstructorMarker form; its arguments must hold the single name.
        /// </summary>
        public Flowable MatchDefinitionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ConstructorMarker)) != (object)null)
            {
                return BindDefinitionName(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one argument is allowed; it is bound to NameSymbol, and zero or two or more give
        /// the empty stream.
        /// </summary>
        public Flowable BindDefinitionName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (Flowable)Compound.nil || ((object)exp.cdr != (Flowable)Compound.nil)))
            {
                cframe = cframe.addBinding(
                  new Binding(SymbolCatalog.NameSymbol, (Flowable)exp.car)
                );
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Pads ParamsSymbol with DefaultValueMarker entries, the count coming from FillSegment
        /// over the DashOperator result for the lengths of ParamFunctions and ParamsSymbol, resets
        /// CurrentIndex to ZeroValue, then maps closure 6 over ParamFunctions and flattens the
        /// per-function results into one segment of initializers.
        /// </summary>
        public Flowable RewriteExpressionBinding(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.ParamsSymbol,
              env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(
                env.lookupVariable(SymbolCatalog.ParamsSymbol).crossAppend(
                  env.lookupVariable(SymbolCatalog.FillSegment).apply(
                    env.lookupVariable(SymbolCatalog.DashOperator).apply(
                      env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.ParamFunctions).crossCons(Compound.nil), null, globals)
                        .crossCons(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.ParamsSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
                    .crossCons(env.lookupVariable(SymbolCatalog.DefaultValueMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)
                  .crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.CurrentIndex, (Flowable)LiteralCatalog.ZeroValue)).forceAllSolutions();
            // Closure 6 is built over this env so it can read the padded ParamsSymbol and update
            // CurrentIndex; each mapped call may return a segment, which SegmentFlatten merges.
            return env.lookupVariable(SymbolCatalog.SegmentFlatten).apply(env.lookupVariable(SymbolCatalog.MapSegment).apply(new QueryStream(6, env, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamFunctions).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Succeeds only for a one-element list, binding that element to FuncSymbol.
        /// </summary>
        public Flowable BindSingleElement(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((object)exp == (Flowable)Compound.nil || ((object)exp.cdr != (Flowable)Compound.nil)))
            {
                frame = frame.addBinding(
                  new Binding(SymbolCatalog.FuncSymbol, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Per-function step of the initializer map: advances CurrentIndex, reads the parameter at
        /// that position, and applies the function to it unless the function value is null.
        /// </summary>
        public Flowable ApplyElementSubstitution(Environment env, Globals globals)
        {
            // CurrentIndex is incremented before it is read, so starting from ZeroValue the first
            // mapped function uses position 1, the second position 2, and so on.
            env.setVariable(SymbolCatalog.CurrentIndex, env.lookupVariable(SymbolCatalog.PlusOperator).apply(env.lookupVariable(SymbolCatalog.CurrentIndex).crossCons(((Sexp)LiteralCatalog.OneValue).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.CurrentParam, env.lookupVariable(SymbolCatalog.SegmentRef).apply(env.lookupVariable(SymbolCatalog.CurrentIndex).crossCons(env.lookupVariable(SymbolCatalog.ParamsSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // When NullPredicate reports the function as null, an empty segment is returned, so
            // that position contributes no initializer after flattening.
            return (object)env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.FuncSymbol).crossCons(Compound.nil), null, globals).getHead() == (object)Globals.FALSE
                ? env.lookupVariable(SymbolCatalog.FuncSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentParam).crossCons(Compound.nil), null, globals)
                : env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Gives the parameter list: CallParams as it is when it holds a SegmentAtom, otherwise an
        /// empty segment.
        /// </summary>
        public Flowable ResolveEnvironmentValue(Environment env, Globals globals)
        {
            Sexp callParams = env.lookupVariable(SymbolCatalog.CallParams).getHead();
            Flowable aframe = null;
            // MatchSegmentAtom also binds the segment's contents to SymbolS, but only CallParams
            // itself is returned.
            if ((object)(aframe = MatchSegmentAtom(callParams, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)aframe.getHead());
                return env.lookupVariable(SymbolCatalog.CallParams);
            }
            else
            {
                // CallParams is not a segment, so an empty frame is adjoined and an empty
                // SegmentSymbol value is produced.
                aframe = PairFrame.nil;
                env = env.adjoin((Frame)aframe.getHead());
                return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
            }
        }

        /// <summary>
        /// Succeeds only for a SegmentAtom, whose contents are then bound as a segment.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return BindSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Forwards the segment contents so they are bound as one whole segment.
        /// </summary>
        public Flowable BindSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentValueCore(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SymbolS to a segment covering the whole list; iseg is not read.
        /// </summary>
        public Flowable BindSegmentValueCore(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(
              new Binding(SymbolCatalog.SymbolS, (Flowable)new SegmentAtom(exp, Compound.nil))
            );
        }

        /// <summary>
        /// Matches the expression against its accepted shapes, then adds ExprSymbol to every
        /// resulting frame through label 4.
        /// </summary>
        public Flowable MatchExpressionResult(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable aflow = MatchAndInterleaveExpression(exp, cframe, env, globals);
            QueryStream c = this;
            int m = 4;
            return aflow.flatmap(
              new GenericInternalFunction(c, m, new object[] { exp, env, globals })
            );
        }

        /// <summary>
        /// Binds the whole original expression to ExprSymbol.
        /// </summary>
        public Flowable BindTemplateItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(
              new Binding(SymbolCatalog.ExprSymbol, (Flowable)exp)
            );
        }

        /// <summary>
        /// Tries a plain DotAmpMarker form first and interleaves it with label 3, the CallMarker
        /// form whose head is a DotAmpMarker form.
        /// </summary>
        public Flowable MatchAndInterleaveExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable ht = null;
            ht = MatchTemplateHead(exp, cframe, env, globals);
            return ht.interleave(new GenericPromise(this, 3, new object[] { exp, cframe, env, globals }));
        }

        /// <summary>
        /// Forwards to MatchFunctorList.
        /// </summary>
        public Flowable MatchWithCompoundHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts only a CallMarker form; its elements go to MatchListElements.
        /// </summary>
        public Flowable MatchFunctorList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CallMarker)) != (object)null)
            {
                return MatchListElements(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first element must match MatchTemplateFunctor, which binds XSymbol; each frame then
        /// continues with the rest of the list through label 2.
        /// </summary>
        public Flowable MatchListElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (Flowable)Compound.nil))
            {
                Flowable aflow = MatchTemplateFunctor(exp.car, cframe, env, globals);
                QueryStream c = this;
                int m = 2;
                return aflow.flatmap(
                  new GenericInternalFunction(c, m, new object[] { exp.cdr, env, globals })
                );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The next element must be a ParamListMarker form, whose arguments become CallParams; each
        /// frame continues through label 1 with whatever elements follow.
        /// </summary>
        public Flowable MatchCompoundElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (Flowable)Compound.nil))
            {
                Flowable aflow = MatchSymbolFunctor(exp.car, cframe, env, globals);
                QueryStream c = this;
                int m = 1;
                return aflow.flatmap(
                  new GenericInternalFunction(c, m, new object[] { exp.cdr, env, globals })
                );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts MatchOptionalElements with the current list as both position and segment start.
        /// </summary>
        public Flowable BindCompoundSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchOptionalElements(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the remaining elements with PassThroughFrame, which always returns the frame it is
        /// given, so any trailing elements are accepted and the frame is returned once the list is
        /// used up.
        /// </summary>
        public Flowable MatchOptionalElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmpret = null;
            Frame tmp_cframe = cframe;
            // Each passing element advances exp; the loop ends when exp reaches Compound.nil.
            while (!((object)exp == (Flowable)Compound.nil))
            {
                if ((object)(tmpret = PassThroughFrame(exp.car, tmp_cframe, env, globals)) != (object)KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A singleton result keeps the loop going with its frame; several frames hand
                    // the rest of the walk to label 0, one continuation per frame.
                    if (tmpret.isSingletonStream())
                    {
                        tmp_cframe = (Frame)tmpret.getHead();
                    }
                    else
                    {
                        Flowable aflow = tmpret;
                        QueryStream c = this;
                        int m = 0;
                        return aflow.flatmap(
                          new GenericInternalFunction(c, m, new object[] { exp, iseg, env, globals })
                        );
                    }
                }
                else
                {
                    // A failed element ends the walk; CheckEndOfCompound then fails unless no
                    // elements remain.
                    return CheckEndOfCompound(exp, cframe, env, globals);
                }
            }
            // The list is used up, so CheckEndOfCompound returns the frame.
            return CheckEndOfCompound(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts any element and leaves the frame unchanged.
        /// </summary>
        public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Succeeds with cframe only when every element has been consumed.
        /// </summary>
        public Flowable CheckEndOfCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (Flowable)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a ParamListMarker form; its arguments become the CallParams segment.
        /// </summary>
        public Flowable MatchSymbolFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListMarker)) != (object)null)
            {
                return MatchSymbolArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Forwards the argument list so it is bound as one segment.
        /// </summary>
        public Flowable MatchSymbolArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSymbolSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds CallParams to a segment covering all the ParamListMarker arguments, which may be
        /// empty; iseg is not read.
        /// </summary>
        public Flowable BindSymbolSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(
              new Binding(SymbolCatalog.CallParams, (Flowable)new SegmentAtom(exp, Compound.nil))
            );
        }

        /// <summary>
        /// Accepts only a DotAmpMarker form as the head element of a CallMarker form.
        /// </summary>
        public Flowable MatchTemplateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotAmpMarker)) != (object)null)
            {
                return MatchTemplateArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two arguments and binds the first to XSymbol; the second is not checked
        /// or bound.
        /// </summary>
        public Flowable MatchTemplateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(
                  new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same check as MatchTemplateFunctor, applied here to the whole expression.
        /// </summary>
        public Flowable MatchTemplateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotAmpMarker)) != (object)null)
            {
                return MatchTemplatePair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same rule as MatchTemplateArguments: exactly two arguments, the first bound to XSymbol.
        /// </summary>
        public Flowable MatchTemplatePair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(
                  new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Closure 3 captures env, which here holds only the empty frame from closure 2's call.
        /// </summary>
        public Flowable CreateMatchClosure(Environment env, Globals globals)
        {
            return new QueryStream(3, env, globals);
        }

        /// <summary>
        /// Succeeds only for exactly two arguments, binding the first to Owner and the second to
        /// ParamsSymbol.
        /// </summary>
        public Flowable BindPairOfArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(
                  new Binding(SymbolCatalog.Owner, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(
                  new Binding(SymbolCatalog.ParamsSymbol, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Closure 3's body; it only forwards to ExpandTemplate.
        /// </summary>
        public Flowable EvaluateTemplateResult(Environment env, Globals globals)
        {
            return ExpandTemplate(env, globals);
        }

        /// <summary>
        /// Chooses the created type: with at least four parameters, GetToolbarButtonTypeGivenStyle
        /// decides from the fourth parameter and Owner; otherwise a NewMarker form for
        /// ToolStripButtonType with a ParamMarker argument is returned.
        /// </summary>
        public Flowable ExpandTemplate(Environment env, Globals globals)
        {
            Sexp parameters = env.lookupVariable(SymbolCatalog.ParamsSymbol).getHead();
            Flowable aframe = null;
            // Only a SegmentAtom with four or more elements matches; for parameters (a b c d e),
            // P4 is d and Rest is (e).
            if ((object)(aframe = MatchSegmentCandidate(parameters, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)aframe.getHead());
                // Only P4 and Owner are passed on; P1 to P3 and Rest are bound but not read here.
                return env.lookupVariable(SymbolCatalog.GetToolbarButtonTypeGivenStyle).apply(env.lookupVariable(SymbolCatalog.P4Symbol).crossCons(env.lookupVariable(SymbolCatalog.Owner).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                // Too few parameters or a value that is not a segment: an empty frame is adjoined
                // and the default construction is built.
                aframe = PairFrame.nil;
                env = env.adjoin((Frame)aframe.getHead());
                Flowable newMarker = env.lookupVariable(SymbolCatalog.NewMarker);
                Flowable constructorMarker = env.lookupVariable(SymbolCatalog.ConstructorMarker);
                // The argument list holding ToolStripButtonType is built once and cached in a
                // static.
                if ((object)LiteralCatalog.PendingCompoundC == null)
                {
                    LiteralCatalog.PendingCompoundC = new Compound((Sexp)LiteralCatalog.ToolStripButtonType, Compound.nil);
                }
                return newMarker.apply(constructorMarker.apply(LiteralCatalog.PendingCompoundC, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
            }
        }

        /// <summary>
        /// Succeeds only for a SegmentAtom, whose contents are then split by BindTemplateSegment.
        /// </summary>
        public Flowable MatchSegmentCandidate(Sexp exp, Frame frame, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return BindTemplateSegment(((SegmentAtom)exp).segmentValue(), frame, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first four elements to P1 to P4 and the remainder to Rest; any list shorter
        /// than four gives the empty stream.
        /// </summary>
        public Flowable BindTemplateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (Flowable)Compound.nil))
            {
                cframe = cframe.addBinding(
                  new Binding(SymbolCatalog.P1Symbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            ;
            if (!((object)exp == (Flowable)Compound.nil))
            {
                cframe = cframe.addBinding(
                  new Binding(SymbolCatalog.P2Symbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            ;
            if (!((object)exp == (Flowable)Compound.nil))
            {
                cframe = cframe.addBinding(
                  new Binding(SymbolCatalog.P3Symbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            ;
            if (!((object)exp == (Flowable)Compound.nil))
            {
                cframe = cframe.addBinding(
                  new Binding(SymbolCatalog.P4Symbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            ;
            // After four elements exp is the remaining tail, so exactly four parameters leave Rest
            // as an empty segment.
            return BindSegmentRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a segment from exp to the end of the list; iseg is not read.
        /// </summary>
        public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(
              new Binding(SymbolCatalog.Rest, (Flowable)new SegmentAtom(exp, Compound.nil))
            );
        }

        /// <summary>
        /// Succeeds only for a one-element list, binding it to CtrlName for closure 1.
        /// </summary>
        public Flowable BindSingleArgumentPattern(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((object)exp == (Flowable)Compound.nil || ((object)exp.cdr != (Flowable)Compound.nil)))
            {
                frame = frame.addBinding(
                  new Binding(SymbolCatalog.CtrlName, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Closure 1 captures env with CtrlName bound from closure 0's argument.
        /// </summary>
        public Flowable CreateFirstClosure(Environment env, Globals globals)
        {
            return new QueryStream(1, env, globals);
        }

        /// <summary>
        /// Same shape as BindPairOfArguments: exactly two arguments bound to Owner and
        /// ParamsSymbol.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(
                  new Binding(SymbolCatalog.Owner, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(
                  new Binding(SymbolCatalog.ParamsSymbol, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds NewMarker over ConstructorMarker(CtrlName) and a ParamMarker value; the Owner and
        /// ParamsSymbol bindings are not read.
        /// </summary>
        public Flowable ExpandSingleTemplate(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.NewMarker).apply(env.lookupVariable(SymbolCatalog.ConstructorMarker).apply(env.lookupVariable(SymbolCatalog.CtrlName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
        }
        #endregion continuations_and_calls_functions

        /// <summary>
        /// Matches a CallMarker form whose ParamListMarker argument list contains an element equal
        /// to ExprSymbol's value, binding the elements before it as SymbolS1 and after it as
        /// SymbolS2.
        /// </summary>
        [System.Serializable]
        public class SegmentPatternMatcher : SchMatcherFunc
        {
            private Environment env = null;

            public SegmentPatternMatcher(Environment e)
            {
                env = e;
            }

            /// <summary>
            /// Entry point through match: the statement must be a CallMarker form.
            /// </summary>
            public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CallMarker)) != (object)null)
                {
                    return MatchPatternArgs(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Needs exactly two arguments: the first is bound to Functor, and the second must be a
            /// ParamListMarker form.
            /// </summary>
            public Flowable MatchPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!((object)exp == (Flowable)Compound.nil))
                {
                    cframe = cframe.addBinding(
                      new Binding(SymbolCatalog.Functor, (Flowable)exp.car));
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                ;
                // After Functor is consumed, exactly one element may remain; (f p) passes, while
                // (f) and (f p q) fail.
                if (!((object)exp == (Flowable)Compound.nil || ((object)exp.cdr != (Flowable)Compound.nil)))
                {
                    return MatchPatternFunctor(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Accepts only a ParamListMarker form; its arguments are scanned for the expression.
            /// </summary>
            public Flowable MatchPatternFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListMarker)) != (object)null)
                {
                    return MatchPatternTail(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Starts the scan with the whole argument list as both position and segment start.
            /// </summary>
            public Flowable MatchPatternTail(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return BindPatternSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Scans positions from exp onward: SymbolS1 spans from iseg to the current position,
            /// and the first position whose element equals ExprSymbol returns its frames
            /// interleaved with a promise (label 2) that resumes the scan one element later, so
            /// every matching position is found; for arguments (a E b) the first solution has
            /// SymbolS1 = (a) and SymbolS2 = (b).
            /// </summary>
            public Flowable BindPatternSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                Frame startFrame = cframe;
                Flowable ht = null;
                // This SegmentAtom is shared with the frame and moved by setEnd as the scan
                // advances; resuming through label 2 creates a new one, so frames already returned
                // are not changed further.
                SegmentAtom segment = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(
                  new Binding(SymbolCatalog.SymbolS1, (Flowable)segment)
                );
                while (!((object)exp == (Flowable)Compound.nil))
                {
                    // cframe already holds SymbolS1; the resumed scan starts from startFrame so
                    // SymbolS1 is not bound twice.
                    if ((object)(ht = MatchPatternList(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
                    {
                        return ht.interleave(
                          new GenericPromise(this, 2, new object[] { exp, iseg, startFrame, env, globals })
                        );
                    }
                    // The element did not match; advancing exp and the segment end adds it to
                    // SymbolS1.
                    exp = exp.cdr;
                    segment.setEnd(exp);
                }
                // exp is nil here, so this yields the empty stream: no position matched.
                return MatchPatternList(exp, cframe, env, globals);
            }

            /// <summary>
            /// The element at exp is bound to Expr3Symbol and checked against ExprSymbol; each
            /// passing frame then binds the rest of the list through label 1.
            /// </summary>
            public Flowable MatchPatternList(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!((object)exp == (Flowable)Compound.nil))
                {
                    Flowable aflow = ResolveSegmentPattern(BindPatternHead(exp.car, cframe, env, globals), env, globals);
                    return aflow.flatmap(
                      new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })
                    );
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Forwards the tail so it is bound as one segment.
            /// </summary>
            public Flowable BindPatternSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return BindPatternSegmentValue(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Binds SymbolS2 to the elements after the matched one, which may be empty; iseg is
            /// not read.
            /// </summary>
            public Flowable BindPatternSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe.addBinding(
                  new Binding(SymbolCatalog.SymbolS2, (Flowable)new SegmentAtom(exp, Compound.nil))
                );
            }

            /// <summary>
            /// Keeps matchresult only when EqualPredicate of Expr3Symbol and ExprSymbol is not
            /// FALSE, using the same singleton test as the outer class and label 0 for multi-valued
            /// results.
            /// </summary>
            public Flowable ResolveSegmentPattern(Flowable matchresult, Environment env, Globals globals)
            {
                if ((object)matchresult == (object)KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable tmpret = BuildSegmentPredicate(env.adjoin((Frame)matchresult), globals);
                if ((object)tmpret == (object)KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                if (tmpret.isSingletonStream())
                {
                    return (object)tmpret == (object)Globals.FALSE ? (Flowable)KStream.theEmptyStream : matchresult;
                }
                return tmpret.flatmap(
                  new GenericInternalFunction(this, 0, new object[] { matchresult })
                );
            }

            /// <summary>
            /// Compares the scanned element, bound as Expr3Symbol, with ExprSymbol.
            /// </summary>
            public Flowable BuildSegmentPredicate(Environment env, Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.Expr3Symbol).crossCons(env.lookupVariable(SymbolCatalog.ExprSymbol).crossCons(Compound.nil)), null, globals);
            }

            /// <summary>
            /// Binds the scanned element to Expr3Symbol for the predicate.
            /// </summary>
            public Flowable BindPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return cframe.addBinding(
                  new Binding(SymbolCatalog.Expr3Symbol, (Flowable)exp)
                );
            }

            /// <summary>
            /// Continuations for this matcher; the labels are its own and separate from
            /// QueryStream's.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable tmpret = null;
                switch (label)
                {
                    // Resumes the scan one element past the last match, keeping the original
                    // segment start and the frame without SymbolS1.
                    case 2:
                        tmpret = BindPatternSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        break;
                    // After the element matched, binds the rest of the argument list to SymbolS2.
                    case 1:
                        tmpret = BindPatternSegmentPair((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    // Predicate filter: a non-FALSE value keeps the saved frame, and FALSE drops
                    // it.
                    case 0:
                        if ((object)arg != (object)Globals.FALSE)
                        {
                            tmpret = (Flowable)state[0];
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                        break;
                }
                return tmpret;
            }

            /// <summary>
            /// Called through SchMatcherFunc; starts at the CallMarker check.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchFunctorExpression(exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Matches a DotAmpMarker form with exactly two arguments whose first argument equals
        /// ExprSymbol's value.
        /// </summary>
        [System.Serializable]
        public class SingleItemMatcher : SchMatcherFunc
        {
            private Environment env = null;

            public SingleItemMatcher(Environment e)
            {
                env = e;
            }

            /// <summary>
            /// Accepts only a DotAmpMarker form; its arguments go to MatchSingleArguments.
            /// </summary>
            public Flowable MatchSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotAmpMarker)) != (object)null)
                {
                    return MatchSingleArguments(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The first argument is bound to Expr4Symbol and checked against ExprSymbol; each
            /// passing frame then goes to label 1 with the remaining arguments.
            /// </summary>
            public Flowable MatchSingleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!((object)exp == (Flowable)Compound.nil))
                {
                    Flowable aflow = ResolveSingleMatch(BindSingleMatchItem(exp.car, cframe, env, globals), env, globals);
                    return aflow.flatmap(
                      new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })
                    );
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Succeeds with the frame only when exactly one argument remains after the matched
            /// one, so the form has two arguments in all.
            /// </summary>
            public Flowable ReturnSingleMatchFrame(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!((object)exp == (Flowable)Compound.nil || ((object)exp.cdr != (Flowable)Compound.nil)))
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Same filtering as the other resolvers, using BuildSingleMatchPredicate and label 0.
            /// </summary>
            public Flowable ResolveSingleMatch(Flowable matchresult, Environment env, Globals globals)
            {
                if ((object)matchresult == (object)KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable tmpret = BuildSingleMatchPredicate(env.adjoin((Frame)matchresult), globals);
                if ((object)tmpret == (object)KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                if (tmpret.isSingletonStream())
                {
                    return (object)tmpret == (object)Globals.FALSE ? (Flowable)KStream.theEmptyStream : matchresult;
                }
                return tmpret.flatmap(
                  new GenericInternalFunction(this, 0, new object[] { matchresult })
                );
            }

            /// <summary>
            /// Compares Expr4Symbol, the first DotAmpMarker argument, with ExprSymbol.
            /// </summary>
            public Flowable BuildSingleMatchPredicate(Environment env, Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.Expr4Symbol).crossCons(env.lookupVariable(SymbolCatalog.ExprSymbol).crossCons(Compound.nil)), null, globals);
            }

            /// <summary>
            /// Binds the first argument to Expr4Symbol for the predicate.
            /// </summary>
            public Flowable BindSingleMatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return cframe.addBinding(
                  new Binding(SymbolCatalog.Expr4Symbol, (Flowable)exp)
                );
            }

            /// <summary>
            /// Continuations for this matcher: label 1 checks the argument count, and label 0
            /// filters predicate values.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable tmpret = null;
                switch (label)
                {
                    case 1:
                        tmpret = ReturnSingleMatchFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    case 0:
                        if ((object)arg != (object)Globals.FALSE)
                        {
                            tmpret = (Flowable)state[0];
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                        break;
                }
                return tmpret;
            }

            /// <summary>
            /// Called through SchMatcherFunc; starts at the DotAmpMarker check.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchSingleFunctor(exp, cframe, env, globals);
            }
        }
    }
}
