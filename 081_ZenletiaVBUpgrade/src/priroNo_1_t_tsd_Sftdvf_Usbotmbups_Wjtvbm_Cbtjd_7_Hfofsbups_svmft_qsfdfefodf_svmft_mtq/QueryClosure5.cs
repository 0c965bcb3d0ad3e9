/*
 * Rewrites an argument list by finding each element whose head equals Symbols.ConditionalOperator,
 * either directly or inside a typed expression, and yields a lazy stream of the matches and the
 * expressions rebuilt from them. The closureid set at construction picks one of four method
 * families, which are identical except for the operator used when the result is built. In each
 * family the loop binds S1 to the prefix before the element, the match step binds Func2 to its
 * head and S3 to its own arguments, and a deferred step binds S2 to the elements after it. Later
 * positions and deferred steps come back through call with a numeric label and a saved state
 * array, so labels and array layouts must stay in step with the methods. apply adjoins a result
 * frame to the closure's environment and builds the new expression from the four bindings.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    
    
    /// <summary>
    /// Closure atom whose behaviour is chosen by closureid: 3 is the disjunction family, 2 is
    /// sequence, 1 is alternatives and 0 is goal. Its environment comes from the base ClosureAtom,
    /// and every method reads it through this.env or through the env parameter.
    /// </summary>
    [System.SerializableAttribute()]
    public class QueryClosure5 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        ///The Closure ID
        ///</summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored. getcopy passes null for it, and every method instead
        /// takes Globals as a parameter or finds it in a saved state array.
        /// </summary>
        public QueryClosure5(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Callback entry used by the GenericPromise and GenericInternalFunction objects this class
        /// creates. Labels 11, 8, 5 and 2 build one result from a frame for the disjunction,
        /// sequence, alternatives and goal families. Labels 10, 7, 4 and 1 resume the matching
        /// loops. Labels 9, 6, 3 and 0 bind the suffix after a matched element. The layout of state
        /// must match the object array built where each label is created.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch (label) {
                // Per-frame result for the disjunction family, reached from the flatmap in apply.
                // The head of arg is treated as the frame. The static
                // InternalFunction.addjoinresult is written and then read straight back, so it
                // only carries the adjoined environment between these two statements.
                case 11:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    res = this.BuildDisjunctionResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Resumes the disjunction scan. state[0] is the position where the previous match
                // was found, and taking its cdr starts the next scan one element further on.
                // state[2] is the frame from before S1 was bound, so the resumed loop adds a fresh
                // S1 segment instead of stacking onto the old one.
                case 10:
                    res = this.DisjunctionLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Second half of a disjunction match. arg is the frame holding Func2 and S3, and
                // state[0] is the outer list after the matched element, which becomes S2.
                case 9:
                    res = this.BindRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Same as label 11, but it builds the sequence family's result.
                case 8:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    res = this.BuildSequenceResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Resumes SequenceLoop one position past the last match, using the saved frame
                // from before S1 was bound.
                case 7:
                    res = this.SequenceLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Binds S2 for a sequence match. arg is the frame from MatchSequenceHead, and
                // state[0] is the rest of the outer list.
                case 6:
                    res = this.BindSequenceRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Same as label 11, but it builds the alternatives family's result.
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    res = this.BuildAlternativeResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Resumes AlternativesLoop one position past the last match. The state layout is {
                // exp, iseg, envcframe, env, globals }, as saved in AlternativesLoop.
                case 4:
                    res = this.AlternativesLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Binds S2 for an alternatives match. The state layout is { rest of list, env,
                // globals }, as saved in AlternativeStep.
                case 3:
                    res = this.BindAlternativeTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Same as label 11, but it builds the goal family's result.
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    res = this.BuildGoalResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Resumes GoalLoop one position past the last match, using the same five-slot
                // state layout as the other loops.
                case 1:
                    res = this.GoalLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Binds S2 for a goal match from the frame produced by MatchGoalHead.
                case 0:
                    res = this.BindGoalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return res;
        }

        /// <summary>
        /// Runs the closure on an argument list. The exp argument is compared with
        /// Symbols.CallXOperator to choose between two modes. When it equals CallXOperator, every
        /// match is turned into a result stream. Otherwise only the first match is used, and when
        /// nothing matches the result falls back to exp itself.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinres = null;
            // Each case scans args with the family chosen by closureid, starting from the
            // closure's own environment, and then handles the match stream in the same way.
            switch (this.closureid) {
                case 3:  
                    // joinres is the lazy stream of frames binding S1, Func2, S3 and S2, one frame
                    // per matching position.
                    joinres = this.StartDisjunction(args, env, globals); 

    		if (joinres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
    		     // Outside CallXOperator mode, only the head of joinres is used: its frame is
    		     // adjoined to env and one result is built. In CallXOperator mode, the whole
    		     // stream is flatmapped through label 11, so each match produces its own result.
    		     if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallXOperator) {
    		         res = this.BuildDisjunctionResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)joinres.getHead()), globals);}
    		     else  {res = joinres.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,
                                                new object[] { globals })); }
    		     }
                    break;
                case 2:  
                    // Sequence family. It has the same structure as the disjunction case, and its
                    // flatmap label is 8.
                    joinres = this.StartSequence(args, env, globals); 

    		if (joinres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
    		     if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallXOperator) {
    		         res = this.BuildSequenceResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)joinres.getHead()), globals);}
    		     else  {res = joinres.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,
                                                new object[] { globals })); }
    		     }
                    break;
                case 1:  
                    // Alternatives family. Its flatmap label is 5.
                    joinres = this.StartAlternatives(args, env, globals); 

    		if (joinres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
    		     if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallXOperator) {
    		         res = this.BuildAlternativeResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)joinres.getHead()), globals);}
    		     else  {res = joinres.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,
                                                new object[] { globals })); }
    		     }
                    break;
                case 0:  
                    // Goal family. Its flatmap label is 2.
                    joinres = this.StartGoal(args, env, globals); 

    		if (joinres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
    		     if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallXOperator) {
    		         res = this.BuildGoalResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)joinres.getHead()), globals);}
    		     else  {res = joinres.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,
                                                new object[] { globals })); }
    		     }
                    break;
            }
            // No position matched. The outcome then depends only on exp, not on closureid.
            if (joinres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            	// In CallXOperator mode, no match simply means no results.
            	if (exp == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallXOperator) {
            	    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
            	    else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
            	         res = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp));}
            	         else {
            	             // Any other exp that is not a SymbolAtom is rejected with
            	             // OutOfTheLanguageException.
            	             throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            	             }
            	    }
            return res;


        }

        /// <summary>
        /// Rebinds the closure to another environment while keeping closureid, so the copy follows
        /// the same family.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure5(this.closureid, env, null);
        }
        
        /// <summary>
        /// Builds the disjunction result from an environment holding S1, Func2, S3 and S2. Reading
        /// inside out: Func2 is applied to the list S3. crossCons with nil makes that a one-element
        /// list, and ParenOperator is applied to it. That value is consed in front of S2, S1 is
        /// appended before the whole, and PreDecrementOperator is applied to the list. For example,
        /// with args (a (C x y) b) and a ConditionalOperator head C, this gives
        /// PreDecrementOperator applied to (a, Paren(C applied to (x y)), b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDisjunctionResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.PreDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }

        /// <summary>
        /// Starts the scan at the first element with an empty PairFrame. exp is passed both as the
        /// current position and as the start of the S1 prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.DisjunctionLoop(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Scans the list one position at a time and returns as soon as one position yields a
        /// non-empty stream. The rest of the scan is deferred in a promise, so positions after a
        /// match are examined only when the stream is read that far.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctionLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame from before S1 is bound, kept for the promise so that a resumed scan
            // starts clean.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame envcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // The prefix runs from iseg up to the current position. At the start both are the
            // same, so the prefix is empty.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // S1 is bound to the segment object itself. The setEnd calls below therefore change
            // what this binding covers without adding new bindings.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Tries the element at the current position. An empty stream means it did not
                // match, and the loop moves on.
                if ((res = this.EvaluateBranch(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Interleaves this position's matches with a promise for label 10. The promise
                    // holds the current position, so the resumed scan begins at the next element.
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,
                                                new object[] { exp, iseg, envcframe, env, globals })
                    ); }
                // Moves one element on and extends the prefix to cover the skipped element. For
                // args (a (C x y) b), after skipping a the prefix covers (a).
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                seg.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream. A list with no match therefore
            // ends as empty.
            return this.EvaluateBranch(exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluates the element at exp.car. Each frame it yields is passed to label 9 together
        /// with the rest of the list, and that step adds the S2 suffix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.EvaluateExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,
                                                    new object[] { exp.cdr, env, globals })
                );
            }
            else {
                // Past the end of the list there is nothing to try.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry point for label 9. The rest of the list serves as both position and segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindRemainderTail(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds S2 to everything from exp to the end of the list and returns the extended
            // frame itself as the stream result. For (a (C x y) b) matched at (C x y), S2 covers
            // (b).
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }

        /// <summary>
        /// Passes the element through WfeHelper.wfeCheckExpression. A null result means no match.
        /// Any other result is cast to Compound and its head is tested.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfeExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if (wfeExp != null) {
                return this.MatchCompoundHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(wfeExp)), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches only a non-empty compound whose car equals ConditionalOperator, or whose car is
        /// a typed expression wrapping it. The nil test comes first so that car is never read on an
        /// empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || 
              (!((exp.car.equalp(Symbols.ConditionalOperator)) || 
              ((exp.car.typedExpressionp()) && 
              (exp.car.getExpression().equalp(Symbols.ConditionalOperator)))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Func2 holds the head exactly as found, typed wrapper included, so the built result
            // applies that same head again.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
            // After the head is dropped, exp is the element's own argument list.
            exp = exp.cdr;
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S3 to the element's arguments through the end of its list. For (C x y), S3 covers
        /// (x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }

        /// <summary>
        /// Same binding as BindRestSegment, used by the sequence family for S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceMatched(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }

        /// <summary>
        /// Sequence counterpart of StartDisjunction. It starts from an empty frame at the first
        /// element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.SequenceLoop(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Same scan as DisjunctionLoop. Its resumption promise uses label 7, which calls back into
        /// this method.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame envcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // The prefix segment is initially empty and is extended by setEnd as the loop skips
            // elements.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A non-empty stream from SequenceStep ends the loop at this position.
                if ((res = this.SequenceStep(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // The saved state is { exp, iseg, envcframe, env, globals }. Label 7 reads it
                    // back in this order.
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,
                                                new object[] { exp, iseg, envcframe, env, globals })
                    ); }
                // Advances past an element that did not match and widens S1 to include it.
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                seg.setEnd(exp);
            }
            // Always empty here, because exp has reached nil.
            return this.SequenceStep(exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluates the element and defers the S2 binding to label 6, passing the list after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.EvaluateSequenceItem(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,
                                                    new object[] { exp.cdr, env, globals })
                );
            }
            else {
                // nil position: there is no element to evaluate.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry point for label 6. It forwards the rest of the list as both position and segment
        /// start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindSequenceTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the suffix after the matched element and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }

        /// <summary>
        /// Runs the element through wfeCheckExpression. A null result gives an empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfeExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if (wfeExp != null) {
                return this.MatchSequenceHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(wfeExp)), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same head test as MatchCompoundHead: nil, or a head that is not ConditionalOperator
        /// directly or inside a typed expression, gives an empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || 
              (!((exp.car.equalp(Symbols.ConditionalOperator)) || 
              ((exp.car.typedExpressionp()) && 
              (exp.car.getExpression().equalp(Symbols.ConditionalOperator)))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Binds Func2 to the matched head, including any typed wrapper, for
            // BuildSequenceResult.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
            exp = exp.cdr;
            // exp now holds the element's arguments, which become S3.
            return this.BindSequenceMatched(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Builds the same S1, Paren(Func2(S3)), S2 list as BuildDisjunctionResult, but applies
        /// PreIncrementOperator to it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSequenceResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.PreIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }

        /// <summary>
        /// Alternatives counterpart of StartDisjunction. It starts from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.AlternativesLoop(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Same scan as DisjunctionLoop. Its resumption promise uses label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlternativesLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame envcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // The S1 prefix starts empty at iseg and grows through setEnd.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The first position giving a non-empty stream is returned, interleaved with the
                // deferred rest of the scan.
                if ((res = this.AlternativeStep(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,
                                                new object[] { exp, iseg, envcframe, env, globals })
                    ); }
                // Moves past a non-matching element and extends S1 over it.
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                seg.setEnd(exp);
            }
            // Reached only at nil, so it yields the empty stream.
            return this.AlternativeStep(exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluates the element and defers the S2 binding to label 3, with the rest of the list
        /// saved in state[0].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlternativeStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.EvaluateAlternativeItem(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,
                                                    new object[] { exp.cdr, env, globals })
                );
            }
            else {
                // Nothing remains to evaluate at nil.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry point for label 3. It passes the rest of the list to BindAlternativeRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindAlternativeRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the suffix after the matched element and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }

        /// <summary>
        /// wfeCheckExpression filters the element. A null result yields no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfeExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if (wfeExp != null) {
                return this.MatchAlternativeHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(wfeExp)), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same ConditionalOperator head test as the other families. The nil check guards the car
        /// access.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || 
              (!((exp.car.equalp(Symbols.ConditionalOperator)) || 
              ((exp.car.typedExpressionp()) && 
              (exp.car.getExpression().equalp(Symbols.ConditionalOperator)))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The head is kept as found for the later Func2 application.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
            exp = exp.cdr;
            // The element's arguments after the head become S3.
            return this.BindAlternativeMatched(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S3 to the matched element's arguments for the alternatives family.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeMatched(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }

        /// <summary>
        /// Builds the same S1, Paren(Func2(S3)), S2 list as BuildDisjunctionResult, but applies
        /// NotOperator to it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAlternativeResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.NotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }

        /// <summary>
        /// Goal counterpart of StartDisjunction. It begins with an empty PairFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.GoalLoop(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Same scan as DisjunctionLoop. Its resumption promise uses label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GoalLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame envcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // The S1 prefix is empty at the start because iseg and exp coincide.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The first matching position returns, and the later positions wait in the label 1
                // promise.
                if ((res = this.GoalStep(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,
                                                new object[] { exp, iseg, envcframe, env, globals })
                    ); }
                // Skips a non-matching element and lets S1 grow to include it.
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                seg.setEnd(exp);
            }
            // exp is nil at this point, so the result is the empty stream.
            return this.GoalStep(exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluates the element, then label 0 adds S2 for each frame produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GoalStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.EvaluateGoalItem(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,
                                                    new object[] { exp.cdr, env, globals })
                );
            }
            else {
                // Empty stream for a nil position.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry point for label 0. It uses the rest of the list as the S2 start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindGoalRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the suffix through the end of the list and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }

        /// <summary>
        /// A null result from wfeCheckExpression rejects the element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfeExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if (wfeExp != null) {
                return this.MatchGoalHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(wfeExp)), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a non-empty compound headed by ConditionalOperator, either directly or
        /// within a typed expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || 
              (!((exp.car.equalp(Symbols.ConditionalOperator)) || 
              ((exp.car.typedExpressionp()) && 
              (exp.car.getExpression().equalp(Symbols.ConditionalOperator)))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Func2 keeps the original head, including any typed wrapper.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
            exp = exp.cdr;
            // The element's own argument list is what BindGoalMatched binds as S3.
            return this.BindGoalMatched(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S3 to the goal match's arguments and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalMatched(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }

        /// <summary>
        /// Builds the same S1, Paren(Func2(S3)), S2 list as BuildDisjunctionResult, but applies
        /// EscapedSubtractOperator to it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGoalResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.EscapedSubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
    }
}
