/*
 * Implements four list-rewriting rules as one closure atom; closureid picks the rule that apply
 * runs. Three rules scan an argument list for two VbProp expressions whose first arguments match
 * given SerializedPropertyTable values, binding the elements around and inside them into a Frame.
 * The fourth binds the whole list and yields nil. Matching is a chain: a segment loop tries each
 * split point, a functor check binds the element's arguments, and a flatmap continuation runs the
 * next stage on the extended frame. call dispatches these numbered continuations. A matched frame
 * is adjoined to the closure's environment, and a Compose method rebuilds the list and hands it to
 * the ProcessProps variable.
 */
namespace Zenletia.VBUpgrade.ClosureAtoms2
{
    /// <summary>
    /// Every continuation created here (a GenericInternalFunction or GenericPromise) is built with
    /// this instance and an integer label. The runtime hands that label back to call together with
    /// the saved state array, and call routes it to the right method. The labels used in the
    /// matching methods must therefore stay in step with the switch in call.
    /// </summary>
    [System.Serializable]
    public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matcher for closureid 3. It starts from an empty PairFrame, so the result holds only the
        /// single binding made by BindWholeSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWhole(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BindWholeSegment(exp, exp, a, env, globals);
        }
        /// <summary>
        /// Binds SSymbol to a SegmentAtom running from exp to the end of the list. With args (a b),
        /// SSymbol covers (a b); with an empty list it covers an empty segment. iseg is not used
        /// here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The extended Frame is returned directly as the Flowable. apply reads it back through
            // getHead, and the flatmap continuation reads it through arg.getHead().
            return cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Output of rule 3: the environment and globals are ignored and the empty Compound is
        /// returned, whatever was bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        /// <summary>
        /// Matcher for closureid 2. It matches a list shaped as S0, then a VbProp element headed by
        /// ListName, then S1, then a VbProp element headed by ItemDataName, then S3. Matching
        /// starts from an empty frame, with the S0 segment beginning at the head of args.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return EvaluateBodySegments(exp, exp, a, env, globals);
        }
        /// <summary>
        /// Tries every split point for S0, from empty up to the whole remaining list, and stops at
        /// the first split where the next element matches. Example with args (a P b Q c), where P
        /// is (VbProp ListName l1) and Q is (VbProp ItemDataName d1). At S0=() the element a fails.
        /// At S0=(a) the element P matches, and the later stages bind S1=(b) and S3=(c). The later
        /// splits stay reachable through the label 13 promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodySegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the incoming frame without the S0 binding. A resumption through label 13
            // restarts from this frame and adds a fresh S0 binding of its own, so bindings do not
            // stack up.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            // The segment starts empty (start iseg, end exp). The same object is bound below and
            // widened in place as the loop advances.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom c = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // S0 is bound before the loop. Every attempt inside the loop therefore sees the
            // segment object whose end setEnd moves.
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S0Symbol, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)c)));
            while (((exp) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                // On the first split that yields results, the method returns at once instead of
                // widening c further. Widening c again would change the S0 seen by frames already
                // produced. The remaining splits go into the promise, which call resumes at
                // exp.cdr with a new SegmentAtom.
                if (!(((b = EvaluateBodyRest(exp, cframe, env, globals))) == ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) { return (b.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] { exp, iseg, a, env, globals })))); }
                exp = exp.cdr;
                // S0 now covers everything from iseg up to, but not including, the new exp.
                c.setEnd(exp);
            }
            ;
            // Here exp is nil, so S0 spans the whole remaining list. EvaluateBodyRest returns the
            // empty stream for nil, so a match that consumes every element fails.
            return EvaluateBodyRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries to match the element at the current split point. If that succeeds, the label 12
        /// continuation receives each produced frame and matches the rest (exp.cdr) for S1 onward.
        /// An empty list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The remaining list, env and globals are saved in the state array. call's label 12
            // reads them back in that order, as state[0], state[1] and state[2].
            if (((exp) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) { return (EvaluateFunctorTail(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }))); }
            else { return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); }
        }
        /// <summary>
        /// Second stage of rule 2. S1 starts empty at the first element after the ListName match,
        /// and the incoming frame already holds S0 and List.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailGroup(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateTailSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Works like the S0 loop but binds S1. It resumes through label 11 and matches elements
        /// with EvaluateTailRest. Continuing the earlier example, S1=() fails on b, and S1=(b)
        /// succeeds on Q.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame before S1 is bound, which label 11 uses to restart at the next split.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom c = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // S1 is bound once here and then widened through setEnd on c.
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1Symbol, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)c)));
            while (((exp) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                // The first matching split returns immediately. Later splits for S1 are reached
                // only through the label 11 promise.
                if (!(((b = EvaluateTailRest(exp, cframe, env, globals))) == ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) { return (b.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] { exp, iseg, a, env, globals })))); }
                exp = exp.cdr;
                // S1 grows by one element, from iseg up to the new exp.
                c.setEnd(exp);
            }
            ;
            // exp is nil at this point, so this call yields the empty stream.
            return EvaluateTailRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the current element as a VbProp element headed by ItemDataName. Each resulting
        /// frame goes to label 10, which binds everything after that element to S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) { return (EvaluateFunctorArgs(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }))); }
            else { return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); }
        }
        /// <summary>
        /// Final stage of rule 2. Whatever follows the ItemDataName element becomes S3, with no
        /// further conditions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailGroup(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S3 covers exp through the end of the list. It may be empty, so S3=() when the matched
        /// element is last. iseg is not used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S3Symbol, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Accepts the element only when the functor check against VbPropSymbol returns non-null.
        /// The returned value is treated as a Compound, and its cdr (the arguments) is passed on.
        /// Any other element yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.VbPropSymbol)) != null) { return SkipFunctorHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals); }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
        /// <summary>
        /// Requires a non-empty argument list whose first item equals ItemDataName. It then drops
        /// that item and binds ItemData to the rest. For (ItemDataName d1 d2), ItemData becomes (d1
        /// d2).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Continues only when exp is non-nil and its car equals ItemDataName. An empty
            // argument list or a different first item returns the empty stream before the car is
            // passed on.
            if (!(((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializedPropertyTable.ItemDataName))))) { exp = (exp.cdr); }
            else { return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); }
            // exp now points just past ItemDataName, so the binding leaves that name out.
            return BindFunctorSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ItemData holds all remaining arguments as a segment ending at nil, and is empty when
            // ItemDataName was the only argument.
            return cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ItemDataSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Entry check for the first special element of rule 2. The element must pass the VbProp
        /// functor check, and its arguments must then begin with ListName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.VbPropSymbol)) != null) { return SkipKeywordHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals); }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
        /// <summary>
        /// Like SkipFunctorHead but keyed on ListName: it drops that first argument and binds the
        /// rest to List. For (ListName l1), List becomes (l1).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipKeywordHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty argument list, or a first item other than ListName, ends this match with
            // the empty stream.
            if (!(((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializedPropertyTable.ListName))))) { exp = (exp.cdr); }
            else { return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); }
            return BindKeywordSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeywordSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // List holds the arguments after ListName, which may be an empty segment.
            return cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ListSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Rewrites the match as ProcessProps applied to S0, then S1, then S3, then one new
        /// element: VbProp applied to ItemsName, the ItemData value and the List value. For (a P b
        /// Q c), the input to ProcessProps is (a b c (VbProp ItemsName ItemData List)): both
        /// matched elements are dropped and the combined one goes last.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeOutput(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The VbProp result is wrapped by crossCons onto nil so that it can be appended as a
            // single final element after S3.
            return env.lookupVariable(SymbolCatalog.ProcessPropsSymbol).apply(env.lookupVariable(SymbolCatalog.S0Symbol).crossAppend(env.lookupVariable(SymbolCatalog.S1Symbol).crossAppend(env.lookupVariable(SymbolCatalog.S3Symbol).crossAppend(env.lookupVariable(SymbolCatalog.VbPropSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializedPropertyTable.ItemsName).crossCons(env.lookupVariable(SymbolCatalog.ItemDataSymbol).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Matcher for closureid 1, the mirror order of rule 2. It matches S0, then a VbProp
        /// element headed by ItemDataName, then S1, then a VbProp element headed by ListName, then
        /// S3. It binds the same variables, so both orders produce the same output.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRightSide(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return EvaluateRightSegments(exp, exp, a, env, globals);
        }
        /// <summary>
        /// Split loop for S0 in rule 1. It resumes through label 8 and tests each element with
        /// EvaluateRightRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRightSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This frame, still without the S0 binding, is the restart point that label 8 uses.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom c = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // S0 is bound once, and c is widened by setEnd on each iteration.
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S0Symbol, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)c)));
            while (((exp) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                // The first split with results is returned together with the promise for the
                // remaining splits.
                if (!(((b = EvaluateRightRest(exp, cframe, env, globals))) == ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) { return (b.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { exp, iseg, a, env, globals })))); }
                exp = exp.cdr;
                // Moves the end of S0 forward by one element.
                c.setEnd(exp);
            }
            ;
            // exp is nil here, so no element remains to match and the result is the empty stream.
            return EvaluateRightRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the current element as an ItemDataName property. Frames continue at label 7,
        /// which scans the rest of the list for S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRightRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) { return (EvaluateLeftPair(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }))); }
            else { return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); }
        }
        /// <summary>
        /// Second stage of rule 1. The incoming frame already holds S0 and ItemData, and S1 starts
        /// empty at the first remaining element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLeftGroup(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateLeftSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Split loop for S1 in rule 1. It resumes through label 6 and tests elements with
        /// EvaluateLeftRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLeftSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This frame without the S1 binding is what the label 6 promise restarts from.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom c = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // S1 is bound before the loop and widened through setEnd.
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1Symbol, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)c)));
            while (((exp) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                // The first split where a ListName property follows is returned, and later splits
                // wait in the promise.
                if (!(((b = EvaluateLeftRest(exp, cframe, env, globals))) == ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) { return (b.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, iseg, a, env, globals })))); }
                exp = exp.cdr;
                // S1 now ends just before the new exp.
                c.setEnd(exp);
            }
            ;
            // exp is nil at this point, so this call yields the empty stream.
            return EvaluateLeftRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the current element as a ListName property. Frames continue at label 5, which
        /// binds the remainder to S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLeftRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) { return (EvaluateLeftArgs(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }))); }
            else { return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); }
        }
        /// <summary>
        /// Final stage of rule 1. Everything after the ListName element becomes S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeftTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindLeftSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeftSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // S3 spans exp to the end of the list and is empty when the matched element is last.
            return cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S3Symbol, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Applies the VbProp functor check and, on success, hands the argument list to the
        /// ListName check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLeftArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.VbPropSymbol)) != null) { return SkipLeftKeywordHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals); }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
        /// <summary>
        /// Same test as SkipKeywordHead: the first argument must equal ListName, and the rest
        /// becomes List.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipLeftKeywordHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty argument list or a different first item gives the empty stream.
            if (!(((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializedPropertyTable.ListName))))) { exp = (exp.cdr); }
            else { return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); }
            return BindLeftKeywordSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeftKeywordSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // List holds the arguments after ListName as a segment ending at nil.
            return cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ListSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// First special element of rule 1. It must pass the VbProp functor check, and its
        /// arguments must begin with ItemDataName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLeftPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.VbPropSymbol)) != null) { return SkipLeftPairHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals); }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
        /// <summary>
        /// Same test as SkipFunctorHead: the first argument must equal ItemDataName, and the rest
        /// becomes ItemData.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipLeftPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty argument list or a different first item gives the empty stream.
            if (!(((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializedPropertyTable.ItemDataName))))) { exp = (exp.cdr); }
            else { return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); }
            return BindLeftPairSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeftPairSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ItemData holds the arguments after ItemDataName, possibly none.
            return cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ItemDataSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Builds the same list as ComposeOutput from the same variables: S0, S1 and S3 followed by
        /// VbProp of ItemsName, ItemData and List, all passed to ProcessProps. Rules 1 and 2
        /// therefore produce identical output for their two orders.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeLeftOutput(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.ProcessPropsSymbol).apply(env.lookupVariable(SymbolCatalog.S0Symbol).crossAppend(env.lookupVariable(SymbolCatalog.S1Symbol).crossAppend(env.lookupVariable(SymbolCatalog.S3Symbol).crossAppend(env.lookupVariable(SymbolCatalog.VbPropSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializedPropertyTable.ItemsName).crossCons(env.lookupVariable(SymbolCatalog.ItemDataSymbol).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Matcher for closureid 0. It matches S0, then a VbProp element with exactly three
        /// arguments headed by LowerLeftName, then S1, then a VbProp element with exactly three
        /// arguments headed by LowerTopName, then S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRoot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return EvaluateRootSegments(exp, exp, a, env, globals);
        }
        /// <summary>
        /// Split loop for S0 in rule 0. It resumes through label 3 and tests each element with
        /// EvaluateRootRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRootSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame before S0 is bound, kept so that label 3 can restart at the next split.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom c = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // S0 is bound once here and widened with setEnd.
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S0Symbol, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)c)));
            while (((exp) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                // The first split with results is returned at once, and the promise keeps the
                // later splits.
                if (!(((b = EvaluateRootRest(exp, cframe, env, globals))) == ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) { return (b.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, iseg, a, env, globals })))); }
                exp = exp.cdr;
                // S0 grows to cover the element that just failed to match.
                c.setEnd(exp);
            }
            ;
            // exp is nil, so this call yields the empty stream.
            return EvaluateRootRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the current element with BindRootKeys. Frames carrying X and DefaultFlag1
        /// continue at label 2, which scans the remainder for S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRootRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) { return (EvaluateRootHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }))); }
            else { return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); }
        }
        /// <summary>
        /// Second stage of rule 0. S1 starts empty right after the LowerLeftName element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRootGroup(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateRootSpans(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Split loop for S1 in rule 0. It resumes through label 1 and tests elements with
        /// EvaluateRootTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRootSpans(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame without S1, used by label 1 to restart at the next split.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom c = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // S1 is bound before the loop and widened by setEnd.
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1Symbol, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)c)));
            while (((exp) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                // The first split whose next element is a LowerTopName property is returned, and
                // later splits stay in the promise.
                if (!(((b = EvaluateRootTail(exp, cframe, env, globals))) == ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) { return (b.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, a, env, globals })))); }
                exp = exp.cdr;
                // S1 now ends just before the new exp.
                c.setEnd(exp);
            }
            ;
            // exp is nil here, so the result is the empty stream.
            return EvaluateRootTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the current element with BindRootLabels. Frames carrying Y and DefaultFlag2
        /// continue at label 0, which binds the rest to S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRootTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) { return (EvaluateRootArgs(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }))); }
            else { return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); }
        }
        /// <summary>
        /// Final stage of rule 0. Everything after the LowerTopName element becomes S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootWhole(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRootSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // S2 covers exp to the end of the list and is empty when the matched element is last.
            return cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2Symbol, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Applies the VbProp functor check and passes the arguments to BindRootLabels. A
        /// non-VbProp element gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRootArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.VbPropSymbol)) != null) { return BindRootLabels(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals); }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
        /// <summary>
        /// Requires exactly three arguments with LowerTopName first. It binds Y to the second
        /// argument and DefaultFlag2 to the third. For (LowerTopName 7 f2), Y=7 and
        /// DefaultFlag2=f2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootLabels(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length test comes first, so both later car reads find an element. Two or four
            // arguments fail even when the name matches.
            if ((((exp.Length()) != (3)) || (((!(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializedPropertyTable.LowerTopName))))))) { return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); }
            else
            {
                exp = exp.cdr;
                // Y receives a single element, not a segment.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = exp.cdr;
                // DefaultFlag2 is the third argument. It is the flag that ComposeRootOutput
                // carries into the rebuilt element.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DefaultFlag2Symbol, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = exp.cdr;
                return cframe;
            }
        }
        /// <summary>
        /// Applies the VbProp functor check and passes the arguments to BindRootKeys.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRootHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.VbPropSymbol)) != null) { return BindRootKeys(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals); }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
        /// <summary>
        /// Requires exactly three arguments with LowerLeftName first. It binds X to the second
        /// argument and DefaultFlag1 to the third. For (LowerLeftName 5 f1), X=5 and
        /// DefaultFlag1=f1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootKeys(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A length other than three, or a different first argument, gives the empty stream
            // before any binding is made.
            if ((((exp.Length()) != (3)) || (((!(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializedPropertyTable.LowerLeftName))))))) { return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream); }
            else
            {
                exp = exp.cdr;
                // X is the single element that ComposeRootOutput later passes to
                // MapHorizontalTwips.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = exp.cdr;
                // DefaultFlag1 is bound from the third argument. ComposeRootOutput reads X, Y and
                // DefaultFlag2 but not this variable.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DefaultFlag1Symbol, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = exp.cdr;
                return cframe;
            }
        }
        /// <summary>
        /// Replaces the two matched elements with one element in the position of the first. The
        /// result is ProcessProps applied to S0, then VbProp(LocationName, New(AmpType(pointType),
        /// MapHorizontalTwips(X), MapVerticalTwips(Y)), DefaultFlag2), then S1 and S2. For (p A q B
        /// r), this gives (p Loc q r).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeRootOutput(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pointType;
            // pointType is built once and cached in the static ReservedCompound12. Later calls
            // reuse that same Compound instead of allocating a new one.
            if (SerializedPropertyTable.ReservedCompound12 != null) { pointType = SerializedPropertyTable.ReservedCompound12; }
            else
            {
                // The cached value is a one-element list holding PointTypeName, and it is what
                // AmpType is applied to.
                pointType = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializedPropertyTable.PointTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SerializedPropertyTable.ReservedCompound12 = pointType;
            }
            // New receives three arguments: the AmpType result, the mapped X and the mapped Y.
            // VbProp then receives LocationName, the New result and DefaultFlag2. That element is
            // consed in front of S1 followed by S2, and the whole is appended after S0.
            return env.lookupVariable(SymbolCatalog.ProcessPropsSymbol).apply(env.lookupVariable(SymbolCatalog.S0Symbol).crossAppend(env.lookupVariable(SymbolCatalog.VbPropSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializedPropertyTable.LocationName).crossCons(env.lookupVariable(SymbolCatalog.NewSymbol).apply(env.lookupVariable(SymbolCatalog.AmpTypeSymbol).apply(pointType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.MapHorizontalTwipsSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.MapVerticalTwipsSymbol).apply(env.lookupVariable(SymbolCatalog.YSymbol).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.DefaultFlag2Symbol).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.S1Symbol).crossAppend(env.lookupVariable(SymbolCatalog.S2Symbol).crossAppend((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Continuation dispatcher for the labels created in this class. Labels 13, 11, 8, 6, 3 and
        /// 1 resume a split loop one element later using the saved five-item state. Labels 12, 10,
        /// 7, 5, 2 and 0 receive a Frame in arg and run the next stage. Labels 15, 14, 9 and 4 take
        /// a frame from arg.getHead(), adjoin it to env and build a rule's output.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            switch (label)
            {
                // Rule 3 with CallXOperatorSymbol: each matched frame is adjoined to the closure's
                // env, and EmptyResult produces nil. The adjoined environment passes through the
                // shared static addjoinresult before use.
                case 15:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    a = EmptyResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Rule 2 with CallXOperatorSymbol: each matched frame is adjoined to env and
                // rewritten by ComposeOutput. state[0] is the globals saved by apply.
                case 14:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    a = ComposeOutput(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Resumes the rule 2 S0 loop at the next split. It starts from state[0].cdr with
                // the saved frame that lacks S0, so a new SegmentAtom is created and the segment
                // seen by earlier frames is left unchanged.
                case 13:
                    a = EvaluateBodySegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // arg is a frame in which the ListName element matched. state[0] is the list after
                // that element, and the S1 scan starts there.
                case 12:
                    a = EvaluateTailGroup((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Resumes the rule 2 S1 loop one element past the split that last succeeded, with
                // the same segment start in state[1].
                case 11:
                    a = EvaluateTailSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // arg is a frame in which the ItemDataName element matched. state[0] is the list
                // after it, and that list is bound to S3.
                case 10:
                    a = BindTailGroup((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Rule 1 with CallXOperatorSymbol: each frame is adjoined to env and rewritten by
                // ComposeLeftOutput.
                case 9:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    a = ComposeLeftOutput(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Resumes the rule 1 S0 loop at state[0].cdr from the frame saved before S0 was
                // bound.
                case 8:
                    a = EvaluateRightSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // arg is a frame in which the ItemDataName element matched. The S1 scan of rule 1
                // starts on the list in state[0].
                case 7:
                    a = EvaluateLeftGroup((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Resumes the rule 1 S1 loop at the next split.
                case 6:
                    a = EvaluateLeftSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // arg is a frame in which the ListName element matched. The list in state[0]
                // becomes S3.
                case 5:
                    a = BindLeftTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Rule 0 with CallXOperatorSymbol: each frame is adjoined to env and rewritten by
                // ComposeRootOutput.
                case 4:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    a = ComposeRootOutput(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Resumes the rule 0 S0 loop at the next split.
                case 3:
                    a = EvaluateRootSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // arg is a frame holding X and DefaultFlag1. The S1 scan of rule 0 starts on the
                // list in state[0].
                case 2:
                    a = EvaluateRootGroup((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Resumes the rule 0 S1 loop at the next split.
                case 1:
                    a = EvaluateRootSpans(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // arg is a frame holding Y and DefaultFlag2. The list in state[0] becomes S2.
                case 0:
                    a = BindRootWhole((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return a;
        }
        /// <summary>
        /// Selects the rule that apply runs: 0 is the LowerLeftName/LowerTopName rewrite, 1 and 2
        /// are the two orders of the ItemDataName/ListName rewrite, and 3 binds the whole list and
        /// yields nil. getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the base ClosureAtom and serves as env in apply and call. The
        /// globals argument is not stored.
        /// </summary>
        public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) { closureid = cid; }
        /// <summary>
        /// Runs the rule chosen by closureid against args. When exp equals CallXOperatorSymbol,
        /// every matched frame is rewritten through flatmap. Otherwise only the first frame
        /// (b.getHead()) is used. When nothing matches, exp itself is returned if it is a
        /// SymbolAtom. Any other non-CallX exp throws OutOfTheLanguageException, and CallX yields
        /// the empty stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            switch (closureid)
            {
                // Rule 3: the output does not depend on the bindings, so any frame from
                // EvaluateWhole leads to nil.
                case 3:
                    b = EvaluateWhole(args, env, globals);
                    if (!(((b) == ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))))
                    {
                        // Outside CallX mode, the first frame is adjoined to env here and used
                        // directly. In CallX mode, label 15 adjoins each frame as the stream is
                        // consumed.
                        if (!(((exp) == (SymbolCatalog.CallXOperatorSymbol)))) { a = EmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals); }
                        else { a = b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { globals })); }
                    }
                    break;
                // Rule 2, with the ListName element before the ItemDataName element. The first
                // match, or in CallX mode every match through label 14, goes to ComposeOutput.
                case 2:
                    b = EvaluateBody(args, env, globals);
                    if (!(((b) == ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))))
                    {
                        if (!(((exp) == (SymbolCatalog.CallXOperatorSymbol)))) { a = ComposeOutput(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals); }
                        else { a = b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { globals })); }
                    }
                    break;
                // Rule 1, with the ItemDataName element first. The result goes to
                // ComposeLeftOutput directly or through label 9.
                case 1:
                    b = EvaluateRightSide(args, env, globals);
                    if (!(((b) == ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))))
                    {
                        if (!(((exp) == (SymbolCatalog.CallXOperatorSymbol)))) { a = ComposeLeftOutput(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals); }
                        else { a = b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { globals })); }
                    }
                    break;
                // Rule 0, the LowerLeftName/LowerTopName pair. The result goes to
                // ComposeRootOutput directly or through label 4.
                case 0:
                    b = EvaluateRoot(args, env, globals);
                    if (!(((b) == ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))))
                    {
                        if (!(((exp) == (SymbolCatalog.CallXOperatorSymbol)))) { a = ComposeRootOutput(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals); }
                        else { a = b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals })); }
                    }
                    break;
            }
            // The fallback is decided by b alone. It runs only when the chosen matcher produced
            // the empty stream, and a rewrite result already stored in a is kept otherwise.
            if (((b) == ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
            {
                // Outside CallX mode, a failed match must still return a value.
                if (((exp) != ((SymbolCatalog.CallXOperatorSymbol))))
                {
                    // A symbol given as exp serves as the default result when the rule does not
                    // apply. Any other exp is rejected with OutOfTheLanguageException.
                    if (((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))) { a = exp; }
                    else { throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); }
                }
                else { a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            return a;
        }
        /// <summary>
        /// Returns a new closure for the same rule bound to env, so the rule can run against
        /// another environment. The globals argument passed is null, which the constructor does not
        /// store.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.ClosureAtoms2.RuleClosure2(closureid, env, null);
        }
    }
}
