/*
 * Rewrites a flat list of expression items by finding one nested item whose leading element is a
 * given operator, then rebuilding the list around it; which of four rule variants runs is chosen
 * by closureid. apply starts a scan over the outer list. Each candidate split binds S1 to the
 * items before the chosen element, Func2 and S3 to that element's operator and its remaining
 * items, and S2 to the items after the element. Matches are lazy streams of binding frames:
 * flatmap continuations extend them and interleave promises join them, and both come back into
 * call under a numeric label. A chosen frame is adjoined to the closure's environment, and a
 * Build*Result method reassembles the list through operators looked up there.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;





namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    
    /// <summary>
    /// Each instance runs one rule picked by closureid (3 Equals, 2 PostDecrement, 1 PostIncrement,
    /// 0 Dot) and resumes its deferred matching steps through call, so the label numbers in call
    /// must match the labels given where each GenericInternalFunction or GenericPromise is built.
    /// </summary>
    [System.Serializable]
    public class PrecedenceRules : ClosureAtom {
        
        /// <summary>
        /// Selects the rule in apply's switch; getcopy passes it to the copy, so a new rule needs
        /// both a closureid case in apply and fresh labels in call.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the base ClosureAtom and is what apply, call and the builders
        /// read as env; cid becomes closureid.
        /// </summary>
        public PrecedenceRules(
            int cid,
            Environment env,
            Globals globals
        ) : base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Resumes a deferred step. state holds the values captured when the continuation was
        /// created, in the same order as they were passed there. Flatmap continuations receive the
        /// current frame in arg, or for build labels a value whose head is the frame. Promise
        /// labels ignore arg and take everything from state. Changing a number here without
        /// changing its creator sends the match into the wrong method.
        /// </summary>
        public override Flowable call(
            int label,
            object[] state,
            Sexp arg
        ){
            Flowable retvar = null;
            
            switch(label)
            {
                // Build step for the Equals rule when apply wants every solution. The frame is
                // layered onto the closure environment so that S1, S2, S3 and Func2 resolve during
                // lookups. The value passes through the static InternalFunction.addjoinresult,
                // which any later build step overwrites, so it is read immediately.
                case 14:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retvar = BuildEqualsRuleResult ( 
                    InternalFunction.addjoinresult , (Globals) state[ 0 ]);
                    break;
                // Promise from MatchEqualsRuleSegment: state[0] is the list at the position that
                // last matched, so its cdr restarts the scan one item further right, keeping the
                // original start iseg and the frame from before S1 was bound.
                case 13:
                    retvar = MatchEqualsRuleSegment ( 
                     ((Compound) state[ 0 ]).cdr , (Compound) state[ 1 ] , (Frame) state[ 2 ] , (Environment) state[ 3 ] , (Globals) state[ 4 ]);
                    break;
                // Continuation after an outer element matched: state[0] is the list after that
                // element, and S2 is bound to it in the incoming frame.
                case 12:
                    retvar = MatchEqualsRuleRest ( 
                    (Compound) state[ 0 ] , (Frame) arg , (Environment) state[ 1 ] , (Globals) state[ 2 ]);
                    break;
                // Continuation after the operator inside an element matched: S3 is bound to the
                // inner items that follow it.
                case 11:
                    retvar = MatchEqualsRuleInnerRest ( 
                    (Compound) state[ 0 ] , (Frame) arg , (Environment) state[ 1 ] , (Globals) state[ 2 ]);
                    break;
                // Continuation after an Equals or NotEquals operator matched: Func2 is bound to
                // that operator item, kept in state[0].
                case 10:
                    retvar = BindEqualsRuleFunc2 ( 
                    (Sexp) state[ 0 ] , (Frame) arg , (Environment) state[ 1 ] , (Globals) state[ 2 ]);
                    break;
                // Promise from MatchEqualsOrNotEquals: tries the NotEquals alternative against the
                // frame saved before the Equals test ran.
                case 9:
                    retvar = MatchNotEquals ( 
                    (Sexp) state[ 0 ] , (Frame) state[ 1 ] , (Environment) state[ 2 ] , (Globals) state[ 3 ]);
                    break;
                // Labels 8, 7 and 6 do for PostDecrement what 14, 13 and 12 do for Equals; no
                // operator-binding label is needed because its inner matcher binds Func2 directly.
                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retvar = BuildPostDecrementRuleResult ( 
                    InternalFunction.addjoinresult , (Globals) state[ 0 ]);
                    break;
                // state[0].cdr moves the PostDecrement scan one position past the last match.
                case 7:
                    retvar = MatchPostDecrementRuleSegment ( 
                     ((Compound) state[ 0 ]).cdr , (Compound) state[ 1 ] , (Frame) state[ 2 ] , (Environment) state[ 3 ] , (Globals) state[ 4 ]);
                    break;
                // Binds S2 to the items after the matched PostDecrement element.
                case 6:
                    retvar = MatchPostDecrementRuleRest ( 
                    (Compound) state[ 0 ] , (Frame) arg , (Environment) state[ 1 ] , (Globals) state[ 2 ]);
                    break;
                // Labels 5, 4 and 3 repeat the same three roles for the PostIncrement rule.
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retvar = BuildPostIncrementRuleResult ( 
                    InternalFunction.addjoinresult , (Globals) state[ 0 ]);
                    break;
                // Resumes the PostIncrement scan one position further right.
                case 4:
                    retvar = MatchPostIncrementRuleSegment ( 
                     ((Compound) state[ 0 ]).cdr , (Compound) state[ 1 ] , (Frame) state[ 2 ] , (Environment) state[ 3 ] , (Globals) state[ 4 ]);
                    break;
                // Binds S2 for the PostIncrement rule.
                case 3:
                    retvar = MatchPostIncrementRuleRest ( 
                    (Compound) state[ 0 ] , (Frame) arg , (Environment) state[ 1 ] , (Globals) state[ 2 ]);
                    break;
                // Labels 2, 1 and 0 repeat the same three roles for the Dot rule.
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retvar = BuildDotRuleResult ( 
                    InternalFunction.addjoinresult , (Globals) state[ 0 ]);
                    break;
                // Resumes the Dot scan one position further right.
                case 1:
                    retvar = MatchDotRuleSegment ( 
                     ((Compound) state[ 0 ]).cdr , (Compound) state[ 1 ] , (Frame) state[ 2 ] , (Environment) state[ 3 ] , (Globals) state[ 4 ]);
                    break;
                // Binds S2 for the Dot rule.
                case 0:
                    retvar = MatchDotRuleRest ( 
                    (Compound) state[ 0 ] , (Frame) arg , (Environment) state[ 1 ] , (Globals) state[ 2 ]);
                    break;
            }
            return retvar;
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid on args. When there is a match, exp decides the shape
        /// of the answer: for anything but Symbols.CallXOperator only the first frame is built, and
        /// for CallXOperator every frame is built lazily through flatmap. When there is no match,
        /// CallXOperator gets the empty stream, a SymbolAtom exp is returned as is, and anything
        /// else raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(
            Compound args,
            Flowable exp,
            Globals globals
        ) {
            Flowable retvar = null;
            
            // Stays null unless closureid is one of the four cases below.
            Flowable res = null;
            bool tmpvar0 = default(bool);
            switch(closureid){
                case 3:
                    res = MatchEqualsRule( args , env , globals );
                    
                    // Emptiness is tested by reference against the shared theEmptyStream instance,
                    // so every matcher must return that exact object to mean no match.
                    tmpvar0 = (object)(res) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (tmpvar0) {
                        // Only the head of the frame stream is used, meaning the first split the
                        // scan produced; later alternatives are never forced.
                        tmpvar0 = (object)(exp) != (object)(Symbols.CallXOperator);
                        if (tmpvar0) {
                            retvar = BuildEqualsRuleResult( 
                            env.adjoin((Frame)res.getHead()) , globals);
                        }else{
                            // globals is the only captured value, so label 14 finds it in state[0]
                            // and takes the frame from arg.
                            retvar = res.flatmap(new GenericInternalFunction(
                                this, 14, 
                                globals));
                            }
                    }
                    break;
                case 2:
                    // Same decision as the Equals case, with PostDecrement's matcher and build
                    // labels.
                    res = MatchPostDecrementRule( args , env , globals );
                    
                    tmpvar0 = (object)(res) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (tmpvar0) {
                        tmpvar0 = (object)(exp) != (object)(Symbols.CallXOperator);
                        if (tmpvar0) {
                            retvar = BuildPostDecrementRuleResult( 
                            env.adjoin((Frame)res.getHead()) , globals);
                        }else{
                            // Label 8 builds each PostDecrement frame as the stream is consumed.
                            retvar = res.flatmap(new GenericInternalFunction(
                                this, 8, 
                                globals));
                            }
                    }
                    break;
                case 1:
                    // PostIncrement case; label 5 handles its every-solution build.
                    res = MatchPostIncrementRule( args , env , globals );
                    
                    tmpvar0 = (object)(res) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (tmpvar0) {
                        tmpvar0 = (object)(exp) != (object)(Symbols.CallXOperator);
                        if (tmpvar0) {
                            retvar = BuildPostIncrementRuleResult( 
                            env.adjoin((Frame)res.getHead()) , globals);
                        }else{
                            retvar = res.flatmap(new GenericInternalFunction(
                                this, 5, 
                                globals));
                            }
                    }
                    break;
                case 0:
                    // Dot case; label 2 handles its every-solution build.
                    res = MatchDotRule( args , env , globals );
                    
                    tmpvar0 = (object)(res) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (tmpvar0) {
                        tmpvar0 = (object)(exp) != (object)(Symbols.CallXOperator);
                        if (tmpvar0) {
                            retvar = BuildDotRuleResult( 
                            env.adjoin((Frame)res.getHead()) , globals);
                        }else{
                            retvar = res.flatmap(new GenericInternalFunction(
                                this, 2, 
                                globals));
                            }
                    }
                    break;
            }
            // Shared by all four rules; with a non-empty res this block is skipped and retvar
            // keeps the built result.
            tmpvar0 = (object)(res) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (tmpvar0) {
                // A CallXOperator request expects a stream, so no match gives the empty stream
                // rather than an error.
                tmpvar0 = (object)(exp) == (object)(Symbols.CallXOperator);
                if (tmpvar0) {
                    retvar = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }else{
                    // The test is a type check, so any SymbolAtom, including a subtype, is handed
                    // back unchanged.
                    tmpvar0 = (object)(exp) as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom != null;
                    if (tmpvar0) {
                        retvar = exp;
                    }else{
                        // Any other unmatched input, such as a compound that no split of this rule
                        // fits, is reported with the offending exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                        }
                    }
                }
            
            return retvar;
        }
        
        /// <summary>
        /// Produces the same rule bound to another environment; closureid carries over, so the copy
        /// runs the same matcher.
        /// </summary>
        public override ClosureAtom getcopy(
            Environment env
        ) {
            // The constructor does not keep globals, so null is passed.
            return new PrecedenceRules(closureid, env, null);
        }
        /// <summary>
        /// Starts at the list head with an empty frame (PairFrame.nil); the head serves as both the
        /// scan position and the start of the S1 segment.
        /// </summary>
        public Flowable MatchEqualsRule(
            Compound exp,
            Environment env,
            Globals globals
        ) {
            return MatchEqualsRuleSegment( exp , exp ,
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ,
            env , globals );
            
        }
        /// <summary>
        /// Tries each position of exp in turn as the matched element, moving left to right. It
        /// returns the first matching position's frames interleaved with a promise that restarts
        /// one item later, so the result lazily covers every split point. Example: for (a b X c d)
        /// where only X matches, a and b are skipped, and the frames carry S1 = (a b) and S2 = (c
        /// d).
        /// </summary>
        public Flowable MatchEqualsRuleSegment(
            Compound exp,
            Compound iseg,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            // Frame from before S1 was bound; the promise resumes with it so the resumed scan adds
            // its own S1 instead of stacking a second one.
            Frame tmpvar0 = (Frame ) cframe;
            
            Flowable res;
            // A fresh SegmentAtom each call is needed because its end is moved in place. Once
            // frames are returned this atom is not moved again, while a resumed scan moves its
            // own.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
            ipr = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg , exp);
            
            // S1 is bound once; the frames the element matcher builds on top of this binding refer
            // to ipr, so moving ipr's end with setEnd changes what S1 holds without rebinding it.
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Symbols.S1 , ipr));
            
            // Loop ends at the list's end.
            while((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                res = MatchEqualsRuleElement( exp , cframe , env , globals );
                if((object)(res) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // The match at this position comes first; later positions are computed only
                    // when the consumer needs them.
                    return res.interleave(new GenericPromise(this, 13,
                        exp , iseg , tmpvar0 , env , globals      ));
                }else{
                    // On failure the segment grows by one item: after skipping a and b in (a b X
                    // c), ipr spans (a b) when X is tried.
                    exp = exp.cdr;
                    ipr.setEnd(exp);
                    }
                
            }
            // Reached only with exp equal to nil, where the element matcher yields no frames; S1
            // can therefore never take the whole list, and a list with no matching element gives
            // the empty stream.
            return MatchEqualsRuleElement( exp , cframe , env , globals );
        }
        /// <summary>
        /// Matches the current item as an inner expression; for each frame that produces, label 12
        /// binds S2 to the items after it. A nil list has no item and yields no frames.
        /// </summary>
        public Flowable MatchEqualsRuleElement(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.cdr is captured now, so the continuation binds S2 to exactly the items
                // following this element.
                return MatchEqualsRuleInner( exp.car , cframe , env , globals )
                     .flatmap(new GenericInternalFunction(
                            this,
                            12,
                            exp.cdr , env , globals));
            }else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            
        }
        /// <summary>
        /// S2 takes the remainder from this point to the end of the list.
        /// </summary>
        public Flowable MatchEqualsRuleRest(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            return BindEqualsRuleS2( exp , exp , cframe , env , globals );
            
        }
        /// <summary>
        /// SegmentAtom(exp, nil) spans exp up to the list's end: for (c d), S2 is (c d); for nil it
        /// is an empty segment. The extended frame is returned directly as the result.
        /// </summary>
        public Flowable BindEqualsRuleS2(
            Compound exp,
            Compound iseg,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Symbols.S2 , new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            
        }
        /// <summary>
        /// Looks deeper only when WfeHelper.wfeCheckExpression returns non-null; its result
        /// replaces exp and is treated as a Compound list. A null result yields no frames.
        /// </summary>
        public Flowable MatchEqualsRuleInner(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            // The cast relies on wfeCheckExpression returning a Compound whenever it returns
            // non-null.
            if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchEqualsRuleInnerList((Compound ) exp , cframe , env , globals);
                
            }else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            
        }
        /// <summary>
        /// The inner list's first item must pass MatchEqualsRuleOperator; for each frame that
        /// gives, label 11 binds S3 to the remaining items. An empty inner list gives no frames.
        /// </summary>
        public Flowable MatchEqualsRuleInnerList(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.cdr is captured for S3 before the operator is tested.
                return MatchEqualsRuleOperator( exp.car , cframe , env , globals )
                     .flatmap(new GenericInternalFunction(
                            this,
                            11,
                            exp.cdr , env , globals));
            }else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            
        }
        /// <summary>
        /// S3 covers everything after the operator, e.g. (x y) for an inner list (= x y).
        /// </summary>
        public Flowable MatchEqualsRuleInnerRest(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            return BindEqualsRuleS3( exp , exp , cframe , env , globals );
            
        }
        /// <summary>
        /// Same segment-to-end binding as BindEqualsRuleS2, but into S3.
        /// </summary>
        public Flowable BindEqualsRuleS3(
            Compound exp,
            Compound iseg,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Symbols.S3 , new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            
        }
        /// <summary>
        /// Accepts the item as an Equals or NotEquals operator, then binds Func2 through label 10.
        /// </summary>
        public Flowable MatchEqualsRuleOperator(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            Flowable retvar0 = null;
            
            retvar0 = MatchEqualsOrNotEquals( exp , cframe , env , globals );
            
            // exp is the item as written, so a typed operator keeps its type wrapper in Func2.
            return retvar0.flatmap(new GenericInternalFunction(
                    this,
                    10,
                    exp , env , globals));
            
        }
        /// <summary>
        /// Binding Func2 here lets the builder apply whichever of the two operators actually
        /// matched.
        /// </summary>
        public Flowable BindEqualsRuleFunc2(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Symbols.Func2 , exp));
            
            return cframe;
        }
        /// <summary>
        /// Gives the Equals test's frames, followed lazily by the NotEquals test's through the
        /// promise with label 9.
        /// </summary>
        public Flowable MatchEqualsOrNotEquals(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            // Saved so the NotEquals test starts from the same bindings as the Equals test.
            Frame tmpvar0 = (Frame ) cframe;
            
            Flowable retvar0 = null;
            
            retvar0 = MatchEquals( exp , cframe , env , globals );
            
            return retvar0.interleave(new GenericPromise(this, 9,
                        exp , tmpvar0 , env , globals));
            
        }
        /// <summary>
        /// Succeeds with cframe unchanged, as a one-frame result, when the item is the NotEquals
        /// symbol or a typed expression wrapping it; otherwise the empty stream.
        /// </summary>
        public Flowable MatchNotEquals(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            if(!(exp.equalp( Symbols.NotEqualsOperator ) || ( (exp.typedExpressionp ()) && (exp.getExpression ().equalp( Symbols.NotEqualsOperator )) )))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            return cframe;
        }
        /// <summary>
        /// Same test as MatchNotEquals, for the Equals symbol.
        /// </summary>
        public Flowable MatchEquals(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            if(!(exp.equalp( Symbols.EqualsOperator ) || ( (exp.typedExpressionp ()) && (exp.getExpression ().equalp( Symbols.EqualsOperator )) )))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            return cframe;
        }
        /// <summary>
        /// Reassembles the list in an env where the frame's bindings are visible. Func2 is applied
        /// to the S3 items, that result is wrapped in a one-item list for ParenOperator, the paren
        /// result is put in front of the S2 items, S1 is appended before it, and the whole list
        /// goes to EqualsOperator. Example: S1 = (a b), Func2 = =, S3 = (x y), S2 = (c d) gives
        /// EqualsOperator over (a b P c d), where P is ParenOperator over (Func2 applied to (x y)).
        /// </summary>
        public Flowable BuildEqualsRuleResult(
            Environment env,
            Globals globals
        ) {
            // Every apply here gets null as exp.
            return env.lookupVariable( Symbols.EqualsOperator ).apply(
                env.lookupVariable( Symbols.S1 ).crossAppend(
            env.lookupVariable( Symbols.ParenOperator ).apply(
                env.lookupVariable( Symbols.Func2 ).apply(
            env.lookupVariable( Symbols.S3 ).crossAppend(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals).crossCons(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals).crossCons(
            env.lookupVariable( Symbols.S2 ).crossAppend(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    ))), null, globals );
        }
        /// <summary>
        /// Same entry as MatchEqualsRule, using the PostDecrement element matcher.
        /// </summary>
        public Flowable MatchPostDecrementRule(
            Compound exp,
            Environment env,
            Globals globals
        ) {
            return MatchPostDecrementRuleSegment( exp , exp ,
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ,
            env , globals );
            
        }
        /// <summary>
        /// Same lazy split-point scan as MatchEqualsRuleSegment; label 7 resumes it one position
        /// later.
        /// </summary>
        public Flowable MatchPostDecrementRuleSegment(
            Compound exp,
            Compound iseg,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            // Pre-S1 frame, kept for the resumed scan.
            Frame tmpvar0 = (Frame ) cframe;
            
            Flowable res;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
            ipr = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg , exp);
            
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Symbols.S1 , ipr));
            
            while((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                res = MatchPostDecrementRuleElement( exp , cframe , env , globals );
                if((object)(res) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // Later split points come only through this promise.
                    return res.interleave(new GenericPromise(this, 7,
                        exp , iseg , tmpvar0 , env , globals      ));
                }else{
                    exp = exp.cdr;
                    ipr.setEnd(exp);
                    }
                
            }
            // Reached only at the list's end, so there are no frames.
            return MatchPostDecrementRuleElement( exp , cframe , env , globals );
        }
        /// <summary>
        /// For each frame from the inner matcher, label 6 binds S2 to the items after this element.
        /// </summary>
        public Flowable MatchPostDecrementRuleElement(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchPostDecrementRuleInner( exp.car , cframe , env , globals )
                     .flatmap(new GenericInternalFunction(
                            this,
                            6,
                            exp.cdr , env , globals));
            }else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            
        }
        /// <summary>
        /// S2 takes the rest of the outer list.
        /// </summary>
        public Flowable MatchPostDecrementRuleRest(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            return BindPostDecrementRuleS2( exp , exp , cframe , env , globals );
            
        }
        /// <summary>
        /// S2 spans from exp to the list's end.
        /// </summary>
        public Flowable BindPostDecrementRuleS2(
            Compound exp,
            Compound iseg,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Symbols.S2 , new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            
        }
        /// <summary>
        /// Continues only when wfeCheckExpression accepts the item, and treats its result as a
        /// Compound.
        /// </summary>
        public Flowable MatchPostDecrementRuleInner(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchPostDecrementRuleInnerList((Compound ) exp , cframe , env , globals);
                
            }else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            
        }
        /// <summary>
        /// The operator test is inline, unlike the Equals rule: the first inner item must be
        /// BitAndOperator or a typed expression wrapping it. Func2 and S3 are then bound eagerly,
        /// so the result is exactly one frame or none.
        /// </summary>
        public Flowable MatchPostDecrementRuleInnerList(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            // An empty inner list has no operator and gives no frames.
            bool tmpvar0 = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if(!tmpvar0)
            {
                // The PostIncrement and Dot rules use this same BitAndOperator test.
                tmpvar0 = exp.car.equalp( Symbols.BitAndOperator ) || ( (exp.car.typedExpressionp ()) && (exp.car.getExpression ().equalp( Symbols.BitAndOperator )) );
                if(!tmpvar0)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }else{
                    // Func2 keeps the item as written, including any type wrapper.
                    cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        Symbols.Func2 , exp.car));
                    
                    // Skips the operator so S3 starts with the first operand.
                    exp = exp.cdr;
                    }
                
            }else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            
            return BindPostDecrementRuleS3( exp , exp , cframe , env , globals );
        }
        /// <summary>
        /// Binds S3 to the operands after the operator, up to the end of the inner list.
        /// </summary>
        public Flowable BindPostDecrementRuleS3(
            Compound exp,
            Compound iseg,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Symbols.S3 , new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            
        }
        /// <summary>
        /// Same reassembly as BuildEqualsRuleResult, but the final list goes to
        /// PostDecrementOperator.
        /// </summary>
        public Flowable BuildPostDecrementRuleResult(
            Environment env,
            Globals globals
        ) {
            return env.lookupVariable( Symbols.PostDecrementOperator ).apply(
                env.lookupVariable( Symbols.S1 ).crossAppend(
            env.lookupVariable( Symbols.ParenOperator ).apply(
                env.lookupVariable( Symbols.Func2 ).apply(
            env.lookupVariable( Symbols.S3 ).crossAppend(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals).crossCons(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals).crossCons(
            env.lookupVariable( Symbols.S2 ).crossAppend(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    ))), null, globals );
        }
        /// <summary>
        /// Entry for the PostIncrement scan, starting from an empty frame.
        /// </summary>
        public Flowable MatchPostIncrementRule(
            Compound exp,
            Environment env,
            Globals globals
        ) {
            return MatchPostIncrementRuleSegment( exp , exp ,
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ,
            env , globals );
            
        }
        /// <summary>
        /// Same split-point scan; label 4 resumes it one item further right, with the pre-S1 frame
        /// in tmpvar0.
        /// </summary>
        public Flowable MatchPostIncrementRuleSegment(
            Compound exp,
            Compound iseg,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            Frame tmpvar0 = (Frame ) cframe;
            
            Flowable res;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
            ipr = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg , exp);
            
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Symbols.S1 , ipr));
            
            while((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                res = MatchPostIncrementRuleElement( exp , cframe , env , globals );
                if((object)(res) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // The first matching position's frames come first, and later positions follow
                    // lazily.
                    return res.interleave(new GenericPromise(this, 4,
                        exp , iseg , tmpvar0 , env , globals      ));
                }else{
                    exp = exp.cdr;
                    ipr.setEnd(exp);
                    }
                
            }
            // Only the list's end reaches here, so no frames.
            return MatchPostIncrementRuleElement( exp , cframe , env , globals );
        }
        /// <summary>
        /// Label 3 binds S2 to the items after the matched element.
        /// </summary>
        public Flowable MatchPostIncrementRuleElement(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchPostIncrementRuleInner( exp.car , cframe , env , globals )
                     .flatmap(new GenericInternalFunction(
                            this,
                            3,
                            exp.cdr , env , globals));
            }else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            
        }
        /// <summary>
        /// S2 takes the rest of the outer list.
        /// </summary>
        public Flowable MatchPostIncrementRuleRest(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            return BindPostIncrementRuleS2( exp , exp , cframe , env , globals );
            
        }
        /// <summary>
        /// S2 spans from exp to the list's end.
        /// </summary>
        public Flowable BindPostIncrementRuleS2(
            Compound exp,
            Compound iseg,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Symbols.S2 , new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            
        }
        /// <summary>
        /// Continues only when wfeCheckExpression accepts the item.
        /// </summary>
        public Flowable MatchPostIncrementRuleInner(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchPostIncrementRuleInnerList((Compound ) exp , cframe , env , globals);
                
            }else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            
        }
        /// <summary>
        /// Requires BitAndOperator first, binds it to Func2 and the rest to S3; one frame or none.
        /// </summary>
        public Flowable MatchPostIncrementRuleInnerList(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            bool tmpvar0 = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if(!tmpvar0)
            {
                // Same operator test as the PostDecrement and Dot rules.
                tmpvar0 = exp.car.equalp( Symbols.BitAndOperator ) || ( (exp.car.typedExpressionp ()) && (exp.car.getExpression ().equalp( Symbols.BitAndOperator )) );
                if(!tmpvar0)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }else{
                    // Func2 is the operator item as written.
                    cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        Symbols.Func2 , exp.car));
                    
                    exp = exp.cdr;
                    }
                
            }else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            
            return BindPostIncrementRuleS3( exp , exp , cframe , env , globals );
        }
        /// <summary>
        /// S3 spans the operands to the end of the inner list.
        /// </summary>
        public Flowable BindPostIncrementRuleS3(
            Compound exp,
            Compound iseg,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Symbols.S3 , new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            
        }
        /// <summary>
        /// Same reassembly as BuildEqualsRuleResult, but the final list goes to
        /// PostIncrementOperator.
        /// </summary>
        public Flowable BuildPostIncrementRuleResult(
            Environment env,
            Globals globals
        ) {
            return env.lookupVariable( Symbols.PostIncrementOperator ).apply(
                env.lookupVariable( Symbols.S1 ).crossAppend(
            env.lookupVariable( Symbols.ParenOperator ).apply(
                env.lookupVariable( Symbols.Func2 ).apply(
            env.lookupVariable( Symbols.S3 ).crossAppend(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals).crossCons(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals).crossCons(
            env.lookupVariable( Symbols.S2 ).crossAppend(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    ))), null, globals );
        }
        /// <summary>
        /// Entry for the Dot scan, starting from an empty frame.
        /// </summary>
        public Flowable MatchDotRule(
            Compound exp,
            Environment env,
            Globals globals
        ) {
            return MatchDotRuleSegment( exp , exp ,
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ,
            env , globals );
            
        }
        /// <summary>
        /// Same split-point scan; label 1 resumes it one item later.
        /// </summary>
        public Flowable MatchDotRuleSegment(
            Compound exp,
            Compound iseg,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            Frame tmpvar0 = (Frame ) cframe;
            
            Flowable res;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
            ipr = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg , exp);
            
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Symbols.S1 , ipr));
            
            while((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                res = MatchDotRuleElement( exp , cframe , env , globals );
                if((object)(res) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // The promise captures the matched position, so its cdr is the next start.
                    return res.interleave(new GenericPromise(this, 1,
                        exp , iseg , tmpvar0 , env , globals      ));
                }else{
                    exp = exp.cdr;
                    ipr.setEnd(exp);
                    }
                
            }
            // Only the list's end reaches here, so no frames.
            return MatchDotRuleElement( exp , cframe , env , globals );
        }
        /// <summary>
        /// Label 0 binds S2 to the items after the matched element.
        /// </summary>
        public Flowable MatchDotRuleElement(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchDotRuleInner( exp.car , cframe , env , globals )
                     .flatmap(new GenericInternalFunction(
                            this,
                            0,
                            exp.cdr , env , globals));
            }else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            
        }
        /// <summary>
        /// S2 takes the rest of the outer list.
        /// </summary>
        public Flowable MatchDotRuleRest(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            return BindDotRuleS2( exp , exp , cframe , env , globals );
            
        }
        /// <summary>
        /// S2 spans from exp to the list's end.
        /// </summary>
        public Flowable BindDotRuleS2(
            Compound exp,
            Compound iseg,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Symbols.S2 , new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            
        }
        /// <summary>
        /// Continues only when wfeCheckExpression accepts the item.
        /// </summary>
        public Flowable MatchDotRuleInner(
            Sexp exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchDotRuleInnerList((Compound ) exp , cframe , env , globals);
                
            }else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            
        }
        /// <summary>
        /// Requires BitAndOperator first, binds it to Func2 and the rest to S3; one frame or none.
        /// </summary>
        public Flowable MatchDotRuleInnerList(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            bool tmpvar0 = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if(!tmpvar0)
            {
                // Same operator test as the two other BitAndOperator rules.
                tmpvar0 = exp.car.equalp( Symbols.BitAndOperator ) || ( (exp.car.typedExpressionp ()) && (exp.car.getExpression ().equalp( Symbols.BitAndOperator )) );
                if(!tmpvar0)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }else{
                    // Func2 is the operator item as written.
                    cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        Symbols.Func2 , exp.car));
                    
                    exp = exp.cdr;
                    }
                
            }else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            
            // S3 is bound to what follows the operator.
            return BindDotRuleS3( exp , exp , cframe , env , globals );
        }
        /// <summary>
        /// S3 spans the operands to the end of the inner list.
        /// </summary>
        public Flowable BindDotRuleS3(
            Compound exp,
            Compound iseg,
            Frame cframe,
            Environment env,
            Globals globals
        ) {
            return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Symbols.S3 , new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            
        }
        /// <summary>
        /// Same reassembly as BuildEqualsRuleResult, but the final list goes to DotOperator.
        /// </summary>
        public Flowable BuildDotRuleResult(
            Environment env,
            Globals globals
        ) {
            return env.lookupVariable( Symbols.DotOperator ).apply(
                env.lookupVariable( Symbols.S1 ).crossAppend(
            env.lookupVariable( Symbols.ParenOperator ).apply(
                env.lookupVariable( Symbols.Func2 ).apply(
            env.lookupVariable( Symbols.S3 ).crossAppend(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals).crossCons(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null , globals).crossCons(
            env.lookupVariable( Symbols.S2 ).crossAppend(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    ))), null, globals );
        }
    }
}
