/*
 * Rewrites argument lists by pattern matching, with four rules chosen by closureid; each rule
 * turns the arguments into a rebuilt expression through functions looked up in the environment.
 * apply runs the rule's matcher, which returns either KStream.theEmptyStream or a stream of Frames
 * binding VbStatementSymbols atoms to parts of the arguments. A builder then evaluates against env
 * adjoined with one such frame. When a matcher may yield several frames, it hands a
 * GenericInternalFunction or GenericPromise carrying a label and a state array to flatmap or
 * interleave, and the runtime calls back into call, which unpacks that state by label. Rule 1's
 * builder creates a rule-2 closure and maps it over a matched segment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    
    /// <summary>
    /// Each instance holds only a rule number plus the environment given to the base constructor;
    /// the globals constructor argument is not stored, which is why getcopy can pass null for it.
    /// </summary>
    [Serializable()]
    public class IfCaseConversionClosure : ClosureAtom
    {
        /// <summary>
        /// Rule selector read by apply: 0 finds an epair form in the tail, 1 splits a case/else
        /// sequence, 2 splits one two-part case, 3 wraps a single statement.
        /// </summary>
        public int closureid = 0;
        
        public IfCaseConversionClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// exp acts as a mode flag. When it is CallxOperatorAtom, every frame of the premisses
        /// stream is built through flatmap (labels 4, 11 and 3); otherwise only the head frame is
        /// built.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result = null;
            Flowable premisses = null;
            if ((this.closureid == 2))
            {
                // Rule 2 needs exactly one argument that desugars into a two-element form.
                premisses = this.CheckSingleExpression(args, env, globals);
                if ((premisses != KStream.theEmptyStream))
                {
                    if ((exp != VbStatementSymbols.CallxOperatorAtom))
                    {
                        result = this.BuildPairResult(env.adjoin(((Frame)(premisses.getHead()))), globals);
                    }
                    else
                    {
                        result = premisses.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                                        globals}));
                    }
                }
            }
            else
            {
                if ((this.closureid == 3))
                {
                    // Rule 3 has no all-solutions branch: BindSingleArgument returns at most one
                    // frame, so the head is the only possible result.
                    premisses = this.BindSingleArgument(args, env, globals);
                    if ((premisses != KStream.theEmptyStream))
                    {
                        result = this.BuildResultList(env.adjoin(((Frame)(premisses.getHead()))), globals);
                    }
                }
                else
                {
                    if ((this.closureid == 1))
                    {
                        // Rule 1 matches a type-descriptor first element, then a run of case
                        // elements, then a run of else elements that must reach the end of the
                        // list.
                        premisses = this.EvaluateSequence(args, env, globals);
                        if ((premisses != KStream.theEmptyStream))
                        {
                            if ((exp != VbStatementSymbols.CallxOperatorAtom))
                            {
                                result = this.ComputeSolutions(env.adjoin(((Frame)(premisses.getHead()))), globals);
                            }
                            else
                            {
                                result = premisses.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {
                                                globals}));
                            }
                        }
                    }
                    else
                    {
                        if ((this.closureid == 0))
                        {
                            // Rule 0 binds the first argument and searches the rest for an epair
                            // form; under the call marker every matching position is built.
                            premisses = this.BindFirstAndRest(args, env, globals);
                            if ((premisses != KStream.theEmptyStream))
                            {
                                if ((exp != VbStatementSymbols.CallxOperatorAtom))
                                {
                                    result = this.BuildAppendedList(env.adjoin(((Frame)(premisses.getHead()))), globals);
                                }
                                else
                                {
                                    result = premisses.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                                                    globals}));
                                }
                            }
                        }
                    }
                }
            }
            // On failure, the call marker yields just an empty stream, a bare symbol is returned
            // unchanged, and any other unmatched expression raises OutOfTheLanguageException.
            if ((premisses == KStream.theEmptyStream))
            {
                if ((exp == VbStatementSymbols.CallxOperatorAtom))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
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
        /// Rebinds the same rule to another environment; closureid is the only per-instance state
        /// besides env.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new IfCaseConversionClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Continuation dispatcher: the label picks the method, and state is unpacked in exactly
        /// the order the creating site packed it. Changing a state array at a flatmap or interleave
        /// site therefore requires changing the matching case here. arg is the element the stream
        /// produced.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // Labels 11, 4 and 3 are apply's all-solutions branches for rules 1, 2 and 0. The
                // adjoined environment is stored in the static InternalFunction.addjoinresult
                // before the builder reads it back.
                case 11:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = this.ComputeSolutions(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Label 10 resumes rule 1 after the first element matched; state[0] is the rest of
                // the argument list.
                case 10:
                    result = this.ProcessSegments(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Labels 9 and 8 resume the case and else scans after a multi-frame match,
                // starting a new segment from the same iseg up to the already advanced position.
                case 9:
                    result = this.ProcessSegmentLoop(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)((object)(arg))), ((Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 8:
                    result = this.ProcessFrameLoop(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)((object)(arg))), ((Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // Label 7 receives each value from the RCondCaseAtom binding; state[4] is this
                // closure, passed on as parent.
                case 7:
                    result = this.MatchTypeConstructor(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])), ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(state[4])), arg);
                    break;
                case 6:
                    result = this.BindAndEvaluate(((Sexp)(state[0])), ((Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])), ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(state[3])), ((Frame)((object)(arg))));
                    break;
                case 5:
                    result = this.BindReferent(((Sexp)(state[0])), ((Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])), ((Frame)((object)(arg))));
                    break;
                case 4:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = this.BuildPairResult(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 3:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = this.BuildAppendedList(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Label 2 is the lazy retry of InterleaveSegments: it restarts one element past
                // the position that just matched, using the frame without the S1 binding.
                case 2:
                    result = this.InterleaveSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Labels 1 and 0 finish an epair match: 0 binds the statement after the condition,
                // and 1 binds S2 to the tail after the matched element.
                case 1:
                    result = this.BindSegment(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 0:
                    result = this.BindSingleFrame(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Accepts exactly one argument; an empty list or one with a second element yields the
        /// empty stream. Example: (x) binds SingleStatementAtom to x.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(VbStatementSymbols.SingleStatementAtom, ((Flowable)(exp.car))));
                return cframe;
            }
        }
        
        /// <summary>
        /// Calls the SeqKeyword function with a two-element list: the bound single statement, then
        /// the value of calling the BreakKeyword function with no arguments.
        /// </summary>
        public Flowable BuildResultList(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(VbStatementSymbols.SeqKeyword).apply(env.lookupVariable(VbStatementSymbols.SingleStatementAtom).crossCons(env.lookupVariable(VbStatementSymbols.BreakKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Rule 1 matcher. The first argument is tried against each type constructor bound to
        /// RCondCaseAtom, and each success binds Cond1Atom and TypedCondAtom. Label 10 then scans
        /// the remaining arguments from a fresh segment start. An empty argument list fails at
        /// once.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Compound.nil))
            {
                Flowable referent = this.ResolveTypeDescriptor(exp.car, cframe, env, globals);
                return referent.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the case scan with an empty segment whose start and end are both the head of the
        /// remaining list.
        /// </summary>
        public Flowable ProcessSegments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result = this.ProcessSegmentLoop(exp, exp, cframe, env, globals);
            return result;
        }
        
        /// <summary>
        /// Greedily collects the longest run of elements typed as RCondCaseAtom into CondsAtom,
        /// then hands the rest to the else scan. The SegmentAtom is bound in cframe before the
        /// loop, and setEnd is then called on that same object as each element is consumed.
        /// Example: for (c1 c2 e1), c1 and c2 pass, the end moves past c2, and the else scan starts
        /// at e1.
        /// </summary>
        public Flowable ProcessSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result = null;
            // originalcframe is the frame without the CondsAtom binding; the type check returns it
            // unchanged, and label 9 continuations rebuild the binding from the frame they
            // receive.
            Frame originalcframe = cframe;
            SegmentAtom segmentatom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(VbStatementSymbols.CondsAtom, segmentatom));
            while ((exp != Compound.nil))
            {
                // A non-matching element ends the run without being consumed; it becomes the first
                // element of the else scan.
                if ((result = this.CheckTypeOrEmpty(exp.car, originalcframe, env, globals)) == KStream.theEmptyStream)
                {
                    return this.ProcessFrameSegments(exp, cframe, env, globals);
                }
                else
                {
                    exp = exp.cdr;
                    // A single frame keeps the loop going in place. Several frames force one
                    // label-9 continuation per frame, each with its own segment.
                    if (result.isSingletonStream())
                    {
                        originalcframe = ((Frame)(result.getHead()));
                    }
                    else
                    {
                        return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {
                                        exp,
                                        iseg,
                                        env,
                                        globals}));
                    }
                }
                segmentatom.setEnd(exp);
            }
            return this.ProcessFrameSegments(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Passes the frame through unchanged when AMHelper.isType accepts exp as RCondCaseAtom;
        /// nothing is bound for the element itself.
        /// </summary>
        public Flowable CheckTypeOrEmpty(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbStatementSymbols.RCondCaseAtom, exp, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable ProcessFrameSegments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result = this.ProcessFrameLoop(exp, exp, cframe, env, globals);
            return result;
        }
        
        /// <summary>
        /// Same greedy scan as ProcessSegmentLoop, but for RElseStatementAtom elements bound as
        /// StElsePredicate. Unlike the case scan, a non-matching element fails the whole match,
        /// because FinishIfNil accepts only an exhausted list. Example: (e1 e2) binds both, while
        /// (e1 x) fails when x is not else-typed.
        /// </summary>
        public Flowable ProcessFrameLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result = null;
            Frame originalcframe = cframe;
            SegmentAtom segmentatom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(VbStatementSymbols.StElsePredicate, segmentatom));
            while ((exp != Compound.nil))
            {
                if ((result = this.MatchesTypeDescriptor(exp.car, originalcframe, env, globals)) == KStream.theEmptyStream)
                {
                    return this.FinishIfNil(exp, cframe, env, globals);
                }
                else
                {
                    exp = exp.cdr;
                    if (result.isSingletonStream())
                    {
                        originalcframe = ((Frame)(result.getHead()));
                    }
                    else
                    {
                        return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {
                                        exp,
                                        iseg,
                                        env,
                                        globals}));
                    }
                }
                segmentatom.setEnd(exp);
            }
            return this.FinishIfNil(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same pass-through test as CheckTypeOrEmpty, against RElseStatementAtom.
        /// </summary>
        public Flowable MatchesTypeDescriptor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbStatementSymbols.RElseStatementAtom, exp, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Final anchor of rule 1: it succeeds with the accumulated frame only when every argument
        /// has been consumed.
        /// </summary>
        public Flowable FinishIfNil(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reads the RCondCaseAtom binding as a stream of matchers and tries each one on referent
        /// via label 7. A missing binding raises an exception instead of producing an empty stream.
        /// </summary>
        public Flowable ResolveTypeDescriptor(Sexp referent, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable matchers = env.getValue(VbStatementSymbols.RCondCaseAtom);
            if ((matchers != null))
            {
                return matchers.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {
                                referent,
                                cframe,
                                env,
                                globals,
                                this}));
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3040 symbol <r-cond-case> must be type descriptor");
            }
        }
        
        /// <summary>
        /// Values in the matcher stream that are not TypeConstructor produce nothing. For a
        /// TypeConstructor, smatch yields frames for exp, and each frame goes to BindAndEvaluate
        /// via label 6.
        /// </summary>
        public Flowable MatchTypeConstructor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals, Zenletia.Kablok.Runtime.utils.DelayedCallInterface parent, Sexp arg)
        {
            if ((arg is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor))
            {
                return ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)(arg)).smatch(exp, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {
                                exp,
                                env,
                                globals,
                                parent}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Cond1Atom to the raw first argument. Then, via label 5, binds TypedCondAtom to a
        /// DummyTypedExpression wrapping env adjoined with that frame, so the typed expression sees
        /// both the smatch bindings and Cond1Atom.
        /// </summary>
        public Flowable BindAndEvaluate(Sexp exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals, Zenletia.Kablok.Runtime.utils.DelayedCallInterface parent, Frame cframe)
        {
            Flowable result = null;
            cframe = cframe.addBinding(new Binding(VbStatementSymbols.Cond1Atom, ((Flowable)(exp))));
            result = cframe;
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                            new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.DummyTypedExpression(env.adjoin(cframe)),
                            env,
                            globals}));
        }
        
        public Flowable BindReferent(Sexp exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals, Frame cframe)
        {
            cframe = cframe.addBinding(new Binding(VbStatementSymbols.TypedCondAtom, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Rule 1 builder, in two stages. First it evaluates a call to the IfMarker function,
        /// forcing all solutions, and stores the result in CondCodeAtom. The list passed to
        /// IfMarker is: a SeqMarker call around ResRewrite of MUtils.the_sexecuting on StatAtom and
        /// the TypedCondAtom value, then the MapSegmentAtom result of a new rule-2 closure over
        /// CondsAtom, then an else part.
        /// </summary>
        public Flowable ComputeSolutions(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The else part depends on the StElsePredicate segment's length. When EqualsAtom of
            // zero and that length returns FALSE, ResRewrite of the segment is appended; when the
            // else run is empty, the SegmentAtom function is called with no arguments instead.
            env.setVariable(VbStatementSymbols.CondCodeAtom, env.lookupVariable(VbStatementSymbols.IfMarker).apply(env.lookupVariable(VbStatementSymbols.SeqMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbStatementSymbols.StatAtom, env.lookupVariable(VbStatementSymbols.TypedCondAtom)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.MapSegmentAtom).apply(new IfCaseConversionClosure(2, env, globals).crossCons(env.lookupVariable(VbStatementSymbols.CondsAtom).crossCons(Compound.nil)), null, globals).crossAppend((env.lookupVariable(VbStatementSymbols.EqualsAtom).apply(((Sexp)(KnownAtoms.ZeroInteger)).crossCons(env.lookupVariable(VbStatementSymbols.SegmentLengthAtom).apply(env.lookupVariable(VbStatementSymbols.StElsePredicate).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.StElsePredicate).crossCons(Compound.nil), null, globals) : env.lookupVariable(VbStatementSymbols.SegmentAtom).apply(Compound.nil, null, globals)).crossAppend(Compound.nil))), null, globals)).forceAllSolutions();
            Flowable result = null;
            // Second stage: the argument list is rebuilt as Cond1Atom followed by the CondsAtom
            // and StElsePredicate segments and passed to the CondKeyword function.
            // BreakFoundPredicate is then asked about that result, and anything other than FALSE
            // wraps the code.
            if ((env.lookupVariable(VbStatementSymbols.BreakFoundPredicate).apply(env.lookupVariable(VbStatementSymbols.CondKeyword).apply(env.lookupVariable(VbStatementSymbols.Cond1Atom).crossCons(env.lookupVariable(VbStatementSymbols.CondsAtom).crossAppend(env.lookupVariable(VbStatementSymbols.StElsePredicate).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
            {
                // The wrapper is SwitchMarker applied to zero and a SeqMarker holding a
                // CaseMarker. Its values are the one-element list holding zero, and its body is
                // SeqMarker of CondCodeAtom. ReservedCompound11 is created on first use and reused
                // afterwards.
                result = env.lookupVariable(VbStatementSymbols.SwitchMarker).apply(((Sexp)(KnownAtoms.ZeroInteger)).crossCons(env.lookupVariable(VbStatementSymbols.SeqMarker).apply(env.lookupVariable(VbStatementSymbols.CaseMarker).apply(env.lookupVariable(VbStatementSymbols.ValuesMarker).apply(KnownAtoms.ReservedCompound11 ?? (KnownAtoms.ReservedCompound11 = new Compound(KnownAtoms.ZeroInteger, Compound.nil)), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.SeqMarker).apply(env.lookupVariable(VbStatementSymbols.CondCodeAtom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                result = env.lookupVariable(VbStatementSymbols.CondCodeAtom);
            }
            return result;
        }
        
        /// <summary>
        /// Rule 2 matcher: exactly one argument, which must then pass CheckExpression.
        /// </summary>
        public Flowable CheckSingleExpression(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return this.CheckExpression(exp.car, cframe, env, globals);
            }
        }
        
        public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result from wfeCheckExpression fails the rule; a non-null result is cast to
            // Compound.
            Sexp desugaredexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if ((desugaredexp != null))
            {
                return this.BindPairOfArguments(((Compound)(desugaredexp)), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds CondAtom to the first element and StmtAtom to the second; any other length fails.
        /// Example: (c s) binds c and s, while (c) or (c s t) give the empty stream.
        /// </summary>
        public Flowable BindPairOfArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(VbStatementSymbols.CondAtom, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(VbStatementSymbols.StmtAtom, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Calls the ElseIfMarker function with two items: ResRewrite of the bound condition, and a
        /// SeqMarker call around ResRewrite of the bound statement.
        /// </summary>
        public Flowable BuildPairResult(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(VbStatementSymbols.ElseIfMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.CondAtom).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.SeqMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.StmtAtom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Rule 0 matcher: binds ExpAtom to the first argument and searches the rest for an epair
        /// form. An empty argument list fails before any search.
        /// </summary>
        public Flowable BindFirstAndRest(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(VbStatementSymbols.ExpAtom, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.InterleaveSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each position of exp in turn, binding S1 to the elements skipped so far. At the
        /// first position where EvaluateFirst succeeds, its frames are returned interleaved with a
        /// label-2 promise that resumes the search one element later, so later matches are found
        /// only on demand. Example: for the rest (a P b Q), S1=(a) with the P match comes first,
        /// and the promise later yields S1=(a P b) with the Q match.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame originalcframe = cframe;
            Flowable result = null;
            SegmentAtom segmentatom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(VbStatementSymbols.S1Atom, segmentatom));
            while ((exp != Compound.nil))
            {
                if ((result = this.EvaluateFirst(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The promise captures originalcframe, without S1, because the resumed call
                    // binds S1 afresh.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {
                                    exp,
                                    iseg,
                                    originalcframe,
                                    env,
                                    globals}));
                }
                exp = exp.cdr;
                segmentatom.setEnd(exp);
            }
            // After the loop exp is nil, so this returns the empty stream.
            return this.EvaluateFirst(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the current element as an EpairAtom form and, for each resulting frame, binds S2
        /// to everything after that element via label 1.
        /// </summary>
        public Flowable EvaluateFirst(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable referent = this.CheckFunctor(exp.car, cframe, env, globals);
                return referent.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result = this.AddSegmentBinding(exp, exp, cframe, env, globals);
            return result;
        }
        
        /// <summary>
        /// S2 spans from exp to the end of the list, so it holds the whole remaining tail
        /// regardless of iseg.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(VbStatementSymbols.S2Atom, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        public Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result means the element is not an EpairAtom form; otherwise its cdr is used
            // as the argument list.
            Compound consit = ((Compound)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.EpairAtom)));
            if ((consit != null))
            {
                return this.EvaluateArguments(consit.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first epair argument must be a ParenKeyword form, and label 0 then requires exactly
        /// one more argument. Example: (epair (paren c) s) binds ConditionAtom=c and StatAtom=s,
        /// while (epair (paren c)) and (epair (paren c) s t) fail.
        /// </summary>
        public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable referent = this.CheckSecondFunctor(exp.car, cframe, env, globals);
                return referent.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one element must remain after the paren form; it becomes StatAtom.
        /// </summary>
        public Flowable BindSingleFrame(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(VbStatementSymbols.StatAtom, ((Flowable)(exp.car))));
                return cframe;
            }
        }
        
        public Flowable CheckSecondFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result means the first epair argument is not a ParenKeyword form; otherwise
            // its cdr holds the contents.
            Compound consit = ((Compound)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.ParenKeyword)));
            if ((consit != null))
            {
                return this.BindSingleSecond(consit.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The paren form must contain exactly one item, bound as ConditionAtom.
        /// </summary>
        public Flowable BindSingleSecond(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(VbStatementSymbols.ConditionAtom, ((Flowable)(exp.car))));
                return cframe;
            }
        }
        
        /// <summary>
        /// Rebuilds the argument list with the matched element replaced by the EpairAtom function
        /// applied to the bare condition and statement, then passes it to ConvertIfCasesPredicate.
        /// Example: ExpAtom=x, S1=(a), ConditionAtom=c, StatAtom=s and S2=(b) give (x a &lt;epair
        /// of c and s&gt; b), with the paren wrapper removed.
        /// </summary>
        public Flowable BuildAppendedList(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(VbStatementSymbols.ConvertIfCasesPredicate).apply(env.lookupVariable(VbStatementSymbols.ExpAtom).crossCons(env.lookupVariable(VbStatementSymbols.S1Atom).crossAppend(env.lookupVariable(VbStatementSymbols.EpairAtom).apply(env.lookupVariable(VbStatementSymbols.ConditionAtom).crossCons(env.lookupVariable(VbStatementSymbols.StatAtom).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.S2Atom).crossAppend(Compound.nil)))), null, globals);
        }
    }
}
