/*
 * Decides whether a single argument form matches one of four nested list patterns and, on a match,
 * calls looked-up runtime functions with the matched pieces. apply picks the pattern by closureid:
 * 3 for an If form, 2 for an AssignCompound-or-Set head followed by Id and CallExplicit forms, 1
 * for a longer form ending in a Call with Dot and ParamList parts, and 0 for any single argument.
 * Each matcher threads a Frame of symbol bindings through chained steps and returns the empty
 * stream on a mismatch. Steps that may yield several frames continue through flatmap or interleave
 * with an integer label and a state array, which call decodes back into the next method. The first
 * frame, or every frame when exp is Symbols.CallxOperator, is adjoined onto env, and a body method
 * reads the bindings with lookupVariable.
 */
using System;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq {
    
    
    /// <summary>
    /// The only state this class adds is closureid, declared at the end of the class; the
    /// environment goes to the ClosureAtom base.
    /// </summary>
    [System.Serializable]
    public class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// The globals parameter is not stored, which is why getcopy can pass null for it. cid
        /// chooses which of the four pattern-and-body pairs apply runs.
        /// </summary>
        public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            // apply switches on this value; only the values 0 to 3 have a case there.
            this.closureid = cid;
        }
        
        /// <summary>
        /// Entry matcher for closureid 3. The argument list must hold exactly one element, and that
        /// element is matched against an If form starting from the empty PairFrame.nil. For
        /// example, args (x) goes on to SolveFormula with x, while () or (x y) gives the empty
        /// stream at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Root frame for this match; every binding made while matching is added on top of it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fxv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Rejects both an empty list and a list with a second element, so exactly one argument
            // is accepted.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // Only the first and sole argument is matched.
                return this.SolveFormula(exp.car, fxv, env, globals);
            }
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression must accept exp as a form headed by Symbols.If. A non-null
        /// result replaces exp and is used as a Compound whose cdr holds the If operands; those
        /// operands go to SolveGoals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFormula(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The assignment inside the test reuses exp, so the cast below works on the checked
            // value, not on the raw argument.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.If)) != null) {
                return this.SolveGoals((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the segment scan with the segment start and the cursor both at the head of the
        /// operand list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.SolveSegmentGoals(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Consumes, from the cursor exp, every leading element that SolveTerm accepts (a LineIf
        /// form with no operands) into a segment bound to Symbols.IsLineIf, then hands the rest of
        /// the list to BindTwoArguments. The scan never retries with a shorter segment: the first
        /// rejected element must be the Condition. For example, for operands (L L c s e1 e2), where
        /// each L is an empty LineIf form, the segment covers both L forms, Condition is c,
        /// Statement is s and ElseIfPairs covers (e1 e2).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSegmentGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            // Terms are solved against this frame, which lacks the IsLineIf binding added below;
            // cframe keeps that binding for the final steps.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedcframe = cframe;
            // The segment begins at iseg and ends at the cursor; when the two are equal it holds
            // no elements yet.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom lastpair = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The segment atom is bound only once, here. Later growth is made by changing that
            // same atom with setEnd, so the binding follows the scan without a new frame.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsLineIf, lastpair));
            // If the whole list is consumed by the segment, the loop ends with exp at nil.
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // An empty-stream result means the element is not a bare LineIf form, which ends
                // the segment.
                if ((matchresult = this.SolveTerm(exp.car, savedcframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // The cursor moves past the accepted element before either branch, so both the
                    // continuation state and setEnd see the new position.
                    exp = exp.cdr;
                    // A result that is not a single solution cannot be followed in this loop, so
                    // the rest of the scan is handed to a stream continuation instead.
                    if (matchresult.isSingletonStream() == false) {
                        // Label 16 makes call run SolveSegmentGoals again with state exp, iseg,
                        // env and globals and each produced frame as cframe. Because that call
                        // starts a new segment atom at iseg with end exp, the segment still covers
                        // everything consumed so far.
                        return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] {
                                        exp,
                                        iseg,
                                        env,
                                        globals}));
                    }
                    else {
                        // For a single solution the head of the stream is the frame to carry on
                        // with.
                        savedcframe = (matchresult.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
                        // Extends the bound segment to just before the new cursor, for example
                        // from empty to one element after the first accepted LineIf.
                        lastpair.setEnd(exp);
                        // Continues with the next element of the operand list.
                        continue;
                    }
                }
                else {
                    // The first element that is not a bare LineIf form starts the Condition,
                    // Statement and ElseIfPairs part.
                    return this.BindTwoArguments(exp, cframe, env, globals);
                }
            }
            // Reached only when every operand was taken by the segment; exp is nil, so
            // BindTwoArguments returns the empty stream because a Condition is required.
            return this.BindTwoArguments(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// A term is matched only by the LineIf functor check; there is no other alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.SolveFunctorTerm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the first remaining element to Symbols.Condition and the second to
        /// Symbols.Statement, then binds whatever follows to ElseIfPairs. A list with fewer than
        /// two elements gives the empty stream. For example, (c s) binds Condition c, Statement s
        /// and an empty ElseIfPairs segment, while (c) fails at the second check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Each addBinding result is assigned back to cframe, so the next binding is added
                // on top of this one.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Condition, exp.car));
                // Moves to the second element before it is checked.
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A missing Statement rejects the whole match, even though a Condition was already
            // bound.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Statement, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remaining list, possibly nil, is passed as both the segment start and the
            // cursor.
            return this.BindRemainingSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Symbols.ElseIfPairs to a segment from exp to the end of the list (nil), so it
        /// holds every remaining element, or none when exp is nil. The new frame is itself the
        /// single-solution result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ElseIfPairs, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// The element must be a form headed by Symbols.LineIf; its operand list is then checked by
        /// RequireEmptyTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFunctorTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.LineIf)) != null) {
                return this.RequireEmptyTail((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds, with the frame unchanged as its single solution, only when the LineIf form has
        /// no operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for closureid 3, run in env with the match frame adjoined. It first applies
        /// PpinfoCheckUcPropertiesMaps to a one-element list holding the Statement binding and
        /// forces all of its solutions, discarding them. It then returns the result of applying
        /// PpinfoCheckUcPropertiesMapsElseifs to ElseIfPairs. Statement is wrapped with crossCons
        /// as one argument, while ElseIfPairs goes through crossAppend onto nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            (env.lookupVariable(Symbols.PpinfoCheckUcPropertiesMaps).apply((env.lookupVariable(Symbols.Statement).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        , null, globals)).forceAllSolutions();
            return (env.lookupVariable(Symbols.PpinfoCheckUcPropertiesMapsElseifs).apply((env.lookupVariable(Symbols.ElseIfPairs).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        , null, globals));
        }
        
        /// <summary>
        /// Entry matcher for closureid 2. Like SolveQuery it accepts exactly one argument and
        /// starts from the empty PairFrame.nil, but then checks it with SolveExpression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fxv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return this.SolveExpression(exp.car, fxv, env, globals);
            }
        }
        
        /// <summary>
        /// wfeCheckExpression takes no functor symbol here; the checked value is passed whole to
        /// SolveAllGoals, so its first element is matched as data, not skipped as a functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return this.SolveAllGoals((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first element with SolveWithContinuation, which accepts AssignCompound or
        /// Set and binds it to Functor. For each resulting frame, label 14 makes call run
        /// SolveOrderedGoals on the rest of the list. An empty list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAllGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.SolveWithContinuation(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the second element of the closureid 2 form as an Id form with one operand, bound
        /// to PropName. For each frame, label 13 makes call run SolveSingleFunctor on the elements
        /// after it. With the previous steps, the full accepted shape is (head (Id p) (CallExplicit
        /// t)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveOrderedGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.SolveOperandTerm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The list left after the Id form must hold exactly one element; none, or two or more,
        /// rejects the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // The sole remaining element must be a CallExplicit form.
                return this.SolveFunctorCall(exp.car, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Checks for a form headed by Symbols.CallExplicit and passes its operand list to
        /// BindOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallExplicit)) != null) {
                return this.BindOperand((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Symbols.CallTag to the single operand of the CallExplicit form. A form with no
        /// operand or with two or more gives the empty stream. For example, (CallExplicit t) binds
        /// CallTag to t.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CallTag, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks for a form headed by Symbols.Id and passes its operands to BindFirstOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveOperandTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Id)) != null) {
                return this.BindFirstOperand((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Symbols.PropName to the single operand of the Id form; any other operand count
        /// rejects the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.PropName, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Solves the head element against its two allowed atoms and then, through label 12, binds
        /// Functor to the head element itself in each resulting frame. The element, not the symbol
        /// it was compared with, is what gets bound, so a typed expression keeps its type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveWithContinuation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Holds the stream of frames from the atom check before the Functor binding is added.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mxlifier = null;
            mxlifier = this.SolveInterleaved(exp, cframe, env, globals);
            return mxlifier.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {
                            exp,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// Binds Symbols.Functor to the matched head element; BuildOptimizedQuery later reads it to
        /// form the Eval call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Functor, exp));
            return cframe;
        }
        
        /// <summary>
        /// Tries the head element as AssignCompound first and defers the Set test in a
        /// GenericPromise with label 11, combining both with interleave. Any frame either test
        /// yields is kept in the stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Captured for the deferred test so that the Set alternative starts from the same
            // frame as the AssignCompound alternative.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_noeval = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable leftparthesis = null;
            leftparthesis = this.RequireTrueAtom(exp, cframe, env, globals);
            return leftparthesis.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] {
                            exp,
                            frame_noeval,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// Accepts exp when it equals Symbols.Set, or when it is a typed expression whose inner
        /// expression equals Symbols.Set. On success the frame is returned unchanged as the single
        /// solution; no binding is made.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireMatchAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(Symbols.Set)
                        || (exp.typedExpressionp()
                            && exp.getExpression().equalp(Symbols.Set)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as RequireMatchAtom but against Symbols.AssignCompound; this is the
        /// alternative SolveInterleaved tries first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireTrueAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(Symbols.AssignCompound)
                        || (exp.typedExpressionp()
                            && exp.getExpression().equalp(Symbols.AssignCompound)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for closureid 2, run in env with the match frame adjoined. It applies Eval to the
        /// two-element list (Functor, env.optimize()) and applies the returned value to a
        /// two-element list: the result of applying Id to (PropName), followed by CallTag. That
        /// result, wrapped in a one-element list, is passed to PpinfoCheckUcPropertiesMaps, whose
        /// result is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOptimizedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(Symbols.PpinfoCheckUcPropertiesMaps).apply(env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons((env.optimize() as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        , null, globals).apply(env.lookupVariable(Symbols.Id).apply((env.lookupVariable(Symbols.PropName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                            , null, globals).crossCons((env.lookupVariable(Symbols.CallTag).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                            , null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    , null, globals));
        }
        
        /// <summary>
        /// Entry matcher for closureid 1. It accepts exactly one argument, starts from the empty
        /// PairFrame.nil and checks the argument with ParseCheckedClause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartParse(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fxv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return this.ParseCheckedClause(exp.car, fxv, env, globals);
            }
        }
        
        /// <summary>
        /// As in SolveExpression, no functor is required and the checked value is passed whole, so
        /// its first element is matched by ParseClauseChain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseCheckedClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return this.ParseClauseChain((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first element against AssignCompound or Set through SolveWithPromise,
        /// without binding it. For each frame, label 9 makes call run SolveTwoPart on the remaining
        /// elements. An empty list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseClauseChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.SolveWithPromise(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Handles the element after the head. ResolveExpression requires an Id form and binds
        /// PropName and PropertyId. Label 3 then keeps a frame only when the RunExecuting check
        /// does not return FALSE, and label 8 passes each kept frame to ParseHeadGoal with the
        /// elements after it. The check runs after the bindings because RunExecuting reads
        /// PropertyId from the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveTwoPart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The two flatmaps are chained, so the filter in label 3 runs before ParseHeadGoal
                // sees any frame.
                return this.ResolveExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                                env,
                                globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one element must follow the Id form; otherwise the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseHeadGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return this.ParseFunctorGoal(exp.car, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// The last element must be a form headed by Symbols.Call; its operands go to
        /// ParseGoalList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFunctorGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Call)) != null) {
                return this.ParseGoalList((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first Call operand must be a Dot form (see ParseBinaryGoal). For each resulting
        /// frame, label 7 makes call run ParseNestedGoals on the operands after it. A Call form
        /// with no operands gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.ParseBinaryGoal(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The next Call operand must be a ParamList form. For each frame it yields, label 6 makes
        /// call run CollectSegment on the Call operands after the ParamList. No operand here gives
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseNestedGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.ParseNamedGoal(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes the remaining Call operands as both the segment start and the cursor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.AppendSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Symbols.IsStatement to a segment from exp to the end of the list, so it holds
        /// every Call operand after the ParamList form, possibly none. The new frame is the single
        /// solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsStatement, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Checks for a form headed by Symbols.ParamList and passes its operands to
        /// ParseRemainingGoals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseNamedGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamList)) != null) {
                return this.ParseRemainingGoals((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds DesignName to the first ParamList operand and filters that frame with
        /// FilterMatchResult. For each surviving frame, label 5 makes call run CollectRemaining on
        /// the other ParamList operands. An empty ParamList gives the empty stream. For example,
        /// (ParamList d p1 p2) binds DesignName d and, if d passes, ParamSymbol to (p1 p2).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseRemainingGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.FilterMatchResult(this.BindFirstTerm(exp.car, cframe, env, globals)
                        , env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes the remaining ParamList operands as both the segment start and the cursor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.AppendRemainingBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Symbols.ParamSymbol to a segment from exp to the end of the list, covering every
        /// ParamList operand after the first, possibly none.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendRemainingBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ParamSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Keeps the candidate frame only if CheckNotDuplicate, evaluated in env with that frame
        /// adjoined, yields a value other than FALSE. The candidate is cast straight to a Frame,
        /// which holds for the BindFirstTerm result that ParseRemainingGoals passes in. A value
        /// stream with more than one solution is handled through label 4 and yields the frame once
        /// for each non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable conditemp;
            // An already empty candidate is returned at once, so CheckNotDuplicate never runs
            // without a frame.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            conditemp = null;
            // Adjoining the frame makes DesignName visible to lookupVariable; PropName comes from
            // the same frame, bound earlier by BindSegmentHead.
            conditemp = this.CheckNotDuplicate(env.adjoin((matchresult as Zenletia.Kablok.Runtime.evaluator.environments.Frame)), globals);
            // An empty check result stays empty, so the candidate is dropped.
            if (conditemp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                conditemp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // With more than one value, label 4 makes call return the candidate frame from
                // state[0] for each value that is not FALSE.
                if (conditemp.isSingletonStream() == false) {
                    return conditemp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                                    matchresult}));
                }
                else {
                    // A single value other than FALSE, such as TRUE, lets the candidate through
                    // unchanged.
                    if (conditemp != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        conditemp = matchresult;
                    }
                    else {
                        conditemp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
            }
            return conditemp;
        }
        
        /// <summary>
        /// Returns TRUE only when IsStringQuery of DesignName is not FALSE and IsEqual of
        /// DesignName and PropName is FALSE. Every other case returns FALSE. Only the head of each
        /// call's result is compared. For example, a DesignName that passes IsStringQuery and
        /// equals PropName gives FALSE, so FilterMatchResult drops that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotDuplicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((env.lookupVariable(Symbols.IsStringQuery).apply(env.lookupVariable(Symbols.DesignName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                , null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                // Reached only after the IsStringQuery check passed; a DesignName equal to
                // PropName is rejected.
                if ((env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.DesignName).crossCons(env.lookupVariable(Symbols.PropName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                , null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    // FALSE is returned as a one-value Flowable, which FilterMatchResult treats as
                    // a rejecting singleton.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable conscqn = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    return conscqn;
                }
                else {
                    // Different names accept the candidate.
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
            }
            else {
                // A DesignName that fails IsStringQuery is rejected without comparing it to
                // PropName.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Binds Symbols.DesignName to the first ParamList operand and returns the frame as a
        /// single solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DesignName, exp));
            return cframe;
        }
        
        /// <summary>
        /// Checks for a form headed by Symbols.Dot and passes its operands to ParseBinaryOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseBinaryGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Dot)) != null) {
                return this.ParseBinaryOperands((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A Dot form must have exactly two operands. The first is bound to Symbols.Propbag, and
        /// the second must be an Id form checked by ParseOperand. For example, (Dot b (Id k)) binds
        /// Propbag b and succeeds only if k equals Constants.m204842.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseBinaryOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Propbag is bound before the second operand is checked; if that check fails, the
                // whole frame is discarded with the empty stream.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Propbag, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Requires exactly one more operand after the first.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return this.ParseOperand(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks for a form headed by Symbols.Id and passes its operands to CheckOperandSimple.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Id)) != null) {
                return this.CheckOperandSimple((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds with the frame unchanged only when the Id form has exactly one operand and it
        /// equals Constants.m204842. Nothing is bound, because the operand is fixed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOperandSimple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        || (exp.car.equalp(Constants.m204842) == false))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        /// <summary>
        /// Guard used by label 3. It builds a callable from Symbols.GetCompleteName and the
        /// SymbolTable value through MUtils.the_sexecuting, and applies it to a one-element list
        /// holding PropertyId. It then applies IsARealProperty to a one-element list holding that
        /// result and returns the resulting stream for label 3 to test against FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunExecuting(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(Symbols.IsARealProperty).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName
                            , env.lookupVariable(Symbols.SymbolTable)).apply((env.lookupVariable(Symbols.PropertyId).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                            , null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    , null, globals));
        }
        
        /// <summary>
        /// Delegates to ResolveWithContinuation; it is the only way SolveTwoPart reaches the Id
        /// check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.ResolveWithContinuation(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the element as an Id form, which binds PropName to its operand. Through label 1
        /// it also binds PropertyId to the whole element, so RunExecuting later receives the full
        /// Id form, not just its operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveWithContinuation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mxlifier = null;
            mxlifier = this.ParseExecutingGoal(exp, cframe, env, globals);
            return mxlifier.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                            exp,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// Binds Symbols.PropertyId to the whole matched element and returns the frame as a single
        /// solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.PropertyId, exp));
            return cframe;
        }
        
        /// <summary>
        /// Checks for a form headed by Symbols.Id and passes its operands to BindSegmentHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseExecutingGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Id)) != null) {
                return this.BindSegmentHead((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Symbols.PropName to the single operand of the Id form; a form with no operand or
        /// with several gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.PropName, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tries the element as AssignCompound first and defers the Set test in a GenericPromise
        /// with label 0, combining both with interleave. The current cframe goes into the promise
        /// state, so both tests start from the same frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable consFlowable = null;
            consFlowable = this.RequireAtomPair(exp, cframe, env, globals);
            return consFlowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {
                            exp,
                            cframe,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// Accepts Symbols.Set, directly or as the inner expression of a typed expression, and
        /// returns the frame unchanged. Label 0 reaches it as the deferred alternative for
        /// closureid 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireNilAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(Symbols.Set)
                        || (exp.typedExpressionp()
                            && exp.getExpression().equalp(Symbols.Set)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts Symbols.AssignCompound, directly or inside a typed expression; this is the first
        /// alternative SolveWithPromise tries.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireAtomPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(Symbols.AssignCompound)
                        || (exp.typedExpressionp()
                            && exp.getExpression().equalp(Symbols.AssignCompound)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for closureid 1, run in env with the match frame adjoined. It first applies Puthash
        /// to three arguments: the StringAppend of CurrentModuleName, Constants.z1203599 and
        /// PropName; the PpinfoUcPropertiesMappedVars value; and DesignName. It forces all of
        /// Puthash's solutions and discards them, and only then runs the returned call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            (env.lookupVariable(Symbols.Puthash).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.z1203599).crossCons(env.lookupVariable(Symbols.PropName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                , null, globals).crossCons(env.lookupVariable(Symbols.PpinfoUcPropertiesMappedVars).crossCons(env.lookupVariable(Symbols.DesignName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                    , null, globals)).forceAllSolutions();
            // Returns the result of applying PpinfoAddUcPropertiesMap to the StringAppend of
            // CurrentModuleName, Constants.z1203599 and DesignName, followed by PropName. The key
            // here is built from DesignName, whereas the Puthash key above is built from PropName.
            return (env.lookupVariable(Symbols.PpinfoAddUcPropertiesMap).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.z1203599).crossCons(env.lookupVariable(Symbols.DesignName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                                , null, globals).crossCons(env.lookupVariable(Symbols.PropName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    , null, globals));
        }
        
        /// <summary>
        /// Entry matcher for closureid 0. It succeeds with the empty frame when there is exactly
        /// one argument, whatever that argument is, and makes no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveEmptyGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fxv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // The empty frame is the single solution; apply adjoins it without adding any
                // variables.
                return fxv;
            }
        }
        
        /// <summary>
        /// Body for closureid 0. It ignores env and globals and always returns the empty list
        /// Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound list = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            return list;
        }
        
        /// <summary>
        /// Runs the continuation chosen by label with the values saved in state, in the order each
        /// creation site stored them. For most labels arg is the current frame. For labels 2 and 4
        /// it is a value from a guard stream, and for labels 0 and 11 it is not used, because the
        /// frame is in state. The result is the Flowable that continues the stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aloc = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mxlifier;
            switch (label) {
                case 17:
                // Labels 17, 15 and 10 come from apply's CallxOperator branches. Each adjoins the
                // head of arg onto env and stores the result in the static
                // InternalFunction.addjoinresult before the body reads it, so each such call
                // overwrites that field.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((arg.getHead()
                                    as Zenletia.Kablok.Runtime.evaluator.environments.Frame));
                // state[0] holds only globals, because apply saved nothing else for this label.
                aloc = this.FinishQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (state[0] as Zenletia.Kablok.Runtime.evaluator.Globals));
                break;
                case 16:
                // Continues the IsLineIf segment scan from SolveSegmentGoals, with arg as the new
                // starting frame.
                aloc = this.SolveSegmentGoals((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                        , (state[1] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                        , (arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        , (state[2] as Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                        , (state[3] as Zenletia.Kablok.Runtime.evaluator.Globals));
                break;
                case 15:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((arg.getHead()
                                    as Zenletia.Kablok.Runtime.evaluator.environments.Frame));
                // Runs the closureid 2 body for one match frame.
                aloc = this.BuildOptimizedQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (state[0] as Zenletia.Kablok.Runtime.evaluator.Globals));
                break;
                case 14:
                // Continues the closureid 2 match after the head element with the rest of the
                // list.
                aloc = this.SolveOrderedGoals((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                        , (arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        , (state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                        , (state[2] as Zenletia.Kablok.Runtime.evaluator.Globals));
                break;
                case 13:
                // Checks that exactly one CallExplicit form remains after the Id form.
                aloc = this.SolveSingleFunctor((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                        , (arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        , (state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                        , (state[2] as Zenletia.Kablok.Runtime.evaluator.Globals));
                break;
                case 12:
                // Binds Functor to the head element saved in state[0].
                aloc = this.BindItem((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        , (arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        , (state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                        , (state[2] as Zenletia.Kablok.Runtime.evaluator.Globals));
                break;
                case 11:
                // Runs the deferred Set test with the frame captured before the AssignCompound
                // test; arg is not used.
                aloc = this.RequireMatchAtom((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        , (state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        , (state[2] as Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                        , (state[3] as Zenletia.Kablok.Runtime.evaluator.Globals));
                break;
                case 10:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((arg.getHead()
                                    as Zenletia.Kablok.Runtime.evaluator.environments.Frame));
                // Runs the closureid 1 body for one match frame.
                aloc = this.AssertRelation(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (state[0] as Zenletia.Kablok.Runtime.evaluator.Globals));
                break;
                case 9:
                // Continues the closureid 1 match with the elements after its head.
                aloc = this.SolveTwoPart((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                        , (arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        , (state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                        , (state[2] as Zenletia.Kablok.Runtime.evaluator.Globals));
                break;
                case 8:
                // Matches the final Call form after the RunExecuting filter has passed the frame.
                aloc = this.ParseHeadGoal((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                        , (arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        , (state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                        , (state[2] as Zenletia.Kablok.Runtime.evaluator.Globals));
                break;
                case 7:
                // Continues with the Call operands after the Dot form.
                aloc = this.ParseNestedGoals((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                        , (arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        , (state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                        , (state[2] as Zenletia.Kablok.Runtime.evaluator.Globals));
                break;
                case 6:
                // Binds IsStatement to the Call operands after the ParamList form.
                aloc = this.CollectSegment((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                        , (arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        , (state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                        , (state[2] as Zenletia.Kablok.Runtime.evaluator.Globals));
                break;
                case 5:
                // Binds ParamSymbol to the ParamList operands after the first.
                aloc = this.CollectRemaining((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                        , (arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        , (state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                        , (state[2] as Zenletia.Kablok.Runtime.evaluator.Globals));
                break;
                case 4:
                // arg is one value from CheckNotDuplicate; anything but FALSE passes the candidate
                // frame saved in state[0].
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    aloc = (state[0] as Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                }
                else {
                    // Returning here skips the final return of aloc, with the same effect of
                    // giving the empty stream.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
                case 3:
                // Label 3 filters a frame from ResolveExpression by running RunExecuting in the
                // saved env with that frame adjoined. It follows the same three-way rule as
                // FilterMatchResult: empty drops the frame, several values go to label 2, and a
                // single value keeps the frame unless it is FALSE.
                mxlifier = null;
                mxlifier = this.RunExecuting((state[0] as Zenletia.Kablok.Runtime.evaluator.environments.Environment).adjoin((arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame))
                        , (state[1] as Zenletia.Kablok.Runtime.evaluator.Globals));
                if (mxlifier == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    aloc = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if (mxlifier.isSingletonStream() == false) {
                        // The frame is saved as state for label 2, which returns it once for each
                        // non-FALSE value.
                        return mxlifier.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                        arg}));
                    }
                    else {
                        if (mxlifier != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            // A single non-FALSE value keeps the frame, which is returned as the
                            // continuing solution.
                            return arg;
                        }
                        else {
                            aloc = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                }
                break;
                case 2:
                // arg is one value from RunExecuting; anything but FALSE passes the frame saved in
                // state[0].
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    aloc = (state[0] as Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
                case 1:
                // Binds PropertyId to the whole Id form saved in state[0].
                aloc = this.BindExpression((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        , (arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        , (state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                        , (state[2] as Zenletia.Kablok.Runtime.evaluator.Globals));
                break;
                case 0:
                // Runs the deferred Set test for closureid 1 with the frame stored when the
                // promise was made.
                aloc = this.RequireNilAtom((state[0] as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        , (state[1] as Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        , (state[2] as Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                        , (state[3] as Zenletia.Kablok.Runtime.evaluator.Globals));
                break;
            }
            return aloc;
        }
        
        /// <summary>
        /// Matches args with the entry matcher for closureid and, on success, runs its body. When
        /// exp is Symbols.CallxOperator the body runs for every match frame through a stream
        /// continuation. For any other exp only the first frame is used and the body runs at once.
        /// On no match, exp decides the result: the empty stream for CallxOperator, exp itself when
        /// it is a SymbolAtom, and otherwise an OutOfTheLanguageException. For example, closureid 0
        /// with args (a) returns nil, while args () with a symbol s returns s.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sexpr = null;
            // The closureid set in the constructor, or copied by getcopy, chooses the matcher and
            // body pair.
            switch (this.closureid) {
                case 3:
                // Matching runs before the mode check, so a failed match reaches the fallback
                // below in both modes.
                sexpr = this.SolveQuery(args, env, globals);
                if (sexpr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Outside CallxOperator mode only the head frame is used, even if the matcher
                    // could yield more.
                    if (exp != Symbols.CallxOperator) {
                        result = this.FinishQuery(env.adjoin((sexpr.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame))
                                , globals);
                    }
                    else {
                        // Label 17 runs FinishQuery once for each match frame; globals is the only
                        // value saved.
                        return sexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] {
                                        globals}));
                    }
                }
                break;
                case 2:
                sexpr = this.ParseFirstClause(args, env, globals);
                if (sexpr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp != Symbols.CallxOperator) {
                        // Runs BuildOptimizedQuery in env with the first match frame adjoined.
                        result = this.BuildOptimizedQuery(env.adjoin((sexpr.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame))
                                , globals);
                    }
                    else {
                        // Label 15 runs BuildOptimizedQuery for each match frame.
                        return sexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] {
                                        globals}));
                    }
                }
                break;
                case 1:
                sexpr = this.StartParse(args, env, globals);
                if (sexpr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp != Symbols.CallxOperator) {
                        // Runs AssertRelation, including its Puthash step, for the first match
                        // frame only.
                        result = this.AssertRelation(env.adjoin((sexpr.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame))
                                , globals);
                    }
                    else {
                        // Label 10 runs AssertRelation for each match frame, so the Puthash step
                        // repeats for each match.
                        return sexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {
                                        globals}));
                    }
                }
                break;
                case 0:
                // Closureid 0 has no CallxOperator branch, since its matcher yields only the one
                // empty frame.
                sexpr = this.SolveEmptyGoal(args, env, globals);
                if (sexpr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    result = this.ReturnNil(env.adjoin((sexpr.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame))
                            , globals);
                }
                break;
            }
            // Shared failure handling for the four matchers, reached when sexpr is the empty
            // stream.
            if (sexpr == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // In streaming mode a failed match just contributes no solutions.
                if (exp == Symbols.CallxOperator) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // A symbol given as exp becomes the result, so a failed match returns that
                    // symbol.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        result = exp;
                    }
                    else {
                        // Any other non-matching exp leaves the language this closure handles and
                        // is thrown, with exp carried by the exception.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Copies keep the same closureid but close over the given env, so the copy runs the same
        /// matcher and body pair against different variables.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new MatchClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Set by the constructor. apply reads it to choose among cases 0 to 3, and getcopy passes
        /// it on to the copy.
        /// </summary>
        public int closureid = 0;
    }
}
