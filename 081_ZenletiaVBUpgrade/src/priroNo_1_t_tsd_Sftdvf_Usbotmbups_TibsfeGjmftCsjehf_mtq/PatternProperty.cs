/*
 * Decides whether an expression matches the InconsistentIdFromSharedFilePreprocess pattern and
 * produces a lazy stream of binding frames, one for each match. smatch starts from an empty frame.
 * CheckFunctor and BindSingleElement require the expression to pass the functor check for
 * IdAmpMarker with exactly one argument, and bind IdName to that argument. BindExpression then
 * binds IdRef to the whole expression. Each resulting frame goes through call label 3, which
 * evaluates EvaluateCondition and keeps the frame only when the result is not FALSE; the
 * condition's last step splits the complete name at DotCharacter through MatchSegments, MatchTail
 * and BindRemainder.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    
    
    [System.Serializable()]
    public class PatternProperty : Property
    {
        
        /// <summary>
        /// Computes a conjunction of five tests, and the first failing test gives FALSE. The IsNull
        /// call on the Gethash of CurrentModuleName in SharedFileModules must give FALSE, and the
        /// IsInDot check on IdRef must give FALSE. IsFromUser on IdRef must not give FALSE. IsEqual
        /// of GetLastLeftSide of the complete name against CurrentModuleName must give FALSE, and
        /// TestMatch must succeed.
        /// </summary>
        public Flowable EvaluateCondition(Environment env, Globals globals)
        {
            Flowable a;
            Flowable b;
            // The a/b pair inverts the test, so b is TRUE only when the head of the IsNull call's
            // result is FALSE.
            if ((env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.SharedFileModules).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
            {
                a = Globals.FALSE;
                b = a;
            }
            else
            {
                b = Globals.TRUE;
            }
            Flowable c;
            Flowable e;
            if ((b.getHead() != Globals.FALSE))
            {
                Flowable d;
                // Same inversion: c is TRUE only when the IsInDot check on IdRef yields FALSE.
                if ((MUtils.the_sexecuting(SymbolCatalog.IsInDot, env.lookupVariable(SymbolCatalog.IdRef)).getHead() != Globals.FALSE))
                {
                    a = Globals.FALSE;
                    c = a;
                }
                else
                {
                    c = Globals.TRUE;
                }
                if ((c.getHead() != Globals.FALSE))
                {
                    if ((env.lookupVariable(SymbolCatalog.IsFromUser).apply(env.lookupVariable(SymbolCatalog.IdRef).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
                    {
                        // d is TRUE only when IsEqual finds the last left side of IdRef's complete
                        // name different from CurrentModuleName; equal values end the condition
                        // with FALSE.
                        if ((env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.GetLastLeftSide).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableRef)).apply(env.lookupVariable(SymbolCatalog.IdRef).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE))
                        {
                            a = Globals.FALSE;
                            d = a;
                        }
                        else
                        {
                            d = Globals.TRUE;
                        }
                        if ((d.getHead() != Globals.FALSE))
                        {
                            // Reached only after all earlier tests pass, so the string match runs
                            // last.
                            e = TestMatch(env, globals);
                        }
                        else
                        {
                            e = Globals.FALSE;
                        }
                    }
                    else
                    {
                        e = Globals.FALSE;
                    }
                }
                else
                {
                    e = Globals.FALSE;
                }
            }
            else
            {
                e = Globals.FALSE;
            }
            return e;
        }
        
        public Flowable ExpandExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandMatches(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Returns TRUE when the complete name of IdRef yields at least one split at DotCharacter,
        /// and FALSE otherwise; only the emptiness of the match stream is checked, not its
        /// bindings.
        /// </summary>
        public Flowable TestMatch(Environment env, Globals globals)
        {
            Sexp exp;
            Flowable flowable;
            Frame cframe;
            // The name comes from applying the GetCompleteName member of the SymbolTableRef value
            // to IdRef, and the head of that result is what gets matched.
            exp = MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableRef)).apply(env.lookupVariable(SymbolCatalog.IdRef).crossCons(Compound.nil), null, globals).getHead();
            flowable = null;
            cframe = PairFrame.nil;
            if ((flowable = MatchString(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                flowable = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Non-string values never match and give the empty stream.
        /// </summary>
        public Flowable MatchString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is StringAtom))
            {
                return MatchList(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Enumerates every split of the character list at a DotCharacter, binding S1 to the
        /// segment from iseg up to the dot and S2 to the characters after it. Example for a.b.c:
        /// the first frame has S1 = a and S2 = b.c. The promise then resumes at b.c and yields S1 =
        /// a.b and S2 = c. Resuming at c finds no dot and ends.
        /// </summary>
        public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame a;
            Flowable rest;
            SegmentAtom segment;
            // The incoming frame is kept so that the resumed search adds a fresh S1 binding
            // instead of stacking on this one.
            a = cframe;
            rest = null;
            // The segment starts empty and setEnd changes it as the scan advances, so the S1
            // binding already in cframe grows with it.
            segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, segment));
            while ((exp != Compound.nil))
            {
                if ((((rest = MatchTail(exp, cframe, env, globals)) == KStream.theEmptyStream)))
                {
                    exp = exp.cdr;
                    segment.setEnd(exp);
                }
                else
                {
                    // Only the first match is produced now; the GenericPromise with label 1 lazily
                    // continues the search past the matched dot, and interleave merges both
                    // streams.
                    return rest.interleave(new GenericPromise(this, 1, new object[] {
                                exp,
                                iseg,
                                a,
                                env,
                                globals}));
                }
            }
            // exp is nil here, so MatchTail returns the empty stream; an empty string or one with
            // no DotCharacter therefore has no matches.
            return MatchTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when the current element equals DotCharacter, then binds the rest after
        /// it; a dot at the very start gives an empty S1.
        /// </summary>
        public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                if ((exp.car.equalp(SharedFilesBridgeStrings.DotCharacter)))
                {
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            return BindRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S2 to the segment from exp to the end of the list; an exp of nil, from a trailing
        /// dot, gives an empty S2.
        /// </summary>
        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// The label 0 continuation captures the original exp, so IdRef is bound to the whole
        /// expression while IdName holds only its single argument.
        /// </summary>
        public Flowable ExpandMatches(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable flatmap;
            flatmap = null;
            flatmap = CheckFunctor(exp, cframe, env, globals);
            return flatmap.flatmap(new GenericInternalFunction(this, 0, new object[] {
                            exp,
                            env,
                            globals}));
        }
        
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.IdRef, exp));
            return cframe;
        }
        
        /// <summary>
        /// When the functor check with IdAmpMarker returns non-null, the returned expression is
        /// cast to Compound and its cdr, the elements after the head, is passed on; otherwise
        /// nothing matches.
        /// </summary>
        public Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker)) != null))
            {
                return BindSingleElement(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one element: (x) binds IdName to x, while an empty list or (x y) gives
        /// the empty stream.
        /// </summary>
        public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil || exp.cdr != Compound.nil))
            {
                ;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Dispatches continuations by label: 0 binds IdRef after CheckFunctor, 1 resumes
        /// MatchSegments after a found dot, 3 filters a frame through EvaluateCondition, and 2
        /// serves label 3's multi-valued case.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable c;
            Flowable flatmap = null;
            switch ((label))
            {
                case 3:
                    c = null;
                    // The condition is evaluated in env extended with the frame, so its IdRef and
                    // IdName lookups see this match's bindings.
                    c = EvaluateCondition(((Environment)(state[0])).adjoin((Frame)(arg)), ((Globals)(state[1])));
                    if ((System.Object.ReferenceEquals(c, KStream.theEmptyStream)))
                    {
                        flatmap = KStream.theEmptyStream;
                    }
                    else
                    {
                        if ((c.isSingletonStream()))
                        {
                            // A single FALSE rejects the frame; any other single value accepts it,
                            // and the frame itself is returned.
                            if ((System.Object.ReferenceEquals(c, Globals.FALSE)))
                            {
                                flatmap = KStream.theEmptyStream;
                            }
                            else
                            {
                                return arg;
                            }
                        }
                        else
                        {
                            // When the condition is a stream of more than one value, this call
                            // uses c, not flatmap, which is still null.
                            return c.flatmap(new GenericInternalFunction(this, 2, new object[] {
                                            arg}));
                        }
                    }
                    break;
                case 2:
                    // Label 2 passes through the frame stored in state[0] when arg is not FALSE.
                    // It is paired with the continuation created in label 3.
                    if ((!(System.Object.ReferenceEquals(arg, Globals.FALSE))))
                    {
                        flatmap = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    // state[0] is the list at the matched dot, so its cdr restarts the scan just
                    // past the dot, using the frame saved before S1 was bound.
                    flatmap = MatchSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 0:
                    flatmap = BindExpression(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return flatmap;
        }
        
        /// <summary>
        /// env must be assigned before defineVariable, which registers this instance in that
        /// environment under its own type symbol.
        /// </summary>
        public PatternProperty(Environment e, Globals g)
        {
            ((TypeConstructor)(this)).env = e;
            ((TypeConstructor)(this)).globals = g;
            ((TypeConstructor)(this)).type = SymbolCatalog.InconsistentIdFromSharedFilePreprocess;
            ((TypeConstructor)(this)).env.defineVariable(SymbolCatalog.InconsistentIdFromSharedFilePreprocess, this);
        }
        
        /// <summary>
        /// Yields the stream of frames that pass both the structural match and EvaluateCondition;
        /// an empty stream means no match.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            Flowable a;
            Frame cframe;
            a = null;
            cframe = PairFrame.nil;
            return a = ExpandExpression(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {
                            env,
                            globals}));
        }
    }
}
