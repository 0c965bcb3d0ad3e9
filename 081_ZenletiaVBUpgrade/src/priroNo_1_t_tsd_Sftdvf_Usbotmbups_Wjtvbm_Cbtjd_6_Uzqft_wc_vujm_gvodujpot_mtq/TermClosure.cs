/*
 * Implements a rule-based closure whose apply method picks one of four pattern-and-body pairs by
 * closureid. Id 0 matches a typed term and its parameters, 1 a single sequence of expressions, 2 a
 * single code value, and 3 a single caret argument. Each matcher yields a stream of binding
 * frames, or KStream.theEmptyStream on failure, and the chosen body runs in the closure's
 * environment extended with a frame. Multi-step matches and alternatives are
 * GenericInternalFunction or GenericPromise objects holding an integer label and a state array;
 * the two call methods switch on that label to resume the work, so each label's state layout must
 * match its case. The nested DotNopMatcher is the matcher used by the caret pattern, and the
 * typed-term body can send a term through code-improvement steps that briefly change the mapping
 * table's current complete name.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    using Zenletia.VBUpgrade;
    using System;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


    /// <summary>
    /// Serializable closure atom; one class serves four rules, selected by closureid in apply and
    /// kept by getcopy.
    /// </summary>
    [Serializable]
    public class TermClosure : ClosureAtom 
    {
        /// <summary>
        /// Rule selector read by apply: 0 typed term, 1 sequence, 2 code, 3 caret; any other value
        /// matches no case.
        /// </summary>
        public int closureid = 0;
        
        
        /// <summary>
        /// Only env reaches the base closure; cid is stored as the rule selector, and getcopy uses
        /// this constructor to rebuild the closure on a new environment.
        /// </summary>
        public TermClosure(int cid, Environment env, Globals globals  )
            : 
                base(env
                        )
        {
            
            
        this.closureid = cid;
        }
        
        
        /// <summary>
        /// Matcher for the form (DotMarker (NopMarker) y): exactly two arguments, the first a
        /// NopMarker form with no arguments and the second anything. It adds no bindings, so a
        /// success returns the incoming frame unchanged.
        /// </summary>
        [Serializable]
        public class DotNopMatcher : SchMatcherFunc 
        {
            private Environment env = null;
            public DotNopMatcher(Environment e)
            {
                this.env=e;
            }
            /// <summary>
            /// Reached from match; when WfeHelper.wfeFunctorCheckExpression accepts exp for
            /// DotMarker, the compound's cdr, its argument list, goes to MatchDotArgs, otherwise
            /// the match fails with the empty stream.
            /// </summary>
            public Flowable MatchDot(
                Sexp exp, Frame cframe, Environment env, 
                Globals globals  )
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotMarker)) != null)
                {
                    return this.MatchDotArgs(((Compound)exp).cdr, cframe, env, 
                        globals );
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Matches the first argument as a nop form, then for each frame it yields checks the
            /// remaining arguments through the label-0 continuation in call. An empty argument list
            /// fails at once.
            /// </summary>
            public Flowable MatchDotArgs(Compound exp, Frame cframe, Environment env, 
                Globals globals  )
            {
                if (exp != Compound.nil)
                {
                    Flowable _flow_= 
                        this.MatchNop(exp.car, cframe, env, globals  
                        );
                    // State layout for label 0 is [0] the arguments after the first, [1] the
                    // environment, [2] globals; call casts them in this order, and the frame
                    // arriving as the flatmap argument becomes cframe.
                    DotNopMatcher _closure_ = this;
                    int _label_= 0;
                    object[] _state_=new object[3];
                    _state_[0]=exp.cdr;
                    _state_[1]=env;
                    _state_[2]=globals;
                    return 
                        _flow_.flatmap(new GenericInternalFunction(
                            _closure_, _label_, _state_  ));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Succeeds only when exactly one argument remains: for (DotMarker (NopMarker) y) the
            /// remainder is (y) and the frame is returned; a remainder of () or (y z) gives the
            /// empty stream.
            /// </summary>
            public Flowable MatchSingleRemainder(Compound exp, Frame cframe, Environment env, 
                Globals globals  )
            {
                if(exp != Compound.nil && exp.cdr == Compound.nil){
                    return cframe;
                }
            
            
                
                return KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Matches a NopMarker form whose argument list is then checked by MatchNopArgs, so
            /// (NopMarker) passes while (NopMarker a) fails.
            /// </summary>
            public Flowable MatchNop(Sexp exp, Frame cframe, Environment env, 
                Globals globals  )
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.NopMarker)) != null)
                {
                    return this.MatchNopArgs(((Compound)exp).cdr, cframe, env, 
                        globals );
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// A nop form must carry no arguments; on success the frame itself serves as the match
            /// result.
            /// </summary>
            public Flowable MatchNopArgs(Compound exp, Frame cframe, Environment env, 
                Globals globals  )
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
                /// Continuation dispatcher for this matcher; label 0 resumes with the saved rest
                /// list, environment and globals and checks for a single remaining argument. Any
                /// other label returns null.
                /// </summary>
                public override Flowable call(
                    int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                Flowable _flow_= null;
                switch(label)
                {
                    case 0 :
                    
                    _flow_=this.MatchSingleRemainder((Compound)state[0], (Frame)arg, (Environment)state[1], 
                    (Globals)state[2]);
                    break;
                    
                
                }
                return _flow_;
            }
            
            
            /// <summary>
            /// Matcher entry point: every match starts at the DotMarker check.
            /// </summary>
            public override Flowable match(
                Sexp exp, Frame cframe, Environment env, Globals globals )
            {
            
                return this.MatchDot(exp, cframe, env, globals);
            
            }
            
            
            
            
            
        }
        
        
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaretPattern(Compound exp, Environment env, 
            Globals globals  )
        {
            // Caret rule pattern: the arguments must form a one-element list. That element goes
            // through MatchSchArgs with a DotNopMatcher, starting from an empty frame, and the
            // resulting frames pass through SchMatcherInternalFunction with Symbols.Sch and a
            // fresh matcher list. No arguments, or two or more, give the empty stream.
            Frame frame = PairFrame.nil;
            
            if (exp != Compound.nil &&      exp.cdr == Compound.nil)
            {
                return 
                    new MatchSchArgs().
                        apply(new SchMatcherFuncList(new TermClosure.DotNopMatcher(env)), exp.car, 
                        frame, env, globals ).flatmap(new SchMatcherInternalFunction(
                            Symbols.Sch, new SchMatcherFuncList(new TermClosure.DotNopMatcher(env)), exp.car, 
                            env));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        //Body Procedure
        public Flowable CaretBody(Environment env, Globals globals  )
        {
            // Reads no pattern variable: NopMarker is applied to no arguments, the list (Sch
            // value, nop value) is passed to the caret procedure, and that result becomes the
            // single argument of RemoveNestedNops. All three procedures are looked up in env.
            return env.lookupVariable(Symbols.RemoveNestedNops).apply(env.lookupVariable(Symbols.CaretSymbol).
                apply(env.lookupVariable(Symbols.Sch).crossCons(env.lookupVariable(
                    Symbols.NopMarker).apply(Compound.nil, globals).crossCons(Compound.nil)), 
                globals).crossCons(Compound.nil), globals);
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCodePattern(Compound exp, Environment env, 
            Globals globals  )
        {
            // Code rule pattern: exactly one argument, bound to Code in a fresh frame; for args
            // (e) the frame holds Code = e, while () or (e f) fail.
            Frame matchresult = PairFrame.nil;
            
            if (exp != Compound.nil &&      exp.cdr == Compound.nil)
            {
                matchresult = matchresult.addBinding(new Binding(
                            Symbols.Code, exp.car));
                return matchresult;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        //Body Procedure
        public Flowable CodeBody(Environment env, Globals globals  )
        {
            // Returns the bound argument unchanged, so the code rule gives back its single
            // argument.
            return env.lookupVariable(Symbols.Code);
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequencePattern(Compound exp, Environment env, 
            Globals globals  )
        {
            // Sequence rule pattern: exactly one argument, bound to ExpressionsSegment in a fresh
            // frame; any other argument count fails.
            Frame matchresult = PairFrame.nil;
            
            if (exp != Compound.nil &&      exp.cdr == Compound.nil)
            {
                matchresult = matchresult.addBinding(new Binding(
                            Symbols.ExpressionsSegment, exp.car));
                return matchresult;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        //Body Procedure
        public Flowable SequenceBody(Environment env, Globals globals  )
        {
            // The sequence body is SequenceResult evaluated in the already adjoined environment.
            return this.SequenceResult(env, 
                globals );
        }
        
        //Body Procedure
        public Flowable SequenceResult(Environment env, Globals globals  )
        {
            // The bound expressions are spread into the argument list with crossAppend and passed
            // to the sequence procedure, whose result is converted by ToResult; getHead keeps only
            // the first solution.
            Sexp exp = env.lookupVariable(Symbols.ToResult).
                apply(env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.ExpressionsSegment).crossAppend(Compound.nil), 
                        globals).crossCons(Compound.nil), globals).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            
            // A result of (NopMarker) with no arguments means nothing is produced, so Segment is
            // called with no arguments and its value is returned; the nop match adds no bindings,
            // so the adjoin only adds an empty frame.
            if ((match = this.MatchNopMarker(exp, 
                    frame, env, globals)) 
                != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return env.lookupVariable(Symbols.Segment).
                    apply(Compound.nil, globals);
            }
            else
            {
                // A result like (SeqMarker e1 e2) binds ResultantExps to a segment over (e1 e2),
                // and that segment is returned.
                if ((match = this.MatchSeqMarker(exp, 
                        frame, env, globals)) 
                                    != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)
                            match.getHead());
                    return env.lookupVariable(Symbols.ResultantExps);
                }
                else
                {
                    // A result of any other shape is not handled and raises
                    // OutOfTheLanguageException with the match-case marker.
                    throw new OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
                }
            }
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqMarker(Sexp exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Accepts a form headed by SeqMarker and passes on its argument list, even an empty
            // one.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SeqMarker)) != null)
            {
                return this.MatchSeqMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqMarkerArgs(Compound exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Every argument list matches; the whole list becomes the ResultantExps segment.
            return this.BindResultantExps(exp, exp, cframe, env, globals);
        }
        
        //Body Procedure
        public Flowable BindResultantExps(Compound exp, Compound iseg, Frame cframe, Environment env, 
            Globals globals  )
        {
            
            // Binds ResultantExps to a SegmentAtom over exp with a nil tail and returns the
            // extended frame; any list length, zero included, is accepted.
            cframe = cframe.addBinding(new Binding(Symbols.ResultantExps, 
                    new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNopMarker(Sexp exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Accepts a form headed by NopMarker; SequenceResult uses it to recognise an empty
            // result.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.NopMarker)) != null)
            {
                return this.MatchNopMarkerArgs(((Compound)exp).cdr, cframe, env, 
                    globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNopMarkerArgs(Compound exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Matches only when the nop form has no arguments, returning the frame unchanged.
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedTermPattern(Compound exp, Environment env, 
            Globals globals  )
        {
            // Typed-term pattern: the first argument is bound to X and must pass IsTyped, and the
            // rest, possibly none, become Params. For args (a b c) with a typed, the frame holds X
            // = a and Params = segment (b c); for (a), Params is an empty segment; empty args
            // fail.
            Frame kjoin = PairFrame.nil;
            
            if (exp != Compound.nil)
            {
                // The guard runs before the rest is matched, so no parameters are bound for a
                // rejected X.
                Flowable matchresult=this.CheckTypedGuard(
                    this.BindX(
                        exp.car, kjoin, env, globals), env, 
                    globals);
                TermClosure _closure_ = this;
                // Label 7 in call continues with MatchParams; state holds [0] the arguments after
                // the first, [1] env, [2] globals.
                int _label_= 7;
                object[] _state_=new object[3];
                _state_[0]=exp.cdr;
                _state_[1]=env;
                _state_[2]=globals;
                return 
                    matchresult.flatmap(new GenericInternalFunction(
                        _closure_, _label_, _state_  ));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParams(Compound exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Parameters match any list, so this step never fails.
            return this.BindParams(exp, exp, cframe, env, globals);
        }
        
        //Body Procedure
        public Flowable BindParams(Compound exp, Compound iseg, Frame cframe, Environment env, 
            Globals globals  )
        {
            
            // Binds Params to a SegmentAtom over the whole remaining list with a nil tail.
            cframe = cframe.addBinding(new Binding(Symbols.Params, 
                    new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        //Body Procedure
        public Flowable CheckTypedGuard(Flowable matchresult, Environment env, 
            Globals globals  )
        {
            // Filters the candidate frames by the IsTyped result. An empty result drops them, a
            // single non-FALSE value keeps them, a single FALSE drops them, and several values are
            // flatmapped through label 6 so that each non-FALSE value yields the frames again.
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable value = null;
            
            // The cast to Frame holds because BindX returns a frame; the guard sees X through the
            // adjoined environment.
            value = this.IsTypedGuard(env.adjoin((Frame)matchresult), 
                globals);
            
            if(value == KStream.theEmptyStream)
            {
                value = KStream.theEmptyStream;
            }
            else if(value.isSingletonStream())
            {
                // Any single value other than Globals.FALSE counts as true.
                if(value != Globals.FALSE)
                {
                    value = matchresult;
                }
                else
                {
                    value = KStream.theEmptyStream;
                }
            }
            else
            {
                TermClosure _closure_ = this;
                Flowable _elmntToFlatMap_ = value;
                int _label_= 6;
                object[] _state_=new object[1];
                // State for label 6 holds only the frames to pass on when a guard value is not
                // FALSE.
                _state_[0]=matchresult;
                value=_elmntToFlatMap_.flatmap(new GenericInternalFunction(
                    _closure_, _label_, _state_  ));
            }
                        
            return value;
        }
        
        //Body Procedure
        public Flowable IsTypedGuard(Environment env, Globals globals  )
        {
            // Calls the IsTyped procedure from env with X as its only argument.
            return env.lookupVariable(Symbols.IsTyped).
                apply(env.lookupVariable(Symbols.X).crossCons(Compound.nil), 
                        globals);
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindX(Sexp exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Binds X to the first argument in the given frame; this step never fails.
            cframe = cframe.addBinding(new Binding(Symbols.X, exp));
            return cframe;
        }
        
        //Body Procedure
        public Flowable TypedTermBody(Environment env, Globals globals  )
        {
            // Chooses between plain conversion and code improvement. When ApplyCodeImprovements is
            // FALSE, or CiIsCandidate rejects X, the result is X's ToRes operation applied to the
            // Params spread as arguments; otherwise ProcessCandidate handles X. The inner
            // conditional skips the CiIsCandidate call when improvements are off.
            return (env.lookupVariable(Symbols.ApplyCodeImprovements).getHead()==Globals.FALSE ? Globals.FALSE:
                env.lookupVariable(Symbols.CiIsCandidate).
                apply(env.lookupVariable(Symbols.X).crossCons(Compound.nil), 
                        globals)).getHead()==Globals.FALSE ? 
                MUtils.the_sexecuting(Symbols.ToRes, env.lookupVariable(
                    Symbols.X)).apply(env.lookupVariable(
                        Symbols.Params).crossAppend(Compound.nil), 
                        globals) : this.ProcessCandidate(env, globals);
        }
        
        //Body Procedure
        public Flowable ProcessCandidate(Environment env, Globals globals  )
        {
            ((Sexp)env.defineVariable(Symbols.TmpCurrentCompleteName, 
                MUtils.the_sexecuting(Symbols.CurrentCompleteName, env.lookupVariable(
                    Symbols.MappingTable)))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.CompleteName, 
                this.IsVb6RefExpression(env, globals).getHead()==Globals.FALSE ? 
                UpgradeSymbols.NotRefCompleteNameMarker : MUtils.the_sexecuting(Symbols.GetCompleteName, 
                    env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(
                        Symbols.X).crossCons(Compound.nil), 
                        globals))).forceAllSolutions();
            // ProcessCandidate first saves the mapping table's current complete name in
            // TmpCurrentCompleteName. It then defines CompleteName as the symbol table's complete
            // name for X when X is a Vb6 reference form, or NotRefCompleteNameMarker otherwise.
            // This step makes the symbol table's complete name for X current, and Result is then
            // defined from CiProcessCandidate applied to X followed by the Params. Each step is
            // forced with forceAllSolutions before the next one runs.
            MUtils.the_sexecuting(Symbols.SetCurrentCompleteName, env.lookupVariable(
                    Symbols.MappingTable)).apply(MUtils.the_sexecuting(Symbols.GetCompleteName, 
                        env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(
                            Symbols.X).crossCons(Compound.nil), 
                            globals).crossCons(Compound.nil), 
                        globals).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.Result, 
                env.lookupVariable(Symbols.CiProcessCandidate).
                    apply(env.lookupVariable(Symbols.X).crossCons(
                        env.lookupVariable(Symbols.Params).crossAppend(Compound.nil)), 
                        globals))).forceAllSolutions();
            
            // Replaces Result: the IsNull test is turned into a not-null flag. When
            // CiProcessCandidate gave null the flag is FALSE and Result becomes the plain ToRes
            // conversion of X with Params; otherwise the existing Result is kept and X may get an
            // AddRef through AddRefIfSymbolExpression.
            env.setVariable(Symbols.Result, 
                (env.lookupVariable(Symbols.IsNull).
                    apply(env.lookupVariable(Symbols.Result).crossCons(Compound.nil), 
                            globals).getHead()!=Globals.FALSE ? Globals.FALSE : 
                                Globals.TRUE).getHead()==Globals.FALSE ? 
                MUtils.the_sexecuting(Symbols.ToRes, env.lookupVariable(
                    Symbols.X)).apply(env.lookupVariable(
                        Symbols.Params).crossAppend(Compound.nil), 
                        globals) : this.AddRefIfSymbolExpression(env, globals)).forceAllSolutions();
            
            // Puts back the name saved in TmpCurrentCompleteName, so the current complete name
            // differs only while the candidate is processed.
            MUtils.the_sexecuting(Symbols.SetCurrentCompleteName, 
                env.lookupVariable(Symbols.MappingTable)).
                apply(env.lookupVariable(Symbols.TmpCurrentCompleteName).
                    crossCons(Compound.nil), globals).forceAllSolutions();
            // Returns the final Result.
            return env.lookupVariable(Symbols.Result);
        }
        
        //Body Procedure
        public Flowable AddRefIfSymbolExpression(Environment env, Globals globals  )
        {
            (this.IsSymbolExpression(env, globals).getHead()==Globals.FALSE ? 
                        Globals.TRUE : MUtils.the_sexecuting(Symbols.AddRef, 
                            env.lookupVariable(Symbols.X)).
                                apply(Compound.nil, globals)).forceAllSolutions();
            // X's AddRef operation runs, forced, only when X matches a symbol expression;
            // otherwise the conditional yields TRUE and does nothing. Result is returned as
            // ProcessCandidate set it.
            return env.lookupVariable(Symbols.Result);
        }
        
        //Body Procedure
        public Flowable IsSymbolExpression(Environment env, Globals globals  )
        {
            // Tests X's first value against the symbol-expression pattern and reduces the outcome
            // to TRUE or FALSE instead of returning the frames.
            Sexp exp = env.lookupVariable(Symbols.X).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            if ((match = this.MatchSymbolExpression(exp, 
                    frame, env, globals)) 
                != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                return Globals.FALSE;
            }
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolExpression(Sexp exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Uses wfeCheckExpression rather than the functor check, so the whole compound, head
            // included, goes to the argument matcher.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return this.MatchSymbolExpressionArgs((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolExpressionArgs(Compound exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // The head must be one of the recognised symbols, and whatever follows it, possibly
            // nothing, is bound as Contents through label 5. For (IdSymbol a b) the frame gets
            // Contents = segment (a b); an empty compound fails.
            if (exp != Compound.nil)
            {
                Flowable _flow_= this.MatchSymbolHead(exp.car, 
                    cframe, env, globals  );
                // Label 5 state is [0] the elements after the head, [1] env, [2] globals.
                TermClosure _closure_ = this;
                int _label_= 5;
                object[] _state_=new object[3];
                _state_[0]=exp.cdr;
                _state_[1]=env;
                _state_[2]=globals;
                return 
                    _flow_.flatmap(new GenericInternalFunction(
                        _closure_, _label_, _state_  ));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchContents(Compound exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Contents matches any remaining list.
            return this.BindContents(exp, exp, cframe, env, globals);
        }
        
        //Body Procedure
        public Flowable BindContents(Compound exp, Compound iseg, Frame cframe, Environment env, 
            Globals globals  )
        {
            
            // Binds Contents to a SegmentAtom over the remaining elements.
            cframe = cframe.addBinding(new Binding(Symbols.Contents, 
                    new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolHead(Sexp exp, Frame cframe, Environment env, 
            Globals globals  )
        {
                    // Tries the head as IdSymbol now and leaves the other choices to a
                    // GenericPromise with label 4. Call then chains labels 4, 3, 2 and 1,
                    // interleaving DotSymbol, TypeSymbol, TypeDotSymbol and CallSymbol. No
                    // alternative adds bindings, so a success yields the incoming frame.
                    Frame newframe = cframe;
                    Flowable _elmntToInterl_ = this.MatchIdSymbol(exp, cframe, env, 
                        globals);
                    TermClosure _closure_ = this;
                    int _label_= 4;
                    object[] _state_=new object[4];
                    _state_[0]=exp;
                    _state_[1]=newframe;
                    _state_[2]=env;
                    _state_[3]=globals;
                    return _elmntToInterl_.interleave((Forzable)new GenericPromise(_closure_, _label_, _state_));
        }
        
        //Body Procedure
        public Flowable MatchCallSymbol(Sexp exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Matches CallSymbol itself, or a typed expression whose inner expression is
            // CallSymbol; on success the frame is returned unchanged.
            if(!(exp.equalp(Symbols.CallSymbol)
                || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CallSymbol))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        //Body Procedure
        public Flowable MatchTypeDotSymbol(Sexp exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Same test as MatchCallSymbol, for TypeDotSymbol.
            if(!(exp.equalp(Symbols.TypeDotSymbol)
                || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeDotSymbol))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        //Body Procedure
        public Flowable MatchTypeSymbol(Sexp exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Same test as MatchCallSymbol, for TypeSymbol.
            if(!(exp.equalp(Symbols.TypeSymbol)
                || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeSymbol))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        //Body Procedure
        public Flowable MatchDotSymbol(Sexp exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Same test as MatchCallSymbol, for DotSymbol.
            if(!(exp.equalp(Symbols.DotSymbol)
                || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DotSymbol))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        //Body Procedure
        public Flowable MatchIdSymbol(Sexp exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Same test as MatchCallSymbol, for IdSymbol.
            if(!(exp.equalp(Symbols.IdSymbol)
                || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IdSymbol))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        //Body Procedure
        public Flowable IsVb6RefExpression(Environment env, Globals globals  )
        {
            // Tests X's first value against the Vb6 reference pattern and reduces the outcome to
            // TRUE or FALSE; ProcessCandidate uses it to choose CompleteName.
            Sexp exp = env.lookupVariable(Symbols.X).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            if ((match = this.MatchVb6RefExpression(exp, 
                    frame, env, globals)) 
                != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                return Globals.FALSE;
            }
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVb6RefExpression(Sexp exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Passes the whole compound, head position included, to the argument matcher.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return this.MatchVb6RefExpressionArgs((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVb6RefExpressionArgs(Compound exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Requires exactly one element, as in (e); that element must then be a call form or a
            // Vb6Ref-typed value.
            if (exp != Compound.nil &&      exp.cdr == Compound.nil)
            {
                return this.MatchVb6RefHead(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVb6RefHead(Sexp exp, Frame cframe, Environment env, 
            Globals globals  )
        {
                    // Tries MatchCallForm first and leaves the type check to label 0 in call,
                    // interleaving both results; either one is enough for a match.
                    Frame newframe = cframe;
                    Flowable _elmntToInterl_ = this.MatchCallForm(exp, cframe, env, 
                        globals);
                    TermClosure _closure_ = this;
                    int _label_= 0;
                    object[] _state_=new object[4];
                    _state_[0]=exp;
                    _state_[1]=newframe;
                    _state_[2]=env;
                    _state_[3]=globals;
                    return _elmntToInterl_.interleave((Forzable)new GenericPromise(_closure_, _label_, _state_));
        }
        
        //Body Procedure
        public Flowable MatchVb6RefType(Sexp exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Succeeds, with the frame unchanged, when AMHelper.isType reports exp as of type
            // Vb6Ref for this environment and globals.
            if(!AMHelper.isType(Symbols.Vb6Ref, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallForm(Sexp exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Accepts a form headed by CallSymbol and binds its arguments as Rest.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallSymbol)) != null)
            {
                return this.MatchCallRest(((Compound)exp).cdr, cframe, env, 
                    globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        //Implementation for the compount pattern
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallRest(Compound exp, Frame cframe, Environment env, 
            Globals globals  )
        {
            // Rest matches any list, empty included.
            return this.BindRest(exp, exp, cframe, env, globals);
        }
        
        //Body Procedure
        public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, 
            Globals globals  )
        {
            
            // Binds Rest to a SegmentAtom over the call's arguments.
            cframe = cframe.addBinding(new Binding(Symbols.Rest, 
                    new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        
        
        /// <summary>
        /// Continuation dispatcher for this closure: each label resumes a step started elsewhere,
        /// casting state in the order it was saved. For flatmap labels, arg is the element produced
        /// by the stream; a label not listed leaves the result null.
        /// </summary>
        public override Flowable call(
            int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable _flow_ = null;
            Flowable _prevFlow_ = null;
            object[] _state_ = null;
            switch(label)
            {
                // Labels 9 and 8 serve apply's CallXOperator path. The frame from arg extends the
                // closure's own environment, which is also stored in the static
                // InternalFunction.addjoinresult, and the caret (9) or typed-term (8) body runs
                // with globals from state[0].
                case 9 :
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    _flow_ = this.CaretBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 8 :
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    _flow_ = this.TypedTermBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Label 7 binds the remaining typed-term arguments as Params on the guarded frame.
                case 7 :
                    _flow_ = this.MatchParams((Compound)state[0], (Frame)arg, (Environment)state[1], 
                        (Globals)state[2]);
                    break;
                // Label 6 handles one guard value: non-FALSE passes on the saved frames, FALSE
                // drops them.
                case 6 :
                    if (arg != Globals.FALSE)
                    {
                        _flow_ = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                // Label 5 binds the symbol expression's elements after the head as Contents.
                case 5 :
                    _flow_ = this.MatchContents((Compound)state[0], (Frame)arg, (Environment)state[1], 
                        (Globals)state[2]);
                    break;
                // Labels 4 to 1 walk the head alternatives. Each tries one symbol and interleaves
                // it with a promise for the next label, ending with CallSymbol at label 1; the
                // four-slot state is copied on unchanged.
                case 4 :
                    _prevFlow_ = this.MatchDotSymbol((Sexp)state[0], (Frame)state[1], (Environment)state[2], 
                        (Globals)state[3]);
                    _state_ = new object[4];
                    _state_[0] = state[0];
                    _state_[1] = state[1];
                    _state_[2] = state[2];
                    _state_[3] = state[3];
                    _flow_ = _prevFlow_.interleave((Forzable)new GenericPromise(this, 3, _state_));
                    break;
                case 3 :
                    _prevFlow_ = this.MatchTypeSymbol((Sexp)state[0], (Frame)state[1], (Environment)state[2], 
                        (Globals)state[3]);
                    _state_ = new object[4];
                    _state_[0] = state[0];
                    _state_[1] = state[1];
                    _state_[2] = state[2];
                    _state_[3] = state[3];
                    _flow_ = _prevFlow_.interleave((Forzable)new GenericPromise(this, 2, _state_));
                    break;
                case 2 :
                    _prevFlow_ = this.MatchTypeDotSymbol((Sexp)state[0], (Frame)state[1], (Environment)state[2], 
                        (Globals)state[3]);
                    _state_ = new object[4];
                    _state_[0] = state[0];
                    _state_[1] = state[1];
                    _state_[2] = state[2];
                    _state_[3] = state[3];
                    _flow_ = _prevFlow_.interleave((Forzable)new GenericPromise(this, 1, _state_));
                    break;
                case 1 :
                    _flow_ = this.MatchCallSymbol((Sexp)state[0], (Frame)state[1], (Environment)state[2], 
                        (Globals)state[3]);
                    break;
                // Label 0 is the deferred Vb6Ref type check from MatchVb6RefHead.
                case 0 :
                    _flow_ = this.MatchVb6RefType((Sexp)state[0], (Frame)state[1], (Environment)state[2], 
                        (Globals)state[3]);
                    break;
            }
            return _flow_;
        }
        
        /// <summary>
        /// Matches args against the pattern chosen by closureid and evaluates its body. exp is the
        /// call's operator: when it is Symbols.CallXOperator, the caret and typed-term bodies run
        /// over every matching frame through flatmap; otherwise only the first frame is used.
        /// </summary>
        public override Flowable apply(Compound args, 
            Flowable exp, Globals globals  )
        {
            Flowable value =  null;
            
            Flowable matchresult = null;
            
            switch(closureid){
                    case 3 :
                            matchresult=this.MatchCaretPattern(args, env, globals);
                            if (matchresult != KStream.theEmptyStream)
                            {
                                // A normal call takes just the first frame from the match stream.
                                if (exp != Symbols.CallXOperator)
                                {
                                    value = this.CaretBody(env.adjoin((Frame)
                                            matchresult.getHead()), globals);
                                }
                                else
                                {
                                    // Label 9 in call adjoins each frame and runs CaretBody.
                                    TermClosure _closure_ = this;
                                    int _label_= 9;
                                    object[] _state_=new object[1];
                                    _state_[0]=globals;
                                    value= matchresult.flatmap(new GenericInternalFunction(
                                        _closure_, _label_, _state_  ));
                                }
                            }
                            break;
                    // The code and sequence rules use only the first frame, whatever exp is.
                    case 2 :
                            matchresult=this.MatchCodePattern(args, env, globals);
                            if (matchresult != KStream.theEmptyStream)
                            {
                                value = this.CodeBody(env.adjoin((Frame)
                                        matchresult.getHead()), globals);
                            }
                            break;
                    case 1 :
                            matchresult=this.MatchSequencePattern(args, env, globals);
                            if (matchresult != KStream.theEmptyStream)
                            {
                                value = this.SequenceBody(env.adjoin((Frame)
                                        matchresult.getHead()), globals);
                            }
                            break;
                    case 0 :
                            matchresult=this.MatchTypedTermPattern(args, env, globals);
                            if (matchresult != KStream.theEmptyStream)
                            {
                                
                                
                                if (exp != Symbols.CallXOperator)
                                {
                                    value = this.TypedTermBody(env.adjoin((Frame)
                                            matchresult.getHead()), globals);
                                }
                                else
                                {
                                    // Label 8 in call adjoins each frame and runs TypedTermBody.
                                    Flowable _elmntToFlatMap_ = matchresult;
                                    TermClosure _closure_ = this;
                                    int _label_= 8;
                                    object[] _state_=new object[1];
                                    _state_[0]=globals;
                                    value= _elmntToFlatMap_.flatmap(new GenericInternalFunction(
                                        _closure_, _label_, _state_  ));
                                }
                            }
                            break;
                }
            
            // On a failed match, a CallXOperator call yields the empty stream, a symbol operator
            // is returned as it is, and any other exp raises OutOfTheLanguageException. If
            // closureid names no rule, matchresult stays null, this branch is skipped and null is
            // returned.
            if(matchresult == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
                {
                    value = KStream.theEmptyStream;
                }
                else  if (exp is 
                            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom
                    )
                {
                    value= exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return value;
        }
        
        /// <summary>
        /// Copies the closure onto another environment, keeping the rule id; null is passed as the
        /// globals argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
            Environment env  )
        {
            return new TermClosure(closureid, env, null);
        }
        
        
        
    }
    
}
