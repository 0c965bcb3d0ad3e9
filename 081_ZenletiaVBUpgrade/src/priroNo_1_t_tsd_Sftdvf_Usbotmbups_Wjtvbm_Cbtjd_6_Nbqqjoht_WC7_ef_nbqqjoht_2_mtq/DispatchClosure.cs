/*
 * Implements a closure whose apply picks one of four rewrite rules by closureid and turns a single
 * argument term into a new expression by calling functions found in the environment. Each rule
 * first binds the lone argument to z1222375. It then tries two term shapes in order: a two-operand
 * term under functor z1222379, and a z1222391 term holding such a pair followed by exactly one
 * more element. A successful match yields a Frame that is adjoined to the environment before the
 * result is built; a failed match is signalled by KStream.theEmptyStream. The longer shape is
 * matched through flatmap with a GenericInternalFunction whose label routes back into call, which
 * resumes matching in the right Bind...Rest method. The four rules differ only in the cached
 * constant list they pass to m222382.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq
{
    /// <summary>
    /// Instances differ only by closureid, which fixes the rule apply runs. The same numbers 3, 2,
    /// 1 and 0 are reused as continuation labels in call, so a rule's id and its flatmap label are
    /// always the same number.
    /// </summary>
    [System.Serializable]
    public class DispatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Argument binder for closureid 3. It accepts the argument list only when it has exactly
        /// one element; otherwise it returns theEmptyStream, which sends apply to its exp fallback.
        /// For (t) it returns a fresh frame binding z1222375 to t.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test means "non-empty and the cdr is nil". For example, () fails on the
            // first half and (a b) fails because its cdr is (b).
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The element is cast to Flowable, so an argument term that is not a Flowable
                // throws InvalidCastException here rather than failing the match.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1222375, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Entry from apply for closureid 3. It expects env to already hold the z1222375 frame from
        /// BindSingleOperand, and it only forwards to EvaluateOperandBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosureBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateOperandBody(env, globals);
        }
        
        
        /// <summary>
        /// Reads the bound argument term back and rewrites it according to the first of two shapes
        /// it matches. Each shape is matched into a frame of pattern variables, and the result is
        /// built from functions looked up by name in the extended environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead() takes the term out of the bound value. This step only finds the term when
            // reached through apply, after the argument frame has been adjoined.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ClosureSymbols.z1222375).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Both match attempts start from this same empty frame, so bindings from a failed
            // first attempt never leak into the second.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Order matters: a top-level z1222379 pair is tried first, and only when that returns
            // theEmptyStream is the z1222391 form tried.
            if ((result = MatchOperandChain(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The match result carries its frame at the head. Adjoining it makes m222342 and
                // m222376 resolvable by the lookups below.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // Calls m222380 with a two-element list: z1222381 applied to (m222342), and
                // m222382 applied to this rule's one-element constant list. Each
                // value.crossCons(rest) puts a value in front of a list ending in Compound.nil.
                // For example, (z1222379 a b) gives m222380 applied to (z1222381(a), m222382(K)),
                // where K is the cached constant.
                return 
                    env.lookupVariable(ClosureSymbols.m222380).apply(
                        env.lookupVariable(ClosureSymbols.z1222381).apply(
                            env.lookupVariable(ClosureSymbols.m222342).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                            null, globals).crossCons(
                                env.lookupVariable(ClosureSymbols.m222382).apply(
                                    CachedLists.z1222419 ?? (CachedLists.z1222419 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m222418, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                    null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                        null, globals);
            }
            else if ((result = MatchOperandTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // This frame also holds m222388, the element that follows the pair inside the
                // z1222391 term.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // m222394 is not bound by the match, so its value comes from the surrounding
                // environment. Any value other than Globals.FALSE short-circuits to z1222393
                // called with an empty argument list. Otherwise m222392 gets two arguments: the
                // same m222380 expression as the first branch, and z1222381 applied to m222388.
                // Example: (z1222391 (z1222379 a b) c) with m222394 false gives
                // m222392(m222380(z1222381(a), m222382(K)), z1222381(c)).
                return 
                    ((env.lookupVariable(ClosureSymbols.m222394).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                        ? env.lookupVariable(ClosureSymbols.z1222393).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) 
                        : env.lookupVariable(ClosureSymbols.m222392).apply(
                            env.lookupVariable(ClosureSymbols.m222380).apply(
                                    env.lookupVariable(ClosureSymbols.z1222381).apply(
                                        env.lookupVariable(ClosureSymbols.m222342).crossCons(
                                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                        null, globals).crossCons(
                                        env.lookupVariable(ClosureSymbols.m222382).apply(
                                            CachedLists.z1222419 ?? (CachedLists.z1222419 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m222418, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                            null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                null, globals).crossCons(
                            env.lookupVariable(ClosureSymbols.z1222381).apply(
                                env.lookupVariable(ClosureSymbols.m222388).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                        null, globals));
            }
            else
            {
                // Neither shape fit. The value handed back is Compound.nil, an empty list, not
                // theEmptyStream.
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        
        /// <summary>
        /// Accepts only terms whose functor is z1222391 and hands their operands, without the
        /// functor, to ChainOperandTail. Any other term gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null from wfeFunctorCheckExpression counts as a failed functor check. Otherwise
            // exp now holds the checked term, which is cast to Compound so its cdr can serve as
            // the operand list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222391)) != null)
            {
                return ChainOperandTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Needs at least one operand, and the first must be a z1222379 pair, matched by
        /// MatchOperandHead. flatmap then feeds each frame that match yields to call with label 3,
        /// which continues in BindOperandRest on the remaining operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return 
                    MatchOperandHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, 
                        new object[]{exp.cdr, env, globals }));
            }
            else
            {
                // A z1222391 term with no operands at all cannot match this shape.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Continuation reached through call label 3, with cframe being the frame from the pair
        /// match. It requires exactly one element after the pair and binds it to m222388. For
        /// example, (z1222391 (z1222379 a b) c) succeeds with m222388 = c, while nothing after the
        /// pair, or two elements after it, gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Extends the incoming frame, so the pair's m222342 and m222376 bindings reach
                // EvaluateOperandBody together with m222388.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222388, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Checks that the first operand of the z1222391 term has functor z1222379, and leaves the
        /// operand-count check to BindOperandHeadPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null)
            {
                return BindOperandHeadPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Requires exactly two operands: (z1222379 a b) binds m222342 = a and m222376 = b, while
        /// one or three operands fail with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandHeadPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length() walks the operand list, which is the cdr of the checked term; a count other
            // than 2 rejects the term before any binding is made.
            if (exp.Length() == 2)
            {
                // The first operand becomes m222342, the name the rewrite later passes to
                // z1222381.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// First shape tried by EvaluateOperandBody: the whole argument term must itself be a
        /// z1222379 pair, whose operands go straight to BindOperandPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null)
            {
                return BindOperandPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Uses the same binding scheme as BindOperandHeadPair, but for the top-level term;
        /// EvaluateOperandBody adjoins its frame directly, with no flatmap step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Argument binder for closureid 2. It follows the same one-element rule as the other
        /// binders and binds the element to z1222375 in a new frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The new frame holds only z1222375; the environment it joins comes from apply.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1222375, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Called by apply for closureid 2 once the z1222375 frame is adjoined; it only forwards to
        /// EvaluateOperatorForms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateOperatorForms(env, globals);
        }
        
        
        /// <summary>
        /// Performs the same two-shape rewrite as EvaluateOperandBody, except that the constant
        /// list passed to m222382 is built from CachedLists.z1222403.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorForms(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ClosureSymbols.z1222375).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchOperatorTail tests for the two-operand z1222379 form, so that form wins over
            // the z1222391 form tried next.
            if ((result = MatchOperatorTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // CachedLists.m222404 is filled on first use and then reused: the ?? assignment
                // builds the one-element list (z1222403) only while the field is still null.
                return 
                    env.lookupVariable(ClosureSymbols.m222380).apply(
                        env.lookupVariable(ClosureSymbols.z1222381).apply(
                            env.lookupVariable(ClosureSymbols.m222342).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                            null, globals).crossCons(env.lookupVariable(
                                ClosureSymbols.m222382).apply(
                                    CachedLists.m222404 ?? (CachedLists.m222404 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1222403, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                    null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                        null, globals);
            }
            else if ((result = MatchOperatorChain(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // MatchOperatorChain succeeded, so the adjoined frame holds m222342, m222376 and
                // m222388.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // Uses the same branch structure as the second rewrite of closureid 3. A non-FALSE
                // m222394 selects z1222393 with no arguments; otherwise m222392 combines the pair
                // rewrite with z1222381 applied to m222388.
                return 
                    ((env.lookupVariable(ClosureSymbols.m222394).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                        ? env.lookupVariable(ClosureSymbols.z1222393).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) 
                        : env.lookupVariable(ClosureSymbols.m222392).apply(
                            env.lookupVariable(ClosureSymbols.m222380).apply(
                                    env.lookupVariable(ClosureSymbols.z1222381).apply(
                                        env.lookupVariable(ClosureSymbols.m222342).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                        null, globals).crossCons(
                                        env.lookupVariable(ClosureSymbols.m222382).apply(
                                            CachedLists.m222404 ?? (CachedLists.m222404 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1222403, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                            null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                null, globals).crossCons(
                                env.lookupVariable(ClosureSymbols.z1222381).apply(
                                    env.lookupVariable(ClosureSymbols.m222388).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                    null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                        null, globals));
            }
            else
            {
                // Neither pattern matched for closureid 2, so the empty list Compound.nil is the
                // result.
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        
        /// <summary>
        /// Accepts z1222391 terms and passes their operands to ChainOperatorTail; other functors
        /// give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222391)) != null)
            {
                return ChainOperatorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Matches the first operand with MatchOperatorHead and, for each frame produced, continues
        /// through call label 2 into BindOperatorRest with the operands after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainOperatorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // env and globals travel in the state array because call receives only the label,
                // that array and the frame.
                return 
                    MatchOperatorHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, 
                        new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Succeeds only when exactly one element remains after the pair, binding it to m222388 in
        /// the frame passed on by flatmap.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222388, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// The element right after z1222391 must carry functor z1222379; its operands go to
        /// BindOperatorPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null)
            {
                return BindOperatorPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Two-operand check for the nested pair of closureid 2. Any Length() other than 2 fails;
        /// otherwise the operands are bound in order to m222342 and m222376.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Top-level z1222379 test for closureid 2, and the first pattern EvaluateOperatorForms
        /// tries.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null)
            {
                return BindOperatorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Binds the top-level pair of closureid 2; on success EvaluateOperatorForms adjoins the
        /// returned frame directly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Argument binder for closureid 1. A list that is not exactly one element long fails here
        /// and lets apply fall back to its exp handling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1222375, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Forwards the body evaluation of closureid 1 to EvaluateDefineForms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefineBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateDefineForms(env, globals);
        }
        
        
        /// <summary>
        /// Rewrite for closureid 1. It has the same shape as the other rules, with (z1222383) as
        /// the constant list for m222382, cached in CachedLists.m222384.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefineForms(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ClosureSymbols.z1222375).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchDefineChain handles the plain z1222379 pair and runs first.
            if ((result = MatchDefineChain(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // For (z1222379 a b) this evaluates m222380 on z1222381(a) and m222382 applied to
                // (z1222383).
                return 
                    env.lookupVariable(ClosureSymbols.m222380).apply(
                        env.lookupVariable(ClosureSymbols.z1222381).apply(
                            env.lookupVariable(ClosureSymbols.m222342).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                            null, globals).crossCons(env.lookupVariable(
                                ClosureSymbols.m222382).apply(
                                    CachedLists.m222384 ?? (CachedLists.m222384 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1222383, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                    null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                        null, globals);
            }
            else if ((result = MatchDefineHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // MatchDefineHead matched the z1222391 form, so m222388 is bound as well as the
                // pair operands.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // When m222394 is FALSE, z1222381 is applied twice: once to the pair's first
                // operand inside the m222380 call, and once to m222388. Both results become the
                // two arguments of m222392.
                return 
                    ((env.lookupVariable(ClosureSymbols.m222394).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                        ? env.lookupVariable(ClosureSymbols.z1222393).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) 
                        : env.lookupVariable(ClosureSymbols.m222392).apply(
                            env.lookupVariable(ClosureSymbols.m222380).apply(
                                    env.lookupVariable(ClosureSymbols.z1222381).apply(
                                        env.lookupVariable(ClosureSymbols.m222342).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                        null, globals).crossCons(
                                        env.lookupVariable(ClosureSymbols.m222382).apply(
                                            CachedLists.m222384 ?? (CachedLists.m222384 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1222383, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                            null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                null, globals).crossCons(
                            env.lookupVariable(ClosureSymbols.z1222381).apply(
                                env.lookupVariable(ClosureSymbols.m222388).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                        null, globals));
            }
            else
            {
                // The fallthrough value for closureid 1 is the empty list Compound.nil.
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        
        /// <summary>
        /// Checks for functor z1222391 and hands the operands to ChainDefineTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222391)) != null)
            {
                return ChainDefineTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// flatmap with label 1 routes each frame from MatchDefineTail back through call into
        /// BindDefineRest. An empty operand list fails before any matching.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainDefineTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return 
                    MatchDefineTail(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, 
                        new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Requires the operands after the pair to be a single element, which becomes m222388.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222388, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Checks that the first operand of the z1222391 term has functor z1222379.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null)
            {
                return BindDefineTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Binds the nested pair's operands for closureid 1 and requires exactly two of them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// First pattern for closureid 1: the whole argument term must be a z1222379 pair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null)
            {
                return BindDefinePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Returns the frame with m222342 and m222376 for a top-level pair, or theEmptyStream when
        /// the operand count is not 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Argument binder for closureid 0. It uses the same one-element rule as the other rules
        /// and binds z1222375.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInvokeSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1222375, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Forwards the body evaluation of closureid 0 to EvaluateInvokeForms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInvokeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateInvokeForms(env, globals);
        }
        
        
        /// <summary>
        /// Rewrite for closureid 0. Its constant list for m222382 is (z1222647), cached in
        /// CachedLists.m222648.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInvokeForms(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ClosureSymbols.z1222375).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchInvokeTail tests the plain z1222379 pair form, and it is tried before the
            // z1222391 form.
            if ((result = MatchInvokeTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return 
                    env.lookupVariable(ClosureSymbols.m222380).apply(
                        env.lookupVariable(ClosureSymbols.z1222381).apply(
                            env.lookupVariable(ClosureSymbols.m222342).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                            null, globals).crossCons(
                                env.lookupVariable(ClosureSymbols.m222382).apply(
                                    CachedLists.m222648 ?? (CachedLists.m222648 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1222647, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                    null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                        null, globals);
            }
            else if ((result = MatchInvokeChain(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Reached only when the term is not a plain z1222379 pair but does match (z1222391
                // (z1222379 a b) x).
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // The same m222394 switch decides between calling z1222393 with no arguments and
                // calling m222392 on the pair rewrite plus z1222381 of m222388.
                return 
                    ((env.lookupVariable(ClosureSymbols.m222394).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                        ? env.lookupVariable(ClosureSymbols.z1222393).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) 
                        : env.lookupVariable(ClosureSymbols.m222392).apply(
                            env.lookupVariable(ClosureSymbols.m222380).apply(
                                    env.lookupVariable(ClosureSymbols.z1222381).apply(
                                        env.lookupVariable(ClosureSymbols.m222342).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                        null, globals).crossCons(
                                        env.lookupVariable(ClosureSymbols.m222382).apply(
                                            CachedLists.m222648 ?? (CachedLists.m222648 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1222647, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                            null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                null, globals).crossCons(
                                env.lookupVariable(ClosureSymbols.z1222381).apply(
                                    env.lookupVariable(ClosureSymbols.m222388).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                                    null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                        null, globals));
            }
            else
            {
                // No pattern fits for closureid 0, so the empty list is the result.
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        
        /// <summary>
        /// Accepts z1222391 terms for closureid 0 and passes their operand list to ChainInvokeTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInvokeChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222391)) != null)
            {
                return ChainInvokeTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Matches the first operand with MatchInvokeHead and continues each resulting frame
        /// through call label 0 into BindInvokeRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainInvokeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return 
                    MatchInvokeHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, 
                        new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Binds the single element after the pair to m222388; zero or several trailing elements
        /// give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInvokeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222388, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// The first operand of the z1222391 term must have functor z1222379 for closureid 0 to go
        /// on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInvokeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null)
            {
                return BindInvokePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Requires two operands in the nested pair and binds them to m222342 and m222376 in order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInvokePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Top-level z1222379 test for closureid 0, and the first pattern EvaluateInvokeForms
        /// tries.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInvokeTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ClosureSymbols.z1222379)) != null)
            {
                return BindInvokeTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Binds the operands of the top-level pair for closureid 0; a count other than 2 fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInvokeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation dispatcher used by GenericInternalFunction. label is the number a
        /// Chain...Tail method passed, state is its (rest, env, globals) array, and arg is one
        /// frame from the head match. Labels 3, 2, 1 and 0 resume the rules of the same closureid;
        /// any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 3:
                    // arg is cast to Frame, so the stream being flatmapped must yield frames,
                    // which the Bind...Pair methods return.
                    result = BindOperandRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 2:
                    result = BindOperatorRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    result = BindDefineRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 0:
                    result = BindInvokeRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects the rule in apply (3, 2, 1 or 0) and is carried over unchanged by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the ClosureAtom base. The globals argument is not stored; apply
        /// receives globals again on each call.
        /// </summary>
        public DispatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
                    : base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Binds the argument list for the rule chosen by closureid, then evaluates that rule's
        /// body in env extended with the binding frame. If the argument list is not exactly one
        /// element long, the outcome is decided by exp instead.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingFrame = null;
            // No case matches a closureid outside 0 to 3, so bindingFrame stays null, the fallback
            // below is skipped and null is returned.
            switch (closureid)
            {
                case 3:
                    bindingFrame = BindSingleOperand(args, env, globals);
                    if (bindingFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // env is the environment held by the ClosureAtom base, extended through
                        // adjoin with the z1222375 frame, and it is what the body's lookups
                        // search.
                        result = EvaluateClosureBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingFrame.getHead()), globals);
                    }
                    break;
                case 2:
                    bindingFrame = BindSingleOperator(args, env, globals);
                    if (bindingFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateOperatorBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingFrame.getHead()), globals);
                    }
                    break;
                case 1:
                    bindingFrame = BindDefineSingle(args, env, globals);
                    if (bindingFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateDefineBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingFrame.getHead()), globals);
                    }
                    break;
                case 0:
                    bindingFrame = BindInvokeSingle(args, env, globals);
                    if (bindingFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateInvokeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingFrame.getHead()), globals);
                    }
                    break;
            }
            // Fallback for a wrong argument count, e.g. apply with () or (a b): exp alone decides
            // the result.
            if (bindingFrame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // == compares exp with the symbol ClosureSymbols.m222364; that symbol yields
                // theEmptyStream.
                if (exp == ClosureSymbols.m222364)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // Any other symbol is returned unchanged as the result.
                    result = exp;
                }
                else
                {
                    // A non-symbol exp has no fallback and raises OutOfTheLanguageException
                    // carrying that exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Rebinds the same rule to another environment. globals is passed as null because the
        /// constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new DispatchClosure(this.closureid, env, null);
        }
    }
}
