/*
 * Implements four pattern-matching rule closures for the Kablok runtime, chosen by the closureid
 * given at construction, and resumes their lazy steps through labelled calls back into the same
 * object. apply checks the argument list against the chosen closure's shape and builds a binding
 * frame, or the empty stream when the shape does not match. On a match it adjoins that frame to
 * the closure environment and applies other runtime functions looked up by symbol. Deferred work
 * is handed to flatmap, interleave and promises as GenericInternalFunction or GenericPromise
 * objects that carry a label and a state array, and call dispatches on that label. When no match
 * is found, apply returns the empty stream, returns the expression itself if it is a symbol atom,
 * or throws OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq {
    /// <summary>
    /// Class that encapsulates the closures created from the eXpresS definitions.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Pattern for closure 3: accepts only a one-element argument list and binds z1165991 to
        /// that element in a fresh frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A list is one element long when it is not nil and its cdr is nil; for example (x)
            // matches, while () and (x y) fall through.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1165991, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            // The empty stream is how every matcher here reports "no match", and apply tests for
            // exactly this value.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure 3, run in an environment where z1165991 is bound: applies z1166091 to
        /// the one-element list (z1165991) and forces all of its solutions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAndCollect(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.m166104, env.lookupVariable(SymbolNames.z1166091).apply(env.lookupVariable(SymbolNames.z1165991).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            return CollectFirstMatch(env, globals);
        }
        
        /// <summary>
        /// Takes the head of m166104 and binds it as z1165977 in a new frame, then filters that
        /// frame through ProcessMatchResult to choose which function to apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFirstMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(SymbolNames.m166104).getHead();
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = ProcessMatchResult(AddExpressionBinding(expression, frame, env, globals), env, globals);
            // When the filter keeps the frame, z1165997 is applied to the list (m166104) in the
            // environment extended with the head of the filter result.
            if (!(matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead());
                return env.lookupVariable(SymbolNames.z1165997).apply(env.lookupVariable(SymbolNames.m166104).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            // When the filter yields nothing, z1166015 is applied to the original argument
            // (z1165991) instead.
            matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead());
            return env.lookupVariable(SymbolNames.z1166015).apply(env.lookupVariable(SymbolNames.z1165991).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Keeps or drops a candidate frame depending on what SelectRemaining evaluates to inside
        /// that frame; the empty stream stays empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The candidate frame is adjoined to the environment so that SelectRemaining sees
            // z1165977.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv = SelectRemaining(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (rv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                rv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (rv.isSingletonStream()) {
                if (rv == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    rv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    rv = matchresult;
                }
            }
            else {
                // With several results, each one goes to call label 3, which returns the stored
                // frame for each non-FALSE result and the empty stream otherwise.
                rv = rv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                                matchresult}));
            }
            return rv;
        }
        
        /// <summary>
        /// Applies m166004 to the one-element list holding the current value of z1165977.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectRemaining(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolNames.m166004).apply(env.lookupVariable(SymbolNames.z1165977).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Extends the given frame with z1165977 bound to exp and returns the extended frame, which
        /// the caller then passes on as a Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1165977, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        
        /// <summary>
        /// Pattern for closure 2: the argument list must hold exactly one element, and that element
        /// must pass the AMHelper.isType check against z1166045; it is then bound as m166096.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNonTypeArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Both a wrong list length and a failed type check produce the empty stream, so
                // apply cannot tell the two failures apart.
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.z1166045, exp.car, env, globals)) {
                    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.m166096, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    return frame;
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure 2: applies m166052 to the one-element list (m166096).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRemainingFilter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolNames.m166052).apply(env.lookupVariable(SymbolNames.m166096).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Pattern for closure 1: binds z1165977 to the only element of a one-element argument
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1165977, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure 1: once the single-argument shape has matched, the result is always the
        /// empty list Compound.nil, whatever value was bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        
        /// <summary>
        /// Pattern for closure 0: the argument list must have one element, and that element is
        /// expanded further starting from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return ExpandExpression(exp.car, frame, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// WfeHelper.wfeCheckExpression returns null when the expression is rejected, which is
        /// mapped to the empty stream; otherwise the result is treated as a compound list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if (exp != null) {
                return ExpandSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the first element of the list as a keyword, then hands each resulting frame,
        /// together with the rest of the list, to call label 1, which requires that rest to hold
        /// exactly two elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatch = InterleaveWithClause(exp.car, cframe, env, globals);
                // The state array order (rest of list, env, globals) must match the indexes that
                // call case 1 reads.
                return firstMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds z1165977 to the first element and z1166081 to the second; for example, the rest (a
        /// b) gives z1165977 = a and z1166081 = b, while any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1165977, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Moves to the cdr so that car now refers to the second element.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1166081, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Builds a stream of frames in which exp matches either keyword: the CheckAssertKeyword
        /// result is interleaved with a promise that runs CheckDefinitionKeyword later through call
        /// label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The incoming frame is stored in the promise state so that the deferred keyword check
            // extends the same starting frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable assertMatch = CheckAssertKeyword(exp, cframe, env, globals);
            return assertMatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {
                            exp,
                            originalFrame,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// Succeeds with the unchanged frame when exp equals m166040 as a bare symbol or as the
        /// expression inside a typed expression; otherwise gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDefinitionKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.equalp(SymbolNames.m166040) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolNames.m166040))) {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same test as CheckDefinitionKeyword, but against z1166039.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAssertKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.equalp(SymbolNames.z1166039) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolNames.z1166039))) {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Applies m166052 to z1166081 and to z1165977 separately, then applies m166080 to the two
        /// results as a two-element list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The part for z1166081 is evaluated before the part for z1165977, so any side effects
            // of m166052 take place in that order.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondPart = env.lookupVariable(SymbolNames.m166052).apply(env.lookupVariable(SymbolNames.z1166081).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstPart = env.lookupVariable(SymbolNames.m166052).apply(env.lookupVariable(SymbolNames.z1165977).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            // The argument list is (firstPart secondPart), so the z1165977 result comes first even
            // though it was computed second.
            return env.lookupVariable(SymbolNames.m166080).apply(firstPart.crossCons(secondPart.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// General application of the closure. This method coordinates the
        /// calls to the internal scheme functions.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            /// Each case represents an internal function in the translation.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextExpression = null;
            // Each label matches the one passed when the deferred object was created: 0 by
            // InterleaveWithClause, 1 by ExpandSequence, 2 by apply for closure 0, and 3 by
            // ProcessMatchResult.
            switch (label) {
                // arg is one result of SelectRemaining; any value other than Globals.FALSE keeps
                // the candidate frame held in state[0].
                case 3:
                    if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        nextExpression = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]);
                        break;
                    }
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // arg is a matched frame stream from closure 0; its head is adjoined to this
                // closure's own environment, and BuildJoinQuery runs there using the globals
                // stored in state[0].
                case 2:
                    // The extended environment is written to a static field of InternalFunction,
                    // which is shared across all closures, before it is passed on.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    nextExpression = BuildJoinQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // arg is a frame produced by the keyword check, and state[0] is the list left
                // after the keyword.
                case 1:
                    nextExpression = BindTwoElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // state holds exp, the frame that was current before the assert check, env and
                // globals, in that order.
                case 0:
                    nextExpression = CheckDefinitionKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
            }
            // A label outside 0 to 3 leaves nextExpression null, and that null is returned.
            return nextExpression;
        }
        
        /// <summary>
        /// Closure identifier, a unique closure identification code.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env is passed to the base class; the globals parameter is not used here.
        /// </summary>
        public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Apply of the currently represented closure. Each represented closure
        /// has a unique identifier.
        /// This method receives the declared arguments in the closure creation.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
            // Each closure first matches args; only a non-empty match result leads to its body
            // being evaluated in the environment extended with the head of that match.
            switch (closureid) {
                case 3:
                    matchResult = BindSingleArgument(args, env, globals);
                    if (!(matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        rv = RunAndCollect((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead())), globals);
                    }
                    break;
                case 2:
                    matchResult = BindNonTypeArgument(args, env, globals);
                    if (!(matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        rv = ApplyRemainingFilter((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead())), globals);
                    }
                    break;
                case 1:
                    matchResult = BindFirstElement(args, env, globals);
                    if (!(matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        rv = ReturnNil((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead())), globals);
                    }
                    break;
                case 0:
                    matchResult = ExpandFirstExpression(args, env, globals);
                    if (!(matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Unless exp is m165972, the join query is built right away from the head
                        // of the match; when it is m165972, each match is deferred to call label 2
                        // instead.
                        if (!(exp == SymbolNames.m165972)) {
                            rv = BuildJoinQuery((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead())), globals);
                        }
                        else {
                            rv = matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                            globals}));
                        }
                    }
                    break;
            }
            // The fallback runs on any failed match: m165972 yields the empty stream, a symbol
            // atom is returned as it is, and every other expression throws.
            if (matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == SymbolNames.m165972) {
                    rv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    rv = exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            // For a closureid outside 0 to 3, matchResult stays null, the fallback is skipped and
            // null is returned.
            return rv;
        }
        
        /// <summary>
        /// Copy method for each closure being represented completely in the
        /// runtime library.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // The copy keeps closureid but binds to the given environment; null globals has no
            // effect because the constructor does not read that parameter.
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.RuleClosure2(closureid, env, null);
        }
    }
}
