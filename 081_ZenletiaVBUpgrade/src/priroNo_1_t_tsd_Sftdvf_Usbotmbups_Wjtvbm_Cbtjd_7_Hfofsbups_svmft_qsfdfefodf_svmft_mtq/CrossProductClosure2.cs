/*
 * Finds, in an argument list, each element that is a compound headed by BitOrOperator (bare or
 * typed) and rebuilds the list around it under an outer operator that closureid picks: 0 Subtract,
 * 1 Multiply, 2 Divide, 3 Modulo. Matching walks left to right and builds a frame: S1 holds the
 * prefix, Func2 the hit's head, S3 its operands and S2 the suffix. Later hits arrive lazily
 * through promises. Continuations carry an integer label and a state array, and call maps them
 * back to methods. apply runs the matcher, then rewrites with the first frame or with every frame,
 * depending on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq 
{
    /// <summary>
    /// Each closureid owns three labels in call: 0 owns 0 to 2, 1 owns 3 to 5, 2 owns 6 to 8 and 3
    /// owns 9 to 11. Within a block, the lowest label binds S2, the middle one resumes the search
    /// and the highest one rebuilds. A new variant needs its own pipeline, a case in apply and
    /// three unused labels.
    /// </summary>
    [System.Serializable]
    public class CrossProductClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
    {
        /// <summary>
        /// Starts the closureid 3 search at the empty PairFrame, with both the current position and
        /// the segment start set to the whole args list, so the first S1 is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_i1019_i0 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
            
            return MatchSegmentsLoop(exp, exp, frame_i1019_i0, env, globals); 
        }

        /// <summary>
        /// Scans exp from the current position for the first element that matches. iseg stays the
        /// head of the whole list, so S1 always spans from there to just before the element under
        /// test. On a hit it returns that element's frames interleaved with a label 10 promise that
        /// restarts the scan one element further, so each matching position gives its own frames.
        /// With no hit it returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            // The promise resumes from oldcframe, the frame from before this call's S1 binding;
            // the resumed call then adds an S1 of its own.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe; 
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f;
            // The prefix is one SegmentAtom, bound once before the loop; setEnd below moves its
            // end instead of adding a binding for each skipped element. Example: in (a (| b c) d),
            // if a does not match, the end moves to ((| b c) d) and segatom covers (a).
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp); 
            
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.S1, segatom)); 
            
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Comparison with the shared KStream.theEmptyStream object is how each match
                // method here reports failure; any other Flowable is a hit, and the loop ends by
                // returning it.
                if ( ( f =  MatchEachSegment(exp, cframe, env, globals) )  == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                  // Moving exp and the segment end together keeps S1 equal to exactly the elements
                  // skipped so far.
                  exp = exp.cdr;
                  segatom.setEnd(exp);
                }
                else
                  return ( f ) .interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, (new object[] {  exp,  iseg,  oldcframe,  env,  globals })) ) ; 
                
            } 
            // exp is nil here, so this returns theEmptyStream through the nil branch; an empty
            // args list never matches.
            return MatchEachSegment(exp, cframe, env, globals); 
        }

        /// <summary>
        /// Tests only the head element of exp. Its frames are flatmapped through label 9, whose
        /// state array holds exp.cdr, env and globals in that order, the indices call reads back.
        /// That is how the tail after the hit gets bound to S2 in each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return  ( MatchExpressionItem(exp.car, cframe, env, globals) )  .flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, (new object[] {  exp.cdr,  env,  globals })) ) ; 
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
        }

        /// <summary>
        /// Reached through call label 9 with the hit's frame as cframe; exp is already the list
        /// after the hit and is passed twice to fill both segment parameters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return BindSegmentTail(exp, exp, cframe, env, globals) ; }

        /// <summary>
        /// Binds S2 to the segment from exp to nil, the rest of the list, and returns the extended
        /// frame as the Flowable; iseg is not read. Example: after the hit (| b c) in (a (| b c)
        /// d), exp is (d) and S2 covers d; if the hit is the last element, S2 is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ; }

        /// <summary>
        /// Passes the element through WfeHelper.wfeCheckExpression. A null result means no match;
        /// otherwise the returned value, not the original element, is cast to Compound and matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            
            if ( (exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))  != null)              
                return MatchNamedPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals); 
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
        }

        /// <summary>
        /// Accepts a compound whose head equalp BitOrOperator, either bare or as the expression
        /// inside a typed expression; nil or any other head yields theEmptyStream. The head is
        /// bound to Func2 as found, typed wrapper included, so the rebuild applies exactly that
        /// atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            // The && keeps car from being read on nil, and getExpression is only called once
            // typedExpressionp is true.
            bool ok = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; 
            ok = (ok && ( exp.car.equalp(Symbols.BitOrOperator) ||
                  ( exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator)) )); 
            
            if (ok)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car)); 
                // Dropping the head leaves the operands for S3. Example: (| b c) binds Func2 to |
                // and S3 to (b c); a bare (|) gives an empty S3.
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            return BindPatternTail(exp, exp, cframe, env, globals); 
        }

        /// <summary>
        /// Binds S3 to the operands, from exp to nil, and returns the frame itself as the Flowable
        /// that MatchSegmentsEach flatmaps; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ; }

        /// <summary>
        /// Rebuilds from the bindings visible in env. Func2 is applied to the S3 elements, that
        /// result is consed onto nil and passed to the ParenOperator value, and the result is
        /// consed in front of the S2 elements. The S1 elements are appended before it, and the
        /// ModuloOperator value is applied to the whole list; each apply gets null as exp. Example,
        /// one value per binding: S1 (a), Func2 |, S3 (b c), S2 (d) give Modulo applied to a, then
        /// Paren of the result of | on b and c, then d.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPatternCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return env.lookupVariable(Symbols.ModuloOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals); }

        /// <summary>
        /// Starts the closureid 2 search, which follows the closureid 3 pipeline step for step but
        /// uses labels 6 to 8 and has DivideOperator as the outer operator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartNestedMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_i1040_i0 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
            
            return MatchNestedLoop(exp, exp, frame_i1040_i0, env, globals); 
        }

        /// <summary>
        /// Hits come out one at a time. Example: for ((| x) (| y)) the first call hits at the head
        /// with S1 empty. Forcing the label 7 promise restarts at ((| y)) with iseg still the whole
        /// list, so the second frame has S1 covering (| x), S3 (y) and S2 empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            // The saved frame comes from before this call's S1 binding; the resumed call starts
            // from it and adds its own.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe; 
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f;
            // Starting the segment at iseg rather than at exp lets a resumed search report the
            // full prefix before its hit, earlier hits included.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp); 
            
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.S1, segatom)); 
            
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A non-empty result stops the scan at the first matching element; the rest of the
                // list is only examined when the promise is forced.
                if ( ( f =  MatchNestedEach(exp, cframe, env, globals) )  == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                  // Only a failed element joins the prefix; a hit is never part of S1.
                  exp = exp.cdr;
                  segatom.setEnd(exp);
                }
                else
                  return ( f ) .interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, (new object[] {  exp,  iseg,  oldcframe,  env,  globals })) ) ; 
                
            } 
            // Reached only when every element failed; the nil branch of MatchNestedEach makes this
            // theEmptyStream.
            return MatchNestedEach(exp, cframe, env, globals); 
        }

        /// <summary>
        /// Same head test as MatchSegmentsEach, but it feeds label 6, so the S2 binding goes
        /// through BindNestedTailFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return  ( MatchNestedItem(exp.car, cframe, env, globals) )  .flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, (new object[] {  exp.cdr,  env,  globals })) ) ; 
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
        }

        /// <summary>
        /// Label 6 target; the arg from call becomes cframe here, the frame already holding S1,
        /// Func2 and S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return BindNestedSegmentTail(exp, exp, cframe, env, globals) ; }

        /// <summary>
        /// Binds S2 to the elements after the hit and returns the frame. The bindings are added in
        /// the order S1, Func2, S3, S2 because the loop runs first, then the pattern test, then the
        /// flatmap continuation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ; }

        /// <summary>
        /// Same helper check as MatchExpressionItem, feeding MatchNestedPattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            
            if ( (exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))  != null)              
                return MatchNestedPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals); 
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
        }

        /// <summary>
        /// Only the compound's head is tested, not its operands, so (|) with no operands matches.
        /// So does (| (| x)), with the inner compound left inside S3 unsearched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            bool ok = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; 
            ok = (ok && ( exp.car.equalp(Symbols.BitOrOperator) ||
                  ( exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator)) )); 
            
            if (ok)
            {
                // When the head is a typed expression wrapping BitOrOperator, Func2 holds that
                // typed atom, not the bare symbol.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car)); 
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            return BindNestedPatternTail(exp, exp, cframe, env, globals); 
        }

        /// <summary>
        /// Binds S3 for the closureid 2 path; the frame returned here is what label 6 later
        /// receives as arg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ; }

        /// <summary>
        /// Same rebuild as ApplyPatternCross, with DivideOperator outermost. Example: a single hit
        /// (| x) alone in the list gives empty S1 and S2, so Divide is applied to a one-element
        /// list holding the Paren result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNestedCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return env.lookupVariable(Symbols.DivideOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals); }

        /// <summary>
        /// Starts the closureid 1 search, which uses labels 3 to 5 and has MultiplyOperator
        /// outermost.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartFirstMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            // Every alternative of this search grows from this one empty frame, since resumed
            // calls restart from the saved frame passed along here.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_i1061_i0 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
            
            return MatchFirstLoop(exp, exp, frame_i1061_i0, env, globals); 
        }

        /// <summary>
        /// Scan loop for closureid 1. Example with no hit: for (a b), both elements fail and exp
        /// reaches nil with S1 covering (a b). The final call returns theEmptyStream, so apply
        /// takes its no-match path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe; 
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f;
            // A new segment object is made on each call, so a resumed search never shares its
            // prefix object with an earlier frame.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp); 
            
            // S1 is bound before the first element is tried, so even a hit at the head has an S1,
            // empty in that case.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.S1, segatom)); 
            
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Frames taken from f carry S2, since MatchFirstEach flatmaps its result through
                // label 3.
                if ( ( f =  MatchFirstEach(exp, cframe, env, globals) )  == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                  exp = exp.cdr;
                  segatom.setEnd(exp);
                }
                else
                  return ( f ) .interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, (new object[] {  exp,  iseg,  oldcframe,  env,  globals })) ) ; 
                
            } 
            // Always theEmptyStream, as exp is nil at this point.
            return MatchFirstEach(exp, cframe, env, globals); 
        }

        /// <summary>
        /// Head test for closureid 1; its continuation is label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return  ( MatchFirstItem(exp.car, cframe, env, globals) )  .flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, (new object[] {  exp.cdr,  env,  globals })) ) ; 
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
        }

        /// <summary>
        /// Label 3 target, forwarding to BindFirstSegmentTail with the position after the hit.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return BindFirstSegmentTail(exp, exp, cframe, env, globals) ; }

        /// <summary>
        /// S2 binding for closureid 1; returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ; }

        /// <summary>
        /// Helper check feeding MatchFirstPattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            
            if ( (exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))  != null)              
                return MatchFirstPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals); 
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
        }

        /// <summary>
        /// Head test for closureid 1; on success the frame gains Func2 and then S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            bool ok = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; 
            ok = (ok && ( exp.car.equalp(Symbols.BitOrOperator) ||
                  ( exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator)) )); 
            
            if (ok)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car)); 
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            return BindFirstPatternTail(exp, exp, cframe, env, globals); 
        }

        /// <summary>
        /// S3 binding for closureid 1; the frame returned here is what label 3 later receives as
        /// arg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ; }

        /// <summary>
        /// Rebuild for closureid 1, with MultiplyOperator outermost. When every match is wanted,
        /// label 5 calls it once per frame with the closure's env adjoined to that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return env.lookupVariable(Symbols.MultiplyOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals); }

        /// <summary>
        /// Starts the closureid 0 search, the default variant, which uses labels 0 to 2 and has
        /// SubtractOperator outermost.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartRootMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_i1082_i0 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
            
            return MatchRootLoop(exp, exp, frame_i1082_i0, env, globals); 
        }

        /// <summary>
        /// Scan loop for closureid 0, whose promise carries label 1. The promise's state array
        /// order (position, list start, saved frame, env, globals) must stay in step with the
        /// indices call reads for label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe; 
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp); 
            
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.S1, segatom)); 
            
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // On a hit, the loop returns at once; on a miss it moves one element on.
                if ( ( f =  MatchRootEach(exp, cframe, env, globals) )  == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                  exp = exp.cdr;
                  segatom.setEnd(exp);
                }
                else
                  return ( f ) .interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, (new object[] {  exp,  iseg,  oldcframe,  env,  globals })) ) ; 
                
            } 
            // Always theEmptyStream, as exp is nil at this point.
            return MatchRootEach(exp, cframe, env, globals); 
        }

        /// <summary>
        /// Head test for closureid 0; its continuation is label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return  ( MatchRootItem(exp.car, cframe, env, globals) )  .flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, (new object[] {  exp.cdr,  env,  globals })) ) ; 
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
        }

        /// <summary>
        /// Label 0 target, forwarding to BindRootSegmentTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return BindRootSegmentTail(exp, exp, cframe, env, globals) ; }

        /// <summary>
        /// S2 binding for closureid 0; returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ; }

        /// <summary>
        /// Helper check feeding MatchRootPattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            
            if ( (exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))  != null)              
                return MatchRootPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals); 
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
        }

        /// <summary>
        /// Head test for closureid 0, identical to the other three variants.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            bool ok = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; 
            ok = (ok && ( exp.car.equalp(Symbols.BitOrOperator) ||
                  ( exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator)) )); 
            
            if (ok)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car)); 
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            return BindRootPatternTail(exp, exp, cframe, env, globals); 
        }

        /// <summary>
        /// S3 binding for closureid 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ; }

        /// <summary>
        /// Rebuild for closureid 0, with SubtractOperator outermost. apply calls it directly for
        /// the first frame, and label 2 calls it for each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRootCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        { return env.lookupVariable(Symbols.SubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals); }

        /// <summary>
        /// Runs a continuation by its label. The highest label of each block adjoins the head of
        /// arg, cast to Frame, to the closure's env and rebuilds. The middle one resumes the scan
        /// after the last hit with the saved frame. The lowest one treats arg as the hit's frame
        /// and binds S2.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, 
            System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= null;  
        switch (label)
        {
          case 11:
          // The adjoined environment passes through the static InternalFunction.addjoinresult
          // field and is read back on the next line. The env adjoined is the closure's own, not
          // one from the state array.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); 
          // state[0] is globals here, the only item apply stores for labels 11, 8, 5 and 2.
          result = ApplyPatternCross(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
          break;
          case 10:
          // state[0] is the list position of the last hit, so cdr skips it; state[1] keeps the
          // original list start, so S1 still reaches back to it.
          result = MatchSegmentsLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
          break;
          case 9:
          // arg is the frame from the pattern match, and state[0] is already the cdr of the hit's
          // position, so the tail starts after the hit.
          result = BindTailFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
          break;
          case 8:
          // Label 8 does for the closureid 2 rebuild what label 11 does for closureid 3.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); 
          result = ApplyNestedCross(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
          break;
          case 7:
          // Resumes the closureid 2 scan after its last hit.
          result = MatchNestedLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
          break;
          case 6:
          // Binds S2 on a closureid 2 frame.
          result = BindNestedTailFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
          break;
          case 5:
          // Label 5 rebuilds each closureid 1 frame with Multiply outermost.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); 
          result = ApplyFirstCross(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
          break;
          case 4:
          // Resumes the closureid 1 scan after its last hit.
          result = MatchFirstLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
          break;
          case 3:
          // Binds S2 on a closureid 1 frame.
          result = BindFirstTailFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
          break;
          case 2:
          // Label 2 rebuilds each closureid 0 frame with Subtract outermost.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); 
          result = ApplyRootCross(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
          break;
          case 1:
          // Resumes the closureid 0 scan after its last hit.
          result = MatchRootLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
          break;
          case 0:
          // Binds S2 on a closureid 0 frame.
          result = BindRootTailFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
          break;
        } 
        // A label outside 0 to 11 returns null. The constructor on this line passes env to the
        // ClosureAtom base and stores cid as closureid; its globals argument is not kept.
        return result; }  public CrossProductClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) : base(env) 
        {closureid = cid;} 
        /// <summary>
        /// Runs the matcher chosen by closureid over args. When a match exists and exp is not
        /// CallXOperator, only the first frame is rebuilt and returned; when exp is CallXOperator,
        /// every frame is rebuilt lazily through flatmap. With no match, CallXOperator yields
        /// theEmptyStream, a SymbolAtom exp is returned unchanged and anything else throws
        /// OutOfTheLanguageException. A closureid outside 0 to 3 returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // result stays null unless a branch sets it; res also serves as the no-match flag
            // tested after the switch.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; 
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null; 
            bool ok = false; 
            
            
            switch (closureid)
            {
                case 3:
                {
                    // The whole args list is searched, from its first element.
                    res = StartSegmentMatch(args, env, globals); 
                    ok = res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                    if (ok)
                    {
                        // exp is compared with the CallXOperator symbol by the == operator, not by
                        // equalp.
                        ok = exp != Symbols.CallXOperator; 
                        if (ok)
                            result = ApplyPatternCross(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals); 
                        else
                            result = res.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, (new object[] {  globals })) ) ; 
                    }
                    break; 
                }
                case 2:
                {
                    // closureid 2 path; the rewrite-all branch continues through label 8.
                    res = StartNestedMatch(args, env, globals); 
                    ok = res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                    if (ok)
                    {
                        ok = exp != Symbols.CallXOperator; 
                        if (ok)
                            result = ApplyNestedCross(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals); 
                        else
                            result = res.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, (new object[] {  globals })) ) ; 
                    }
                    break; 
                }
                case 1:
                {
                    // closureid 1 path; the rewrite-all branch continues through label 5.
                    res = StartFirstMatch(args, env, globals); 
                    ok = res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                    if (ok)
                    {
                        ok = exp != Symbols.CallXOperator; 
                        if (ok)
                            result = ApplyFirstCross(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals); 
                        else
                            result = res.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, (new object[] {  globals })) ) ; 
                    }
                    break; 
                }
                case 0:
                {
                    // closureid 0 path; the rewrite-all branch continues through label 2.
                    res = StartRootMatch(args, env, globals); 
                    ok = res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                    if (ok)
                    {
                        // The first-frame branch uses res.getHead(), so any later matches in the
                        // stream are never forced.
                        ok = exp != Symbols.CallXOperator; 
                        if (ok)
                            result = ApplyRootCross(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals); 
                        else
                            result = res.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, (new object[] {  globals })) ) ; 
                    }
                    break; 
                }
            }
            
            // Tested after the switch, so all four variants share the no-match handling.
            if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
                    result  = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                else
                {
                    // A plain symbol is returned as itself when nothing matched; any other
                    // non-matching exp is rejected.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                        result = exp; 
                    else
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); 
                }
            }
            return result;
        }

        /// <summary>
        /// Makes a new closure with the same closureid, bound to another env; the constructor
        /// ignores globals, so null is passed.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        { return new CrossProductClosure2(closureid, env, null); }

        /// <summary>
        /// Selects the variant in apply and the rebuild operator; it is public, defaults to 0 (the
        /// Subtract variant), and getcopy carries it to copies.
        /// </summary>
        public int closureid = 0;
    }

}
