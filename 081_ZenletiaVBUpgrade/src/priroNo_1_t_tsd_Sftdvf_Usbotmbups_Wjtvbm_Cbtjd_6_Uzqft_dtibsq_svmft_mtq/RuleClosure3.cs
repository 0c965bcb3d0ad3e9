/*
 * Matches an argument list against one of four shapes, chosen by closureid, and then runs a body
 * that calls functions looked up by symbol in an environment extended with the match bindings.
 * apply runs the matcher for the chosen shape, starting from an empty PairFrame, and gets back a
 * stream of frames. It then either adjoins the first frame to the closure's env and runs the body
 * once, or, when the caller passes SymbolCallXOperator, flatmaps every frame through the body.
 * Lazy steps of the match are captured as (this, integer label, state array) objects, and call
 * later dispatches on that label to resume the right method. Two static slots are written and read
 * on these paths: InternalFunction.addjoinresult, holding the adjoined environment, and the
 * AtomLiterals.CompoundSlot05 argument cache.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
    /// <summary>
    /// Instances hold the environment given to the base constructor, which call and apply read as
    /// env, plus closureid. Resumed continuations reach this same instance through call.
    /// </summary>
    [Serializable]
    public class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
#region procedure ExpandFirstTerm
        /// <summary>
        /// First matcher for closure 3. The first argument must be an SymbolAndArray form, handled
        /// by ChainEvaluation. The remaining arguments are then bound per resulting frame by
        /// BindPair through label 8. A full match therefore needs exactly three arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching always starts from an empty frame, so only bindings made during this match
            // reach the body.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // An empty argument list cannot supply the first term, so it yields the empty stream,
            // which apply treats as no match.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = ChainEvaluation(exp.car, startFrame, env, globals);
                RuleClosure3 procinstance = this;
                int label = 8;
                // State is read back by call case 8 in this order: the arguments after the first,
                // then env, then globals.
                object[] currentstate = new object[] { exp.cdr, env, globals };
                return solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(procinstance, label, currentstate));
            }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
#endregion
#region procedure BindPair
        /// <summary>
        /// Binds the two arguments that follow the first term: SymbolValType to the first and
        /// SymbolNewValue to the second. Any other count fails. For example, remaining (v n) gives
        /// ValType=v and NewValue=n, while (v) or (v n x) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                // addBinding returns a frame, which is reassigned, so the second binding is added
                // on top of the first.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolValType, exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolNewValue, exp.car)); exp = exp.cdr;
                // The extended frame itself is returned as the one-solution result.
                return cframe;
            }
            else
            { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
#endregion
#region procedure ChainEvaluation
        /// <summary>
        /// Runs MatchFunctorArgs on the first argument. Each frame it yields is then passed through
        /// label 7, which adds the SymbolVarType binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
            temp = MatchFunctorArgs(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = temp;
            RuleClosure3 procinstance = this;
            int label = 7;
            // exp here is still the untouched first argument, because MatchFunctorArgs only
            // reassigns its own parameter. BindSingle therefore binds the whole SymbolAndArray
            // form, head included.
            object[] currentstate = new object[] { exp, env, globals };
            return solution.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(procinstance, label, currentstate));
        }
#endregion
#region procedure BindSingle
        /// <summary>
        /// Binds SymbolVarType to the complete term it is given, which from ChainEvaluation is the
        /// whole SymbolAndArray expression. It never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolVarType, exp));
            return cframe;
        }
#endregion
#region procedure MatchFunctorArgs
        /// <summary>
        /// Accepts only a compound whose functor is SymbolAndArray. Anything else gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result from wfeFunctorCheckExpression means the functor did not match. On a
            // match, cdr drops the functor so only its arguments go on.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndArray)) != null) { return BindHeadAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
#endregion
#region procedure BindHeadAndRest
        /// <summary>
        /// The SymbolAndArray form needs at least one argument. The first is bound to SymbolType1,
        /// and the rest are split by ProcessSegments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // With no arguments, nothing can be bound to SymbolType1, so the match fails here.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) { cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolType1, exp.car)); exp = exp.cdr; }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            // The remainder is passed twice: once as the fixed start of the segment and once as
            // the scan position that moves along it.
            return ProcessSegments(exp, exp, cframe, env, globals);
        }
#endregion
#region procedure ProcessSegments
        /// <summary>
        /// Splits the items into a leading segment, bound to SymbolSize1, and a trailing run that
        /// ProcessRest must match. For items (a b c) the splits are tried in this order: ()/(a b
        /// c), (a)/(b c), (a b)/(c), (a b c)/(). The last one, with an empty rest, always yields
        /// the frame. The first split that succeeds is returned at once, interleaved with a promise
        /// that resumes at the next split.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame from before the segment binding is kept, so a resumed split can bind a
            // fresh segment instead of stacking a second SymbolSize1 binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            // The segment starts empty, since its start and end are both the scan position.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolSize1, segment));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Tries the current split by matching everything from exp onward.
                if ((solutions = ProcessRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = solutions;
                    RuleClosure3 procinstance = this;
                    int label = 6;
                    // Case 6 in call resumes with exp.cdr. That builds a new SegmentAtom one item
                    // longer from iseg, and leaves the one already bound in the returned solutions
                    // as it is.
                    object[] currentstate = new object[] { exp, iseg, startFrame, env, globals };
                    return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(procinstance, label, currentstate));
                }
                // On failure, the scan moves one item on and setEnd extends this segment object to
                // match, before the next split is tried.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // The scan reached the end, so the rest is empty and ProcessRest returns the frame
            // unchanged.
            return ProcessRest(exp, cframe, env, globals);
        }
#endregion
#region procedure ProcessRest
        /// <summary>
        /// Matches the trailing run by starting ProcessSequence with the run as both its scan
        /// position and its start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ProcessSequence(exp, exp, cframe, env, globals);
        }
#endregion
#region procedure ProcessSequence
        /// <summary>
        /// Requires every remaining item to match MatchPattern, threading the frame from item to
        /// item. If any item fails, the whole run gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            // frame carries the bindings made by earlier items, so later items are compared
            // against them.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // A failed item ends the run at once through FinishFrame, which sees a non-nil exp
                // and yields the empty stream.
                if ((solutions = ProcessItem(exp.car, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // With one result, the loop simply continues with that frame. With several,
                    // each frame resumes this method through label 5 on the items still left,
                    // which exp already points past.
                    exp = exp.cdr; if (solutions.isSingletonStream()) { frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead(); } else
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = solutions;
                        RuleClosure3 procinstance = this;
                        int label = 5;
                        object[] currentstate = new object[] { exp, iseg, env, globals };
                        return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(procinstance, label, currentstate));
                    }
                }
                else { return FinishFrame(exp, cframe, env, globals); }
            }
            // Reached once every item has matched. FinishFrame gets nil and returns the cframe
            // this call was given.
            return FinishFrame(exp, cframe, env, globals);
        }
#endregion
#region procedure ProcessItem
        /// <summary>
        /// One step of the trailing run, delegated to MatchPattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchPattern(exp, cframe, env, globals);
        }
#endregion
#region procedure FinishFrame
        /// <summary>
        /// Succeeds only when the whole run was consumed. Given nil, it returns the frame. Any
        /// leftover item gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { return cframe; }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
#endregion
#region procedure MatchPattern
        /// <summary>
        /// Accepts only a compound whose functor is SymbolAndRedim, and passes its arguments to
        /// BindOrCompare.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndRedim)) != null) { return BindOrCompare(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
#endregion
#region procedure BindOrCompare
        /// <summary>
        /// Makes every SymbolAndRedim item in one run agree on a single argument, kept in SymbolP.
        /// The first item binds it and later items must be equalp to it. For example, items
        /// (AndRedim p) (AndRedim p) match, while (AndRedim p) (AndRedim q) fail on the second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOrCompare(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // check is true when there is no argument or more than one, so exactly one argument is
            // required.
            bool check = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!check)
            {
                // A non-null value means an earlier item in this run already set SymbolP.
                check = cframe.getValue(SymbolCatalog.SymbolP) != null;
                if (check)
                {
                    // Compares the existing binding with this item's argument using equalp, not
                    // reference equality.
                    check = cframe.getBinding(SymbolCatalog.SymbolP).firstValue().equalp(exp.car);
                    if (!check) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                    exp = exp.cdr;
                }
                else
                {
                    // This is the first item, so its argument becomes the value later items must
                    // equal.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolP, exp.car));
                    exp = exp.cdr;
                }
                // The frame is returned as the single solution, whether it was extended or
                // unchanged.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
#endregion
#region procedure ApplyCombinator
        /// <summary>
        /// Body of closure 3. It calls the function bound to SymbolGetCopyArrayFunction with four
        /// arguments in this order: NewValue, Type1, Size1 (the leading segment), VarType (the
        /// whole first term).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCombinator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SymbolGetCopyArrayFunction).apply(env.lookupVariable(SymbolCatalog.SymbolNewValue).crossCons(env.lookupVariable(SymbolCatalog.SymbolType1).crossCons(env.lookupVariable(SymbolCatalog.SymbolSize1).crossCons(env.lookupVariable(SymbolCatalog.SymbolVarType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
#endregion
#region procedure BindTriple
        /// <summary>
        /// Matcher for closure 2. It takes exactly three arguments and binds them to SymbolVarType,
        /// SymbolValType and SymbolNewValue in that order. Any other count gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binding starts from an empty frame, so the frame returned holds only these three
            // values.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                startFrame = startFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolVarType, exp.car)); exp = exp.cdr;
                startFrame = startFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolValType, exp.car)); exp = exp.cdr;
                startFrame = startFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolNewValue, exp.car)); exp = exp.cdr;
                return startFrame;
            }
            else
            { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
#endregion
#region procedure ApplyTriple
        /// <summary>
        /// Body of closure 2. It calls the function bound to SymbolForceType with VarType, ValType
        /// and NewValue, in the order BindTriple bound them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTriple(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SymbolForceType).apply(env.lookupVariable(SymbolCatalog.SymbolVarType).crossCons(env.lookupVariable(SymbolCatalog.SymbolValType).crossCons(env.lookupVariable(SymbolCatalog.SymbolNewValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
#endregion
#region procedure ProcessGroup
        /// <summary>
        /// Matcher for closure 1. It has the same shape as ExpandFirstTerm, but uses the group
        /// methods and binds SymbolTargetType and SymbolTargetSizes. Exactly one more argument must
        /// follow, and label 3 binds it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGroup(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = MatchGroupItem(exp.car, startFrame, env, globals);
                RuleClosure3 procinstance = this;
                int label = 3;
                // Case 3 in call reads this state as the remaining arguments, then env, then
                // globals.
                object[] currentstate = new object[] { exp.cdr, env, globals };
                return solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(procinstance, label, currentstate));
            }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
#endregion
#region procedure BindSingleValue
        /// <summary>
        /// Requires exactly one argument after the first term and binds it to SymbolExpression. For
        /// example, (e) binds e, while () or (e f) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolExpression, exp.car));
                return cframe;
            }
            else
            { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
#endregion
#region procedure MatchGroupItem
        /// <summary>
        /// Accepts only a SymbolAndArray compound, as MatchFunctorArgs does, but continues into the
        /// group branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndArray)) != null) { return BindGroupHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
#endregion
#region procedure BindGroupHead
        /// <summary>
        /// Binds the first argument of the SymbolAndArray form to SymbolTargetType. A form with no
        /// arguments fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroupHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) { cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolTargetType, exp.car)); exp = exp.cdr; }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            return ProcessGroupSegments(exp, exp, cframe, env, globals);
        }
#endregion
#region procedure ProcessGroupSegments
        /// <summary>
        /// Same segment-and-rest split as ProcessSegments. The leading segment is bound to
        /// SymbolTargetSizes, and every split is enumerated through label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGroupSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Bound before the loop, then widened in place by setEnd while splits fail.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolTargetSizes, segment));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if ((solutions = ProcessGroupRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = solutions;
                    RuleClosure3 procinstance = this;
                    int label = 2;
                    object[] currentstate = new object[] { exp, iseg, startFrame, env, globals };
                    // Case 2 in call resumes with the next item and the frame saved before the
                    // segment was bound.
                    return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(procinstance, label, currentstate));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return ProcessGroupRest(exp, cframe, env, globals);
        }
#endregion
#region procedure ProcessGroupRest
        /// <summary>
        /// Starts ProcessGroupSequence over the trailing run, with the run as both scan position
        /// and start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGroupRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ProcessGroupSequence(exp, exp, cframe, env, globals);
        }
#endregion
#region procedure ProcessGroupSequence
        /// <summary>
        /// Threads a frame through every trailing item using MatchGroupTerm. A failed item gives
        /// the empty stream, and several results fan out through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGroupSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if ((solutions = ProcessGroupItem(exp.car, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The single-result path reuses the loop. Otherwise each frame resumes this
                    // method on the items left after the current one.
                    exp = exp.cdr; if (solutions.isSingletonStream()) { frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead(); } else
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = solutions;
                        RuleClosure3 procinstance = this;
                        int label = 1;
                        object[] currentstate = new object[] { exp, iseg, env, globals };
                        return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(procinstance, label, currentstate));
                    }
                }
                else { return FinishGroupFrame(exp, cframe, env, globals); }
            }
            // All items matched, so FinishGroupFrame returns the cframe this call was given.
            return FinishGroupFrame(exp, cframe, env, globals);
        }
#endregion
#region procedure ProcessGroupItem
        /// <summary>
        /// One step of the trailing run, delegated to MatchGroupTerm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGroupItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchGroupTerm(exp, cframe, env, globals);
        }
#endregion
#region procedure FinishGroupFrame
        /// <summary>
        /// Succeeds only on an empty remainder, returning the frame given. Otherwise it gives the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishGroupFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { return cframe; }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
#endregion
#region procedure MatchGroupTerm
        /// <summary>
        /// Accepts only a SymbolAndRedim compound and passes its arguments to BindGroupValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndRedim)) != null) { return BindGroupValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
#endregion
#region procedure BindGroupValue
        /// <summary>
        /// Same one-argument agreement check as BindOrCompare: the first item binds SymbolP, and
        /// later items must be equalp to it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroupValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool check = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!check)
            {
                // A value already present means an earlier item in this run set SymbolP.
                check = cframe.getValue(SymbolCatalog.SymbolP) != null;
                if (check)
                {
                    // A mismatch rejects the whole split.
                    check = cframe.getBinding(SymbolCatalog.SymbolP).firstValue().equalp(exp.car);
                    if (!check) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                    exp = exp.cdr;
                }
                else
                {
                    // The first item of the run fixes the value that the rest must equal.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolP, exp.car));
                    exp = exp.cdr;
                }
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
#endregion
#region procedure ApplyResultQuery
        /// <summary>
        /// Body of closure 1. It first defines SymbolArrayType in the adjoined environment as the
        /// SymbolArrayKeyword function applied to two arguments. The first is the dimensions
        /// function, whose whole argument list is the RangesToEmptyRanges result over TargetSizes,
        /// passed through crossAppend with nil instead of being wrapped by crossCons. The second is
        /// ToRes of TargetType. forceAllSolutions evaluates this definition now, and both later
        /// branches look up SymbolArrayType, so it must come first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyResultQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.SymbolArrayType, env.lookupVariable(SymbolCatalog.SymbolArrayKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolDimensionsKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolRangesToEmptyRanges).apply(env.lookupVariable(SymbolCatalog.SymbolTargetSizes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolToRes).apply(env.lookupVariable(SymbolCatalog.SymbolTargetType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // The SymbolAsp function is called with no arguments, and any head other than
            // Globals.FALSE picks the first form.
            if (env.lookupVariable(SymbolCatalog.SymbolAsp).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable castFunction = env.lookupVariable(SymbolCatalog.SymbolCastKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallFunction = env.lookupVariable(SymbolCatalog.SymbolFuncallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFunction = env.lookupVariable(SymbolCatalog.SymbolDotKeyword);
                // Both branches convert SymbolExpression the same way: ValArg first, then ToRes on
                // the result.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolCatalog.SymbolToRes).apply(env.lookupVariable(SymbolCatalog.SymbolValArg).apply(env.lookupVariable(SymbolCatalog.SymbolExpression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(SymbolCatalog.SymbolIdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cloneArgs;
                // The one-element argument list holding CloneAtom is built on first use and stored
                // in the static slot, so later calls reuse the same compound.
                if (AtomLiterals.CompoundSlot05 != null) cloneArgs = AtomLiterals.CompoundSlot05;
                else
                {
                    cloneArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomLiterals.CloneAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    AtomLiterals.CompoundSlot05 = cloneArgs;
                }
                // Builds a call to cast with two arguments. The first is funcall applied to the
                // dot form of (target, id(clone)). The second is the SymbolArrayType value defined
                // above.
                result = castFunction.apply(funcallFunction.apply(dotFunction.apply(target.crossCons(idFunction.apply(cloneArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolArrayType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else result = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SymbolScFunCallGenericId, env.lookupVariable(SymbolCatalog.SymbolHelpers)).apply(AtomLiterals.ArraysHelperAtom.crossCons(AtomLiterals.CastArrayAtom.crossCons(env.lookupVariable(SymbolCatalog.SymbolArrayType).crossCons(env.lookupVariable(SymbolCatalog.SymbolToRes).apply(env.lookupVariable(SymbolCatalog.SymbolValArg).apply(env.lookupVariable(SymbolCatalog.SymbolExpression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            // In the other branch, the generic call helper obtained from SymbolHelpers is given
            // ArraysHelperAtom, CastArrayAtom, the array type and the converted expression, in
            // that order.
            return result;
        }
#endregion
#region procedure ProcessOuter
        /// <summary>
        /// Matcher for closure 0. It requires exactly one argument, which must be a
        /// SymbolDimensionValue form. Zero or several arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOuter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) { return MatchOuter(exp.car, startFrame, env, globals); }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
#endregion
#region procedure MatchOuter
        /// <summary>
        /// Accepts only a compound whose functor is SymbolDimensionValue, and passes its arguments
        /// on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOuter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolDimensionValue)) != null) { return ProcessOuterRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); }
            else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
#endregion
#region procedure ProcessOuterRest
        /// <summary>
        /// Treats all the form's arguments as one segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOuterRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }
#endregion
#region procedure BindSegment
        /// <summary>
        /// Binds SymbolDims to a segment running from the first argument to the end of the list. No
        /// split is tried, so this step does not fail, even with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolDims, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
#endregion
#region procedure ApplyAppend
        /// <summary>
        /// Body of closure 0. It calls the SymbolDimensionValue function, using the
        /// RangesToEmptyRangesDotnet result over Dims as its entire argument list, through
        /// crossAppend with nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SymbolDimensionValue).apply(env.lookupVariable(SymbolCatalog.SymbolRangesToEmptyRangesDotnet).apply(env.lookupVariable(SymbolCatalog.SymbolDims).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
#endregion
#region delayed calls
        /// <summary>
        /// Resumes a deferred step. arg is the frame or value from the stream, and state holds the
        /// values captured when the label was created. Labels 9, 4 and 0 run a body on one
        /// solution. The others continue a match, each casting state in the order its creator
        /// stored it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 9:
                    // The solution's head frame is adjoined to this closure's env. The result is
                    // stored in the shared static addjoinresult and then read straight back as the
                    // body's environment.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = ApplyCombinator(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 8:
                    // arg is the frame produced by ChainEvaluation, and state[0] is the argument
                    // list after the first term.
                    result = BindPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 7:
                    // state[0] is the whole first term, so SymbolVarType is bound to it in the
                    // incoming frame.
                    result = BindSingle((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 6:
                    // Next split: the scan moves one item past where the earlier split succeeded,
                    // and starts again from the frame saved before SymbolSize1 was bound.
                    result = ProcessSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 5:
                    // Continues the trailing run from the items after the one that yielded several
                    // frames, with arg as the current frame.
                    result = ProcessSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 4:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    // Same adjoin-then-run pattern as case 9, but runs the closure 1 body.
                    result = ApplyResultQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 3:
                    // Checks that exactly one argument remains and binds it to SymbolExpression in
                    // the frame arg.
                    result = BindSingleValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 2:
                    // Group counterpart of case 6. It retries with a segment one item longer.
                    result = ProcessGroupSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 1:
                    // Group counterpart of case 5. It continues the run from the remaining items.
                    result = ProcessGroupSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    // Same adjoin-then-run pattern, but runs the closure 0 body.
                    result = ApplyAppend(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }
            // result stays null for a label not listed.
            return result;
        }
#endregion
#region closure
        /// <summary>
        /// Selects the shape and body that apply uses: 3 for the SymbolAndArray copy form, 2 for
        /// three plain arguments, 1 for the SymbolAndArray result form, 0 for a
        /// SymbolDimensionValue form.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The environment goes to the base class, which later methods read as env. Only cid is
        /// stored here.
        /// </summary>
        public RuleClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args with the matcher chosen by closureid, then runs the body. exp acts as a
        /// mode flag and fallback: SymbolCallXOperator asks for every solution and an empty stream
        /// on failure. Any other symbol asks for the first solution only and is returned itself
        /// when nothing matches.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            switch (closureid)
            {
                case 3:
                    frames = ExpandFirstTerm(args, env, globals);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Without SymbolCallXOperator, only the first frame found is used. With
                        // it, each frame is run through label 9 and the results are flattened into
                        // one stream.
                        if (exp != SymbolCatalog.SymbolCallXOperator) { result = ApplyCombinator(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals); }
                        else
                        {
                            RuleClosure3 procinstance = this;
                            int label = 9;
                            // The body needs only globals, because the environment comes from the
                            // frame at resume time.
                            object[] currentstate = new object[] { globals };
                            result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(procinstance, label, currentstate));
                        }
                    }
                    break;
                case 2:
                    // BindTriple yields at most one frame, so the first frame is used directly
                    // whatever exp is.
                    frames = BindTriple(args, env, globals);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = ApplyTriple(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
                    }
                    break;
                case 1:
                    frames = ProcessGroup(args, env, globals);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Same first-or-all choice as closure 3, with label 4 running
                        // ApplyResultQuery for each frame.
                        if (exp != SymbolCatalog.SymbolCallXOperator) { result = ApplyResultQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals); }
                        else
                        {
                            RuleClosure3 procinstance = this;
                            int label = 4;
                            object[] currentstate = new object[] { globals };
                            result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(procinstance, label, currentstate));
                        }
                    }
                    break;
                case 0:
                    frames = ProcessOuter(args, env, globals);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Same first-or-all choice, with label 0 running ApplyAppend for each
                        // frame.
                        if (exp != SymbolCatalog.SymbolCallXOperator) { result = ApplyAppend(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals); }
                        else
                        {
                            RuleClosure3 procinstance = this;
                            int label = 0;
                            object[] currentstate = new object[] { globals };
                            result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(procinstance, label, currentstate));
                        }
                    }
                    break;
            }
            // No match. For example, closure 2 called with two arguments and exp set to some other
            // symbol returns that symbol unchanged.
            if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // For a non-symbol exp that is not SymbolCallXOperator, OutOfTheLanguageException
                // is thrown, carrying exp.
                if (exp == SymbolCatalog.SymbolCallXOperator) { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) { result = exp; }
                else { throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); }
            }
            return result;
        }

        /// <summary>
        /// Builds a new closure with the same closureid over a different environment. Because no
        /// match state is kept in fields, the copy behaves the same for the same arguments apart
        /// from lookups in the new environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RuleClosure3(closureid, env, null);
        }
#endregion
    }
}
