/*
 * Implements four query closures, chosen by closureid, that match their argument list against a
 * small pattern, bind the match into a frame, and evaluate a body in the closure environment
 * extended by that frame. apply picks the case: a pattern helper turns the arguments into a stream
 * of frames. Then either the first frame is adjoined and the body is evaluated once, or, when exp
 * is Callxoperator, the stream is flatmapped so that every frame is evaluated. Per-frame and
 * deferred work is packed into GenericInternalFunction or GenericPromise objects that carry a
 * label and a state array, and call dispatches on that label. Two argument compounds are built on
 * first use and cached in static fields of KnownNameAtoms. call also passes adjoined environments
 * through the static InternalFunction.addjoinresult.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
    
    
    /// <summary>
    /// A closure atom whose behaviour in apply is fixed by closureid, with cases 0 to 3 handled.
    /// The same object is also the target of the labelled callbacks 0 to 5 dispatched in call.
    /// </summary>
    [Serializable()]
    public class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the case in apply. A value outside 0 to 3 matches no case and leaves
        /// lambdaparams and result null, so apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored. Only the environment (through the base constructor)
        /// and the id are kept.
        /// </summary>
        public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// exp acts as a mode switch. With Callxoperator, the body runs for every matching frame,
        /// and no match gives the empty stream. With any other value, only the first frame is used;
        /// on no match a SymbolAtom exp is returned as is, and anything else raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Holds the stream of candidate frames produced by the case's pattern helper. It stays
            // null only when no case matches closureid.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable lambdaparams = null;
            
            bool __compfvar0;
            object[] __cfcs;
            switch (this.closureid)
            {
                case 3:
                    lambdaparams = ExpandHead(args, this.env, globals);
                    // An empty frame stream means the pattern failed; the fallback after the
                    // switch handles that case.
                    __compfvar0 = !(lambdaparams == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if ((__compfvar0))
                    {
                        // Outside Callxoperator mode only the head frame is adjoined, so any
                        // further matches in the stream are ignored.
                        __compfvar0 = !(exp == SymbolAtoms.Callxoperator);
                        if ((__compfvar0))
                        {
                            // Example: with GenerateCsharp bound to FALSE, the result is
                            // KnownNameAtoms.ZeroValue. Any other head value makes the IdKeyword
                            // binding be applied instead.
                            result = ResolveGuard(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(lambdaparams.getHead()))), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable localvar0 = lambdaparams;
                            QueryClosure3 localvar1 = this;
                            int localInt0 = 5;
                            __cfcs = new object[] {
                                    globals};
                            // Each frame is handed to call with label 5, which adjoins it and runs
                            // ResolveGuard. globals travels in the state array because call
                            // receives only the label, state and the item.
                            result = localvar0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(localvar1, localInt0, __cfcs));
                        }
                    }
                    break;
                case 2:
                    // Case 2 requires the first argument to be a bare PercentObject form, and it
                    // has no alternative pattern.
                    lambdaparams = ExpandThird(args, this.env, globals);
                    __compfvar0 = !(lambdaparams == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if ((__compfvar0))
                    {
                        __compfvar0 = !(exp == SymbolAtoms.Callxoperator);
                        if ((__compfvar0))
                        {
                            result = ApplyLookupEmpty(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(lambdaparams.getHead()))), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable localvar2 = lambdaparams;
                            QueryClosure3 localvar3 = this;
                            int localInt1 = 3;
                            __cfcs = new object[] {
                                    globals};
                            // Label 3 in call repeats the adjoin-then-ApplyLookupEmpty step for
                            // each frame.
                            result = localvar2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(localvar3, localInt1, __cfcs));
                        }
                    }
                    break;
                case 1:
                    // FlatmapRest has already filtered this stream, so only frames whose
                    // GenerateCsharp lookup is not FALSE reach the body.
                    lambdaparams = FlatmapRest(args, this.env, globals);
                    __compfvar0 = !(lambdaparams == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if ((__compfvar0))
                    {
                        __compfvar0 = !(exp == SymbolAtoms.Callxoperator);
                        if ((__compfvar0))
                        {
                            // The adjoined frame supplies the TypeName binding that
                            // BuildCrossProduct reads.
                            result = BuildCrossProduct(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(lambdaparams.getHead()))), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable localvar4 = lambdaparams;
                            QueryClosure3 localvar5 = this;
                            int localInt2 = 2;
                            __cfcs = new object[] {
                                    globals};
                            // Label 2 in call runs BuildCrossProduct once per frame.
                            result = localvar4.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(localvar5, localInt2, __cfcs));
                        }
                    }
                    break;
                case 0:
                    // Case 0 has no Callxoperator branch. On a match it evaluates only the head
                    // frame, even in Callxoperator mode.
                    lambdaparams = BindFirstFrame(args, this.env, globals);
                    __compfvar0 = !(lambdaparams == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if ((__compfvar0))
                    {
                        // The adjoined frame binds X to the first argument before NothingKeyword
                        // is looked up and applied.
                        result = ApplyEmptyLookup(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(lambdaparams.getHead()))), globals);
                    }
                    break;
            }
            // This fallback is checked after every case, but it only acts on a failed match. When
            // a case matched, the result from the switch is kept.
            __compfvar0 = !(lambdaparams == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!(__compfvar0))
            {
                __compfvar0 = !(exp == SymbolAtoms.Callxoperator);
                if (!(__compfvar0))
                {
                    // In Callxoperator mode a failed match yields the empty stream, so a flatmap
                    // over such results contributes nothing.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Otherwise a bare symbol is returned unevaluated, and any other expression
                    // shape is rejected.
                    __compfvar0 = !(exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!(__compfvar0))
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds the frame stream for case 3. args must have a car and a non-nil cdr, meaning at
        /// least two elements, but only the first element is matched, starting from the empty frame
        /// PairFrame.nil. Example: a one-element list fails the cdr test and yields the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame exprframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool __compfvar0;
            __compfvar0 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((!(__compfvar0) & !((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                result = InterleaveExpansion(exp.car, exprframe, env, globals);
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
        }
        
        /// <summary>
        /// Produces the alternatives for one expression. The AmpersandAny form is matched now, and
        /// the AnyKeyword form is deferred through a GenericPromise with label 4. The two streams
        /// are then interleaved, so a match from either can appear.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveExpansion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Both alternatives start from this same frame, so each branch sees identical
            // bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame resframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable forkforpin = null;
            forkforpin = ExpandSecond(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable localvar1 = forkforpin;
            QueryClosure3 localvar2 = this;
            int localInt = 4;
            // The order here (expression, frame, environment, globals) must match the casts in
            // call's label 4.
            object[] __cfcs = new object[] {
                    exp,
                    resframe,
                    env,
                    globals};
            return localvar1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(localvar2, localInt, __cfcs));
        }
        
        /// <summary>
        /// Forwarding entry reached through label 4 for the deferred AnyKeyword alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ExpandCheckedExpression(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The helper yields null when exp does not fit the AnyKeyword functor form. Otherwise
            // the cdr of what it returns holds whatever follows the functor.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AnyKeyword)) != null)
            {
                return ReturnFrameIfEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when nothing follows the functor. In that case the unchanged frame is
        /// returned directly as the one-frame result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same check as ExpandCheckedExpression, but for the AmpersandAny functor.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandAny)) != null)
            {
                return FinishSecondFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same end test as ReturnFrameIfEnd; neither alternative adds bindings to the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for case 3. Only the head of the GenerateCsharp lookup is compared with FALSE; any
        /// further values in that stream are not consulted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            if ((env.lookupVariable(SymbolAtoms.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idfun = env.lookupVariable(SymbolAtoms.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idargs;
                // The one-element argument list holding IntPtrZeroName is built once and stored in
                // a static field. Every instance and later call then reuses the same compound.
                if ((KnownNameAtoms.ReservedCompound14 != null))
                {
                    idargs = KnownNameAtoms.ReservedCompound14;
                }
                else
                {
                    idargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownNameAtoms.IntPtrZeroName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                    KnownNameAtoms.ReservedCompound14 = idargs;
                }
                // The IdKeyword binding is applied with the cached list and a null exp.
                result = idfun.apply(idargs, null, globals);
            }
            else
            {
                result = KnownNameAtoms.ZeroValue;
            }
            return result;
        }
        
        /// <summary>
        /// Frame stream for case 2. It has the same two-element requirement as ExpandHead, and only
        /// the first element is matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame exprframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool __compfvar0;
            __compfvar0 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((!(__compfvar0) & !((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return ExpandThirdExpression(exp.car, exprframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The matched PercentObject form must have nothing after its functor for
            // FinishThirdFrame to succeed.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentObject)) != null)
            {
                return FinishThirdFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishThirdFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for case 2. It applies whatever PercentNothing is bound to, with an empty argument
        /// list and a null exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookupEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.PercentNothing).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Frame stream for case 1. The first argument is matched as a PercentUserType form, which
        /// binds TypeName. Each resulting frame then goes through call label 1, which keeps only
        /// frames where GenerateCsharp is not FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame exprframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool __compfvar0;
            __compfvar0 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((!(__compfvar0) & !((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable localvar0 = ExpandFourth(exp.car, exprframe, env, globals);
                QueryClosure3 localvar1 = this;
                int localInt0 = 1;
                // env and globals are packed in this order because label 1 casts state[0] to
                // Environment and state[1] to Globals.
                object[] __cfcs = new object[] {
                        env,
                        globals};
                return localvar0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(localvar1, localInt0, __cfcs));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Guard lookup used by label 1. The environment it receives already has the candidate
        /// frame adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.GenerateCsharp);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Forwards to ExpandFourthChecked, which does the PercentUserType match.
            return ExpandFourthChecked(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourthChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The part after the PercentUserType functor is handed on to AddBindingFrame.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentUserType)) != null)
            {
                return AddBindingFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires at least two elements after the functor and binds TypeName to the first.
        /// Example: for a form made of the functor followed by T and U, TypeName is bound to T.
        /// With only T present, the cdr is nil and the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool __compfvar0;
            __compfvar0 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((!(__compfvar0) & !((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                // The frame returned by addBinding is the one passed on as the result.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TypeName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for case 1. It applies PercentCall to a two-element argument list. The first
        /// element is PercentId applied to the cached DefaultKeyword list, and the second is
        /// PercentParam applied to PercentId of the TypeName value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable funp = env.lookupVariable(SymbolAtoms.PercentCall);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ipf = env.lookupVariable(SymbolAtoms.PercentId);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound defaultargs;
            // The DefaultKeyword list is built on first use and cached in a static field, in the
            // same way as the list in ResolveGuard.
            if ((KnownNameAtoms.ReservedCompound15 != null))
            {
                defaultargs = KnownNameAtoms.ReservedCompound15;
            }
            else
            {
                defaultargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownNameAtoms.DefaultKeyword, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                KnownNameAtoms.ReservedCompound15 = defaultargs;
            }
            // Innermost first: the TypeName lookup is consed onto nil, and PercentId is applied to
            // that. The result is consed onto nil and given to PercentParam. That value is consed
            // after PercentId of DefaultKeyword, and the resulting list is given to PercentCall.
            return funp.apply(ipf.apply(defaultargs, null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentParam).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.TypeName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Frame stream for case 0. Any first argument matches and is bound to X in a fresh frame,
        /// provided args has at least two elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame exprframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool __compfvar0;
            __compfvar0 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((!(__compfvar0) & !((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                exprframe = exprframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return exprframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmptyLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Body for case 0. It applies the NothingKeyword binding to an empty argument list
            // with a null exp.
            return env.lookupVariable(SymbolAtoms.NothingKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Callback entry for the labelled function and promise objects built in this class, where
        /// state holds what the creator packed. Labels 5, 3 and 2 are the per-frame bodies of cases
        /// 3, 2 and 1, and label 4 is the deferred AnyKeyword alternative. Labels 1 and 0 filter
        /// frames on the GenerateCsharp guard.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookupresult;
            bool __compfvar0;
            switch (label)
            {
                case 5:
                    // The head of arg is adjoined to this closure's own env. The result passes
                    // through the static InternalFunction.addjoinresult, which all instances
                    // share, and is read back on the next line.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = ResolveGuard(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 4:
                    // The casts follow the order packed in InterleaveExpansion: expression, frame,
                    // environment, globals.
                    result = ExpandExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 3:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = ApplyLookupEmpty(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = BuildCrossProduct(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 1:
                    lookupresult = null;
                    // Here arg is the candidate frame itself, not its head, and it is adjoined to
                    // the environment packed by FlatmapRest rather than to this.env.
                    lookupresult = LookupFirstVariable(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    __compfvar0 = !(lookupresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!(__compfvar0))
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // A single-valued guard decides directly: FALSE drops the frame and
                        // anything else keeps it. Example: with GenerateCsharp bound to one
                        // non-FALSE value, arg is returned and the frame survives.
                        __compfvar0 = !lookupresult.isSingletonStream();
                        if (!(__compfvar0))
                        {
                            __compfvar0 = (lookupresult == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                            if (!(__compfvar0))
                            {
                                return arg;
                            }
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable localvar0 = lookupresult;
                            QueryClosure3 localvar1 = this;
                            int localInt0 = 0;
                            object[] __cfcs = new object[] {
                                    arg};
                            // A guard with several values is flatmapped through label 0. That
                            // yields the frame once for each non-FALSE value, so the same frame
                            // can appear more than once.
                            return localvar0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(localvar1, localInt0, __cfcs));
                        }
                    }
                    break;
                case 0:
                    // In this label, arg is one guard value and state[0] is the frame being
                    // filtered.
                    __compfvar0 = (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                    if (!(__compfvar0))
                    {
                        result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Rebinds the same closure id to another environment. Null is passed for globals because
        /// the constructor does not store it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure3(this.closureid, env, null);
        }
    }
}
