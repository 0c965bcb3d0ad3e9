/*
 * Runs one of four rewrite rules over a VB parameter form, chosen by closureid. apply first
 * matches the argument list against the rule's pattern and builds a Frame of named bindings; the
 * empty stream means no match, and a Frame or a stream of Frames means success. On success the
 * rule body runs in the environment adjoined with that frame. The body reads names such as Param,
 * Ref, Type, IsOutParam and ToActivex, and rule 0 also defines and resets further names that its
 * later statements read. Rules 2 and 3 return a form built by MakeParamByref (rule 3 may return
 * Param as it is); rule 1 returns the reference, rebuilt when it is a call form, with its ref and
 * out marks set; rule 0 adds a temporary variable, its declaration and a back assignment. Matching
 * is written as chains of flatmap and interleave over lazy streams, with each next step packed
 * into a GenericInternalFunction or GenericPromise that holds a label and captured state, which
 * call later dispatches to the right helper.
 */
using System;
namespace Zenletia.VBUpgrade.Closures20 {
    /// <summary>
    /// Each instance is a closure over an environment. closureid fixes which rule apply runs, and
    /// getcopy keeps that id while swapping the environment.
    /// </summary>
    [Serializable()]
    public class SpecialFormClosure4: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Pattern for rule 3. The argument list must hold a parameter, then an AmpAny form with no
        /// arguments, then exactly two more items. For args (x, (AmpAny), a, b) the result is a
        /// frame binding Param to x, IsOutParam to a and ToActivex to b. With (x, (AmpAny y), a,
        /// b), with (x) or with an empty list the result is the empty stream.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable ExpandDefinitions(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // The first item is bound as Param with no type test, so any value is accepted
                    // in that slot. exp then advances so that the AmpAny check sees the second
                    // item.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Param, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                }
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // The AmpAny test returns the frame unchanged or the empty stream. The flatmap
                    // hands each surviving frame to label 21, which runs BindPairSlots on the
                    // items after the second one, so the two checks run in order and both must
                    // pass.
                    return this.MatchFunctorTail(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, exp.cdr, env, globals));
                }
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        /// <summary>
        /// Continuation of rule 3, reached through label 21. The rest of the list must have exactly
        /// two items, bound in order to IsOutParam and ToActivex. A rest of one or three items
        /// gives the empty stream, so a rule-3 argument list always has exactly four items.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindPairSlots(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                if (exp.Length() == 2)
                {
                    // Neither slot is tested, so both accept any value, FALSE and nil included.
                    // The Length check above guarantees that both cdr steps land on real items.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IsOutParam, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ToActivex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        /// <summary>
        /// wfeFunctorCheckExpression yields a non-null value only for a form headed by AmpAny. That
        /// value is read as a Compound whose cdr is the argument list, and CheckEndOfList then
        /// requires that list to be empty.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable MatchFunctorTail(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpAny))!=null)
                return this.CheckEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        /// <summary>
        /// Passes the frame through only when the list is nil. Any leftover item, such as an
        /// argument given to AmpAny, gives the empty stream.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable CheckEndOfList(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        /// <summary>
        /// Body of rule 3. It first computes FactorizeNativeDeclarations or
        /// UpgradingSpecialNativeMethod through labels 20 and 19. When that or is FALSE it returns
        /// MakeParamByref applied to (Param, AmpObject(), IsOutParam, ToActivex); otherwise it
        /// returns Param exactly as the pattern bound it.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable EvaluateOrTail(Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
                    {
                        // Only the head of the or-stream is compared with FALSE. If the first flag
                        // is any symbol other than FALSE, the second flag is never looked up.
                        // Example: both flags FALSE gives FALSE, so the by-reference form is built
                        // with the AmpObject type; the first flag TRUE gives TRUE, and Param comes
                        // back unchanged.
                        return env.lookupVariable(UpgradeSymbols.FactorizeNativeDeclarations).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, env, globals)).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(UpgradeSymbols.MakeParamByref).apply(env.lookupVariable(UpgradeSymbols.Param).crossCons(env.lookupVariable(UpgradeSymbols.AmpObject).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.IsOutParam).crossCons(env.lookupVariable(UpgradeSymbols.ToActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals):env.lookupVariable(UpgradeSymbols.Param);
                    }
        /// <summary>
        /// Label 20, the first half of the or in EvaluateOrTail. A value that is not symbolic
        /// throws UnknownErrorException, because the condition has to reduce to a constant. FALSE
        /// defers to UpgradingSpecialNativeMethod through label 19. Any other symbol is itself the
        /// result, so the or stops at the first non-FALSE value.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable ReduceIfTrue(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp arg, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            if (!arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(UpgradeSymbols.UpgradingSpecialNativeMethod).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, env, globals));
            }
            else return arg;
        }
        /// <summary>
        /// Label 19, the second half of the or. A symbolic value passes through unchanged and a
        /// non-symbolic one throws. The FALSE branch returns the same Globals.FALSE object, so
        /// callers that compare by reference still see FALSE.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable ReduceIfFalse(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp arg, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            if (!arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else return arg;
        }
        /// <summary>
        /// Pattern for rule 2. The first item must be a list headed by AmpId, AmpDot or AmpDotWith.
        /// That item is bound as Ref and its expansion as ExpandedRef; the guard in label 16 checks
        /// them, and only then does label 17 match the last three items. An empty argument list
        /// gives the empty stream.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable EvaluateAndArguments(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // The order of the two flatmaps matters. Label 16 reads Ref and ExpandedRef,
                    // so it must run on frames coming from the first item. BindThreePartForm,
                    // reached through label 17, receives the items after the first, captured here
                    // as exp.cdr, together with each frame that passed the guard.
                    return this.EvaluateExpressionInFrame(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, exp.cdr, env, globals));
                }
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        /// <summary>
        /// Continuation of rule 2, reached through label 17. The remaining list must have exactly
        /// three items. The first must pass the VbScalarType test and is bound as Type; the next
        /// two become IsOutParam and ToActivex. Example: (t, a, b) with t a scalar type binds all
        /// three, while a non-scalar t, or a list of two or four items, gives the empty stream.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindThreePartForm(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                if (exp.Length() == 3)
                {
                    // The type test runs before anything else is bound, so a failing first item
                    // ends the match before IsOutParam or ToActivex are reached.
                    if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbScalarType, exp.car, env, globals))
                    {
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    }
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    // After the type test exp advances, and the next two items are bound without
                    // tests. The Length check guarantees that they exist.
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IsOutParam, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ToActivex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        /// <summary>
        /// Guard of rule 2, run by label 16 in the environment adjoined with the match frame. It is
        /// TRUE only when Equal reports that ExpandedRef differs from Ref and EvaluateLetBinding
        /// finds that Ref's type is a VbUserType. Every other case gives FALSE.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable ProcessNotForm(Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
                    {
                        // The inner conditional negates the head of Equal's result: a FALSE from
                        // Equal becomes TRUE, and anything else becomes FALSE. When that negation
                        // is FALSE the type lookup is skipped. Example: Equal returning TRUE gives
                        // FALSE, so the guard fails without consulting the symbol table.
                        return (env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.ExpandedRef).crossCons(env.lookupVariable(UpgradeSymbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:this.EvaluateLetBinding(env, globals);
                    }
        /// <summary>
        /// Entry for matching the first rule-2 item. It defers to EvaluateFirstThenRest with the
        /// same frame.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable EvaluateExpressionInFrame(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            return this.EvaluateFirstThenRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Looks up Ref's type by running GetType on SymbolTableStar with Ref. It returns TRUE when
        /// that type passes the VbUserType test and FALSE otherwise. Only the head of the lookup
        /// result is tested.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable EvaluateLetBinding(Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // Only whether the test produced a frame matters. The frame itself is dropped, and
                // a plain TRUE or FALSE goes back to ProcessNotForm.
                if ((matchresult = this.CheckMatchRequired(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                else
                {
                    matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        /// <summary>
        /// Passes the given frame through when expr passes the VbUserType type test, and gives the
        /// empty stream otherwise.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable CheckMatchRequired(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp expr, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbUserType, expr, env, globals))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else return cframe;
            }
        /// <summary>
        /// Matches the first rule-2 item. EvaluateChecked checks its shape and binds Rest. Label 14
        /// then binds Ref to the whole item and, through label 13, adds ExpandedRef. exp is
        /// captured in the continuation because Ref must hold the whole item and not just its tail.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable EvaluateFirstThenRest(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expr = null;
            expr = this.EvaluateChecked(exp, cframe, env, globals);
            return expr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, exp, env, globals));
        }
        /// <summary>
        /// Label 13 step. It passes the frame, which already holds Rest and Ref, to
        /// ApplyFrameAndEval.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable MakeEnvironmentFrame(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            return this.ApplyFrameAndEval(cframe, env, globals);
        }
        /// <summary>
        /// Label 14 step. It binds Ref to the whole first item, for example the entire AmpDot form
        /// rather than only its operands.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindSingleSymbol(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Adjoins the frame so that Ref can be looked up, applies GetDefaultPropsToScalar to it,
        /// and sends each result to label 12. Label 12 binds ExpandedRef into cframe, which is the
        /// frame as it was before adjoining. The frame returned to the caller therefore carries
        /// Rest, Ref and ExpandedRef, and one such frame is produced for each result of
        /// GetDefaultPropsToScalar.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable ApplyFrameAndEval(Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            // Ref is bound only in cframe, so the lookup on the next line needs this adjoined
            // environment.
            env = env.adjoin(cframe);
            return env.lookupVariable(UpgradeSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(UpgradeSymbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, cframe, env, globals));
        }
        /// <summary>
        /// Label 12 step. It binds ExpandedRef to one result of GetDefaultPropsToScalar, which
        /// ProcessNotForm later compares with Ref.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindFirstOperand(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ExpandedRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
                return cframe;
            }
        /// <summary>
        /// A non-null result from wfeCheckExpression is read as a Compound and its items are
        /// matched. A null result ends the match with the empty stream.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable EvaluateChecked(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
                {
                    if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
                    return this.EvaluateListItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
        /// <summary>
        /// The list must be non-empty. InterleaveEvaluation tests its head against the three
        /// keywords, and for each match label 11 binds everything after the head as Rest.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable EvaluateListItems(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    return this.InterleaveEvaluation(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, exp.cdr, env, globals));
                }
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        /// <summary>
        /// Label 11 step. It forwards the tail to BindSegmentAtom, passing the same list twice.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable EvaluateCompoundSegment(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                return this.BindSegmentAtom(exp, exp, cframe, env, globals);
            }
        /// <summary>
        /// Binds Rest to a SegmentAtom over the whole tail, so any number of operands is accepted,
        /// zero included. For the list (AmpDot a b), Rest spans a and b.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindSegmentAtom(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound iseg, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Tries three alternatives for the head keyword: AmpId here, then AmpDot through label 10,
        /// then AmpDotWith through label 9. interleave merges the results of the alternatives.
        /// iframe keeps the incoming frame so that each delayed alternative starts from it.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable InterleaveEvaluation(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
                matchresult = this.IsCondKeyword(exp, cframe, env, globals);
                return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, exp, iframe, env, globals));
            }
        /// <summary>
        /// Passes the frame through when exp equals AmpDotWith, either bare or as the expression
        /// inside a TypedExpression. Any other value gives the empty stream.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable IsElseKeyword(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            if ((!exp.equalp(UpgradeSymbols.AmpDotWith)) && (!(exp.typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.TypedExpression)exp).getExpression().equalp(UpgradeSymbols.AmpDotWith))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
        /// <summary>
        /// Same test as IsElseKeyword, for AmpDot, bare or inside a TypedExpression.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable IsArrowKeyword(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            if ((!exp.equalp(UpgradeSymbols.AmpDot)) && (!(exp.typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.TypedExpression)exp).getExpression().equalp(UpgradeSymbols.AmpDot))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
        /// <summary>
        /// Same test, for AmpId. This is the first alternative that InterleaveEvaluation tries.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable IsCondKeyword(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            if ((!exp.equalp(UpgradeSymbols.AmpId)) && (!(exp.typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.TypedExpression)exp).getExpression().equalp(UpgradeSymbols.AmpId))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
        /// <summary>
        /// Body of rule 2. It returns MakeParamByref applied to (ExpandedRef, Type, IsOutParam,
        /// ToActivex), so the result is built from the expanded reference and not from the original
        /// Ref.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BuildListTail(Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
                    {
                        return env.lookupVariable(UpgradeSymbols.MakeParamByref).apply(env.lookupVariable(UpgradeSymbols.ExpandedRef).crossCons(env.lookupVariable(UpgradeSymbols.Type).crossCons(env.lookupVariable(UpgradeSymbols.IsOutParam).crossCons(env.lookupVariable(UpgradeSymbols.ToActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
                    }
        /// <summary>
        /// Pattern for rule 1, which needs exactly four items. The first must pass the
        /// Vb6AssignableParamByref type test and becomes Ref; the second, third and fourth become
        /// Type, IsOutParam and ToActivex with no test. The finished frame then goes through
        /// ResolveMatchResult, whose guard must hold.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindLetPattern(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // A first item that fails the type test ends the match at once with the empty
                    // stream.
                    if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.Vb6AssignableParamByref, exp.car, env, globals))
                    {
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    }
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    exp = exp.cdr;
                }
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // Type is taken as given here. Rule 1's guard later compares it with Ref's
                    // type from the symbol table.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                }
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IsOutParam, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                }
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                 // Checks that exactly one item is left. A three-item list fails the nil test, and
                 // a five-item list fails the cdr test, because two items remain at this point.
                 if (exp!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {return this.ResolveMatchResult(this.BindResultFrame(exp.car, cframe, env, globals), env, globals);}
        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        /// <summary>
        /// Applies rule 1's guard to a matched frame. A FALSE guard drops the frame and a single
        /// non-FALSE value keeps it. A guard stream with several values is checked value by value
        /// through label 7, which yields the frame once for each non-FALSE value.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable ResolveMatchResult(Zenletia. Kablok. Runtime. evaluator. streams. Flowable matchresult, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
                {
                    // A failed match skips the guard entirely.
                    if (matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable resprucuively;
                    resprucuively = null;
                    // The guard needs Ref, Type and ToActivex, which exist only in the matched
                    // frame, so env is adjoined with the frame first.
                    resprucuively = this.ExpandWhenEnvironment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                    if (resprucuively==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    resprucuively = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    else
                    if (resprucuively.isSingletonStream())
                    {
                        // A singleton guard result is compared by reference with Globals.FALSE,
                        // which is itself a Flowable.
                        if (resprucuively!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        resprucuively = matchresult;
                        else resprucuively = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else resprucuively = resprucuively.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, matchresult));
return resprucuively;
                }
        /// <summary>
        /// Guard of rule 1. If EqualType reports that Ref's type from the symbol table differs from
        /// Type, the result is FALSE. Otherwise the result is TRUE when ToActivex is FALSE; when
        /// ToActivex is set, it is TRUE only if Type is not an AmpArray form.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable ExpandWhenEnvironment(Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                // GetType runs on SymbolTableStar with Ref, and EqualType compares the type it
                // finds with the bound Type. Only the head of EqualType's result is tested.
                if (env.lookupVariable(UpgradeSymbols.EqualType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    // The conditional negates ToActivex before label 6. ToActivex FALSE gives
                    // TRUE, which EvaluateIfSymbol returns directly; ToActivex set gives FALSE, so
                    // label 6 goes on to negate IsTrueCheck. Example: an AmpArray Type with
                    // ToActivex set gives IsTrueCheck TRUE, negated to FALSE, and the frame is
                    // dropped.
                    return (env.lookupVariable(UpgradeSymbols.ToActivex).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, env, globals));
                }
                else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        /// <summary>
        /// Binds the last rule-1 item as ToActivex, completing the frame that ResolveMatchResult
        /// checks.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindResultFrame(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ToActivex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Label 6, an or between not-ToActivex and not-IsTrueCheck. Non-symbolic input throws
        /// UnknownErrorException. Any symbol other than FALSE is the answer; FALSE moves on to the
        /// negated IsTrueCheck, which label 5 then returns as it is.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable EvaluateIfSymbol(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp arg, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            if (!arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return (this.IsTrueCheck(env, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, env, globals));
            }
            else return arg;
        }
        /// <summary>
        /// Returns TRUE when the head of Type is an AmpArray form with any arguments and FALSE
        /// otherwise. The Rest binding made during the match is not kept.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable IsTrueCheck(Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(UpgradeSymbols.Type).getHead();
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if ((matchresult = this.CheckFunctorHead(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                else
                {
                    matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        /// <summary>
        /// Accepts any AmpArray form and binds its argument list, however long, as Rest.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable CheckFunctorHead(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
                {
                    if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArray))!=null)
                    return this.BindHeadSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindHeadSegment(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            return BindSegmentFromTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to a SegmentAtom over the array form's arguments, which may be none.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindSegmentFromTail(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound iseg, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Label 5, which ends the or started in EvaluateIfSymbol. Symbolic values pass through
        /// unchanged and non-symbolic ones throw.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable ReduceOrNot(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp arg, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            if (!arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else return arg;
        }
        /// <summary>
        /// Body of rule 1. Result is defined as Ref, or as its AmpValinarray rewrite when Ref is a
        /// call form. It is then marked as a ref parameter with TRUE and given IsOutParam as its
        /// out mark. Each statement ends with forceAllSolutions so that it runs fully before the
        /// next statement reads what it set.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable DefineAndEvaluateBody(Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
                    {
                        env.defineVariable(UpgradeSymbols.Result, this.EvaluateDefineValue(env, globals)).forceAllSolutions();
                        // CompoundSlot57 is the one-item list holding TRUE. It is built on first
                        // use and then reused, and EvaluateProgram reads and fills the same slot,
                        // so either method may be the one that creates it.
                        Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetIsRefParam, env.lookupVariable(UpgradeSymbols.Result)).apply(VbNameTable.CompoundSlot57 ?? (VbNameTable.CompoundSlot57 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
                        // The out mark copied here is the IsOutParam value from the match frame,
                        // which is the third argument of rule 1.
                        Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetIsOutParam, env.lookupVariable(UpgradeSymbols.Result)).apply(env.lookupVariable(UpgradeSymbols.IsOutParam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
                        return env.lookupVariable(UpgradeSymbols.Result);
                    }
        /// <summary>
        /// If Ref is a call form (AmpCall, then a function reference, then an AmpParamList form),
        /// the result is AmpValinarray applied to the function reference followed by the listed
        /// expressions. Any other Ref is returned unchanged. Only the first matching frame is used.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable EvaluateDefineValue(Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(UpgradeSymbols.Ref).getHead();
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if ((matchresult = this.CheckFunctorDefine(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()));
                    // Exps is added with crossAppend rather than crossCons, so its items follow
                    // FunctionRef as separate arguments. Example: Ref (AmpCall f (AmpParamList a
                    // b)) gives AmpValinarray applied to (f a b).
                    return env.lookupVariable(UpgradeSymbols.AmpValinarray).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(env.lookupVariable(UpgradeSymbols.Exps).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
                }
                else
                {
                    // When Ref is not a call form, Ref is returned as it stands.
                    matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()));
                    return env.lookupVariable(UpgradeSymbols.Ref);
                }
            }
        /// <summary>
        /// Accepts an AmpCall form and passes its argument list to BindDefineSlots.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable CheckFunctorDefine(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
                {
                    if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall))!=null)
                    return this.BindDefineSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
        /// <summary>
        /// The first argument becomes FunctionRef without any test. The second must be an
        /// AmpParamList form, whose arguments become Exps, and label 4 binds everything after it as
        /// StatementPredicate. A call with no arguments, or with only a function reference, gives
        /// the empty stream.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindDefineSlots(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FunctionRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                }
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    return this.CheckDefineFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
                }
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindDefineSegment(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            return this.BindDefineSegmentFromTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds StatementPredicate to a SegmentAtom over the items after the AmpParamList form,
        /// which may be none.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindDefineSegmentFromTail(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound iseg, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.StatementPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts an AmpParamList form and binds its whole argument list, however long, as Exps.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable CheckDefineFunctor(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
                {
                    if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpParamList))!=null)
                    return this.EvaluateDefineTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable EvaluateDefineTail(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            return BindDefineRest(exp, exp, cframe, env, globals);
        }
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindDefineRest(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound iseg, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Exps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Pattern for rule 0, which needs exactly four items. They are bound in order to Param,
        /// ParamType, IsOutParam and ToActivex with no type tests. Any other length gives the empty
        /// stream, and apply then falls back to its no-match handling.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindLambdaFrame(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if (exp.Length() == 4)
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Param, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ParamType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IsOutParam, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ToActivex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        /// <summary>
        /// Body of rule 0, run for its effects in a fixed order. Later statements read values that
        /// earlier ones set: ParamType may be replaced twice, and MigratedParam is computed,
        /// unwrapped and possibly cast before the declaration and back assignment read them.
        /// Reordering the statements changes the generated code.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable EvaluateProgram(Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
                    {
                        // The ref or out mark is removed from Param before the temporary name is
                        // created from TempRefParamName and the original ParamType. Param is
                        // bound by rule 0's own pattern.
                        env.lookupVariable(UpgradeSymbols.RemoveRefOrOutMark).apply(env.lookupVariable(UpgradeSymbols.Param).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
                        // NewVarName is built from ParamType as the pattern bound it, before the
                        // next statement can replace it. That next statement sets ParamType to
                        // AmpArrayInconsistentDimensions of AmpVariant() only when ToActivex is
                        // set and ParamType is an AmpArray form; otherwise it yields TRUE and
                        // changes nothing. The statement after it calls SetIsRefParam on Param
                        // with FALSE when Param is a list headed by AmpId, AmpDot, AmpDotWith or
                        // AmpValinarray.
                        env.defineVariable(UpgradeSymbols.NewVarName, env.lookupVariable(UpgradeSymbols.GetNewVarName).apply(VbNameTable.TempRefParamName.crossCons(env.lookupVariable(UpgradeSymbols.ParamType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
                        (((env.lookupVariable(UpgradeSymbols.ToActivex).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:this.TestListNotEmpty(env, globals)).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(UpgradeSymbols.ParamType, env.lookupVariable(UpgradeSymbols.AmpArrayInconsistentDimensions).apply(env.lookupVariable(UpgradeSymbols.AmpVariant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)))).forceAllSolutions();
                        ((this.TestSymbolBinding(env, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetIsRefParam, env.lookupVariable(UpgradeSymbols.Param)).apply(VbNameTable.CompoundSlot28 ?? (VbNameTable.CompoundSlot28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals):Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
                        // MigratedParam is ForceType applied to (ParamType, Param). It therefore
                        // sees the array adjustment made above, but not the integer change that
                        // may come further down.
                        env.defineVariable(UpgradeSymbols.MigratedParam, env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.ParamType).crossCons(env.lookupVariable(UpgradeSymbols.Param).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
                        // ApplyRebind replaces MigratedParam with the single argument of a
                        // KeywordParen form, so (KeywordParen x) becomes x, and leaves any other
                        // form alone. The next statement sets DoNotApplyAlias to TRUE on ParamType
                        // when ParamType passes the VbUserType test. The one after it calls
                        // ResetLabelAndEvaluate when Param passes the
                        // VbInconsistentExpressionFromSharedFile test and IsAEnum holds for
                        // ParamType.
                        this.ApplyRebind(env, globals).forceAllSolutions();
                        ((this.TestMarkedTrue(env, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetDoNotApplyAlias, env.lookupVariable(UpgradeSymbols.ParamType)).apply(VbNameTable.CompoundSlot57 ?? (VbNameTable.CompoundSlot57 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals):Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
                        ((this.TestEvaluatedTrue(env, globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(UpgradeSymbols.IsAEnum).apply(env.lookupVariable(UpgradeSymbols.ParamType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:this.ResetLabelAndEvaluate(env, globals)).forceAllSolutions();
                        // Adds the temporary's declaration through AddPreStatsToBottom on
                        // StatementsControl. The declaration is a KeywordDefList of an empty
                        // Segment and a Segment holding KeywordDef of (NewVarName, ToRes of
                        // ParamType, MigratedParam). Because it reads both values after every
                        // change above, an enum case declares an AmpInteger temporary initialised
                        // with the cast value.
                        Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddPreStatsToBottom, env.lookupVariable(UpgradeSymbols.StatementsControl)).apply(env.lookupVariable(UpgradeSymbols.KeywordDefList).apply(env.lookupVariable(UpgradeSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.KeywordDef).apply(env.lookupVariable(UpgradeSymbols.NewVarName).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.ParamType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.MigratedParam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
                        // Rule 0 returns the temporary itself, AmpId applied to NewVarName. The
                        // next two statements mark it as a ref parameter with TRUE and give it the
                        // out mark from IsOutParam.
                        env.defineVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.AmpId).apply(env.lookupVariable(UpgradeSymbols.NewVarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
                        Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetIsRefParam, env.lookupVariable(UpgradeSymbols.Result)).apply(VbNameTable.CompoundSlot57 ?? (VbNameTable.CompoundSlot57 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
                        Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetIsOutParam, env.lookupVariable(UpgradeSymbols.Result)).apply(env.lookupVariable(UpgradeSymbols.IsOutParam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
                        // GenerateBackAssignment receives, in this order, Param, NewVarName,
                        // Param's type from the symbol table and the final ParamType, which may
                        // differ from the bound one after the array or enum changes.
                        env.lookupVariable(UpgradeSymbols.GenerateBackAssignment).apply(env.lookupVariable(UpgradeSymbols.Param).crossCons(env.lookupVariable(UpgradeSymbols.NewVarName).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Param).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ParamType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).forceAllSolutions();
                        return env.lookupVariable(UpgradeSymbols.Result);
                    }
        /// <summary>
        /// Returns TRUE when Param passes the VbInconsistentExpressionFromSharedFile type test and
        /// FALSE otherwise. The integer change in EvaluateProgram also needs IsAEnum to hold for
        /// ParamType.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable TestEvaluatedTrue(Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(UpgradeSymbols.Param).getHead();
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if ((matchresult = this.CheckBooleanType(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                else
                {
                    matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        /// <summary>
        /// Passes the frame through when expr passes the VbInconsistentExpressionFromSharedFile
        /// type test, and gives the empty stream otherwise.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable CheckBooleanType(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp expr, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbInconsistentExpressionFromSharedFile, expr, env, globals))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else return cframe;
            }
        /// <summary>
        /// Wraps MigratedParam in KeywordCast with KeywordInteger() as the target, then sets
        /// ParamType to AmpInteger(). MigratedParam is changed first, while it still holds the
        /// uncast value. The new ParamType is what the declaration and the back assignment in
        /// EvaluateProgram read afterwards.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable ResetLabelAndEvaluate(Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
                    {
                        env.setVariable(UpgradeSymbols.MigratedParam, env.lookupVariable(UpgradeSymbols.KeywordCast).apply(env.lookupVariable(UpgradeSymbols.MigratedParam).crossCons(env.lookupVariable(UpgradeSymbols.KeywordInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
                        return env.setVariable(UpgradeSymbols.ParamType, env.lookupVariable(UpgradeSymbols.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals));
                    }
        /// <summary>
        /// Returns TRUE when ParamType passes the VbUserType test, in which case EvaluateProgram
        /// sets DoNotApplyAlias on ParamType. Returns FALSE otherwise.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable TestMarkedTrue(Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(UpgradeSymbols.ParamType).getHead();
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if ((matchresult = this.CheckSymbolType(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                else
                {
                    matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        /// <summary>
        /// The same VbUserType test as CheckMatchRequired, applied here to ParamType.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable CheckSymbolType(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp expr, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbUserType, expr, env, globals))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else return cframe;
            }
        /// <summary>
        /// Strips one KeywordParen wrapper from MigratedParam. For a form with exactly one
        /// argument, that argument is bound as P and stored back into MigratedParam. Any other
        /// value, including a KeywordParen form with zero or two arguments, returns Compound.nil
        /// and leaves MigratedParam unchanged. A doubly wrapped value keeps its inner wrapper.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable ApplyRebind(Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(UpgradeSymbols.MigratedParam).getHead();
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if ((matchresult = this.MatchSelector(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()));
                    // P exists only in the match frame, so the lookup has to use the adjoined env
                    // assigned just above.
                    return env.setVariable(UpgradeSymbols.MigratedParam, env.lookupVariable(UpgradeSymbols.P));
                }
                else
                {
                    matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        /// <summary>
        /// Accepts a KeywordParen form and hands its argument list to BindSelectorTail.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable MatchSelector(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
                {
                    if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordParen))!=null)
                    return this.BindSelectorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
        /// <summary>
        /// Requires exactly one argument, which is bound as P. Both (KeywordParen) and
        /// (KeywordParen a b) give the empty stream.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindSelectorTail(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
                    {
                        if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.P, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                            return cframe;
                        }
                        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
        /// <summary>
        /// Returns TRUE when Param is a list headed by AmpId, AmpDot, AmpDotWith or AmpValinarray,
        /// and FALSE otherwise. On TRUE, EvaluateProgram clears Param's ref mark.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable TestSymbolBinding(Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(UpgradeSymbols.Param).getHead();
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if ((matchresult = this.MatchBinding(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                else
                {
                    matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        /// <summary>
        /// A non-null result from wfeCheckExpression is read as a Compound and its items are
        /// matched. A null result ends the match.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable MatchBinding(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
                {
                    if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
                    return this.EvaluateBindingList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
        /// <summary>
        /// InterleaveFirstExpr tests the head, and for each match label 3 binds the tail as Rest.
        /// An empty list gives the empty stream.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable EvaluateBindingList(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    return this.InterleaveFirstExpr(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
                }
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindSegmentTail(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                return this.BindSegmentSpan(exp, exp, cframe, env, globals);
            }
        /// <summary>
        /// Binds Rest to a SegmentAtom spanning the whole tail, which may be empty.
        /// TestSymbolBinding keeps only the fact that a frame exists.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindSegmentSpan(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound iseg, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Four alternatives for the head, tried through interleave: AmpId here, then AmpDot,
        /// AmpDotWith and AmpValinarray through labels 2, 1 and 0. This is the rule-2 keyword set
        /// plus AmpValinarray.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable InterleaveFirstExpr(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
                matchresult = this.IsLambdaKeyword(exp, cframe, env, globals);
                return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, exp, iframe, env, globals));
            }
        /// <summary>
        /// The last alternative, reached through label 0. It accepts AmpValinarray, bare or inside
        /// a TypedExpression.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable CheckKeywordQuote(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            if ((!exp.equalp(UpgradeSymbols.AmpValinarray)) && (!(exp.typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.TypedExpression)exp).getExpression().equalp(UpgradeSymbols.AmpValinarray))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
        /// <summary>
        /// The alternative reached through label 1. It accepts AmpDotWith, bare or inside a
        /// TypedExpression.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable IsDefineSymbol(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            if ((!exp.equalp(UpgradeSymbols.AmpDotWith)) && (!(exp.typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.TypedExpression)exp).getExpression().equalp(UpgradeSymbols.AmpDotWith))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
        /// <summary>
        /// The alternative reached through label 2. It accepts AmpDot, bare or inside a
        /// TypedExpression.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable IsQuoteKeyword(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            if ((!exp.equalp(UpgradeSymbols.AmpDot)) && (!(exp.typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.TypedExpression)exp).getExpression().equalp(UpgradeSymbols.AmpDot))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
        /// <summary>
        /// The first alternative. It accepts AmpId, bare or inside a TypedExpression.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable IsLambdaKeyword(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            if ((!exp.equalp(UpgradeSymbols.AmpId)) && (!(exp.typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.TypedExpression)exp).getExpression().equalp(UpgradeSymbols.AmpId))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
        /// <summary>
        /// Returns TRUE when the head of ParamType is an AmpArray form with any arguments. Together
        /// with ToActivex, EvaluateProgram uses it to switch ParamType to the variant array form.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable TestListNotEmpty(Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(UpgradeSymbols.ParamType).getHead();
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if ((matchresult = this.MatchListHead(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                else
                {
                    matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        /// <summary>
        /// The same AmpArray check as CheckFunctorHead, on its own binding path.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable MatchListHead(Zenletia. Kablok. Runtime. parser. sexpressions. Sexp exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
                {
                    if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArray))!=null)
                    return this.BindHeadTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindHeadTail(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            return BindHeadSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to the array form's arguments. TestListNotEmpty discards the binding and
        /// keeps only TRUE or FALSE.
        /// </summary>
        public Zenletia. Kablok. Runtime. evaluator. streams. Flowable BindHeadSegment(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound exp, Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound iseg, Zenletia. Kablok. Runtime. evaluator. environments. Frame cframe, Zenletia. Kablok. Runtime. evaluator. environments. Environment env, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Selects the rule that apply runs, from 0 to 3. The constructor sets it, and getcopy
        /// carries it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the base ClosureAtom, where call and apply read it as env.
        /// </summary>
        public SpecialFormClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
        {
                 closureid = cid;
        }
    /// <summary>
    /// Resumes a suspended step of the matching chains. Each GenericInternalFunction or
    /// GenericPromise built in this class carries a label and the state captured at that point.
    /// label picks the helper, state holds its saved arguments in creation order, and arg is the
    /// value flowing in, usually a frame or a guard result.
    /// </summary>
    public override Zenletia. Kablok. Runtime. evaluator. streams. Flowable call(int label, Object[] state, Zenletia. Kablok. Runtime. parser. sexpressions. Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            switch (label)
            {
                // Labels 22, 18 and 8 serve the Callxoperator path of rules 3, 2 and 1. Each
                // matched frame, taken from arg.getHead(), is adjoined to the closure's
                // environment, and the result is also stored in InternalFunction.addjoinresult.
                // The rule body then runs with the globals captured in state[0].
                case (22):
                    ret = this.EvaluateOrTail(Zenletia. Kablok. Runtime. evaluator. streams. InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead())), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                break;
                // Label 21 continues rule 3's pattern. state holds the list after the AmpAny item,
                // the environment and the globals, and arg is the frame built so far.
                case (21):
                    ret = this.BindPairSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
                // Labels 20 and 19 are the two halves of the or in EvaluateOrTail; arg is the
                // looked-up flag value.
                case (20):
                    ret = this.ReduceIfTrue(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                break;
                case (19):
                    ret = this.ReduceIfFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                break;
                case (18):
                    ret = this.BuildListTail(Zenletia. Kablok. Runtime. evaluator. streams. InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                break;
                // Label 17 continues rule 2's pattern with the three items after the first, saved
                // in state[0], and the frame that passed the guard.
                case (17):
                    ret = this.BindThreePartForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
                // Guard step of rule 2, mirroring ResolveMatchResult. The guard runs in the saved
                // environment adjoined with the frame in arg. The frame is kept when
                // ProcessNotForm yields a single non-FALSE value and dropped on FALSE or the empty
                // stream; when several values come back, label 15 checks each one.
                case (16):
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult;
                    matchresult = null;
                    matchresult = this.ProcessNotForm(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg)), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                    if (matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    else
                    if (matchresult.isSingletonStream())
                    {
                        if (matchresult!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        return arg;
                        else ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, arg));
break;
                // Labels 15 and 7 each turn one guard value into either the saved frame in
                // state[0] or, when the value is FALSE, the empty stream.
                case (15):
                    if (arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;
                // Label 14 receives each frame after Rest is bound. It binds Ref and chains label
                // 13 with the saved first item, the closure's own env and the saved globals.
                case (14):
                    ret = this.BindSingleSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), env, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])));
break;
                case (13):
                    ret = this.MakeEnvironmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
                // Label 12: arg is one result of GetDefaultPropsToScalar, and state[0] is the
                // frame it is added to.
                case (12):
                    ret = this.BindFirstOperand(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
                // Label 11: state[0] is the tail after the head keyword, which gets bound as Rest.
                case (11):
                    ret = this.EvaluateCompoundSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
                // Labels 10, 2 and 1 each test one keyword and interleave the next alternative as
                // another promise with the same saved item and frame. Labels 9 and 0 are the last
                // alternatives in their chains.
                case (10):
                    ret = this.IsArrowKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])));
break;
                case (9):
                    ret = this.IsElseKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                break;
                case (8):
                    ret = this.DefineAndEvaluateBody(Zenletia. Kablok. Runtime. evaluator. streams. InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                break;
                case (7):
                    if (arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;
                // Labels 6 and 5 form the or in rule 1's guard. arg is first the negated ToActivex
                // and then the negated IsTrueCheck.
                case (6):
                    ret = this.EvaluateIfSymbol(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                break;
                case (5):
                    ret = this.ReduceOrNot(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                break;
                // Label 4: state[0] holds the items after the AmpParamList form, which get bound
                // as StatementPredicate.
                case (4):
                    ret = this.BindDefineSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
                // Label 3: state[0] holds the tail after the head keyword tested for Param, which
                // gets bound as Rest.
                case (3):
                    ret = this.BindSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                break;
                case (2):
                    ret = this.IsQuoteKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])));
break;
                case (1):
                    ret = this.IsDefineSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])));
break;
                case (0):
                    ret = this.CheckKeywordQuote(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
break;
            }
            return ret;
        }
        /// <summary>
        /// Runs the rule that closureid selects on args. A failed match leaves matchresult as the
        /// empty stream and falls to the code after the switch. On success with exp other than
        /// Callxoperator, only the first matching frame is used and the body's result is returned.
        /// With Callxoperator, every matching frame runs through the body by way of a label
        /// continuation.
        /// </summary>
        public override Zenletia. Kablok. Runtime. evaluator. streams. Flowable apply(Zenletia. Kablok. Runtime. parser. sexpressions. compounds. Compound args, Zenletia. Kablok. Runtime. evaluator. streams. Flowable exp, Zenletia. Kablok. Runtime. evaluator. Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            switch (closureid)
            {
                // Example for rule 3: args (x, (AmpAny), a, b) match, and with both flags FALSE
                // the result is MakeParamByref of (x, AmpObject(), a, b).
                case 3:
                    matchresult = this.ExpandDefinitions(args, env, globals);
                    if (matchresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The cast relies on the head of a successful match being a Frame; the
                        // pattern helpers return either a frame or the empty stream.
                        if (exp!=UpgradeSymbols.Callxoperator)
                        ret = this.EvaluateOrTail(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead())), globals);
                        else return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, globals));
                    }
                break;
                case 2:
                    matchresult = this.EvaluateAndArguments(args, env, globals);
                    if (matchresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp!=UpgradeSymbols.Callxoperator)
                        ret = this.BuildListTail(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead())), globals);
                        else return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, globals));
                    }
                break;
                case 1:
                    matchresult = this.BindLetPattern(args, env, globals);
                    if (matchresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp!=UpgradeSymbols.Callxoperator)
                        ret = this.DefineAndEvaluateBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead())), globals);
                        else return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, globals));
                    }
                break;
                // Rule 0 has no Callxoperator branch and always runs its body on the first frame,
                // whatever exp is.
                case 0:
                    matchresult = this.BindLambdaFrame(args, env, globals);
                    if (matchresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = this.EvaluateProgram(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead())), globals);
                    }
                break;
            }
            // No match. Under Callxoperator the empty stream is returned. Otherwise a SymbolAtom
            // exp is returned as it is, and any other exp throws OutOfTheLanguageException.
            if (matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp!=UpgradeSymbols.Callxoperator)
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                ret = exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return ret;
        }
        /// <summary>
        /// The copy keeps closureid and uses the given environment. The globals argument passed to
        /// the constructor is null.
        /// </summary>
        public override Zenletia. Kablok. Runtime. parser. sexpressions. atoms. ClosureAtom getcopy(Zenletia.  Kablok. Runtime. evaluator. environments. Environment env)
        {
            return new SpecialFormClosure4(this.closureid,env,null);
        }
    }

}
