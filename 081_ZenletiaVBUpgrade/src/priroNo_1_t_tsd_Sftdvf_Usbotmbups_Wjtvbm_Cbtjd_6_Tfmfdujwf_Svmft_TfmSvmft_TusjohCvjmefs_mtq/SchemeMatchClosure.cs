/*
 * Rewrites a two-element argument list by matching its second element against a pattern that
 * refers back to the first, with the closure id choosing one of four behaviours. Ids 3 and 1 bind
 * VarNameSymbol to the first argument and run MatchSchArgs on the second with a nested matcher
 * (BoundValueMatcher or SequenceMatcher) that compares names against that binding. They then build
 * a nested call from functions looked up in the environment. Ids 2 and 0 just bind both arguments
 * and hand back the second. Under CallXOperatorSymbol every match frame is expanded, otherwise
 * only the first, and a failed match becomes an empty stream, the symbol itself, or an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TusjohCvjmefs_mtq {
    
    using System;
    
    
    /// <summary>
    /// Closure whose behaviour is fixed by closureid; apply dispatches on it, and call is the
    /// re-entry point for the flatmap callbacks that apply creates with labels 1 and 0.
    /// </summary>
    [Serializable()]
    public class SchemeMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Accepts only argument lists of exactly two elements, for example (sb (IdTag sb));
        /// anything shorter or longer yields theEmptyStream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormWithBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            // Bindings are collected in a fresh frame so nothing is added to env until apply
            // adjoins a chosen result frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // VarNameSymbol is bound before the second element is matched, because
            // BoundValueMatcher compares against this binding through the frame it is given.
            if((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After consuming the first element, the rest must be exactly one element: an empty
            // rest (one argument) or a rest with a tail (three or more) fails.
            if(((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == true) 
                        || (object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Matches the second argument with a single BoundValueMatcher starting from cframe.
            // The flatmap then runs the internal matcher function tagged with SchInvocationSymbol
            // over each resulting frame. BuildBodyExpansion later looks up SchInvocationSymbol, so
            // the frames produced here must carry that binding.
            return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeMatchClosure.BoundValueMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.SchInvocationSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeMatchClosure.BoundValueMatcher(env), null), exp.car, env));
        }
        
        /// <summary>
        /// Expects env to already contain VarNameSymbol and SchInvocationSymbol from a match frame,
        /// plus the function values for the change, caret and special-mark symbols. It builds the
        /// call StringBuilderChangeInvocations(var, Caret(invocation,
        /// SpecialMark(ToStringMethodName, var))) from the inside out.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBodyExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            // Each crossCons(Compound.nil) turns a value into a one-element argument list, so
            // every apply receives a proper list. The null second argument is passed on every
            // nested apply.
            return env.lookupVariable(RuleSymbols.StringBuilderChangeInvocationsSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(env.lookupVariable(RuleSymbols.CaretTagSymbol).apply(env.lookupVariable(RuleSymbols.SchInvocationSymbol).crossCons(env.lookupVariable(RuleSymbols.SpecialMarkTagSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralConstants.ToStringMethodName)).crossCons(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Used for id 2: a list of length 2 such as (x y) yields a frame binding VarNameSymbol to
        /// x and CodeKeywordSymbol to y. Any other length yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length is checked first, so the two car reads below never run past the end of the
            // list.
            if((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CodeKeywordSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // The frame itself is returned as the Flowable result; apply reads it back through
                // getHead.
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns whatever the second argument was bound to, so for (x y) the result is y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSecondBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return env.lookupVariable(RuleSymbols.CodeKeywordSymbol);
        }
        
        /// <summary>
        /// Same two-element shape check as MatchFormWithBody, but the second element is matched
        /// with SequenceMatcher. The follow-up step is tagged with SchAssignmentSymbol, which
        /// BuildAltBodyExpansion reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltFormWithBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // One argument, or three or more, fails here before any matching work is done.
            if(((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == true) 
                        || (object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The SequenceMatcher adds a ValueKeywordSymbol binding on success. That binding,
            // together with the SchAssignmentSymbol binding from the flatmap step, feeds
            // BuildAltBodyExpansion.
            return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeMatchClosure.SequenceMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.SchAssignmentSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SchemeMatchClosure.SequenceMatcher(env), null), exp.car, env));
        }
        
        /// <summary>
        /// Builds StringBuilderFixAssignments(var, Caret(assignment, SpecialMark(AssignName, var,
        /// New(Constructor(StringBuilderTypeName), Param(value))))) from the current environment.
        /// The locals a to i hold the looked-up function and value parts in the order they appear
        /// in that nesting.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAltBodyExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(RuleSymbols.StringBuilderFixAssignmentsSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = env.lookupVariable(RuleSymbols.VarNameSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = env.lookupVariable(RuleSymbols.CaretTagSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = env.lookupVariable(RuleSymbols.SchAssignmentSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable e = env.lookupVariable(RuleSymbols.SpecialMarkTagSymbol);
            // f is a constant string atom used as the first argument of the special-mark call, in
            // the same position ToStringMethodName takes in BuildBodyExpansion.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom f = LiteralConstants.AssignName;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable g = env.lookupVariable(RuleSymbols.VarNameSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = env.lookupVariable(RuleSymbols.NewTagSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable i = env.lookupVariable(RuleSymbols.ConstructorTagSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound j;
            // The one-element list holding StringBuilderTypeName is created on first use and
            // stored in LiteralConstants.PlaceholderCompound4, so later expansions reuse the same
            // compound instead of allocating a new one.
            if((LiteralConstants.PlaceholderCompound4 != null)) {
                j = LiteralConstants.PlaceholderCompound4;
            }
            else {
                j = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(LiteralConstants.StringBuilderTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                LiteralConstants.PlaceholderCompound4 = j;
            }
            // Reading from the innermost call outward, the ValueKeywordSymbol binding from the
            // sequence match becomes the Param argument. Param and the constructor call together
            // form the two arguments of the new-tag call, which joins AssignName and var inside
            // the special-mark call.
            return a.apply(b.crossCons(c.apply(d.crossCons(e.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(f)).crossCons(g.crossCons(h.apply(i.apply(j, null, globals).crossCons(env.lookupVariable(RuleSymbols.ParamTagSymbol).apply(env.lookupVariable(RuleSymbols.ValueKeywordSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Used for id 0. It repeats BindTwoArguments: exactly two elements bind VarNameSymbol and
        /// CodeKeywordSymbol, and any other length yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoAltArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CodeKeywordSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns the CodeKeywordSymbol binding, the second of the two arguments, from the
        /// adjoined environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupAltSecondBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return env.lookupVariable(RuleSymbols.CodeKeywordSymbol);
        }
        
        /// <summary>
        /// Re-entry point for the GenericInternalFunction callbacks built in apply. Label 1 runs
        /// BuildBodyExpansion (from id 3) and label 0 runs BuildAltBodyExpansion (from id 1).
        /// state[0] carries the Globals captured when the callback was made.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _callmethodresult = null;
            switch (label) {
                case 1:
                    {
                        // The frame is taken from arg.getHead() and adjoined to the closure's
                        // environment. The result goes through the static
                        // InternalFunction.addjoinresult field and is read back on the next line.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                        _callmethodresult = BuildBodyExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                        break;
                    }
                // Mirrors label 1 for the alternative expansion; any other label leaves the result
                // null.
                case 0:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                        _callmethodresult = BuildAltBodyExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                        break;
                    }
            }
            return _callmethodresult;
        }
        
        /// <summary>
        /// Chooses which of the four behaviours apply performs; it is set only by the constructor
        /// and copied unchanged by getcopy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The environment goes to the base ClosureAtom and is later read as env in apply and call.
        /// The globals argument is not stored, so each apply and call receives Globals explicitly.
        /// </summary>
        public SchemeMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// args is the argument list and exp is the value being rewritten. When exp is the
        /// CallXOperatorSymbol marker, all matches are expanded; otherwise only the first is. from
        /// holds the stage-one result, and the check after the switch relies on it being
        /// theEmptyStream exactly when the match failed.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable from = null;
            switch (this.closureid) {
                // Id 3: match the bound-value form and expand it with BuildBodyExpansion.
                case 3:
                    {
                        from = this.MatchFormWithBody(args, this.env, globals);
                        if((object.ReferenceEquals(from, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)) {
                            // Without the CallX marker only the first frame (from.getHead()) is
                            // adjoined and expanded. For example, if matching yields two frames,
                            // the second is ignored here.
                            if((object.ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol) == false)) {
                                retVal = this.BuildBodyExpansion(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(from.getHead()))), globals);
                            }
                            else {
                                // With the CallX marker every frame is expanded lazily through
                                // flatmap. Label 1 makes call run BuildBodyExpansion on each
                                // frame, with globals carried in the state array.
                                retVal = from.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                                globals}));
                            }
                        }
                        break;
                    }
                // Id 2 needs no pattern match; it binds both arguments and returns the second.
                case 2:
                    {
                        from = this.BindTwoArguments(args, this.env, globals);
                        if((object.ReferenceEquals(from, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)) {
                            retVal = this.LookupSecondBinding(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(from.getHead()))), globals);
                        }
                        break;
                    }
                // Id 1: match the assignment form with SequenceMatcher and expand it with
                // BuildAltBodyExpansion, choosing first-only or all frames in the same way as id
                // 3.
                case 1:
                    {
                        from = this.MatchAltFormWithBody(args, this.env, globals);
                        if((object.ReferenceEquals(from, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)) {
                            if((object.ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol) == false)) {
                                retVal = this.BuildAltBodyExpansion(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(from.getHead()))), globals);
                            }
                            else {
                                retVal = from.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                                globals}));
                            }
                        }
                        break;
                    }
                // Id 0 is the alternative two-argument form and returns the CodeKeywordSymbol
                // binding like id 2.
                case 0:
                    {
                        from = this.BindTwoAltArguments(args, this.env, globals);
                        if((object.ReferenceEquals(from, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)) {
                            retVal = this.LookupAltSecondBinding(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(from.getHead()))), globals);
                        }
                        break;
                    }
            }
            // Runs only when stage one produced theEmptyStream, meaning the arguments did not have
            // the expected shape or no match was found.
            if((object.ReferenceEquals(from, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == true)) {
                // Under the CallX marker a failure stays an empty stream, so a caller combining
                // streams just gets no results.
                if((object.ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol) == true)) {
                    retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Otherwise a symbol passes through unchanged. For example, applying the
                    // closure to the bad argument list () with exp being a symbol returns that
                    // symbol.
                    if(((object)(exp)
                                is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        retVal = exp;
                    }
                    else {
                        // Any non-symbol value that could not be rewritten is rejected with
                        // OutOfTheLanguageException carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// Produces a closure with the same id bound to a different environment; Globals is passed
        /// as null since the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            
            return new SchemeMatchClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Single-step matcher that accepts an IdTag form naming the variable already bound to
        /// VarNameSymbol in the frame being extended.
        /// </summary>
        [Serializable()]
        public class BoundValueMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            /// <summary>
            /// Environment captured at construction; the match methods use the env parameter they
            /// are given instead.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public BoundValueMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }
            
            /// <summary>
            /// If wfeFunctorCheckExpression accepts exp for IdTagSymbol, the value it returns is
            /// treated as a Compound. Its cdr, the elements after the first, is checked by
            /// CheckBoundValueEquals. A rejected form yields theEmptyStream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                
                // exp is reassigned to the helper's result inside the condition, so the cast below
                // applies to that result rather than the original argument.
                if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdTagSymbol)) 
                            != null)) {
                    return CheckBoundValueEquals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Succeeds only when exp has exactly one element and that element is equalp to the
            /// first value of the frame's VarNameSymbol binding. The frame is returned unchanged,
            /// so no new binding is added.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBoundValueEquals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                
                // The whole disjunction must be false. For example, with VarNameSymbol bound to
                // sb, (sb) returns the frame, while (), (sb x) and (other) each yield
                // theEmptyStream. The emptiness and length tests come first so exp.car is read
                // only when one element exists.
                if(((((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == true) 
                                || (object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true)) 
                            || (cframe.getBinding(RuleSymbols.VarNameSymbol).firstValue().equalp(exp.car) != true)) 
                            == false)) {
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Entry point called by the matcher machinery; it delegates straight to
            /// MatchBoundValue.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = this.MatchBoundValue(exp, cframe, env, globals);
                return result;
            }
        }
        
        /// <summary>
        /// Matcher for an AssignTag form whose first element is an IdTag naming the bound variable
        /// and whose second element becomes the ValueKeywordSymbol binding.
        /// </summary>
        [Serializable()]
        public class SequenceMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            /// <summary>
            /// Environment captured at construction; the matching methods use the env parameter
            /// passed to them instead.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public SequenceMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }
            
            /// <summary>
            /// If the helper accepts exp for AssignTagSymbol, the elements after the tag go to
            /// MatchElements; otherwise the result is theEmptyStream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                
                if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignTagSymbol)) 
                            != null)) {
                    return MatchElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Matches the first element with MatchElement and then, for each resulting frame,
            /// binds the remaining elements through a label-0 callback to call. The remaining list,
            /// env and globals travel in the state array in that order, which call's casts depend
            /// on.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                
                if((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            != true)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable elementMatches = this.MatchElement(exp.car, cframe, env, globals);
                    // flatmap runs the callback on every frame MatchElement yields. Since
                    // CheckElementEquals returns at most the one frame it was given, this is at
                    // most one BindSingleElement call.
                    return elementMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
                }
                else {
                    // An AssignTag form with no elements after the tag never matches.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Same IdTag check as BoundValueMatcher.MatchBoundValue, applied to the first element
            /// of the assignment.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                
                if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdTagSymbol)) 
                            != null)) {
                    return CheckElementEquals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Requires exactly one element equalp to the VarNameSymbol value. For example, with sb
            /// bound, (sb) returns the frame unchanged and (x) or (sb x) yields theEmptyStream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckElementEquals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                
                if(((((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == true) 
                                || (object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true)) 
                            || (cframe.getBinding(RuleSymbols.VarNameSymbol).firstValue().equalp(exp.car) != true)) 
                            == false)) {
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// The elements left after the IdTag must be exactly one value. For example, (v) gives
            /// a frame extended with ValueKeywordSymbol bound to v, while () or (v w) yields
            /// theEmptyStream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                
                // The emptiness test comes first so that exp.cdr and exp.car are read only on a
                // non-empty list.
                if((((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == true) 
                                || (object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true)) 
                            == false)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ValueKeywordSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Callback target for the flatmap in MatchElements; only label 0 is handled, and any
            /// other label returns null.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _callmethodresult = null;
                int _state = label;
                if((_state == 0)) {
                    // state[0] is the remaining elements, state[1] the environment and state[2]
                    // the globals, matching the array built in MatchElements. The streamed element
                    // arg is itself used as the frame to extend.
                    _callmethodresult = this.BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                }
                return _callmethodresult;
            }
            
            /// <summary>
            /// Entry point called by the matcher machinery; it delegates straight to MatchSequence,
            /// so matching always starts at the AssignTag check.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = this.MatchSequence(exp, cframe, env, globals);
                return result;
            }
        }
    }
}
