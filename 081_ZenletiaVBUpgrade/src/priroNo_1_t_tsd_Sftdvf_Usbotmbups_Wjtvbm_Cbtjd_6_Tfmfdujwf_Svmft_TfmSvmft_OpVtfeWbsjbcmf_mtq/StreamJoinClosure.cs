/*
 * Holds the matchers and builders that apply selects by closureid. Each matcher walks a Compound
 * argument list and checks nested forms with WfeHelper.wfeFunctorCheckExpression. It collects the
 * bindings in a Frame. Where a subsequence may start at any position, a scan tries each position
 * and interleaves the frames it finds with a promise that resumes the scan one element later, so
 * every splitting is reached lazily. Steps that depend on a frame are deferred through
 * GenericInternalFunction and GenericPromise objects that carry an integer label and a state
 * array, and call routes each label back to its method. The Compose methods rebuild an expression
 * from the bound names.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OpVtfeWbsjbcmf_mtq
{
    [System.Serializable()]
    public partial class StreamJoinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Rule 2 matcher. It succeeds only for exactly two operands, binding the first to XSymbol
        /// and the second to SymbolY in a fresh frame, which is returned as the result. Any other
        /// count gives theEmptyStream. Example: operands (p q) give X=p and Y=q.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                cFrame = cFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cFrame = cFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Rule 2 builder. It applies the value bound to NotUsedVariableRuleSymbol to the list (X
        /// Y), built with crossCons from the right onto Compound.nil. With X=p and Y=q, the call
        /// receives (p q).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(RuleSymbols.NotUsedVariableRuleSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(env.lookupVariable(RuleSymbols.SymbolY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Rule 1 matcher entry. The first operand must be a VbSubDeclSymbol form, whose arguments
        /// CheckFunctorRest splits around a Seq form. Each resulting frame goes through label 8,
        /// which binds the remaining operands as Params. An empty operand list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable F = this.CheckFunctorRest(exp.car, cFrame, env, globals);
                StreamJoinClosure thisapply = this;
                int label = (int)8;
                // exp.cdr, env and globals become state[0], state[1] and state[2]; call reads them
                // back in that order.
                return F.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisapply, label, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 8 target. It binds ParamsSymbol to the segment from the operands after the first
        /// to the end of the list, extending the frame from the inner scan.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame produced by addBinding; assigning it to cframe only changes the local
        /// parameter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ParamsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// If WfeHelper accepts exp for VbSubDeclSymbol, the returned value is treated as a
        /// Compound and its cdr, the arguments after the functor, is split. A rejected form gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDeclSymbol)) != null)
            {
                return this.EvaluateSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts the scan with iseg and exp on the same node, so the first S1 candidate is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.InterleaveSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Splits the argument list at each position. S1 is the prefix before the candidate, the
        /// candidate must be a Seq form (checked through MapRestExpressions), and later steps bind
        /// its contents and the rest. The first position that yields a non-empty stream returns
        /// that stream interleaved with a promise for the following positions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // aux keeps the frame as it was before S1 was bound. Resumptions start from it, so
            // each position binds S1 once, to its own segment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable interleaveFlowable = null;
            // saux spans from iseg up to exp. It starts empty because both are the same node, and
            // it grows as setEnd moves its end.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom saux = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)saux));
            // Example: for (a b (Seq s) c), positions a and b fail and saux grows to (a b). At
            // (Seq s) the match yields S1=(a b), Statements=(s) and S2=(c), and the promise later
            // resumes at c.
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {

                // A candidate that is not a Seq form gives theEmptyStream, and the loop moves on
                // to the next element.
                if ((interleaveFlowable = this.MapRestExpressions(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable paux = interleaveFlowable;
                    StreamJoinClosure thisapply = this;
                    int label = (int)7;
                    // The label 7 promise stores exp, iseg, aux, env and globals as state[0] to
                    // state[4]. call resumes at exp.cdr with the same iseg, so S1 still starts at
                    // the list's first element.
                    return paux.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(thisapply, label, exp, iseg, aux, env, globals));
                }
                // exp and the segment end advance together, so S1 always covers every element
                // skipped so far.
                exp = exp.cdr;
                saux.setEnd(exp);
            }
            // Reached only after every position failed. exp is nil here, so this returns
            // theEmptyStream.
            return this.MapRestExpressions(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks the candidate exp.car with CheckFunctorTail. For each frame it yields, label 6
        /// binds the elements after the candidate as S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapRestExpressions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable F = this.CheckFunctorTail(exp.car, cframe, env, globals);
                StreamJoinClosure thisapply = this;
                int label = (int)6;
                return F.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisapply, label, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 6 target. It binds S2Symbol to the segment from the element after the Seq form to
        /// the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindTailSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Rule 1 inner check: the candidate must be accepted for SeqSymbol, and its arguments
        /// become Statements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqSymbol)) != null)
            {
                return this.EvaluateTailSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// There is no scan at this level; Statements takes the Seq form's whole argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.InterleaveTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The segment runs from exp to the end. A Seq form with no arguments therefore still
        /// yields a frame, with an empty Statements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.StatementsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Rule 1 builder. It rebuilds the VbSubDecl form: S1 is appended first, then one
        /// NotUsedVariableRule form whose arguments are a Seq form over Statements followed by
        /// Params, then S2. Example: S1=(a b), Statements=(s), Params=(p) and S2=(c) give VbSubDecl
        /// applied to (a b (NotUsedVariableRule (Seq s) p) c), with each head being the value
        /// looked up for that symbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeCrossPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(RuleSymbols.VbSubDeclSymbol).apply(env.lookupVariable(RuleSymbols.S1Symbol).crossAppend(env.lookupVariable(RuleSymbols.NotUsedVariableRuleSymbol).apply(env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.StatementsSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.ParamsSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.S2Symbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Rule 0 matcher entry. The first operand must be a Seq form, and inside it a VbSubDecl
        /// form is searched for, and inside that another Seq form. Label 4 then binds the operands
        /// after the first as Params. An empty operand list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable F = this.CheckSecondFunctor(exp.car, cFrame, env, globals);
                StreamJoinClosure thisapply = this;
                int label = (int)4;
                // State layout as in ExpandHead: remaining operands, env, globals.
                return F.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisapply, label, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 4 target. It binds ParamsSymbol to the operands after the first, as label 8 does
        /// for rule 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSecondSegmentFrame(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ParamsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Outer Seq check for rule 0. If the check accepts the form, its arguments are split
        /// around a VbSubDecl form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqSymbol)) != null)
            {
                return this.EvaluateSecondSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.InterleaveSecondSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Uses the same splitting scheme as InterleaveSegments one level further out. PreStats is
        /// the prefix before a VbSubDecl candidate found through MapSecondExpressions, and label 3
        /// resumes at the next position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSecondSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable interleaveFlowable = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom saux = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            // PreStats is bound before the loop, but setEnd keeps moving its end. By the time a
            // match is found, it covers exactly the skipped statements.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.PreStatsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)saux));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {

                if ((interleaveFlowable = this.MapSecondExpressions(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable paux = interleaveFlowable;
                    StreamJoinClosure thisapply = this;
                    int label = (int)3;
                    // The label 3 promise stores the state [exp, iseg, aux, env, globals]. call
                    // resumes at exp.cdr from aux, the frame without PreStats.
                    return paux.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(thisapply, label, exp, iseg, aux, env, globals));
                }
                exp = exp.cdr;
                saux.setEnd(exp);
            }
            // exp is nil here, so this yields theEmptyStream.
            return this.MapSecondExpressions(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks the candidate with CheckThirdFunctor. For each frame it yields, label 2 binds the
        /// statements after the VbSubDecl form as PostStats.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapSecondExpressions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable F = this.CheckThirdFunctor(exp.car, cframe, env, globals);
                StreamJoinClosure thisapply = this;
                int label = (int)2;
                return F.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisapply, label, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSecondTailSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Label 2 target. PostStats runs from after the VbSubDecl form to the end of the outer Seq
        /// form's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.PostStatsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The candidate must be accepted for VbSubDeclSymbol; its arguments are then split by
        /// InterleaveThirdSegments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDeclSymbol)) != null)
            {
                return this.EvaluateThirdSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.InterleaveThirdSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Third-level split, inside the VbSubDecl form. S1 is the prefix before a Seq form found
        /// through MapThirdExpressions, and label 1 resumes at the next position from aux.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveThirdSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable interleaveFlowable = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom saux = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)saux));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {

                if ((interleaveFlowable = this.MapThirdExpressions(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable paux = interleaveFlowable;
                    StreamJoinClosure thisapply = this;
                    int label = (int)1;
                    // The label 1 promise stores the state [exp, iseg, aux, env, globals], which
                    // call uses to restart one element later.
                    return paux.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(thisapply, label, exp, iseg, aux, env, globals));
                }
                exp = exp.cdr;
                saux.setEnd(exp);
            }
            // exp is nil here, so no Seq form was found and theEmptyStream results.
            return this.MapThirdExpressions(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks the candidate with CheckFourthFunctor. Label 0 then binds the elements after the
        /// inner Seq form as S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapThirdExpressions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable F = this.CheckFourthFunctor(exp.car, cframe, env, globals);
                StreamJoinClosure thisapply = this;
                int label = (int)0;
                return F.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisapply, label, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 0 target; it delegates with iseg equal to exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindThirdSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S2 runs from after the inner Seq form to the end of the VbSubDecl form's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Innermost check: the form must be accepted for SeqSymbol, and its whole argument list
        /// becomes Statements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqSymbol)) != null)
            {
                return this.EvaluateFourthSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.InterleaveFourthSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds StatementsSymbol to every argument of the inner Seq form. No arguments give an
        /// empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFourthSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.StatementsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Rule 0 builder. The outer Seq form is rebuilt from PreStats, then the VbSubDecl form
        /// assembled as in ComposeCrossPipeline, then PostStats. Example: PreStats=(u), S1=(a),
        /// Statements=(s), Params=(p), S2=() and PostStats=(w) give Seq applied to (u (VbSubDecl a
        /// (NotUsedVariableRule (Seq s) p)) w).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeFinalPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.PreStatsSymbol).crossAppend(env.lookupVariable(RuleSymbols.VbSubDeclSymbol).apply(env.lookupVariable(RuleSymbols.S1Symbol).crossAppend(env.lookupVariable(RuleSymbols.NotUsedVariableRuleSymbol).apply(env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.StatementsSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.ParamsSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.S2Symbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.PostStatsSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Runs the deferred steps created in this class and in apply. arg is the element supplied
        /// by the stream: a Frame for the matcher labels, or a value whose head is taken as a frame
        /// for labels 9 and 5. state is the array built by the continuation's constructor, in
        /// argument order. An unlisted label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                // Labels 9 and 5 come from apply in CallX mode. The frame is adjoined to env, kept
                // in the static InternalFunction.addjoinresult, and passed straight to the builder
                // with globals from state[0].
                case 9:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = this.ComposeCrossPipeline(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Labels 8 and 4 bind Params once the first operand has matched; state holds the
                // remaining operands, env and globals.
                case 8:
                    result = this.ExpandSegmentHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Promise labels 7, 3 and 1 ignore arg and restart their scan at state[0].cdr,
                // starting from the frame saved in state[2].
                case 7:
                    result = this.InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Labels 6, 2 and 0 extend the frame arg with the segment after a matched element;
                // state holds the rest of the list, env and globals.
                case 6:
                    result = this.BindTailFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 5 is the rule 0 counterpart of label 9.
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = this.ComposeFinalPipeline(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 4:
                    result = this.ExpandSecondSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 3:
                    result = this.InterleaveSecondSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 2:
                    result = this.BindSecondTailFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    result = this.InterleaveThirdSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 0:
                    result = this.BindThirdFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            // result stays null for a label not listed above.
            return result;
        }
    }
}
