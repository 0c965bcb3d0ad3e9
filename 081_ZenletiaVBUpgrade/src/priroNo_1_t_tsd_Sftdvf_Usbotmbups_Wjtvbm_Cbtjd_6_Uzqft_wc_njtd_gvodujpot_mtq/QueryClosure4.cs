/*
 * Matches an argument list against one of four fixed expression shapes and rebuilds each match as
 * a new expression, returning the results as streams. The closureid field picks the shape in
 * apply. Each Evaluate entry point walks the argument from an empty frame and adds one binding per
 * captured part, producing a stream of frames. The paired Build method then reads those bindings
 * back through an environment that has one frame adjoined. Variable-length parts are found by
 * trying each split point of an operand list lazily, and matching resumes through call with
 * numeric labels that must equal the ids packed into GenericInternalFunction and GenericPromise at
 * each site.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
    /// <summary>
    /// getcopy rebuilds an instance from closureid and an environment alone, so those are the state
    /// a copy carries.
    /// </summary>
    [System.Serializable()]
    public class QueryClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Selects the shape in apply: 3 is the PercentMethod rewrite, 2 is PercentUserType, 1 is
        /// PercentVariable and 0 is PercentDot. Any other value matches no switch case and leaves
        /// valueenv and result null.
        /// </summary>
        public int closureid = 0;
        
         /// <summary>
         /// Stores cid as the shape selector and hands env to the ClosureAtom base. apply later
         /// reads it back as this.env, and every match frame is adjoined onto it before a Build
         /// method runs.
         /// </summary>
         public QueryClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Entry point for closureid 3. It accepts only a one-element argument list and passes that
        /// element, with an empty frame, to EvaluateQueryOperator, so every binding in the
        /// resulting frames comes from this match. An empty list, or one with two or more elements,
        /// yields theEmptyStream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starting from the empty frame keeps bindings from separate apply calls apart,
            // because each step below extends this frame and passes the result down.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return EvaluateQueryOperator(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A null result from wfeFunctorCheckExpression is treated as no match. Otherwise the
        /// result is cast to Compound and its cdr, the operands after the PercentMethod functor,
        /// goes to BindPairAndJoin.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQueryOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtoms.PercentMethod));
            if ((exp != null))
            {
                return BindPairAndJoin(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, 
                    cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Consumes the PercentMethod operands by position. The first becomes MethodName, the
        /// second MethodType, the third must be a PercentArgs form, and everything after that
        /// travels on in the state for label 10. Running out of operands at any of the three
        /// positions yields theEmptyStream. For (m t (PercentArgs ...) b x y) the frame gets
        /// MethodName m and MethodType t, the PercentArgs form is matched, and (b x y) is carried
        /// forward.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairAndJoin(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool T_C81 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((T_C81 == false))
            {
                // MethodName must be bound before the third operand is matched, because
                // FilterBindingMatch, several calls further down this path, compares against it.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MethodName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            T_C81 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((T_C81 == false))
            {
                // Both bindings are made on the returned frame, which is reassigned to cframe, so
                // the PercentArgs match below receives a frame already holding MethodName and
                // MethodType.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MethodType, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            T_C81 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((T_C81 == false))
            {
                // Every frame this stream yields descends from cframe, so each one already holds
                // the two bindings above as well as the Arg1, ArgRest1, ArgRest2 and Arg2 bindings
                // the deeper matches add.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1 = EvaluateOperatorAtom(exp.car, cframe, env, globals);
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq.QueryClosure4 thisclosure = this;
                int id = 10;
                // Slot order is operands after the PercentArgs form, env, globals. call case 10
                // casts the slots by index, so this order and the id 10 have to stay in step with
                // it.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return exp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, id, state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 10, where arg is one frame from the PercentArgs match. It binds
        /// Body to the next operand and passes the remainder to BindSegmentRest. With no operand
        /// left for Body it yields theEmptyStream, so a PercentMethod form needs at least four
        /// operands to match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndContinue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Body, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is passed as both arguments, and BindSegmentRest builds its segment from the
            // first one.
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Captures all remaining operands as one SegmentAtom running from exp to nil and binds it
        /// as Mods. An empty rest gives a segment from nil to nil, so (m t (PercentArgs ...) b)
        /// still matches. The extended frame is returned directly as the Flowable result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Mods, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Requires a PercentArgs form. Its operands, with the frame built so far, go to
        /// EvaluateOperatorOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtoms.PercentArgs));
            if ((exp != null))
            {
                return EvaluateOperatorOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, 
                    cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the split search with the segment beginning and ending at the first operand, so
        /// Arg1 is empty on the first try.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return InterleaveOperandSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Splits the PercentArgs operands into Arg1 (a prefix), one element matching a
        /// PercentVariable form, and Arg2 (the rest). The shortest prefix is tried first. At the
        /// first position that yields frames, those frames are returned interleaved with a promise
        /// for label 9, which resumes the search one element further, so longer prefixes are
        /// explored only on demand. For (a b V c), where only V matches, Arg1 grows from empty to a
        /// to a b, and the match at V binds Arg2 to (c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveOperandSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame before Arg1 is bound is kept for the promise, so the resumed search in
            // call case 9 binds a fresh Arg1 instead of stacking a second one on top.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            // The segment's start and end are the same list, so Arg1 starts empty. It is bound
            // before the loop and then widened in place by setEnd.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Arg1, segment));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // FlatmapOperands sees cframe with Arg1 covering exactly the elements before exp.
                // A result identical to theEmptyStream means this split failed.
                bool T_C40 = ((tmp = FlatmapOperands(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if ((T_C40 == false))
                {
                    Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq.QueryClosure4 thisclosure = this;
                    int id = 9;
                    object[] state = new object[5];
                    // The slot holds the current position, not its successor. call case 9 takes
                    // cdr itself and makes a new SegmentAtom, so the segment inside frames already
                    // emitted is not widened any further.
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = oldcframe;
                    state[3] = env;
                    state[4] = globals;
                    return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(thisclosure, id, state));
                }
                // Widening happens only after a position produced theEmptyStream, so a frame
                // returned from this method never sees its Arg1 segment change afterwards.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // exp is nil here, so this returns theEmptyStream. The PercentVariable element is
            // required, and Arg1 cannot take every operand.
            return FlatmapOperands(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the element at exp against a PercentVariable form and, for each resulting frame,
        /// continues through label 8 so that Arg2 receives every element after it. A nil position
        /// yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1 = EvaluateAlternateAtom(exp.car, cframe, env, globals);
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq.QueryClosure4 thisclosure = this;
                int id = 8;
                // Slot 0 is the list after the pivot element. call case 8 passes it, together with
                // the frame, to BindSegmentFromOperands.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return exp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, id, state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 8, where arg is one frame from the PercentVariable match. exp is
        /// passed as both arguments, and the callee uses the first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFromOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentOperandsAlt(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Arg2 to a segment from exp to nil, which covers every PercentArgs operand after
        /// the PercentVariable element, possibly none.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOperandsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Arg2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Requires a PercentVariable form. Its operands are split the same way as the PercentArgs
        /// operands, one level deeper.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternateAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtoms.PercentVariable));
            if ((exp != null))
            {
                return EvaluateAlternateOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, 
                    cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the inner split search with an empty ArgRest1 segment at the first operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return InterleaveAlternateSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The same split search as InterleaveOperandSegments, applied to the PercentVariable
        /// operands. ArgRest1 is the prefix, the pivot must be a PercentVar form naming the bound
        /// MethodName, and ArgRest2 is the rest. Resumption goes through label 7 with the same
        /// five-slot state layout.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // ArgRest1 is bound before the loop, so the pivot test and the later steps receive a
            // frame that already holds it. setEnd widens it after each failed position.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ArgRest1, segment));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // A PercentVar form whose operand differs from MethodName yields theEmptyStream
                // here, so the prefix grows past it and it ends up inside ArgRest1 unchanged.
                bool T_C70 = ((tmp = FlatmapAlternateOperands(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if ((T_C70 == false))
                {
                    Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq.QueryClosure4 thisclosure = this;
                    int id = 7;
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = oldcframe;
                    state[3] = env;
                    state[4] = globals;
                    // Frames found at this position come first, and the promise for label 7
                    // supplies matches at later PercentVar forms only when the stream is read
                    // further.
                    return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(thisclosure, id, state));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only with exp at nil, which gives theEmptyStream.
            return FlatmapAlternateOperands(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the element at exp with EvaluateAlternateSymbol and continues each surviving frame
        /// through label 6, so ArgRest2 receives the elements after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapAlternateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1 = EvaluateAlternateSymbol(exp.car, cframe, env, globals);
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq.QueryClosure4 thisclosure = this;
                int id = 6;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return exp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, id, state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 6. exp is forwarded as both arguments, and BindAlternateSegment
        /// builds from the first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateSegmentOuter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindAlternateSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ArgRest2 to a segment from exp to nil, covering the PercentVariable operands after
        /// the matched PercentVar form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ArgRest2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Requires a PercentVar form and passes its operands to FilterBindingMatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternateSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtoms.PercentVar));
            if ((exp != null))
            {
                return FilterBindingMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, 
                    cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a single operand that is equalp to the first value of the MethodName
        /// binding in cframe, and then returns cframe unchanged as the result. It depends on
        /// BindPairAndJoin having bound MethodName earlier on the same path. This is how the
        /// rewrite picks out only the PercentVar form whose operand equals the method name. Zero
        /// operands, several operands, or a different value yield theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterBindingMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && (cframe.getBinding(SymbolAtoms.MethodName).firstValue().equalp(exp.car) == true))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rebuilds the matched PercentMethod form from env, which apply or call case 11 prepares
        /// by adjoining one match frame. The result has the shape (PercentMethod MethodName
        /// MethodType (PercentArgs Arg1... (PercentVariable ArgRest1... (PercentVar X) ArgRest2...)
        /// Arg2...) Body Mods...), where X is StringAppend applied to MethodName and ArgPrefix.
        /// Captured segments are spliced in with crossAppend and single values are added with
        /// crossCons. Every captured part comes back as it was, so only the operand of the pivot
        /// PercentVar form changes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.PercentMethod).apply(env.lookupVariable(SymbolAtoms.MethodName).crossCons(env.lookupVariable(SymbolAtoms.MethodType).crossCons(env.lookupVariable(SymbolAtoms.PercentArgs).apply(env.lookupVariable(SymbolAtoms.Arg1).crossAppend(env.lookupVariable(SymbolAtoms.PercentVariable).apply(env.lookupVariable(SymbolAtoms.ArgRest1).crossAppend(env.lookupVariable(SymbolAtoms.PercentVar).apply(env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.MethodName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeConstants.ArgPrefix)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ArgRest2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Arg2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Body).crossCons(env.lookupVariable(SymbolAtoms.Mods).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Entry point for closureid 2. Like EvaluateSingleQuery, it requires exactly one argument
        /// and starts from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return EvaluateNegatedAtom(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a PercentUserType form. A null result from the functor check means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtoms.PercentUserType));
            if ((exp != null))
            {
                return BindNegatedBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, 
                    cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one operand and binds it to TypeName, then returns the frame directly
        /// as the result. (PercentUserType t) gives TypeName t, while (PercentUserType) or
        /// (PercentUserType t u) gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TypeName, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies StubCheckInternalNamesVirtualTypeMappings to a one-element list holding
        /// TypeName, wraps that value in a one-element list, and applies PercentUserType to it.
        /// From (PercentUserType t) this gives PercentUserType applied to the mapped value of t.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNegatedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.PercentUserType).apply(env.lookupVariable(SymbolAtoms.StubCheckInternalNamesVirtualTypeMappings).apply(env.lookupVariable(SymbolAtoms.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Entry point for closureid 1, with the same one-argument rule and an empty starting
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnaryQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return EvaluateUnaryAtom(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a PercentVariable form. No MethodName is bound on this path, and the pivot is
        /// tested by EvaluateUnaryOperandAtom, which checks only the operand count and not the
        /// name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnaryAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtoms.PercentVariable));
            if ((exp != null))
            {
                return EvaluateUnaryOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, 
                    cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the split search with an empty Mods segment at the first operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnaryOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return InterleaveUnarySegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Splits the PercentVariable operands into Mods (a prefix), a pivot PercentVar form with
        /// one operand, and Type (the rest), resuming through label 3. For (k (PercentVar x)
        /// (PercentVar y)), the first frame has Mods k, VarName x and Type ((PercentVar y)). The
        /// promise then gives Mods k (PercentVar x), VarName y and an empty Type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveUnarySegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Mods is also bound by BindSegmentRest, but this frame starts empty in
            // EvaluateUnaryQuery, so the two uses never meet in one frame.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Mods, segment));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                bool T_C148 = ((tmp = FlatmapUnaryOperand(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if ((T_C148 == false))
                {
                    Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq.QueryClosure4 thisclosure = this;
                    int id = 3;
                    object[] state = new object[5];
                    // Same five-slot layout as the other split searches. call case 3 takes cdr of
                    // slot 0 and restarts from slot 2's frame.
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = oldcframe;
                    state[3] = env;
                    state[4] = globals;
                    return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(thisclosure, id, state));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // exp is nil here, so the result is theEmptyStream.
            return FlatmapUnaryOperand(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the element at exp with EvaluateUnaryOperandAtom and continues each frame through
        /// label 2, so Type receives the elements after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapUnaryOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1 = EvaluateUnaryOperandAtom(exp.car, cframe, env, globals);
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq.QueryClosure4 thisclosure = this;
                int id = 2;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return exp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, id, state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 2, where arg is the frame holding Mods and VarName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnarySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindUnaryRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Type to a segment from exp to nil, possibly empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnaryRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Type, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Requires a PercentVar form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnaryOperandAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtoms.PercentVar));
            if ((exp != null))
            {
                return BindUnaryVarName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, 
                    cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one operand and binds it as VarName, returning the frame directly. A
        /// PercentVar form with zero operands, or with several, fails here, and the split search
        /// moves past it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnaryVarName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.VarName, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Produces (PercentVariable Mods... (PercentVar R) Type...), where R is
        /// StubCheckInternalNames applied to VarName. The surrounding operands are spliced back
        /// with crossAppend, so only the pivot's operand is replaced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildUnionQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.PercentVariable).apply(env.lookupVariable(SymbolAtoms.Mods).crossAppend(env.lookupVariable(SymbolAtoms.PercentVar).apply(env.lookupVariable(SymbolAtoms.StubCheckInternalNames).apply(env.lookupVariable(SymbolAtoms.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Type).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Entry point for closureid 0, with the same one-argument rule and an empty starting
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return EvaluateDisjunctionAtom(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a PercentDot form, whose operands go to EvaluateDisjunctionOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunctionAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtoms.PercentDot));
            if ((exp != null))
            {
                return EvaluateDisjunctionOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, 
                    cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first PercentDot operand with EvaluateDisjunctionPart, which binds StrName1,
        /// and continues each frame through label 0 to match the remainder. With no operands it
        /// yields theEmptyStream. There is no split search here, because the shape is fixed at two
        /// PercentId forms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunctionOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1 = EvaluateDisjunctionPart(exp.car, cframe, env, globals);
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq.QueryClosure4 thisclosure = this;
                int id = 0;
                object[] state = new object[3];
                // Slot 0 holds the operands after the first one. call case 0 passes them to
                // BindDisjunctionOperand along with the frame.
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return exp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, id, state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 0. The remainder must be exactly one element, tested by
        /// EvaluateDisjunctionSymbol. (PercentDot (PercentId n) (PercentId t)) matches, while a
        /// missing second operand or an extra third one gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDisjunctionOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return EvaluateDisjunctionSymbol(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tests the second PercentDot operand, which must be a PercentId form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunctionSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtoms.PercentId));
            if ((exp != null))
            {
                return BindDisjunctionFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, 
                    cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Handles the contents of the second PercentDot operand. It requires one operand and binds
        /// it as StrType2, so that value ends up last in the joined string.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDisjunctionFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.StrType2, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tests the first PercentDot operand, which must be a PercentId form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunctionPart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, 
                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolAtoms.PercentId));
            if ((exp != null))
            {
                return BindDisjunctionSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, 
                    cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the single operand of the first PercentId form as StrName1. Zero operands or
        /// several fail the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDisjunctionSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.StrName1, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Produces (PercentId R), where R is StubCheckInternalNames applied to the StringAppend of
        /// StrName1, DotSeparator and StrType2, in that order. From (PercentDot (PercentId n)
        /// (PercentId t)), the joined text has n first and t last.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDisjunctionQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.StubCheckInternalNames).apply(env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.StrName1).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeConstants.DotSeparator)).crossCons(env.lookupVariable(SymbolAtoms.StrType2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Dispatches on closureid to one shape. If the match yields any frame, it builds from the
        /// head frame alone, or, when exp is CallXOperator, flatmaps every frame through the
        /// builder label (11, 5, 4 or 1). When nothing matches, CallXOperator gets theEmptyStream,
        /// a SymbolAtom exp is returned as it is, and any other exp raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq.QueryClosure4 thisclosure = this;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable valueenv = null;
            switch (this.closureid)
            {
                
                case 3:
                    // Matching runs against this.env, the environment given at construction or by
                    // getcopy.
                    valueenv = this.EvaluateSingleQuery(args, this.env, globals);
                    if (valueenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.CallXOperator)
                        {
                            // On this path only the head frame is used, so any further matches in
                            // valueenv are not built.
                            result = thisclosure.BuildJoinedQuery(thisclosure.env.adjoin(valueenv.getHead()), globals);
                        }
                        else
                        {
                            // Label 11 in call adjoins each frame to this.env and runs
                            // BuildJoinedQuery on it. globals is the only state it needs.
                            result = valueenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, 11, new object[] {
                                        globals}));
                        }
                    }
                    break;
                
                case 2:
                    valueenv = this.EvaluateNegatedQuery(args, this.env, globals);
                    if (valueenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.CallXOperator)
                        {
                            // The same head-only build as case 3, with BuildNegatedQuery reading
                            // TypeName from the adjoined frame.
                            result = thisclosure.BuildNegatedQuery(thisclosure.env.adjoin(valueenv.getHead()), globals);
                        }
                        else
                        {
                            // Label 5 in call builds each frame with BuildNegatedQuery.
                            result = valueenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, 5, new object[] {
                                        globals}));
                        }
                    }
                    break;
                
                case 1:
                    valueenv = this.EvaluateUnaryQuery(args, this.env, globals);
                    if (valueenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.CallXOperator)
                        {
                            result = thisclosure.BuildUnionQuery(thisclosure.env.adjoin(valueenv.getHead()), globals);
                        }
                        else
                        {
                            // Label 4 in call builds each frame with BuildUnionQuery.
                            result = valueenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, 4, new object[] {
                                        globals}));
                        }
                    }
                    break;
                
                case 0:
                    valueenv = this.EvaluateDisjunction(args, this.env, globals);
                    if (valueenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.CallXOperator)
                        {
                            result = thisclosure.BuildDisjunctionQuery(thisclosure.env.adjoin(valueenv.getHead()), globals);
                        }
                        else
                        {
                            // Label 1 in call builds each frame with BuildDisjunctionQuery.
                            result = valueenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, 1, new object[] {
                                        globals}));
                        }
                    }
                    break;
            }
            // This check sits after the switch, so it covers a failed match from any case. An id
            // outside 0 to 3 leaves valueenv null and skips this block.
            if ((valueenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == SymbolAtoms.CallXOperator))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A symbol that did not match is handed back as it is, while other
                    // non-matching input is rejected below.
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        return exp;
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
        /// Returns a new instance with the same closureid bound to env, so the copy matches the
        /// same shape but adjoins frames to a different environment. globals is passed as null, and
        /// the constructor does not read it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure4(this.closureid, env, null);
        }
        
        /// <summary>
        /// Continuation dispatcher for the ids packed into GenericInternalFunction and
        /// GenericPromise in this class. Labels 11, 5, 4 and 1 build one result from arg.getHead().
        /// Labels 10, 8, 6, 2 and 0 take arg as a frame and continue matching with state[0]. Labels
        /// 9, 7 and 3 resume a split search one element further on. Each cast of a state slot
        /// follows the layout built at its packing site.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                
                case 11:
                    // addjoinresult is a static field on InternalFunction, so every instance
                    // shares it. Here it is written and read back within this one case.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = BuildJoinedQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                
                case 10:
                    // Slot 0 is the list after the PercentArgs form, and arg is one frame from
                    // that match.
                    result = BindFirstAndContinue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                
                case 9:
                    // Slot 0 is the position that produced frames, and cdr moves one past it. Slot
                    // 2 is the frame from before Arg1 was bound, and slot 1 is the fixed segment
                    // start.
                    result = InterleaveOperandSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                
                case 8:
                    result = BindSegmentFromOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                
                case 7:
                    // Resumes the PercentVariable split one element further, rebinding ArgRest1 on
                    // the frame saved in slot 2.
                    result = InterleaveAlternateSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                
                case 6:
                    // Slot 0 holds the elements after the pivot PercentVar form, which become
                    // ArgRest2.
                    result = BindAlternateSegmentOuter(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = BuildNegatedQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                
                case 4:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = BuildUnionQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                
                case 3:
                    // Resumes the unary split one element further, rebinding Mods on the frame
                    // saved in slot 2.
                    result = InterleaveUnarySegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                
                case 2:
                    result = BindUnarySegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = BuildDisjunctionQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                
                case 0:
                    // Slot 0 holds the PercentDot operands after the first, which must be exactly
                    // one PercentId form.
                    result = BindDisjunctionOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return result;
        }
    }
}
