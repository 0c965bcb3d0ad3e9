/*
 * Matches one call expression against two shapes and builds a replacement expression for the first
 * shape that fits. apply binds the incoming arguments under SymbolCatalog.ExpressionSymbol.
 * EvaluateClauses then tries the one-parameter shape through the ScanFirstClause chain and, only
 * if that yields no frame, the two- or three-parameter shape through the ScanClauseList chain.
 * Each matcher step returns either a Frame of bindings or KStream.theEmptyStream, and steps are
 * joined by flatmap continuations whose numeric labels call routes to the next step. The chosen
 * builder logs a warning, then assembles an assignment to the target's SelectionStart member from
 * a call to its Find member, with an extra options argument in the second shape.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// Closure atom that declares no fields of its own; all matching state travels in Frame values
    /// and in the state arrays of the continuations.
    /// </summary>
    [System.Serializable]
    public class RichTextLib_RichTextBox_UpTo : ClosureAtom
    {
        public RichTextLib_RichTextBox_UpTo(Environment env) : 
                base(env)
        {
        }

        /// <summary>
        /// mmpat matches args against a pattern that binds ExpressionSymbol on top of this.env, and
        /// the environment it returns carries that binding into EvaluateClauses.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);
            return this.EvaluateClauses(env, globals);
        }

        public Flowable EvaluateClauses(Environment env, Globals globals)
        {
            // getHead takes the first element of the bound value, so only that one expression is
            // examined.
            Sexp term = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
            Flowable res = null;
            // Both matchers start from the empty PairFrame.nil, so bindings made during the first
            // attempt never carry into the second.
            Frame cframe = PairFrame.nil;
            // The first shape needs a parameter list with exactly one entry. On a match only the
            // head frame of the result stream is adjoined, so any further solutions are ignored.
            if ((res = this.ScanFirstClause(term, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) res.getHead());
                return this.EvaluateConsequent(env, globals);
            }
            else
            {
                // Reached only when the one-parameter shape failed. This shape accepts parameter
                // lists of two or three entries, e.g. (s, f) or (s, f, o).
                if ((res = this.ScanClauseList(term, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame) res.getHead());
                    return this.EvaluateElseClause(env, globals);
                }
                else
                {
                    res = PairFrame.nil;
                    // Neither shape matched, for example because the parameter list has four
                    // entries, so Compound.nil is returned instead of a rewritten expression.
                    return Compound.nil;
                }
            }
        }

        /// <summary>
        /// Builds the same assignment as EvaluateConsequent, but passes a third argument to the
        /// Find call that is derived from the value bound to ForSymbol.
        /// </summary>
        public Flowable EvaluateElseClause(Environment env, Globals globals)
        {
            // This warning argument list is shared with EvaluateConsequent through
            // RichTextMappings.CompoundMap001. Whichever builder runs first creates it, and later
            // calls reuse the same object.
            Compound warningArgs = RichTextMappings.CompoundMap001;
            if (warningArgs == null)
            {
                warningArgs = new Compound((Sexp) RichTextMappings.UpToName, new Compound((Sexp) RichTextMappings.SelectionStartName, 
                            (Compound) Compound.nil));
                RichTextMappings.CompoundMap001 = warningArgs;
            }
            // forceAllSolutions consumes every solution of the logging call at this point; its
            // result is discarded, so the call is kept only for its effect.
            env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi).apply(warningArgs, (Flowable) null, globals).forceAllSolutions();
            Compound selectionStartArgs = RichTextMappings.CompoundMap030;
            if (selectionStartArgs == null)
            {
                selectionStartArgs = new Compound((Sexp) RichTextMappings.SelectionStartName, (Compound) Compound.nil);
                RichTextMappings.CompoundMap030 = selectionStartArgs;
            }
            Compound findArgs = RichTextMappings.CompoundMap013;
            if (findArgs == null)
            {
                findArgs = new Compound((Sexp) RichTextMappings.FindName, (Compound) Compound.nil);
                RichTextMappings.CompoundMap013 = findArgs;
            }
            // Target member expression: DotKeyword applied to ArrowResSymbol of the bound X and to
            // an IdKeyword of SelectionStartName. It becomes the left side of the final
            // assignment.
            Flowable selectionStart = env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowResSymbol)
                        .apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals)
                        .crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(selectionStartArgs, (Flowable) null, globals)
                            .crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            // Same construction with FindName instead, giving the member that FuncallKeyword will
            // call.
            Flowable findMember = env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowResSymbol)
                        .apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals)
                        .crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(findArgs, (Flowable) null, globals)
                            .crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            // Wraps the value bound to StrSymbol in ForceType with a String marker, making it the
            // first argument of the Find call.
            Flowable searchText = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringMarker)
                        .apply((Compound) Compound.nil, (Flowable) null, globals)
                        .crossCons(env.lookupVariable(SymbolCatalog.StrSymbol).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            // Computes the options argument in stages. EqualQuerySymbol compares the ForSymbol
            // value with TRUE. Label 5 (ResolveFalseCondition) turns a FALSE answer into a second
            // comparison against the default value. The resulting constant goes to
            // ifinternalfunction with labels 68 and 67, which ifmethod resolves. Trace: a
            // ForSymbol value equal to TRUE gives a non-FALSE constant, and ResolveFalseCondition
            // passes it through unchanged.
            Flowable options = env.lookupVariable(SymbolCatalog.EqualQuerySymbol).apply(env.lookupVariable(SymbolCatalog.ForSymbol)
                        .crossCons(((Sexp) Globals.TRUE).crossCons((Flowable) Compound.nil)), (Flowable) null, globals)
                        .flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }))
                        .flatmap(new ifinternalfunction(68, 67, this, env, globals));
            // Result is AssignKeyword(selectionStart, FuncallKeyword(findMember, searchText,
            // options)); each crossCons chain ends in Compound.nil to form a proper argument list.
            return env.lookupVariable(SymbolCatalog.AssignKeyword).apply(selectionStart.crossCons(env.lookupVariable(SymbolCatalog.FuncallKeyword)
                        .apply(findMember.crossCons(searchText.crossCons(options.crossCons((Flowable) Compound.nil))), (Flowable) null, globals)
                        .crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
        }

        /// <summary>
        /// Continuation for label 5, which receives the result of the TRUE comparison. A symbolic
        /// result means the condition could not be folded to a constant, and it aborts with
        /// UnknownErrorException. FALSE triggers a second comparison of the ForSymbol value against
        /// DefaultValueMarker, whose result goes through label 4. Any other constant is returned as
        /// is.
        /// </summary>
        public Flowable ResolveFalseCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.EqualQuerySymbol).apply(env.lookupVariable(SymbolCatalog.ForSymbol).crossCons(env.lookupVariable(SymbolCatalog.DefaultValueMarker).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals }));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Continuation for label 4, applying the same constant check to the default-value
        /// comparison. FALSE and every other constant come back unchanged, so its only effect is
        /// rejecting symbolic results.
        /// </summary>
        public Flowable SelectConstantBranch(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Entry point of the second shape. The outer functor must be CallMarker, and its argument
        /// list (cdr) goes to ProcessClauseList; any other functor yields the empty stream.
        /// </summary>
        public Flowable ScanClauseList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.CallMarker)) != null)
            {
                return this.ProcessClauseList(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first call argument against the DotMarker pattern. Label 3 then continues
        /// with the remaining arguments in the frame that pattern produced. An empty argument list
        /// fails.
        /// </summary>
        public Flowable ProcessClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return this.ScanLengthClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3,
                                new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The second call argument must be a ParamListMarker form. Label 2 then binds whatever
        /// arguments follow it.
        /// </summary>
        public Flowable ProcessSecondClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return this.ScanPairClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2,
                                new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 2 target: the call arguments left after the parameter list, possibly none, are
        /// bound as one segment.
        /// </summary>
        public Flowable BeginRemainingChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindRemainingSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds PlainSSymbol to a SegmentAtom over exp and returns the extended frame itself as a
        /// single-solution result; e.g. remaining arguments (a b) bind PlainSSymbol to the segment
        /// a b.
        /// </summary>
        public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.PlainSSymbol,
                            (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)
                        ));
        }

        /// <summary>
        /// Accepts only a ParamListMarker form and passes its entries to BindClauseTerms.
        /// </summary>
        public Flowable ScanPairClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ParamListMarker)) != null)
            {
                return this.BindClauseTerms(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires at least two parameters: the first is bound to StrSymbol and the second to
        /// ForSymbol, and fewer gives the empty stream. Whatever is left goes to ProcessPairTail.
        /// </summary>
        public Flowable BindClauseTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.StrSymbol, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ForSymbol, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.ProcessPairTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Decides how many parameters remain after the first two and records the answer under
        /// BackQuerySymbol. No rest: FALSE is bound. One rest element: the TRUE branch binds TRUE,
        /// while the FALSE branch fails because Compound(FALSE, exp) has a non-nil tail. Two or
        /// more: both branches fail, so the shape does not match.
        /// </summary>
        public Flowable ProcessPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable res;
            if (Compound.nil == exp)
            {
                return
                            this.BindSingleTerm(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
            }
            else
            {
                // PassThroughFrame returns the frame unchanged, so the third parameter is accepted
                // without being inspected or bound.
                res = PassThroughFrame(exp.car, cframe, env, globals);
                if (res != KStream.theEmptyStream)
                {
                    // interleave merges both alternatives into one stream; for any given tail at
                    // most one of them yields a frame.
                    return this.BindSingleTerm(new Compound((Sexp) Globals.TRUE, exp.cdr), 
                                    (Frame) res, env, globals)
                                .interleave((Forzable) this.BindSingleTerm(new Compound((Sexp) Globals.FALSE, 
                                            exp), cframe, env, globals))
                            ;
                }
                else
                {
                    return this.BindSingleTerm(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
                }
            }
        }

        public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Succeeds only for a one-element list (non-nil with a nil cdr) and binds BackQuerySymbol
        /// to that element, which is the TRUE or FALSE flag.
        /// </summary>
        public Flowable BindSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(Compound.nil == exp || !((exp.cdr == Compound.nil))))
            {
                cframe = cframe.addBinding(new Binding(
                                SymbolCatalog.BackQuerySymbol, (Flowable) exp.car
                            ));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires the DotMarker functor before BindTwoElements checks its operands.
        /// </summary>
        public Flowable ScanLengthClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotMarker)) != null)
            {
                return this.BindTwoElements(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly two operands are required. The first is bound to XSymbol and the second is not
        /// bound. E.g. dot(a, b) binds X to a, while dot(a) or dot(a, b, c) yields the empty
        /// stream.
        /// </summary>
        public Flowable BindTwoElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(
                                SymbolCatalog.XSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builder for the one-parameter shape. It matches EvaluateElseClause step for step, except
        /// that the Find call receives only the search text.
        /// </summary>
        public Flowable EvaluateConsequent(Environment env, Globals globals)
        {
            Compound warningArgs = RichTextMappings.CompoundMap001;
            if (warningArgs == null)
            {
                warningArgs = new Compound((Sexp) RichTextMappings.UpToName, new Compound((Sexp) RichTextMappings.SelectionStartName, 
                            (Compound) Compound.nil));
                RichTextMappings.CompoundMap001 = warningArgs;
            }
            env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi).apply(warningArgs, (Flowable) null, globals).forceAllSolutions();
            Compound selectionStartArgs = RichTextMappings.CompoundMap030;
            if (selectionStartArgs == null)
            {
                selectionStartArgs = new Compound((Sexp) RichTextMappings.SelectionStartName, (Compound) Compound.nil);
                RichTextMappings.CompoundMap030 = selectionStartArgs;
            }
            Compound findArgs = RichTextMappings.CompoundMap013;
            if (findArgs == null)
            {
                findArgs = new Compound((Sexp) RichTextMappings.FindName, (Compound) Compound.nil);
                RichTextMappings.CompoundMap013 = findArgs;
            }
            Flowable selectionStart = env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowResSymbol)
                        .apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals)
                        .crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(selectionStartArgs, (Flowable) null, globals)
                            .crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            Flowable findMember = env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowResSymbol)
                        .apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals)
                        .crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(findArgs, (Flowable) null, globals)
                            .crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            Flowable searchText = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringMarker)
                        .apply((Compound) Compound.nil, (Flowable) null, globals)
                        .crossCons(env.lookupVariable(SymbolCatalog.StrSymbol).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            // Result is AssignKeyword(selectionStart, FuncallKeyword(findMember, searchText)).
            return env.lookupVariable(SymbolCatalog.AssignKeyword).apply(selectionStart.crossCons(env.lookupVariable(SymbolCatalog.FuncallKeyword)
                        .apply(findMember.crossCons(searchText.crossCons((Flowable) Compound.nil)), (Flowable) null, globals)
                        .crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
        }

        /// <summary>
        /// Entry point of the first shape, tried before ScanClauseList, with the same CallMarker
        /// check on the outer expression.
        /// </summary>
        public Flowable ScanFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.CallMarker)) != null)
            {
                return this.ProcessFirstClauses(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first call argument through ScanTailClause. Label 1 then matches the second
        /// argument in the frame that step produced.
        /// </summary>
        public Flowable ProcessFirstClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return this.ScanTailClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1,
                                new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 1 target: the second call argument must be a one-parameter list, and label 0 then
        /// binds the arguments after it.
        /// </summary>
        public Flowable ProcessClauseHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return this.ScanSegmentClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0,
                                new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 0 target, using the same segment binding as BeginRemainingChain.
        /// </summary>
        public Flowable BeginClauseChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.PlainSSymbol,
                            (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)
                        ));
        }

        public Flowable ScanSegmentClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ParamListMarker)) != null)
            {
                return this.BindSingleClause(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exactly one parameter and binds it to StrSymbol. E.g. (s) matches, while () or
        /// (s, f) fails here, and EvaluateClauses then tries the second shape.
        /// </summary>
        public Flowable BindSingleClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(Compound.nil == exp || !((exp.cdr == Compound.nil))))
            {
                cframe = cframe.addBinding(new Binding(
                                SymbolCatalog.StrSymbol, (Flowable) exp.car
                            ));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ScanTailClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotMarker)) != null)
            {
                return this.BindLengthTwo(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same rule as BindTwoElements: two operands, with the first bound to XSymbol.
        /// </summary>
        public Flowable BindLengthTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(
                                SymbolCatalog.XSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Dispatcher for GenericInternalFunction continuations, so each case must match the number
        /// used where that continuation is built. For labels 0 to 3, state holds the remaining
        /// argument list, env and globals, and arg is the frame from the previous step. Labels 4
        /// and 5 carry env and globals, and arg is a comparison result. An unknown label returns
        /// null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 5:
                    result = this.ResolveFalseCondition(arg, (Environment) state[0], (Globals) state[1]);
                    break;
                case 4:
                    result = this.SelectConstantBranch(arg, (Environment) state[0], (Globals) state[1]);
                    break;
                case 3:
                    result = this.ProcessSecondClauses((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 2:
                    result = this.BeginRemainingChain((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 1:
                    result = this.ProcessClauseHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 0:
                    result = this.BeginClauseChain((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Resolves the labels handed to ifinternalfunction. 68 yields the identifier
        /// RichTextBoxFindsNoneValue. 67 compares the ForSymbol value with FALSE and passes labels
        /// 66 and 65 on. 66 yields RichTextBoxFindsReverseValue. 65 keeps the ForSymbol value
        /// itself, forced to the Boolean type. Unknown labels return null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
                case 67:
                    result = env.lookupVariable(SymbolCatalog.EqualQuerySymbol).apply(env.lookupVariable(SymbolCatalog.ForSymbol)
                                .crossCons(((Sexp) Globals.FALSE).crossCons((Flowable) Compound.nil)), (Flowable) null, globals)
                                .flatmap(new ifinternalfunction(66, 65, this, env, globals));
                    break;
                case 68:
                    // Cached in RichTextMappings.CompoundMap003 after first use, like the other
                    // argument lists in this class.
                    Compound noneArgs = RichTextMappings.CompoundMap003;
                    if (noneArgs == null)
                    {
                        noneArgs = new Compound((Sexp) RichTextMappings.RichTextBoxFindsNoneValue, (Compound) Compound.nil);
                        RichTextMappings.CompoundMap003 = noneArgs;
                    }
                    result = env.lookupVariable(SymbolCatalog.IdKeyword).apply(noneArgs, (Flowable) null, globals);
                    break;
                case 65:
                    result = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.BooleanMarker)
                                .apply((Compound) Compound.nil, (Flowable) null, globals)
                                .crossCons(env.lookupVariable(SymbolCatalog.ForSymbol).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                    break;
                case 66:
                    Compound reverseArgs = RichTextMappings.CompoundMap004;
                    if (reverseArgs == null)
                    {
                        reverseArgs = new Compound((Sexp) RichTextMappings.RichTextBoxFindsReverseValue, (Compound) Compound.nil);
                        RichTextMappings.CompoundMap004 = reverseArgs;
                    }
                    result = env.lookupVariable(SymbolCatalog.IdKeyword).apply(reverseArgs, (Flowable) null, globals);
                    break;
            }
            return result;
        }
    }

}
