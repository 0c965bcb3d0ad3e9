/*
 * Matches a call's argument list against one of four fixed shapes, chosen by the closure id. A
 * matched call is rewritten into a new expression built by applying functions looked up in the
 * closure environment. Each matcher walks the arguments step by step and returns either a Frame of
 * bindings or the shared empty stream on failure. Later steps are chained through numbered
 * continuations that `call` dispatches back into this class. `apply` then adjoins a matched frame
 * to the closure environment and runs the body for that id. Id 2 queries type information for the
 * matched source expression and picks among casting or default-property forms.
 */
namespace Zenletia.VBUpgrade.Closures20
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// Instances differ only by closureid. `apply` and `call` both route on integer codes, so ids 0
    /// to 3 and continuation labels 0 to 12 must stay in step with the switch statements below.
    /// </summary>
    [System.Serializable()]
    public class AmbClosure : ClosureAtom
    {
        /// <summary>
        /// Matcher for id 3. The arguments must be a numeric-typed value, then a form accepted by
        /// EvalFunctorTail, then exactly one more item, which BindSingleValue checks through label
        /// 11. For example, (n (T D) e), with T the AmpType functor and D equal to DrawingSizeType,
        /// gives a frame binding Exp to e. A missing element or a failed check returns the empty
        /// stream.
        /// </summary>
        public Flowable EvalAmbArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                // The first argument is only type-checked, never bound, so the body cannot refer
                // to it; if it fails, the whole call is rejected.
                if (!AMHelper.isType(UpgradeSymbols.VbNumericType, exp.car, env, globals))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                // Matching the second argument gives a stream of frames. flatmap runs label 11 on
                // each frame with the remaining arguments, so the tail check builds on whatever
                // bindings the head step produced.
                return this.EvalFunctorTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when exactly one argument remains; a nil list or a list with a second
        /// element both fail. It binds Exp to that argument and returns the frame itself as the
        /// single result.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil || exp.cdr != Compound.nil) == false)
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Exp, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a compound whose functor is AmpType, as judged by
        /// WfeHelper.wfeFunctorCheckExpression, which returns null on a mismatch. The argument list
        /// then goes to MatchEmptyMarker. Reassigning exp here changes only the local parameter.
        /// </summary>
        public Flowable EvalFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != null)
            {
                return this.MatchEmptyMarker(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the argument list to hold exactly one element that is equalp to
        /// VbNameTable.DrawingSizeType. No binding is added, so the frame passes through unchanged.
        /// </summary>
        public Flowable MatchEmptyMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbNameTable.DrawingSizeType)) == false)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 3: applies the ToRes function from the environment to a one-element list
        /// holding the value bound to Exp. The environment must already contain the matched frame,
        /// which apply or label 12 supply through adjoin.
        /// </summary>
        public Flowable InvokeRetry(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Matcher for id 2. It binds PrimitiveType to the first argument, matches the second with
        /// EvalAmbOperand, and then requires exactly one more argument, bound to Exp by
        /// BindSingleResult through label 9. For (p (T n a b) e), the frame ends up with
        /// PrimitiveType=p, SourceTypeName=n, R=segment (a b), SourceType=(T n a b) and Exp=e.
        /// </summary>
        public Flowable EvalAmbBindings(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                // Unlike ids 0 and 3, the first argument gets no type check here; any value is
                // accepted as PrimitiveType.
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.PrimitiveType, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                // The remaining arguments travel in the state array so that label 9 can check them
                // after the operand has matched.
                return this.EvalAmbOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same rule as BindSingleValue: exactly one remaining argument, bound to Exp. Anything
        /// else gives the empty stream.
        /// </summary>
        public Flowable BindSingleResult(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil || exp.cdr != Compound.nil) == false)
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Exp, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs the structural match first and then, through label 8, binds the whole operand. The
        /// original exp is captured in the continuation state, so SourceType receives the full
        /// compound even though EvalFunctorBody strips the functor inside its own copy.
        /// </summary>
        public Flowable EvalAmbOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable res = null;
            res = this.EvalFunctorBody(exp, cframe, env, globals);
            return res.flatmap(new GenericInternalFunction(this, 8, new object[] { exp, env, globals }));
        }
        
        /// <summary>
        /// Adds SourceType bound to the unmodified operand; this step cannot fail.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType, exp));
            return cframe;
        }
        
        /// <summary>
        /// Accepts only a compound headed by the AmpType functor and passes its argument list on.
        /// Any other shape fails with the empty stream.
        /// </summary>
        public Flowable EvalFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != null)
            {
                return this.EvalSequenceBinding(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least one argument: the first is bound to SourceTypeName, and whatever follows
        /// goes to BindSegmentRest. An empty argument list fails.
        /// </summary>
        public Flowable EvalSequenceBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceTypeName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindSegmentRest(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The SegmentAtom runs from exp to nil and so covers the whole remaining list. For
            // example, (T n) gives an empty R.
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.R, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Body for id 2, which produces one of four results. It first defines Typeinfo in the
        /// environment as the result of applying the GetInfo executor over the SymbolTableStar
        /// value to SourceType, and forces all its solutions. The branch is then chosen by whether
        /// Typeinfo has the Bag shape, whether the complete name of SourceType is one of three
        /// picture names, and what PrimitiveType is.
        /// </summary>
        public Flowable RunAmbSolve(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(UpgradeSymbols.Typeinfo, MUtils.the_sexecuting(UpgradeSymbols.GetInfo, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            Flowable ret;
            // TestSolutionsExist reads Typeinfo, so the define above must come first. On a Bag
            // match, the result is ForceType(PrimitiveType, AmpPretranslatedExp(x, AmpInteger())).
            // Here x is ToRes(Exp), wrapped as KeywordCast(x, KeywordInteger()) when
            // GenerateCsharp is not FALSE.
            if (this.TestSolutionsExist(env, globals).getHead() != Globals.FALSE)
            {
                ret = env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.PrimitiveType).crossCons(env.lookupVariable(UpgradeSymbols.AmpPretranslatedExp).apply((env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead() == Globals.FALSE ? env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons(Compound.nil), null, globals) : env.lookupVariable(UpgradeSymbols.KeywordCast).apply(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordInteger).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)).crossCons(env.lookupVariable(UpgradeSymbols.AmpInteger).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                // assertionHolds is TRUE only when the complete name passes CheckAssertion and
                // PrimitiveType does not pass CheckNonEmptyAlternation. Every other combination
                // leaves it FALSE.
                Flowable assertionHolds;
                if (this.CheckAssertion(env, globals).getHead() != Globals.FALSE)
                {
                    if (this.CheckNonEmptyAlternation(env, globals).getHead() != Globals.FALSE)
                    {
                        Flowable falseResult = Globals.FALSE;
                        assertionHolds = falseResult;
                    }
                    else
                    {
                        assertionHolds = Globals.TRUE;
                    }
                }
                else
                {
                    assertionHolds = Globals.FALSE;
                }
                if (assertionHolds.getHead() != Globals.FALSE)
                {
                    // When the environment's Equal function finds PrimitiveType equal to the value
                    // of AmpUnresolvedType(), the converted Exp is returned without any cast.
                    if (env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.PrimitiveType).crossCons(env.lookupVariable(UpgradeSymbols.AmpUnresolvedType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                    {
                        ret = env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons(Compound.nil), null, globals);
                    }
                    else
                    {
                        // Otherwise the result is KeywordCast(KeywordFuncall(KeywordId(CObjName),
                        // ToRes(Exp)), ToRes(PrimitiveType)): a call on the converted Exp, cast to
                        // the converted primitive type.
                        Flowable castFunction;
                        Flowable funcallFunction;
                        Flowable idFunction;
                        Compound nameArgs;
                        castFunction = env.lookupVariable(UpgradeSymbols.KeywordCast);
                        funcallFunction = env.lookupVariable(UpgradeSymbols.KeywordFuncall);
                        idFunction = env.lookupVariable(UpgradeSymbols.KeywordId);
                        // The one-element argument list for KeywordId is built on first use and
                        // kept in the static VbNameTable.CompoundSlot55, so later calls reuse the
                        // same Compound.
                        if (VbNameTable.CompoundSlot55 != null)
                        {
                            nameArgs = VbNameTable.CompoundSlot55;
                        }
                        else
                        {
                            nameArgs = new Compound(VbNameTable.CObjName, Compound.nil);
                            VbNameTable.CompoundSlot55 = nameArgs;
                        }
                        ret = castFunction.apply(funcallFunction.apply(idFunction.apply(nameArgs, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.PrimitiveType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                    }
                }
                else
                {
                    // Reached when the name test fails or PrimitiveType matched the alternation.
                    // PrimitiveType, SourceType and Exp are passed, in that order, to
                    // GetDefaultPropIfNeeded.
                    ret = env.lookupVariable(UpgradeSymbols.GetDefaultPropIfNeeded).apply(env.lookupVariable(UpgradeSymbols.PrimitiveType).crossCons(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(env.lookupVariable(UpgradeSymbols.Exp).crossCons(Compound.nil))), null, globals);
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Returns Globals.TRUE when the head of Typeinfo matches TryExpression, and Globals.FALSE
        /// otherwise. The test compares identity with the shared empty stream, so a failing matcher
        /// must return exactly KStream.theEmptyStream. The bindings produced are discarded.
        /// </summary>
        public Flowable TestSolutionsExist(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(UpgradeSymbols.Typeinfo).getHead();
            Flowable result = null;
            Frame emptyFrame = PairFrame.nil;
            if ((result = this.TryExpression(exp, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Requires a Bag-headed compound and hands its argument list to EvalBindingChain.
        /// </summary>
        public Flowable TryExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag)) != null)
            {
                return this.EvalBindingChain(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least two elements: Name is bound to the first, the second must pass
        /// EvalFunctorExpression, and label 7 binds Rest to the rest. For (Bag n (O E x y) z), with
        /// O the TypeDefinitionOpen functor and E equal to EnumKeyword, this gives Name=n,
        /// Epairs=segment (x y) and Rest=segment (z).
        /// </summary>
        public Flowable EvalBindingChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool isEmpty = exp == Compound.nil;
            if (!isEmpty)
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Name, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil))
            {
                return this.EvalFunctorExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Target of label 7. It accepts any remaining list, including nil.
        /// </summary>
        public Flowable EvalRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to a SegmentAtom over the list; this step cannot fail.
        /// </summary>
        public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Accepts a TypeDefinitionOpen-headed compound and checks its arguments with
        /// EvalRestCheck.
        /// </summary>
        public Flowable EvalFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.TypeDefinitionOpen)) != null)
            {
                return this.EvalRestCheck(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be equalp to VbNameTable.EnumKeyword. Everything after it,
        /// possibly nothing, becomes the Epairs segment.
        /// </summary>
        public Flowable EvalRestCheck(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil || !exp.car.equalp(VbNameTable.EnumKeyword)) == false)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Epairs, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Applies the CompleteName executor to SourceType, takes the head of the result and tests
        /// it against three names through EvalInterleaved. Globals.TRUE is returned whenever the
        /// combined stream is not the shared empty-stream instance.
        /// </summary>
        public Flowable CheckAssertion(Environment env, Globals globals)
        {
            Sexp exp = MUtils.the_sexecuting(UpgradeSymbols.CompleteName, env.lookupVariable(UpgradeSymbols.SourceType)).getHead();
            Flowable result = null;
            Frame emptyFrame = PairFrame.nil;
            if ((result = this.EvalInterleaved(exp, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Tests StdolePictureTypeName right away. The other two tests are deferred into a
        /// GenericPromise with label 6, which in turn defers label 5, and interleave merges the
        /// alternatives. Each deferred test receives the same starting frame, captured as
        /// savedFrame.
        /// </summary>
        public Flowable EvalInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame savedFrame = cframe;
            Flowable result = null;
            result = this.RequireTrailingTag(exp, cframe, env, globals);
            return result.interleave(new GenericPromise(this, 6, new object[] { exp, savedFrame, env, globals }));
        }
        
        /// <summary>
        /// Passes the frame through unchanged when exp is equalp to StdolePictureName; otherwise it
        /// fails. It is reached only through label 5.
        /// </summary>
        public Flowable RequireLeadingTag(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(VbNameTable.StdolePictureName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// The middle alternative of the three-way test, reached through label 6.
        /// </summary>
        public Flowable RequireMiddleTag(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(VbNameTable.StdolePictureIconName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// The first alternative tried by EvalInterleaved.
        /// </summary>
        public Flowable RequireTrailingTag(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(VbNameTable.StdolePictureTypeName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Tests whether the head of PrimitiveType is a bare AmpVariant form or, through the label
        /// 4 promise, a bare AmpObject form; both must have no arguments. A TRUE result here sends
        /// RunAmbSolve to the GetDefaultPropIfNeeded branch.
        /// </summary>
        public Flowable CheckNonEmptyAlternation(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(UpgradeSymbols.PrimitiveType).getHead();
            Flowable result = null;
            Frame emptyFrame = PairFrame.nil;
            if ((result = this.EvalInterleavedAlternative(exp, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Same interleave scheme as EvalInterleaved: the AmpVariant test runs now, and the
        /// AmpObject test is deferred through label 4.
        /// </summary>
        public Flowable EvalInterleavedAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame savedFrame = cframe;
            Flowable result = null;
            result = this.EvalWfeBody(exp, cframe, env, globals);
            return result.interleave(new GenericPromise(this, 4, new object[] { exp, savedFrame, env, globals }));
        }
        
        /// <summary>
        /// Target of label 4; it only forwards to EvalWfeTail.
        /// </summary>
        public Flowable EvalDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvalWfeTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts an AmpObject-headed compound and requires its argument list to be empty.
        /// </summary>
        public Flowable EvalWfeTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpObject)) != null)
            {
                return this.EndOfSequence(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only on nil, so for example (AmpObject x) fails.
        /// </summary>
        public Flowable EndOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an AmpVariant-headed compound with no arguments, via EmptyTailCheck.
        /// </summary>
        public Flowable EvalWfeBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != null)
            {
                return this.EmptyTailCheck(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EmptyTailCheck(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matcher for id 1. The first argument must be a bare AmpBoolean form. Label 2 then
        /// requires exactly two more arguments: a numeric-typed one, followed by one bound to
        /// Expression. For ((B) n e), with B the AmpBoolean functor, the frame binds Expression=e;
        /// ((B) n) and ((B) n e f) fail in BindTwoArgs.
        /// </summary>
        public Flowable EvalSequenceHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return this.EvalCallHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The length is checked first, so the car and cdr accesses below find two elements. The
        /// first is only type-checked, and the second becomes Expression.
        /// </summary>
        public Flowable BindTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                if (!AMHelper.isType(UpgradeSymbols.VbNumericType, exp.car, env, globals))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an AmpBoolean-headed compound whose argument list is empty.
        /// </summary>
        public Flowable EvalCallHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpBoolean)) != null)
            {
                return this.EmptyTailFrame(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EmptyTailFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 1: applies ToRes to the value bound to Expression.
        /// </summary>
        public Flowable ApplyFreshVariable(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Matcher for id 0, which uses the same numeric and bare AmpBoolean checks as id 1 in the
        /// other order. The first argument must be numeric-typed and the second a bare AmpBoolean
        /// form. Exactly one more argument must follow, bound to Expression through label 0. For (n
        /// (B) e), the frame binds Expression=e.
        /// </summary>
        public Flowable EvalAmbChoice(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool isEmpty = exp == Compound.nil;
            if (!isEmpty)
            {
                if (!AMHelper.isType(UpgradeSymbols.VbNumericType, exp.car, env, globals))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil))
            {
                return this.EvalChoiceRest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one remaining argument is required; it is bound to Expression.
        /// </summary>
        public Flowable BindChoiceFirst(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil || exp.cdr != Compound.nil) == false)
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same AmpBoolean check as EvalCallHead, here applied to the second argument of id 0.
        /// </summary>
        public Flowable EvalChoiceRest(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpBoolean)) != null)
            {
                return this.ChoiceRestEmpty(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ChoiceRestEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 0. It computes the same ToRes(Expression) result as ApplyFreshVariable.
        /// </summary>
        public Flowable FailChoice(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), null, globals);
        }

        
        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction and GenericPromise. Matcher labels
        /// 0, 2, 7, 8, 9 and 11 take the previous step's frame as arg, and the remaining arguments,
        /// environment and globals from state. Body labels 1, 3, 10 and 12 adjoin the frame to this
        /// closure's environment and run a body. Promise labels 4, 5 and 6 take exp, frame,
        /// environment and globals from state. An unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retVal = null;
            switch (label)
            {
                case 12:
                {
                    // The adjoined environment is stored in the shared static
                    // InternalFunction.addjoinresult and read back on the next line to run the id
                    // 3 body.
                    InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
                    retVal = this.InvokeRetry(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                }

                case 11:
                {
                    retVal = this.BindSingleValue(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                }

                case 10:
                {
                    InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
                    retVal = this.RunAmbSolve(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                }

                case 9:
                {
                    retVal = this.BindSingleResult(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                }

                case 8:
                {
                    retVal = this.BindExpression(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                }

                case 7:
                {
                    retVal = this.EvalRestSegment(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                }

                case 6:
                {
                    // Label 6 runs the StdolePictureIconName test and defers the last alternative
                    // to label 5. Together with EvalInterleaved, this gives three-way
                    // interleaving.
                    Flowable matched = this.RequireMiddleTag(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
                    retVal = matched.interleave(new GenericPromise(this, 5, new object[] { ((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]) }));
                    break;
                }

                case 5:
                {
                    retVal = this.RequireLeadingTag(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
                    break;
                }

                case 4:
                {
                    retVal = this.EvalDispatch(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
                    break;
                }

                case 3:
                {
                    InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
                    retVal = this.ApplyFreshVariable(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                }

                case 2:
                {
                    retVal = this.BindTwoArgs(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                }

                case 1:
                {
                    InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
                    retVal = this.FailChoice(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                }

                case 0:
                {
                    retVal = this.BindChoiceFirst(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                }

            }
            return retVal;
        }
        
        /// <summary>
        /// Makes a closure with the same id over a different environment. globals is passed as
        /// null, and the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new AmbClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Selects which matcher and body apply uses, 0 to 3; ids outside that range match no case.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Stores the id; the environment goes to the ClosureAtom base, and globals is not kept.
        /// </summary>
        public AmbClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Matches args with the matcher for closureid. For a normal call, only the first matching
        /// frame is used: it is adjoined to the closure environment and the body runs once. When
        /// exp is UpgradeSymbols.Callxoperator, every matching frame goes through flatmap to the
        /// body label, so the result can hold several answers. If nothing matched, a Callxoperator
        /// call gives the empty stream, a SymbolAtom exp is returned as is, and any other exp
        /// raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retVal = null;
            Flowable frames = null;
            bool isEmpty;
            switch (this.closureid)
            {
                case 3:
                {
                    frames = this.EvalAmbArgs(args, env, globals);
                    isEmpty = frames == KStream.theEmptyStream;
                    if (!isEmpty)
                    {
                        bool isCallx = exp == UpgradeSymbols.Callxoperator;
                        if (!isCallx)
                        {
                            // getHead takes the first frame only, so later matches are dropped on
                            // this path.
                            retVal = this.InvokeRetry(env.adjoin(((Frame) frames.getHead())), globals);
                        }
                        else
                        {
                            retVal = frames.flatmap(new GenericInternalFunction(this, 12, new object[] { globals }));
                        }
                    }
                    break;
                }

                case 2:
                {
                    frames = this.EvalAmbBindings(args, env, globals);
                    isEmpty = frames == KStream.theEmptyStream;
                    if (!isEmpty)
                    {
                        bool isCallx = exp == UpgradeSymbols.Callxoperator;
                        if (!isCallx)
                        {
                            retVal = this.RunAmbSolve(env.adjoin(((Frame) frames.getHead())), globals);
                        }
                        else
                        {
                            retVal = frames.flatmap(new GenericInternalFunction(this, 10, new object[] { globals }));
                        }
                    }
                    break;
                }

                case 1:
                {
                    frames = this.EvalSequenceHead(args, env, globals);
                    isEmpty = frames == KStream.theEmptyStream;
                    if (!isEmpty)
                    {
                        bool isCallx = exp == UpgradeSymbols.Callxoperator;
                        if (!isCallx)
                        {
                            retVal = this.ApplyFreshVariable(env.adjoin(((Frame) frames.getHead())), globals);
                        }
                        else
                        {
                            retVal = frames.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                }

                case 0:
                {
                    frames = this.EvalAmbChoice(args, env, globals);
                    isEmpty = frames == KStream.theEmptyStream;
                    if (!isEmpty)
                    {
                        bool isCallx = exp == UpgradeSymbols.Callxoperator;
                        if (!isCallx)
                        {
                            retVal = this.FailChoice(env.adjoin(((Frame) frames.getHead())), globals);
                        }
                        else
                        {
                            retVal = frames.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                }

            }
            // This check runs after the switch for every id, so a failed match in any case falls
            // through to the fallback below.
            isEmpty = frames == KStream.theEmptyStream;
            if (isEmpty)
            {
                bool isCallxExp = exp == UpgradeSymbols.Callxoperator;
                if (isCallxExp)
                {
                    retVal = KStream.theEmptyStream;
                }
                else
                {
                    bool isSymbol = exp is SymbolAtom;
                    if (!isSymbol)
                    {
                        // Reached only when no frame matched, exp is not Callxoperator and exp is
                        // not a symbol.
                        throw new OutOfTheLanguageException(exp);
                    }
                    else
                    {
                        retVal = exp;
                    }
                }
            }
            return retVal;
        }
    }
}
