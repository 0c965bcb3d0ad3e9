/*
 * Matches parsed s-expression forms against fixed shapes and runs goal lists over a binding frame,
 * returning streams of frames as results. The matchers return KStream.theEmptyStream on failure
 * and return the frame itself as the Flowable result on success. When a step yields several
 * frames, the rest of the work goes to flatmap through a GenericInternalFunction built with a
 * numeric selector and the remaining list. EvaluateConjunction and EvaluateBodyLoop walk a list of
 * goals, passing each singleton frame on to the next goal. The other methods chain functor checks
 * through WfeHelper.wfeFunctorCheckExpression and then check the argument list's length and
 * contents, binding XSymbol, Ref or Expression along the way; ResolveMatch uses the IsRefTo
 * procedure found in the environment to filter a frame.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq {
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    
    
    public partial class ClosureEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Runs each element of exp as a goal in order, feeding the frame from one goal into the
        /// next; iseg is passed along untouched to the continuation. An empty list succeeds at once
        /// with cframe, and any goal that fails makes the whole conjunction fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable NextMu26RES = null;
            // Working frame, replaced after each goal that yields exactly one frame; cframe itself
            // stays as it was passed.
            Kablok.Runtime.evaluator.environments.Frame nextframe225173 = cframe;
            
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Failure is tested by reference against the shared empty-stream instance, so a
                // goal must return KStream.theEmptyStream itself to count as failed.
                if ((NextMu26RES = EvaluateExpression(exp.car, nextframe225173, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Advance before branching so that the continuation built below receives only
                    // the goals not yet run.
                    exp = exp.cdr;
                    // Single result: the loop goes on with its head frame instead of building a
                    // stream, so the one-answer path stays iterative.
                    if (NextMu26RES.isSingletonStream()) {
                        nextframe225173 = ((Kablok.Runtime.evaluator.environments.Frame)NextMu26RES.getHead());
                    }
                    else {
                        // Several frames: the remaining goals, with iseg, env and globals, go into
                        // a GenericInternalFunction with selector 7, which flatmap applies to each
                        // frame, and the loop stops here. For example, with goals (a b c) where a
                        // gives two frames, exp is now (b c) and is carried by the function.
                        return NextMu26RES.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp, iseg, env, globals));
                    }
                }
                else {
                    // exp is not advanced on failure, so it is non-nil here and ReturnFrameIfNil
                    // yields the empty stream.
                    return ReturnFrameIfNil(exp, cframe, env, globals);
                }
            }
            // The loop only ends once exp is nil, so this call takes its success branch.
            return ReturnFrameIfNil(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Goal step of EvaluateConjunction; it delegates to the matcher for DefaultValueType forms
        /// with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchAndRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds with cframe only when the remaining list is nil. It is used both to signal the
        /// end of a goal list and to turn a failed step into failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds when exp is a DefaultValueType form with no arguments. The checker returns null
        /// on a mismatch; otherwise the cdr of the returned compound is its argument list, which
        /// must be nil. A DefaultValueType form with no arguments yields cframe, and one with a
        /// single argument yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DefaultValueType)))) {
                return ReturnFrameIfNilTail(((Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same nil test as ReturnFrameIfNil, applied to the argument list taken in MatchAndRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Produces the frame when exp equals the zero integer atom, interleaved with a deferred
        /// alternative: a GenericPromise with selector 6 that holds exp and the incoming frame.
        /// interleave merges the two sources, so answers from the promise can appear alongside the
        /// immediate one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Captured before any change, so the promise works from the frame as it was passed.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame225169 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            
            matchresult = TestEqualKeyword(exp, cframe, env, globals);
            return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, exp, frame225169, env, globals));
        }
        
        /// <summary>
        /// Binds Ref to exp in cframe, then keeps that frame only if the IsRefTo test in
        /// ResolveMatch accepts it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ResolveMatch(BindFrame(exp, cframe, env, globals), env, globals);
        }
        
        /// <summary>
        /// Uses structural equality through equalp, not reference identity; any other value fails
        /// with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestEqualKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(ControlNameTable.ZeroIntegerAtom) != true)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            return cframe;
        }
        
        /// <summary>
        /// Filters one candidate frame: the frame is adjoined to env so the test can read its
        /// bindings, then the IsRefTo call decides. A non-empty matchresult must be a Frame because
        /// it is cast before use; BindFrame's result meets this.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable NextMu32RES = null;
            
            if ((matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                NextMu32RES = null;
                // A failed call gives the empty stream, which is kept as the result.
                if ((NextMu32RES = ApplyLookupProcedure(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals)) == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    NextMu32RES = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (NextMu32RES.isSingletonStream()) {
                    if ((NextMu32RES != Kablok.Runtime.evaluator.Globals.FALSE)) {
                        NextMu32RES = matchresult;
                    }
                    else {
                        NextMu32RES = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    // Several answers: a GenericInternalFunction with selector 5, carrying the
                    // candidate frame, is applied to each answer by flatmap, which joins the
                    // results.
                    NextMu32RES = NextMu32RES.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 5, matchresult));
                }
                
                return NextMu32RES;
            }
        }
        
        /// <summary>
        /// Looks up the IsRefTo procedure and applies it to a two-element list built by crossCons:
        /// the value bound to Ref, then VbBringToFrontConstantKey. The null second argument goes to
        /// apply as is. Both names must be bound in env; ResolveMatch ensures this for Ref through
        /// the adjoined frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookupProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.IsRefTo).apply(env.lookupVariable(ParserSymbols.Ref).crossCons(ControlNameTable.VbBringToFrontConstantKey.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// The result of addBinding is kept and returned, so the caller gets the frame that holds
        /// the new Ref binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Ref, exp));
            return cframe;
        }
        
        /// <summary>
        /// First step of a three-level matcher: exp must be a DotType form, and its arguments go to
        /// BindSingleValue. Together with CheckFunctorTail and CheckSingleSymbol it accepts a
        /// DotType form with exactly two arguments, the second being an IdType form whose only
        /// argument equals ZOrderName. It binds XSymbol to the first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseHeadedBindings(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)))) {
                return BindSingleValue(((Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least one argument. The first is bound to XSymbol before the rest is checked,
        /// so the binding is present in any frame that is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // Exactly one argument must remain: for (x y) the test passes with y, while (x) and (x
            // y z) fail.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return CheckFunctorTail(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second level: the remaining argument must be an IdType form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdType)))) {
                return CheckSingleSymbol(((Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Third level: the IdType form must have one argument equal to ZOrderName; no binding is
        /// added here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        && exp.car.equalp(ControlNameTable.ZOrderName))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a CallType form and processes its arguments as a sequence; a CallType with no
        /// arguments fails in EvaluateSequenceTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallType)))) {
                return EvaluateSequenceTail(((Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must pass ParseFormOperand. For each frame it yields, the remaining
        /// arguments go to a GenericInternalFunction with selector 4. An empty list fails rather
        /// than succeeding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return ParseFormOperand(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same shape as EvaluateSequenceTail, but the first argument goes through
        /// ParseFirstOperand and the rest go to the function with selector 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return ParseFirstOperand(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only for a one-element list whose element equals Globals.TRUE; (TRUE TRUE) and
        /// () both fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleTrue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        && exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a ParamListType form and evaluates its arguments as a goal list through
        /// EvaluateBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ParamListType)))) {
                return EvaluateBody(((Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The argument list is passed both as the goals and as iseg, so the loop's continuation
        /// can see the whole list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateBodyLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same loop as EvaluateConjunction, but over EvaluateStep and with selector 2 for the
        /// multi-frame continuation. An empty list succeeds with cframe. A failed goal leaves exp
        /// non-nil, so ReturnFrameIfNilEnd yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable NextMu4RES = null;
            Kablok.Runtime.evaluator.environments.Frame nextframe225141 = cframe;
            
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((NextMu4RES = EvaluateStep(exp.car, nextframe225141, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (NextMu4RES.isSingletonStream()) {
                        nextframe225141 = ((Kablok.Runtime.evaluator.environments.Frame)NextMu4RES.getHead());
                    }
                    else {
                        return NextMu4RES.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp, iseg, env, globals));
                    }
                }
                else {
                    return ReturnFrameIfNilEnd(exp, cframe, env, globals);
                }
            }
            return ReturnFrameIfNilEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Per-goal step of EvaluateBodyLoop; each goal must be a DefaultValueType form with no
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateFormStep(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// End-of-list check for EvaluateBodyLoop, using the same rule as ReturnFrameIfNil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Mirrors MatchAndRest: a null from the checker means no match; otherwise the argument
        /// list must be nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DefaultValueType)))) {
                return ReturnFrameIfNilFinal(((Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilFinal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Mirrors ParseHeadedBindings: a DotType form with two arguments, binding XSymbol to the
        /// first and requiring the second to be an IdType form whose only argument equals
        /// ZOrderName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFormOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)))) {
                return BindAndCheckRest(((Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The XSymbol binding is added before the length check; a failing check returns the empty
        /// stream instead of the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndCheckRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ParseTailExpression(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second level of the ParseFormOperand chain; forms that are not IdType fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTailExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdType)))) {
                return CheckSingleSymbolTail(((Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as CheckSingleSymbol; the XSymbol binding from BindAndCheckRest is carried in
        /// cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleSymbolTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        && exp.car.equalp(ControlNameTable.ZOrderName))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds a fresh frame rather than extending one from the caller: it starts from
        /// PairFrame.nil and binds Expression to the only element of exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame localenvs = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // The negated test means that exp is non-empty and has exactly one element. For
            // example, (e) binds Expression to e, while () and (e f) give the empty stream.
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false)) {
                localenvs = localenvs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expression, exp.car));
                return localenvs;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwards env and globals to m225112 and returns its result as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return m225112(env, globals);
        }
    }
}
