/*
 * Defines a closure atom whose behaviour is chosen by an integer closureid fixed at construction.
 * Its apply method routes ids 3, 2, 1 and 0 to four pipelines. Each pipeline first needs exactly
 * two call arguments, which it binds to Args and Expr in a fresh frame. It then runs an evaluation
 * method in the closure's environment extended by that frame. Most of these methods read the head
 * of the Args value, split a SegmentAtom's items into named bindings and build a call from
 * variables looked up in the environment. KStream.theEmptyStream is the shared "no match" signal
 * returned by every Bind method, and apply falls back on its exp argument when the outer binding
 * fails.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
    /// <summary>
    /// SerializableAttribute marks instances of this class for runtime serialization, and the
    /// public closureid field is part of each instance's state.
    /// </summary>
    [System.SerializableAttribute()]
    public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Builds the frame for closure id 3. A call with exactly two arguments binds the first to
        /// Args and the second to Expr and returns that frame; any other length returns
        /// KStream.theEmptyStream, which apply uses to choose its fallback. For args (s e) the
        /// frame holds Args=s and Expr=e.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starting from PairFrame.nil keeps bindings from any earlier call out of the frame;
            // each addBinding result is kept by reassignment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                // exp.car is cast to Flowable, so an argument that is not a Flowable throws
                // InvalidCastException here.
                fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                // After the cdr step, car is the second argument; the length check above
                // guarantees it exists.
                fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                return fr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Entry point that apply uses for id 3 once Args and Expr are in env; it passes env and
        /// globals straight to EvaluateFormBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateFormBody(env, globals);    
        }
    
        /// <summary>
        /// The result depends on whether the head of the Args value is a two-item segment. If it
        /// is, Len and Filenum are bound and ColonFuncall receives the ColonId result plus two
        /// ForceType-wrapped values. If it is not, ColonFuncall receives the same ColonId result
        /// followed by the ArrowRes result for Args.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the value bound to Args is examined; BindSegmentFrame rejects
            // anything that is not a SegmentAtom.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.Args).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _pairFrame = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // PairFrame.nil is passed as the starting frame, so Len and Filenum land in a new
            // frame apart from the one holding Args and Expr. The assignment inside the condition
            // keeps the frame for the branch body.
            if ((_pairFrame = BindSegmentFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Every lookupVariable call below, including those for Len and Filenum, goes
                // through this adjoined env.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_pairFrame.getHead());
                // The arguments come in this order: the ColonId result, then the Filenum wrapper,
                // then the Len wrapper, which reverses the binding order. A segment (10 3) binds
                // Len=10 and Filenum=3, so the call gets ForceType(AmpLong(), 3) before
                // ForceType(AmpLong(), 10). PendingCompound112 is built on first use and stored,
                // so later calls reuse the same compound.
                return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound112 !=null? VbNameMappings.PendingCompound112: VbNameMappings.PendingCompound112 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.FileSystemInputStringText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Filenum).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Len).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else
            {
                // On a mismatch an empty PairFrame.nil is adjoined, so both branches resolve their
                // names through an adjoined environment.
                _pairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_pairFrame.getHead());
                // Here the whole Args value goes to ArrowRes, and its result is joined with
                // crossAppend rather than crossCons. The ColonId part reuses the same cached
                // PendingCompound112 as the matching branch.
                return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound112!=null?VbNameMappings.PendingCompound112: VbNameMappings.PendingCompound112 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.FileSystemInputStringText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
        }
    
        /// <summary>
        /// Accepts only a SegmentAtom and hands its item list to BindTwoItems, building on cframe.
        /// A non-segment, or a segment that does not have exactly two items, returns
        /// KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _pairFrame;

            if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                _pairFrame = BindTwoItems(
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(),
                    cframe, env, globals);

                // A successful result is a Frame typed as Flowable; the cast restores the Frame
                // type so it can become the return value.
                if (_pairFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)_pairFrame;
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
    
        /// <summary>
        /// Binds a two-item list onto cframe, the first item to Len and the second to Filenum.
        /// Lengths 0, 1 or 3 and up return KStream.theEmptyStream without calling addBinding. For
        /// (10 3) the frame gains Len=10 and Filenum=3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                // The car is cast to Flowable, as in the argument binders; a non-Flowable item
                // throws InvalidCastException.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Len , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Filenum , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Same two-argument binding as BindPairArgs, used by apply for id 2: exactly two arguments
        /// become Args and Expr in a fresh frame, and anything else yields KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                return fr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Entry point for id 2; it passes env and globals straight to EvaluateSecondFormBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSecondFormBody(env, globals);    
        }
    
        /// <summary>
        /// Needs the head of the Args value to be a one-item segment. That item is bound to Path,
        /// and ColonFuncall receives the ColonId of the cached PendingCompound113 and ForceType
        /// over AmpString and Path. Unlike EvaluateFormBody there is no second call form, and a
        /// mismatch returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondFormBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.Args).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _pairFrame = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // The new frame starts from PairFrame.nil, so Path is bound apart from Args and Expr.
            if ((_pairFrame = BindSegmentOfSecond(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Path is visible to the lookup below only through this adjoined frame.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_pairFrame.getHead());
                // For segment (p) the call receives two arguments: the ColonId result and
                // ForceType(AmpString(), p). PendingCompound113 is created once and then reused
                // from VbNameMappings.
                return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound113 !=null? VbNameMappings.PendingCompound113: VbNameMappings.PendingCompound113 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.FileSystemGetAttrText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Path).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                _pairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // Compound.nil is returned, not KStream.theEmptyStream, so apply hands it back as
                // the result; apply's fallback depends only on the outer two-argument binding.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
    
        /// <summary>
        /// Same shape as BindSegmentFrame, but the segment items go to BindSingleItem. A
        /// non-segment or a wrong-length segment returns KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOfSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _pairFrame;

            if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                _pairFrame = BindSingleItem(
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(),
                    cframe, env, globals);

                if (_pairFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)_pairFrame;
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
    
        /// <summary>
        /// Binds a one-item list to Path on cframe, or returns KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one item is tested with two comparisons. An empty list fails the first test,
            // and a list whose cdr is not nil has a second item and fails the second.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Path , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Same two-argument binding as BindPairArgs, used by apply for id 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                return fr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Entry point for id 1; it passes env and globals straight to EvaluateNamedPairBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNamedPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateNamedPairBody(env, globals);    
        }
    
        /// <summary>
        /// Accepts a segment of three or four items. Both cases run MUtils.the_sexecuting with
        /// ScPlusMethodCall and the StarHelpers value. They apply the result to a list that starts
        /// with InteractionHelperName and GetSettingRegistryKeyText, followed by one wrapped value
        /// per item. Any other length, or a non-segment, gives Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNamedPairBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.Args).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _pairFrame = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // The three-item form is tried first. BindThreeItems needs length 3 and BindFourItems
            // length 4, so at most one attempt can succeed, and both read the same expr.
            if ((_pairFrame = BindSegmentThreeItems(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Appname, Section and Key become visible to the lookups below only through this
                // adjoined frame.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_pairFrame.getHead());
                // For segment (a s k) the applied list is InteractionHelperName,
                // GetSettingRegistryKeyText, ForceType(AmpString(), a), ForceType(AmpString(), s)
                // and ForceType(AmpString(), k). The two names are cast to Sexp so that crossCons
                // can be called on them, and null is passed as exp.
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScPlusMethodCall, env.lookupVariable(SymbolCatalog.StarHelpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.InteractionHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.GetSettingRegistryKeyText).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Appname).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Section).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Key).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            }
            else
            {
                // Reached only after the three-item match failed. BindThreeItems called no
                // addBinding on failure, and this attempt starts again from PairFrame.nil.
                if ((_pairFrame = BindSegmentForBlock(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_pairFrame.getHead());
                    // Builds the same list as the three-item branch plus a fifth element for
                    // TheDefaultValue, which is wrapped by the ForceTypes variable rather than
                    // ForceType. For (a s k d) the last element is the ForceTypes result over
                    // AmpString() and d.
                    return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScPlusMethodCall, env.lookupVariable(SymbolCatalog.StarHelpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.InteractionHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.GetSettingRegistryKeyText).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Appname).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Section).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Key).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceTypes).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.TheDefaultValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
                }
                else
                {
                    _pairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // As in EvaluateSecondFormBody, a mismatch yields Compound.nil, which apply
                    // returns as the result.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
    
        /// <summary>
        /// Accepts only a SegmentAtom and passes its items to BindFourItems; a non-segment or a
        /// wrong-length segment returns KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentForBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _pairFrame;

            if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                _pairFrame = BindFourItems(
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(),
                    cframe, env, globals);

                if (_pairFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)_pairFrame;
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
    
        /// <summary>
        /// Binds a four-item list in order to Appname, Section, Key and TheDefaultValue; any other
        /// length returns KStream.theEmptyStream. For (a s k d), Appname=a and TheDefaultValue=d.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Appname , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Section , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Key , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheDefaultValue , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Accepts only a SegmentAtom and passes its items to BindThreeItems; a non-segment or a
        /// wrong-length segment returns KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentThreeItems(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _pairFrame;

            if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                _pairFrame = BindThreeItems(
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(),
                    cframe, env, globals);

                if (_pairFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)_pairFrame;
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
    
        /// <summary>
        /// Binds three items in order to Appname, Section and Key. These are the same first three
        /// names BindFourItems uses, so both branches of EvaluateNamedPairBody look them up the
        /// same way.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Appname , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Section , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Key , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Same two-argument binding as BindPairArgs, used by apply for id 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp=exp.cdr;
                return fr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// The id 0 result comes from the environment alone: ColonFuncall applied to a one-element
        /// list holding the ColonId of the cached PendingCompound114. No variable bound from the
        /// call's arguments is read here. Beyond passing the two-argument check in BindPairTerms,
        /// the arguments do not change the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTerms(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound114 !=null? VbNameMappings.PendingCompound114: VbNameMappings.PendingCompound114 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.FileSystemFreeFileText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Chooses which pipeline apply runs; only the values 0 through 3 match a case. It is set
        /// in the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the base class, and globals is not read here, which is why getcopy can
        /// pass null for it.
        /// </summary>
        public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
                base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Dispatches on closureid. Each case binds args to Args and Expr, and only if that
        /// succeeds runs its evaluation method in env extended by the new frame. Here env is the
        /// closure's own environment from the base class, not one supplied by the caller.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable encoding = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _PairFrame = null;
            // An id outside 0 to 3 matches no case, so _PairFrame stays null, the fallback test
            // below is false and null is returned.
            switch (closureid)
            {
            case 3:
                _PairFrame = BindPairArgs(args, env, globals);
                // The frame's head is cast to Frame and adjoined, so the evaluation method finds
                // Args and Expr through its env argument.
                if (_PairFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    encoding = EvaluateForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_PairFrame.getHead()), globals);
                break;
            case 2:
                _PairFrame = BindPairForm(args, env, globals);
                if (_PairFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    encoding = EvaluateSecondForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_PairFrame.getHead()), globals);
                break;
            case 1:
                _PairFrame = BindNamedPair(args, env, globals);
                if (_PairFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    encoding = EvaluateNamedPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_PairFrame.getHead()), globals);
                break;
            case 0:
                _PairFrame = BindPairTerms(args, env, globals);
                if (_PairFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    encoding = EvaluateTerms(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_PairFrame.getHead()), globals);
                break;
            }
            // The fallback runs only when the two-argument binding failed. If exp is the same as
            // SymbolCatalog.CallxOperator, the result is KStream.theEmptyStream. Any other
            // SymbolAtom is returned as itself, so a one-argument call with exp set to the symbol
            // foo yields foo. Anything else throws OutOfTheLanguageException carrying exp.
            if (_PairFrame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallxOperator)
                    encoding = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                        encoding = exp;
                    else
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            // After a successful binding, the evaluation result is returned as it is, including
            // Compound.nil on a segment mismatch.
            return encoding;
        }
        /// <summary>
        /// Returns a closure with the same closureid over a different environment. The same
        /// pipeline then runs with its lookups resolved against that env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SpecialFormClosure(closureid, env, null);
        }
    }
}
