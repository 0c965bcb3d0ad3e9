/*
 * Four pattern-matching closures, chosen by closureid, each match an argument list against a fixed
 * shape and return the value bound to the Modifiers symbol, working over lazy streams of binding
 * frames. apply runs the matcher for closureid against this.env, then looks up Modifiers in the
 * environment extended with the first result frame, or, when exp is the CallXOperator symbol,
 * flatmaps that lookup over every frame. Matchers build frames with addBinding starting from
 * PairFrame.nil. Each later step is packed into a GenericInternalFunction or GenericPromise that
 * carries a numeric label and a state array back into call, which switches on the label to resume
 * that step. Failure is always the KStream.theEmptyStream instance, tested by reference identity,
 * and two segment searches bind S1 and S2 to the parts of a list before and after a matching
 * element.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_vujm_gvodujpot_mtq {
    using System;
    
    /// <summary>
    /// A closure atom whose apply is a four-way dispatch on closureid. Every matcher and
    /// continuation is an instance method, so the GenericInternalFunction and GenericPromise
    /// objects built with `this` can call back in through call. The environment handed to the base
    /// ClosureAtom constructor is read back as this.env in apply and in the adjoin-and-lookup
    /// labels of call.
    /// </summary>
    [System.Serializable()]
    public class ExpressionStreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Matcher for closure id 3. It expects exactly two arguments. The first is bound to Mod1
        /// in a fresh frame without any test, and the second must be a segment that is searched for
        /// an element equal to it. Example: args (x seg) bind Mod1 = x and then run
        /// ApplyToFrame(seg, {Mod1 = x}). Zero arguments, one argument, or three or more all give
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 3167 "op_return.scm"
            // Matching starts from the empty PairFrame; addBinding returns the extended frame,
            // which is assigned back to the local variable.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame preFrame65 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            #line 3168 "op_return.scm"
            bool test119 = ((object)(exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            
            #line 3168 "op_return.scm"
            if (!(test119)) {
                
                #line 3169 "op_return.scm"
                // exp.car is cast straight to Flowable, so the raw first argument is what gets
                // bound; MatchHead reads it back through firstValue() when comparing.
                preFrame65 = preFrame65.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Mod1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                
                #line 3170 "op_return.scm"
                exp = exp.cdr;
                
            } 
            else {
                
                #line 3171 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
            #line 3172 "op_return.scm"
            // True when no argument remains or when more than one remains. Its negation means
            // exactly one argument followed the first: (x seg) passes, while (x) and (x seg y)
            // fail.
            test119 = (((object)(exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)(exp.cdr) != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            
            #line 3172 "op_return.scm"
            if (!(test119)) {
                
                #line 3173 "op_return.scm"
                return this.ApplyToFrame(exp.car, preFrame65, env, globals);
                
            } 
            else {
                
                #line 3174 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        /// <summary>
        /// Runs the segment search on exp. For each frame it yields, label 15 in call binds
        /// Modifiers to exp itself through BindExpression, so the result is the whole segment atom,
        /// not the matched element. The state array {exp, env, globals} is in the order that case
        /// 15 casts back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 2829 "op_return.scm"
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expFilter59 = null;
            
            #line 2830 "op_return.scm"
            expFilter59 = this.EvaluateSegment(exp, cframe, env, globals);
            
            #line 2831 "op_return.scm"
            return expFilter59.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { exp, env, globals }));
            
        }
        
        /// <summary>
        /// Continuation body for label 15. The incoming frame already holds Mod1, S1 and S2. Adding
        /// Modifiers last means apply needs only a single lookup of that symbol to read the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 2833 "op_return.scm"
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            
            #line 2834 "op_return.scm"
            return cframe;
            
        }
        
        /// <summary>
        /// Only a SegmentAtom argument is searched. Any other expression, including a plain list,
        /// yields the empty stream, so closure 3's second argument must be a segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 2663 "op_return.scm"
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                
                #line 2664 "op_return.scm"
                return this.EvaluateSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
                
            } 
            else {
                
                #line 2665 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        /// <summary>
        /// Starts the search with the same list as both the current position and the segment start,
        /// so the first S1 prefix is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 2677 "op_return.scm"
            return this.InterleaveElements(exp, exp, cframe, env, globals);
            
        }
        
        /// <summary>
        /// Scans exp for the first position whose head equals the Mod1 value. S1 is bound to a
        /// SegmentAtom running from iseg to the current position, and the loop extends that same
        /// atom with setEnd as it skips elements. On a hit it returns the match frame interleaved
        /// with a promise (label 14) that resumes from exp.cdr. Example: segment (a b c) with Mod1
        /// = b. a fails and S1 grows to (a). b matches, giving S1 = (a) and S2 = (c). The promise
        /// then tries c and yields nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 2746 "op_return.scm"
            // Saved before S1 is bound. The resumed search in label 14 starts from this frame, so
            // it binds its own S1 instead of adding a second S1 on top of this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fragmentFrame60 = cframe;
            
            #line 2746 "op_return.scm"
Zenletia.Kablok.Runtime.evaluator.streams.Flowable fragmentSubstitutions55 = null;
            
            #line 2747 "op_return.scm"
            // The segment starts at iseg, which is the list head from the first call, and ends at
            // the current position. It is empty on the first call, and on each resumed call it
            // covers every element before the new starting point.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg50 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            
            #line 2748 "op_return.scm"
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg50))));
            
            #line 2748 "op_return.scm"
            while (!((object)(exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                
                #line 2752 "op_return.scm"
                // The assignment inside the test keeps the match stream for the return below; the
                // reference comparison with theEmptyStream is the failure check.
                bool test120 = (((object)(fragmentSubstitutions55 = this.MatchHead(exp, cframe, env, globals))) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                
                #line 2752 "op_return.scm"
                if (test120) {
                    
                    #line 2753 "op_return.scm"
                    // interleave receives a promise, so later matches are built only when the
                    // consumer reads past this one. The state order {exp, iseg, fragmentFrame60,
                    // env, globals} is what label 14 casts back, and exp here is the position that
                    // just matched.
                    return fragmentSubstitutions55.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[] { exp, iseg, fragmentFrame60, env, globals }));
                    
                }
                
                #line 2754 "op_return.scm"
                exp = exp.cdr;
                
                #line 2755 "op_return.scm"
                // Moves the end of the atom already bound to S1 in cframe, so at the next test S1
                // covers every element skipped so far without a new binding being added.
                seg50.setEnd(exp);
                
            }
            
            #line 2759 "op_return.scm"
            // exp is nil when the loop exits, and MatchHead returns the empty stream for nil. A
            // list with no matching element therefore yields no frames.
            return this.MatchHead(exp, cframe, env, globals);
            
        }
        
        /// <summary>
        /// Succeeds only when exp is non-empty and its head is equalp to the first value of the
        /// Mod1 binding in cframe. The matched element is then dropped and the rest of the list
        /// goes to BindSegment. Mod1 is always present on this path because
        /// EvaluateWithFirstBinding binds it before the search starts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 2711 "op_return.scm"
            if (!(((object)(exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !cframe.getBinding(WellKnownSymbols.Mod1).firstValue().equalp(exp.car))) {
                
                #line 2713 "op_return.scm"
                exp = exp.cdr;
                
            } 
            else {
                
                #line 2714 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
            #line 2727 "op_return.scm"
            return this.BindSegment(exp, exp, cframe, env, globals);
            
        }
        
        /// <summary>
        /// Binds S2 to a SegmentAtom running from exp to nil, which is the whole tail after the
        /// matched element, and returns the frame itself as the one-result stream. Example:
        /// remaining list (c d) gives S2 = (c d); an element matched at the end gives an empty S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 2723 "op_return.scm"
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg51 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            
            #line 2724 "op_return.scm"
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg51))));
            
        }
        
        /// <summary>
        /// Reads Modifiers from an environment that apply or label 16 has extended with a match
        /// frame; the frame supplies the value bound by BindExpression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupVariableValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 5679 "op_return.scm"
            return env.lookupVariable(WellKnownSymbols.Modifiers);
            
        }
        
        /// <summary>
        /// Matcher for closure id 2. The first argument must pass the ReadOnlyModifier functor
        /// check with nothing in its cdr. Label 11 then keeps the frame only when ProcessingSubBody
        /// is non-FALSE in the extended environment, and label 12 requires exactly one more
        /// argument and binds it to Modifiers. Example: (F x), where F passes the check, yields
        /// {Modifiers = x} while ProcessingSubBody holds a non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 2861 "op_return.scm"
            // A fresh empty frame per call, so bindings from earlier applications never leak into
            // this match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame66 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            #line 2862 "op_return.scm"
            bool test121 = !((object)(exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            
            #line 2862 "op_return.scm"
            if (test121) {
                
                #line 2863 "op_return.scm"
                // Three stages chained with flatmap: the functor check on the first argument, the
                // ProcessingSubBody filter (label 11, state {env, globals}), and the
                // single-argument binding (label 12, state {rest, env, globals}). A frame survives
                // only if every stage yields it.
                return this.EvaluateFirstElement(exp.car, frame66, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { env, globals })).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
                
            } 
            else {
                
                #line 2864 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        /// <summary>
        /// Continuation for label 12, where exp is the argument list after the first element.
        /// Exactly one element must remain: (x) binds Modifiers to x, while () and (x y) give the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 2869 "op_return.scm"
            if (!(((object)(exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)(exp.cdr) != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                
                #line 2870 "op_return.scm"
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                
                #line 2871 "op_return.scm"
                return cframe;
                
            } 
            else {
                
                #line 2872 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        /// <summary>
        /// Returns the ProcessingSubBody value as seen through an environment extended with the
        /// current frame; label 11 treats that value as a condition.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupRestVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 5691 "op_return.scm"
            return env.lookupVariable(WellKnownSymbols.ProcessingSubBody);
            
        }
        
        /// <summary>
        /// Forwards to EvaluateFunctorArguments, so closure 2's first-argument test is the
        /// ReadOnlyModifier functor check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1627 "op_return.scm"
            return EvaluateFunctorArguments(exp, cframe, env, globals);
            
        }
        
        /// <summary>
        /// When WfeHelper.wfeFunctorCheckExpression returns non-null for exp and ReadOnlyModifier,
        /// exp is replaced by that result and treated as a Compound whose cdr must be nil for the
        /// frame to pass. A null result gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1444 "op_return.scm"
            // The assignment inside the condition replaces exp with the helper's result. The cast
            // to Compound on the next line would throw InvalidCastException for a non-null result
            // of any other type.
            if (((object)(exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(WellKnownSymbols.ReadOnlyModifier)))))) != null)) {
                
                #line 1445 "op_return.scm"
                return this.ReturnFrameIfEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                
            } 
            else {
                
                #line 1446 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        /// <summary>
        /// Passes the frame through unchanged as a one-result stream only when the cdr of the
        /// checked form is nil; a form with anything after its head is rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1475 "op_return.scm"
            if (((object)(exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                
                #line 1476 "op_return.scm"
                return cframe;
                
            } 
            else {
                
                #line 1477 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        /// <summary>
        /// Reads the Modifiers value for closure 2 after its frame has been adjoined to the
        /// environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 5701 "op_return.scm"
            return env.lookupVariable(WellKnownSymbols.Modifiers);
            
        }
        
        /// <summary>
        /// Matcher for closure id 1. The first argument must pass the SharedModifier functor check
        /// with an empty cdr. Label 7 then derives a condition from ProcessingSubBody, the
        /// GenerateCSharp flag and the current file AST (see EvaluateIf) and keeps the frame when
        /// that condition is non-FALSE. Label 8 binds the single remaining argument to Modifiers.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionalBranches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1977 "op_return.scm"
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame61 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            #line 1978 "op_return.scm"
            bool test122 = !((object)(exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            
            #line 1978 "op_return.scm"
            if (test122) {
                
                #line 1979 "op_return.scm"
                // Same three-stage flatmap chain as EvaluateSequence, except that the filter is
                // label 7 with its EvaluateIf refinement and the final binding is label 8.
                return this.EvaluateOperand(exp.car, frame61, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { env, globals })).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
                
            } 
            else {
                
                #line 1980 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        /// <summary>
        /// Continuation for label 8, with the same exactly-one-remaining-argument rule as
        /// BindSingleElement: (x) binds Modifiers to x, and () or (x y) give nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1985 "op_return.scm"
            if (!(((object)(exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)(exp.cdr) != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                
                #line 1986 "op_return.scm"
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                
                #line 1987 "op_return.scm"
                return cframe;
                
            } 
            else {
                
                #line 1988 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        /// <summary>
        /// Looks up ProcessingSubBody and passes each of its values to EvaluateIf through label 5.
        /// This means a FALSE value can still become TRUE through the fallback test on the current
        /// file.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 5713 "op_return.scm"
            return env.lookupVariable(WellKnownSymbols.ProcessingSubBody).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { env, globals }));
            
        }
        
        /// <summary>
        /// Forwards to the SharedModifier functor check for closure 1's first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1627 "op_return.scm"
            return this.EvaluateFunctorSequence(exp, cframe, env, globals);
            
        }
        
        /// <summary>
        /// Refines one ProcessingSubBody value for closure 1. A symbolic value throws
        /// UnknownErrorException, and any non-FALSE value is returned as is. For FALSE, the result
        /// is FALSE when GenerateCSharp has a non-FALSE head; otherwise TestPredicateMatch decides,
        /// and label 4 then passes that result through EvaluateConstantCondition. Example:
        /// ProcessingSubBody = FALSE, GenerateCSharp = FALSE, and a current file AST accepted by
        /// the VbModuleSymbol check together give TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 2086 "op_return.scm"
            if (arg.symbolicP()) {
                
                #line 2087 "op_return.scm"
                // A symbolic condition cannot be decided at this point, so evaluation stops with
                // an exception instead of yielding an empty stream.
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
                
            }
            
            #line 2093 "op_return.scm"
            // Identity comparison: only the Globals.FALSE instance takes this branch. Every other
            // non-symbolic value, including TRUE, is returned unchanged below.
            if (((object)(arg) == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                
                #line 2094 "op_return.scm"
                // Inverts the flag. A non-FALSE GenerateCSharp head gives FALSE, and anything else
                // gives TRUE; only the head of the looked-up stream is examined.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable notGenerateCSharp = ((((object)(env.lookupVariable(WellKnownSymbols.GenerateCSharp).getHead()) != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))));
                
                #line 2094 "op_return.scm"
                // TestPredicateMatch runs only when the inverted flag is not FALSE, so the AST
                // check is skipped whenever GenerateCSharp is set.
                return ((((object)(notGenerateCSharp.getHead()) == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : this.TestPredicateMatch(env, globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { env, globals }));
                
            } 
            else {
                
                #line 2095 "op_return.scm"
                return arg;
                
            }
            
        }
        
        /// <summary>
        /// Takes the head of CurrentFileAst and tests it with MatchPredicate in an empty frame,
        /// reducing the outcome to TRUE or FALSE. The frame carrying the Rest binding is discarded,
        /// so only whether the check passed matters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestPredicateMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 2895 "op_return.scm"
            // Only the head of the CurrentFileAst stream is tested; any further elements are
            // ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expFilter62 = env.lookupVariable(WellKnownSymbols.CurrentFileAst).getHead();
            
            #line 2896 "op_return.scm"
Zenletia.Kablok.Runtime.evaluator.streams.Flowable fragmentSubstitutions56 = null;
            
            #line 2897 "op_return.scm"
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame63 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            #line 2898 "op_return.scm"
            bool test123 = ((object)(fragmentSubstitutions56 = this.MatchPredicate(expFilter62, frame63, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            
            #line 2898 "op_return.scm"
            if (test123) {
                
                #line 2899 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                
            } 
            else {
                
                #line 2900 "op_return.scm"
                fragmentSubstitutions56 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                
                #line 2901 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                
            }
            
        }
        
        /// <summary>
        /// The same functor check as the other matchers, here with VbModuleSymbol. Any cdr is
        /// accepted and handed to ComputeMatchSegment, instead of being required to be nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1444 "op_return.scm"
            if (((object)(exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(WellKnownSymbols.VbModuleSymbol)))))) != null)) {
                
                #line 1445 "op_return.scm"
                return this.ComputeMatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                
            } 
            else {
                
                #line 1446 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeMatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 2939 "op_return.scm"
            return this.BindMatchSegment(exp, exp, cframe, env, globals);
            
        }
        
        /// <summary>
        /// Binds Rest to a SegmentAtom running from exp through to nil and returns the frame, so
        /// every non-null functor-check result counts as a match. Example: remaining list (x y)
        /// gives Rest = (x y); an empty remainder gives an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 2935 "op_return.scm"
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg52 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            
            #line 2936 "op_return.scm"
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg52))));
            
        }
        
        /// <summary>
        /// Applied by label 4 to each value coming from EvaluateIf. It throws UnknownErrorException
        /// for a symbolic value, returns Globals.FALSE for FALSE and returns anything else
        /// unchanged. Its only effect on the value is therefore the symbolic check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 2086 "op_return.scm"
            if (arg.symbolicP()) {
                
                #line 2087 "op_return.scm"
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
                
            }
            
            #line 2093 "op_return.scm"
            if (((object)(arg) == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                
                #line 2094 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                
            } 
            else {
                
                #line 2095 "op_return.scm"
                return arg;
                
            }
            
        }
        
        /// <summary>
        /// SharedModifier functor check for closure 1's first argument. As with the other checks, a
        /// null helper result gives the empty stream, and a non-null one must have a nil cdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1444 "op_return.scm"
            if (((object)(exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(WellKnownSymbols.SharedModifier)))))) != null)) {
                
                #line 1445 "op_return.scm"
                return this.ReturnFrameIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                
            } 
            else {
                
                #line 1446 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        /// <summary>
        /// Returns the frame as a one-result stream only when nothing follows in the checked form's
        /// cdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1475 "op_return.scm"
            if (((object)(exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                
                #line 1476 "op_return.scm"
                return cframe;
                
            } 
            else {
                
                #line 1477 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        /// <summary>
        /// Reads the Modifiers value for closure 1 after its frame has been adjoined to the
        /// environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFrameValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 5723 "op_return.scm"
            return env.lookupVariable(WellKnownSymbols.Modifiers);
            
        }
        
        /// <summary>
        /// Matcher for closure id 0. The first argument must pass the PublicModifier functor check
        /// with an empty cdr. Label 2 then requires exactly one further argument, which must be a
        /// segment containing an element whose type is VisibilityModifiers, and label 1 binds that
        /// segment to Modifiers. Unlike closures 1 and 2, no ProcessingSubBody condition is
        /// applied.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1851 "op_return.scm"
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame64 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            #line 1852 "op_return.scm"
            bool test124 = !((object)(exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            
            #line 1852 "op_return.scm"
            if (test124) {
                
                #line 1853 "op_return.scm"
                // Two flatmap stages: the PublicModifier check on the first argument, then label 2
                // with state {rest, env, globals}, which performs the segment search and the
                // Modifiers binding.
                return this.EvaluateMatchedFunctor(exp.car, frame64, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
                
            } 
            else {
                
                #line 1854 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        /// <summary>
        /// Continuation for label 2. With exactly one remaining argument it hands that argument to
        /// the segment search; with zero or several it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1859 "op_return.scm"
            if (!(((object)(exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)(exp.cdr) != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                
                #line 1860 "op_return.scm"
                return this.EvaluateSegmentThenRest(exp.car, cframe, env, globals);
                
            } 
            else {
                
                #line 1861 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        /// <summary>
        /// Runs the VisibilityModifiers search on exp and, for each resulting frame, binds
        /// Modifiers to exp itself through label 1 (state {exp, env, globals}).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1630 "op_return.scm"
Zenletia.Kablok.Runtime.evaluator.streams.Flowable expFilter57 = null;
            
            #line 1631 "op_return.scm"
            expFilter57 = this.EvaluateSegmentAtom(exp, cframe, env, globals);
            
            #line 1632 "op_return.scm"
            return expFilter57.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
            
        }
        
        /// <summary>
        /// Continuation for label 1; it adds Modifiers last so apply can read closure 0's result
        /// with a single lookup.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1634 "op_return.scm"
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            
            #line 1635 "op_return.scm"
            return cframe;
            
        }
        
        /// <summary>
        /// As in EvaluateSegment, only a SegmentAtom is searched; anything else yields the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1663 "op_return.scm"
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                
                #line 1664 "op_return.scm"
                return this.EvaluateSegmentElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
                
            } 
            else {
                
                #line 1665 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1677 "op_return.scm"
            return this.InterleaveSegmentElements(exp, exp, cframe, env, globals);
            
        }
        
        /// <summary>
        /// The same scan as InterleaveElements, except that the element test is AMHelper.isType
        /// against VisibilityModifiers instead of equality with Mod1, and the retry promise uses
        /// label 0. Example: in segment (p q r) where only q has that type, the result is S1 = (p)
        /// and S2 = (r); the promise then scans r and finds nothing. Every passing element produces
        /// its own frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1746 "op_return.scm"
            // Frame from before S1 is bound; label 0 resumes from it so each resumed search adds a
            // single S1 binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fragmentFrame64 = cframe;
            
            #line 1746 "op_return.scm"
Zenletia.Kablok.Runtime.evaluator.streams.Flowable fragmentSubstitutions58 = null;
            
            #line 1747 "op_return.scm"
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg53 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            
            #line 1748 "op_return.scm"
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg53))));
            
            #line 1748 "op_return.scm"
            while (!((object)(exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                
                #line 1752 "op_return.scm"
                bool test125 = ((object)(fragmentSubstitutions58 = this.MatchLeadingType(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                
                #line 1752 "op_return.scm"
                if (test125) {
                    
                    #line 1753 "op_return.scm"
                    // The promise is forced only when the consumer reads past this match. The
                    // state order {exp, iseg, fragmentFrame64, env, globals} is what case 0 casts
                    // back.
                    return fragmentSubstitutions58.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, iseg, fragmentFrame64, env, globals }));
                    
                }
                
                #line 1754 "op_return.scm"
                exp = exp.cdr;
                
                #line 1755 "op_return.scm"
                // Extends the S1 atom already bound in cframe so that it covers the element just
                // skipped.
                seg53.setEnd(exp);
                
            }
            
            #line 1759 "op_return.scm"
            // exp is nil here, and MatchLeadingType returns the empty stream for nil, so a segment
            // with no element of the required type yields no frames.
            return this.MatchLeadingType(exp, cframe, env, globals);
            
        }
        
        /// <summary>
        /// Requires a non-empty list whose head AMHelper.isType reports as VisibilityModifiers. The
        /// head is consumed and the remainder is bound to S2 by BindTypedSegment. An empty list, or
        /// a head of another type, yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1712 "op_return.scm"
            if (!((object)(exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                
                #line 1713 "op_return.scm"
                // isType is given env and globals rather than cframe, so the type test depends on
                // the calling environment and not on bindings made during this match.
                bool expVarBool69 = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(WellKnownSymbols.VisibilityModifiers, exp.car, env, globals);
                
                #line 1713 "op_return.scm"
                if (!(expVarBool69)) {
                    
                    #line 1713 "op_return.scm"
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    
                }
                
                #line 1713 "op_return.scm"
                exp = exp.cdr;
                
            }
            else {
                
                #line 1713 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
            #line 1714 "op_return.scm"
            return BindTypedSegment(exp, exp, cframe, env, globals);
            
        }
        
        /// <summary>
        /// Binds S2 to the tail running from exp to nil and returns the frame as the one-result
        /// stream; an element matched at the end of the list gives an empty S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1724 "op_return.scm"
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg54 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            
            #line 1725 "op_return.scm"
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg54))));
            
        }
        
        /// <summary>
        /// PublicModifier functor check for closure 0's first argument; a null helper result means
        /// no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1444 "op_return.scm"
            if (((object)(exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(WellKnownSymbols.PublicModifier)))))) != null)) {
                
                #line 1445 "op_return.scm"
                return this.ReturnFrameWhenEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                
            } 
            else {
                
                #line 1446 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        /// <summary>
        /// Returns the frame only when the checked form's cdr is nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameWhenEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 1475 "op_return.scm"
            if (((object)(exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                
                #line 1476 "op_return.scm"
                return cframe;
                
            } 
            else {
                
                #line 1477 "op_return.scm"
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            }
            
        }
        
        /// <summary>
        /// Reads the Modifiers value for closure 0 after its frame has been adjoined to the
        /// environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupCurrentValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 5745 "op_return.scm"
            return env.lookupVariable(WellKnownSymbols.Modifiers);
            
        }
        
        /// <summary>
        /// Resumes the step named by label when a stream calls one of the GenericInternalFunction
        /// or GenericPromise objects built in this class. arg is the stream element (cases 14 and 0
        /// do not read it), and state holds the captured values in the order the creating call
        /// listed them. Labels 16, 13, 9 and 3 finish apply for closures 3, 2, 1 and 0; the
        /// remaining labels continue a matcher.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            
            #line 3167 "op_return.scm"
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flt = null;
            
            #line 3167 "op_return.scm"
            switch (label) {
                
                #line 3167 "op_return.scm"
                case 16:
                    
                    #line 3171 "op_return.scm"
                    // The head of arg is cast to Frame and adjoined to the captured environment.
                    // The result is stored in the static InternalFunction.addjoinresult field,
                    // which every writer of that field shares, and is read immediately on the next
                    // line.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    
                    #line 3172 "op_return.scm"
                    flt = this.LookupVariableValue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 15:
                    
                    #line 2831 "op_return.scm"
                    // Label 15: arg is a frame produced by the Mod1 segment search, and state is
                    // {segment, env, globals} from ApplyToFrame.
                    flt = this.BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 14:
                    
                    #line 2759 "op_return.scm"
                    // Resumes the Mod1 search one position past the element that just matched.
                    // state[0] is that position, so .cdr skips it, and state[2] is the frame from
                    // before S1 was bound.
                    flt = this.InterleaveElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 13:
                    
                    #line 2873 "op_return.scm"
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    
                    #line 2874 "op_return.scm"
                    flt = this.LookupValue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 12:
                    
                    #line 2865 "op_return.scm"
                    flt = this.BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 11:
                    
                    #line 2862 "op_return.scm"
                    // Label 11 evaluates ProcessingSubBody with the frame arg adjoined to the
                    // environment and turns the result into a filter on arg. An empty result keeps
                    // nothing. A multi-valued stream is flatmapped with label 10, keeping arg once
                    // per non-FALSE value. A single value keeps arg unless it is FALSE.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable expFilter72 = this.LookupRestVariable(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg)))), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    
                    #line 2863 "op_return.scm"
                    bool test127 = ((object)(expFilter72) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    
                    #line 2863 "op_return.scm"
                    if (!(test127)) {
                        
                        #line 2864 "op_return.scm"
                        flt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
                    } 
                    else {
                        
                        #line 2863 "op_return.scm"
                        bool test128 = expFilter72.isSingletonStream();
                        
                        #line 2863 "op_return.scm"
                        if (!(test128)) {
                            
                            #line 2863 "op_return.scm"
                            // State {arg} lets label 10 return this same frame for each non-FALSE
                            // value.
                            flt = expFilter72.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { arg }));
                            
                        } 
                        else {
                            
                            #line 2863 "op_return.scm"
                            // Identity test against the FALSE instance; any other single value,
                            // not only TRUE, keeps the frame.
                            bool test129 = ((object)(expFilter72) != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                            
                            #line 2863 "op_return.scm"
                            if (!(test129)) {
                                
                                #line 2863 "op_return.scm"
                                flt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                
                            } 
                            else {
                                
                                #line 2863 "op_return.scm"
                                // Returns the frame directly, skipping the break and the shared
                                // return of flt at the end of the method.
                                return arg;
                                
                            }
                            
                        }
                        
                    }
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 10:
                    
                    #line 2870 "op_return.scm"
                    // Per-value half of the filter: a non-FALSE value yields the saved frame from
                    // state[0], and FALSE yields nothing. A stream (TRUE FALSE TRUE) therefore
                    // keeps the frame twice.
                    flt = ((((object)(arg) != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0])) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))));
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 9:
                    
                    #line 2867 "op_return.scm"
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    
                    #line 2868 "op_return.scm"
                    flt = this.LookupFrameValue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 8:
                    
                    #line 1980 "op_return.scm"
                    flt = this.BindSingleValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 7:
                    
                    #line 1977 "op_return.scm"
                    // The same filter as label 11, but the condition comes from
                    // EvaluateAlternativeBranch, so each ProcessingSubBody value has already been
                    // refined by EvaluateIf. Label 6 is the per-value step.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable expFilter78 = this.EvaluateAlternativeBranch(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg)))), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    
                    #line 1978 "op_return.scm"
                    bool test132 = ((object)(expFilter78) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    
                    #line 1978 "op_return.scm"
                    if (!(test132)) {
                        
                        #line 1979 "op_return.scm"
                        flt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
                    } 
                    else {
                        
                        #line 1978 "op_return.scm"
                        bool test133 = expFilter78.isSingletonStream();
                        
                        #line 1978 "op_return.scm"
                        if (!(test133)) {
                            
                            #line 1978 "op_return.scm"
                            flt = expFilter78.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { arg }));
                            
                        } 
                        else {
                            
                            #line 1978 "op_return.scm"
                            bool test134 = ((object)(expFilter78) != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                            
                            #line 1978 "op_return.scm"
                            if (!(test134)) {
                                
                                #line 1978 "op_return.scm"
                                flt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                
                            } 
                            else {
                                
                                #line 1978 "op_return.scm"
                                return arg;
                                
                            }
                            
                        }
                        
                    }
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 6:
                    
                    #line 1985 "op_return.scm"
                    // Same per-value step as label 10, used for closure 1's condition.
                    flt = ((((object)(arg) != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0])) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))));
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 5:
                    
                    #line 1982 "op_return.scm"
                    // Label 5 refines each ProcessingSubBody value for closure 1; state is {env,
                    // globals} from EvaluateAlternativeBranch.
                    flt = this.EvaluateIf(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 4:
                    
                    #line 1981 "op_return.scm"
                    // Label 4 applies the symbolic check to each result of EvaluateIf.
                    flt = this.EvaluateConstantCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 3:
                    
                    #line 1860 "op_return.scm"
                    // Closure 0's CallXOperator path: each match frame is adjoined here before
                    // Modifiers is looked up.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    
                    #line 1861 "op_return.scm"
                    flt = this.LookupCurrentValue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 2:
                    
                    #line 1854 "op_return.scm"
                    // Label 2: state[0] is the argument list after the PublicModifier form, and
                    // arg is the frame that passed that check.
                    flt = this.EvaluateSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 1:
                    
                    #line 1633 "op_return.scm"
                    flt = this.BindExpressionValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 0:
                    
                    #line 1755 "op_return.scm"
                    // Resumes the VisibilityModifiers search one position past the last match,
                    // starting from the frame that has no S1.
                    flt = this.InterleaveSegmentElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    
                    #line 3167 "op_return.scm"
                    break;
                    
            }
            
            #line 3167 "op_return.scm"
            return flt;
            
        }
        /// <summary>
        /// Chooses which matcher apply runs. 0 is the PublicModifier form plus a visibility-typed
        /// segment; 1 is the SharedModifier form with the EvaluateIf condition; 2 is the
        /// ReadOnlyModifier form with the ProcessingSubBody condition; 3 is a value plus a segment
        /// searched for that value. The constructor sets it and getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Passes env to the base ClosureAtom, and apply and call read it back as this.env. globals
        /// is not stored; the matchers use the globals passed to each apply call.
        /// </summary>
        public ExpressionStreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
                base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Runs the matcher for closureid against args and this.env. On success, if exp is the
        /// CallXOperator symbol, every result frame goes through the matching lookup label, giving
        /// one Modifiers value per match; for any other exp only the first frame is used. When the
        /// matcher yields nothing, CallXOperator gives the empty stream, a SymbolAtom exp is
        /// returned unchanged, and any other exp throws OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            #line 3167 "op_return.scm"
Zenletia.Kablok.Runtime.evaluator.streams.Flowable incrTestCaseResult = null;
            
            #line 3167 "op_return.scm"
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flt132 = null;
            
            #line 3167 "op_return.scm"
            // One flag reused for each successive test below; its meaning changes at each
            // assignment.
            bool test117;
            
            #line 3167 "op_return.scm"
            switch (this.closureid) {
                
                #line 3167 "op_return.scm"
                case 3:
                    
                    #line 1994 "op_return.scm"
                    // Closure 3: the Mod1 value and segment search, with Modifiers read through
                    // LookupVariableValue or label 16.
                    flt132 = this.EvaluateWithFirstBinding(args, this.env, globals);
                    
                    #line 1995 "op_return.scm"
                    test117 = ((object)(flt132) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    
                    #line 1995 "op_return.scm"
                    if (test117) {
                        
                        #line 1997 "op_return.scm"
                        // test117 now means exp is not CallXOperator. The false branch therefore
                        // handles CallXOperator, and the true branch handles every other exp.
                        test117 = ((object)(exp) != (object)WellKnownSymbols.CallXOperator);
                        
                        #line 1997 "op_return.scm"
                        if (!(test117)) {
                            
                            #line 2000 "op_return.scm"
                            // Maps every match frame through label 16, so each match contributes
                            // its own Modifiers value to the result stream.
                            incrTestCaseResult = flt132.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] { globals }));
                            
                        } 
                        else {
                            
                            #line 1998 "op_return.scm"
                            // Only the head frame of the match stream is adjoined; any later
                            // matches are ignored for an ordinary call.
                            incrTestCaseResult = this.LookupVariableValue(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(flt132.getHead())))), globals);
                            
                        }
                        
                    } 
                    else {
                        
                        #line 1996 "op_return.scm"
                        // The fallback block after the switch replaces this value, because it
                        // takes over whenever flt132 is empty.
                        incrTestCaseResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
                    }
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 2:
                    
                    #line 1874 "op_return.scm"
                    // Closure 2: the ReadOnlyModifier form gated on ProcessingSubBody, with
                    // results read through LookupValue or label 13; the branch structure is the
                    // same as case 3.
                    flt132 = this.EvaluateSequence(args, this.env, globals);
                    
                    #line 1875 "op_return.scm"
                    test117 = ((object)(flt132) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    
                    #line 1875 "op_return.scm"
                    if (test117) {
                        
                        #line 1877 "op_return.scm"
                        test117 = ((object)(exp) != (object)WellKnownSymbols.CallXOperator);
                        
                        #line 1877 "op_return.scm"
                        if (!(test117)) {
                            
                            #line 1880 "op_return.scm"
                            incrTestCaseResult = flt132.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { globals }));
                            
                        } 
                        else {
                            
                            #line 1878 "op_return.scm"
                            incrTestCaseResult = this.LookupValue(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(flt132.getHead())))), globals);
                            
                        }
                        
                    } 
                    else {
                        
                        #line 1876 "op_return.scm"
                        incrTestCaseResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
                    }
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 1:
                    
                    #line 1947 "op_return.scm"
                    // Closure 1: the SharedModifier form gated on the EvaluateIf condition, with
                    // results read through LookupFrameValue or label 9.
                    flt132 = this.EvaluateConditionalBranches(args, this.env, globals);
                    
                    #line 1948 "op_return.scm"
                    test117 = ((object)(flt132) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    
                    #line 1948 "op_return.scm"
                    if (test117) {
                        
                        #line 1950 "op_return.scm"
                        test117 = ((object)(exp) != (object)WellKnownSymbols.CallXOperator);
                        
                        #line 1950 "op_return.scm"
                        if (!(test117)) {
                            
                            #line 1953 "op_return.scm"
                            incrTestCaseResult = flt132.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { globals }));
                            
                        } 
                        else {
                            
                            #line 1951 "op_return.scm"
                            incrTestCaseResult = this.LookupFrameValue(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(flt132.getHead())))), globals);
                            
                        }
                        
                    } 
                    else {
                        
                        #line 1949 "op_return.scm"
                        incrTestCaseResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
                    }
                    
                    #line 3167 "op_return.scm"
                    break;
                    
                #line 3167 "op_return.scm"
                case 0:
                    
                    #line 1823 "op_return.scm"
                    // Closure 0: the PublicModifier form plus the visibility-typed segment, with
                    // results read through LookupCurrentValue or label 3.
                    flt132 = this.EvaluateFirstThenRest(args, this.env, globals);
                    
                    #line 1824 "op_return.scm"
                    test117 = ((object)(flt132) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    
                    #line 1824 "op_return.scm"
                    if (test117) {
                        
                        #line 1826 "op_return.scm"
                        test117 = ((object)(exp) != (object)WellKnownSymbols.CallXOperator);
                        
                        #line 1826 "op_return.scm"
                        if (!(test117)) {
                            
                            #line 1829 "op_return.scm"
                            incrTestCaseResult = flt132.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                            
                        } 
                        else {
                            
                            #line 1827 "op_return.scm"
                            incrTestCaseResult = this.LookupCurrentValue(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(flt132.getHead())))), globals);
                            
                        }
                        
                    } 
                    else {
                        
                        #line 1825 "op_return.scm"
                        incrTestCaseResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
                    }
                    
                    #line 3167 "op_return.scm"
                    break;
                    
            }
            
            #line 2001 "op_return.scm"
            // Failure handling shared by all four cases, based on the flt132 value left by the
            // switch.
            test117 = ((object)(flt132) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            
            #line 2001 "op_return.scm"
            if (!(test117)) {
                
                #line 2005 "op_return.scm"
                test117 = ((object)(exp) != (object)WellKnownSymbols.CallXOperator);
                
                #line 2005 "op_return.scm"
                if (!(test117)) {
                    
                    #line 2006 "op_return.scm"
                    // With CallXOperator, a failed match is simply an empty result stream.
                    incrTestCaseResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    
                } 
                else {
                    
                    #line 2008 "op_return.scm"
                    test117 = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    
                    #line 2008 "op_return.scm"
                    if (test117) {
                        
                        #line 2009 "op_return.scm"
                        // For an ordinary call that no pattern matched, a symbol exp is returned
                        // as itself as the result.
                        incrTestCaseResult = exp;
                        
                    } 
                    else {
                        
                        #line 2011 "op_return.scm"
                        // Any other unmatched exp, such as a compound, is rejected with an
                        // exception that carries exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                        
                    }
                    
                }
                
            }
            
            #line 3167 "op_return.scm"
            return incrTestCaseResult;
            
        }
        /// <summary>
        /// Builds a copy bound to another environment, keeping closureid so the copy runs the same
        /// matcher. Passing null for globals has no effect, because the constructor does not read
        /// that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            
            #line 3167 "op_return.scm"
            return new ExpressionStreamClosure(this.closureid, env, null);
            
        }
    }
}
