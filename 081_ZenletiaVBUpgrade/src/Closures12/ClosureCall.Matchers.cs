/*
 * Pattern matchers and rewrite rules for one closure. Evaluate reads the head of the value bound
 * to Expression and tries three patterns in order. On the first match it adjoins the matcher's
 * frame to env and runs that rule's body; if none match it returns Compound.nil. Each matcher
 * returns a Frame, which is itself a Flowable, on success, or KStream.theEmptyStream on failure.
 * Some matchers combine alternatives through flatmap or interleave with numbered continuation
 * objects. The rule bodies communicate through env variables such as Form, FormUnload, Param and
 * Exp, and they reuse compounds cached in fields of VbFunctionMap.
 */
namespace Zenletia.VBUpgrade.Closures12
{
    public  partial class ClosureCall : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The condition reduces to exp != nil &amp;&amp; exp.cdr == nil, so this succeeds only for
        /// a one-element list. For (a) it returns cframe extended with Date = a. For () or (a b) it
        /// returns the empty stream and adds no binding.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Date,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// This has the same one-element test as BindSingleArgument2, but it starts from the empty
        /// PairFrame.nil and binds Expression, the variable that EvaluateClauses2 reads. For (x)
        /// the resulting frame holds only Expression = x; any other length gives the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Expression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Evaluate adds nothing of its own; all rule selection happens in EvaluateClauses2.
            return EvaluateClauses2(env, globals);
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes the first value of the stream bound to Expression, so only one
            // expression is matched per call.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp whForFm000001 = env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable whForOut000001 = null;
            // Every matcher below starts from this empty frame. Only a successful match's frame is
            // adjoined, so a failed attempt leaves no bindings behind for the next attempt.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame whForCFrame000001 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // z1216255 is tried first and wins whenever it yields a non-empty stream. Reordering
            // these three tests changes which output an input that fits more than one pattern
            // receives.
            if(((whForOut000001 = z1216255(whForFm000001, whForCFrame000001, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)whForOut000001.getHead());
                return ExecuteRuleBody(env, globals);
            }
            else
            {
                // This is the second alternative. On a match it builds ExtensionMethodCall on
                // Helpers with arguments (FormsHelperName, ArrowRes applied to Form,
                // ExecuteUnloadName). ProveGoals emits the same output when its feature test comes
                // out TRUE.
                if(((whForOut000001 = MatchCallFunctor(whForFm000001, whForCFrame000001, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)whForOut000001.getHead());
                    return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Closures12.SymbolCatalog.ExtensionMethodCall,env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Closures12.VbFunctionMap.FormsHelperName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.ArrowRes).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Form).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Closures12.VbFunctionMap.ExecuteUnloadName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
                }
                else
                {
                    // This is the third alternative: a ParamListType form with exactly one item,
                    // as checked by MatchBodyPattern and MatchBodyList. ProveGoals then chooses
                    // the output.
                    if(((whForOut000001 = MatchBodyPattern(whForFm000001, whForCFrame000001, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)whForOut000001.getHead());
                        return ProveGoals(env, globals);
                    }
                    else
                    {
                        // No rule matched. The result is Compound.nil rather than the empty
                        // stream, so callers receive an empty list as the rewrite.
                        whForOut000001 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                    }
                }
            }
        }
        /// <summary>
        /// The rule body for the ParamListType pattern. It settles FormUnload, then picks one of
        /// three outputs: a helper extension call, a Close call on the form, or a not-supported log
        /// entry.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.FormUnload,env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Form))).forceAllSolutions();
            // The previous line defines FormUnload with Form's value as the default. This call may
            // overwrite it with a DotType result. Both streams are forced so these env changes
            // take effect before FormUnload is read below.
            ExtendQueryEnvironment(env, globals).forceAllSolutions();
            // Only when IsAFormQuery on GetOnlyType(FormUnload) is not FALSE is the value treated
            // as a form; otherwise control goes to the not-supported branch.
            if((env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.IsAFormQuery).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.GetOnlyType).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.FormUnload).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                // em000000 is TRUE only when LoadByHelperFeature is switched on and the form is
                // not the startup module. Feature off gives FALSE. Feature on with equal names
                // gives FALSE. Feature on with different names gives TRUE.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable em000000;
                if((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Closures12.SymbolCatalog.IsFeatureOnQuery,env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.SwitchableFeatureManager)).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.LoadByHelperFeature).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                {
                    // This compares GetStartupModule of GetProject() with GetRightSide of the
                    // complete name that SymbolTable gives for FormUnload, using EqualQuery. A
                    // non-FALSE result means the names match.
                    if((env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.EqualQuery).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.GetStartupModule).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.GetProject).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.GetRightSide).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Closures12.SymbolCatalog.GetCompleteName,env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.SymbolTable)).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.FormUnload).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead()!= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable emprL673 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        em000000 = emprL673;
                    }
                    else em000000 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                else em000000 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                // TRUE produces the same ExtensionMethodCall as EvaluateClauses2's second rule.
                // Otherwise the result is CallKeyword(DotKeyword(ArrowRes(Form),
                // IdKeyword((CloseName)))). The one-element list (CloseName) is built on first
                // use, stored in CompoundSlot017 and reused by later calls.
                if(em000000.getHead()!= Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Closures12.SymbolCatalog.ExtensionMethodCall,env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Closures12.VbFunctionMap.FormsHelperName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.ArrowRes).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Form).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Closures12.VbFunctionMap.ExecuteUnloadName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
                else return env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.CallKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.DotKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.ArrowRes).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Form).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.IdKeyword).apply(Zenletia.VBUpgrade.Closures12.VbFunctionMap.CompoundSlot017 != null ? Zenletia.VBUpgrade.Closures12.VbFunctionMap.CompoundSlot017 : Zenletia.VBUpgrade.Closures12.VbFunctionMap.CompoundSlot017 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Closures12.VbFunctionMap.CloseName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
            }
            else
            {
                // This branch is for a value not recognised as a form. LogFunNotSupported is
                // applied to the cached list (UnloadName), which is built once into
                // CompoundSlot016. The returned function is then applied to ParamListType rebuilt
                // around the value of Param.
                return env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.LogFunNotSupported).apply(Zenletia.VBUpgrade.Closures12.VbFunctionMap.CompoundSlot016 != null ? Zenletia.VBUpgrade.Closures12.VbFunctionMap.CompoundSlot016 : Zenletia.VBUpgrade.Closures12.VbFunctionMap.CompoundSlot016 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Closures12.VbFunctionMap.UnloadName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.ParamListType).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Param).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
            }
        }
        /// <summary>
        /// This sets FormUnload from Form. If Form's head has functor DotWith, FormUnload becomes
        /// DotType applied to the first element of the with-stack followed by DotWith's arguments.
        /// Otherwise FormUnload is set to Form unchanged. It returns whatever setVariable returns.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendQueryEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp whForFm000002 = env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Form).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable whForOut000002 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame whForCFrame000002 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(((whForOut000002 = MatchHeadPattern(whForFm000002, whForCFrame000002, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)whForOut000002.getHead());
                // crossAppend with nil lists the elements captured in the Exp segment so they
                // follow the with-stack element in the argument list. For Form = (DotWith a b) and
                // with-stack element w, DotType receives (w a b).
                return env.setVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.FormUnload,env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.DotType).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.GetFirstElementFromWithStack).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Exp).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
            }
            else
            {
                whForOut000002 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // The fallback adjoins PairFrame.nil, which adds no bindings, so FormUnload is
                // assigned without any matcher variables in scope.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)whForOut000002.getHead());
                return env.setVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.FormUnload,env.lookupVariable(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Form));
            }
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns non-null when exp has functor DotWith. The
            // returned value's cdr, its argument list, is passed to MatchArgumentList.
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Closures12.SymbolCatalog.DotWith)) != null)
            {
                return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is passed both as the segment start and as the current position, so the segment
            // begins at the first argument.
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This binds Exp to a SegmentAtom spanning from exp to the nil end, which is the whole
            // argument list of any length, including zero. It cannot fail, so a DotWith head
            // always matches.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Exp,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only a ParamListType-headed form continues; its argument list goes to MatchBodyList.
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Closures12.SymbolCatalog.ParamListType)) != null)
            {
                return MatchBodyList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one argument is required, so (ParamListType) and (ParamListType a b) both
            // fail here, before any item matching.
            if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchBodyItem(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable left = null;
            // MatchInterleaved can yield several candidate frames; flatmap passes each one to
            // continuation 18 and joins the results. No frames gives an empty result.
            left = MatchInterleaved(exp, cframe, env, globals);
            return left.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 18, exp, env, globals)));
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Param to exp. ProveGoals reads Param back when it reports an unsupported form.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Param,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The incoming frame is saved before any matching so the deferred alternative starts
            // from the frame as given.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_cp_0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable right = null;
            right = MatchPrefix(exp, cframe, env, globals);
            // Two alternatives are combined. MatchPrefix runs now, and continuation 17 is wrapped
            // in a promise with the saved frame. interleave alternates their frames, so solutions
            // from the second alternative are not held back until the first is exhausted.
            return right.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 17, exp, cframe_cp_0, env, globals)));
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // MatchTerm only forwards to MatchTermFunctor, which requires functor OptParam and
            // passes its arguments to the sequence matcher.
            return MatchTermFunctor(exp, cframe, env, globals);
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Closures12.SymbolCatalog.OptParam)) != null)
            {
                return MatchTermArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // As in MatchArgumentList, exp is both segment start and current position, so the
            // ByValQuery segment starts empty at the first argument.
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches a run of leading (ByValType) items followed by exactly two more elements. For
        /// arguments ((ByValType) (ByValType) n f), the segment ByValQuery covers the two ByValType
        /// items, then Named = n and Form = f. For (n f), the segment is empty and the same pair is
        /// bound.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable left = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_cp_0 = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _segOffset = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds the same _segOffset object that setEnd later moves. ByValQuery
            // therefore ends up covering every leading item accepted by the loop, without a new
            // binding per item.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures12.SymbolCatalog.ByValQuery,_segOffset));
            while(exp!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Items are tested against cframe_cp_0, the frame threaded from the previous item,
                // not cframe. cframe is the one holding ByValQuery.
                if((left = MatchSequenceItem(exp.car, cframe_cp_0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single resulting frame lets the loop continue with that frame. Several
                    // frames mean alternatives, so the remaining list is handed to continuation 16
                    // once per frame and the loop stops.
                    if(left.isSingletonStream())
                    {
                        cframe_cp_0 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)left.getHead();
                    }
                    else
                    {
                        return left.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 16, exp, iseg, env, globals)));
                    }
                }
                else
                {
                    // The first item that is not a bare (ByValType) ends the segment. The
                    // remaining list, starting with that item, must be the two-element tail.
                    return MatchPairEnd(exp, cframe, env, globals);
                }
                // The segment end moves past each accepted item, so after the item loop it points
                // at the first element not consumed.
                _segOffset.setEnd(exp);
            }
            // Reached when every element was consumed as a (ByValType) item, so MatchPairEnd
            // receives the empty list.
            return MatchPairEnd(exp, cframe, env, globals);
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchFunctorTail(exp, cframe, env, globals);
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly two elements are required: the first is bound to Named and the second to
            // Form. A tail of (n f) binds both; (n) or (n f g) gives the empty stream.
            if(exp.Length()== 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Named,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Form,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An item matches only when it has functor ByValType. MatchEmptyTail then requires
            // nothing after the functor, so (ByValType) passes and (ByValType x) fails.
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Closures12.SymbolCatalog.ByValType)) != null)
            {
                return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // On success the frame is returned unchanged. A ByValType item adds no bindings of its
            // own; its position is recorded only through the segment end.
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable left = null;
            // Each frame from EvaluateWithInterleave is passed to continuation 15 through flatmap,
            // so this matcher yields only the frames those continuations produce.
            left = EvaluateWithInterleave(exp, cframe, env, globals);
            return left.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 15, exp, env, globals)));
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Form to exp. Form is the variable that ProveGoals and ExtendQueryEnvironment
            // read to build their output.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures12.SymbolCatalog.Form,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
    }
}
