/*
 * Implements a closure whose apply runs one of four argument-matching rules, chosen by closureid.
 * Each rule turns the argument list into a stream of binding frames, or KStream.theEmptyStream
 * when nothing matches. On a match it extends the closure's environment with a frame and applies a
 * procedure looked up there. Steps that run once per frame go through GenericInternalFunction and
 * GenericPromise objects, which call back into call() with a numeric label and a saved state
 * array. Rule 0 scans the list for an AmpFunType form, binding the elements before it to S1, its
 * type to TheType and the elements after it to S2, and yields every position that fits.
 */
namespace Zenletia.VBUpgrade.Closures20
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class StreamClosure5 : ClosureAtom
    {
        /// <summary>
        /// Rule 3 matcher: the list must have exactly two elements, and the second must be an
        /// AmpDouble form with no arguments, as accepted by WfeHelper.wfeFunctorCheckExpression;
        /// for example (x (AmpDouble)) yields the empty frame. The first element is skipped without
        /// any check.
        /// </summary>
        public Flowable EvaluateSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Exactly one element must remain after the skipped head; a list of one element or of
            // three or more fails.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return this.EvaluateFunctorArgument(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateFunctorArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The checked expression is cast to Compound, so its cdr is the form's argument list,
            // which ReturnFrameIfEmptyArgs requires to be nil.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDouble)) != null)
            {
                return this.ReturnFrameIfEmptyArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ReturnFrameIfEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Calls the procedure bound to AmpDouble with no arguments and a null marker, in an
        /// environment that already holds the matched frame.
        /// </summary>
        public Flowable ApplyTailWithNoArgs(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.AmpDouble).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Rule 2 matcher, the mirror of rule 3: the first element must be an argument-less
        /// AmpDouble form and exactly one element must follow it, as in ((AmpDouble) x).
        /// </summary>
        public Flowable EvaluateHeadThenRest(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                // The check on the rest of the list runs once per frame through label 3 of call,
                // which hands the saved exp.cdr to ReturnFrameIfNotSingle.
                return this.EvaluateFunctorArgumentPair(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ReturnFrameIfNotSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }

        public Flowable EvaluateFunctorArgumentPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDouble)) != null)
            {
                return this.ReturnFrameIfEmptyPair(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ReturnFrameIfEmptyPair(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Same call as ApplyTailWithNoArgs, used as the final step of rule 2.
        /// </summary>
        public Flowable ApplyTailWithNoArgsPair(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.AmpDouble).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Rule 1 matcher: any list of exactly two elements matches with the empty frame, and
        /// neither element is inspected; every other length fails.
        /// </summary>
        public Flowable BindTwoArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Final step of rule 1, making the same no-argument call to the AmpDouble procedure.
        /// </summary>
        public Flowable ApplyVariableNoArgs(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.AmpDouble).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Rule 0 matcher: the scan starts with both the search position and the segment start at
        /// the head of the list, so S1 begins empty.
        /// </summary>
        public Flowable BeginSegmentSequence(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return this.InterleaveSegmentSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks exp forward until the element at exp passes EvaluateSequenceHead. It then returns
        /// that result interleaved with a promise that resumes the scan one element further on, so
        /// every matching position is produced lazily. Example: for (a F b), where F is the
        /// AmpFunType form, a fails, exp moves to (F b) and S1 becomes (a); F then matches and S2
        /// is bound to (b).
        /// </summary>
        public Flowable InterleaveSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame from before S1 is bound, so a resumed scan (label 1) binds a fresh
            // S1 instead of stacking bindings on this one.
            Frame returnResult = cframe;
            Flowable nextexp = null;
            // S1 is the segment from iseg up to exp, meaning the elements skipped so far; it
            // starts empty because exp equals iseg on entry.
            SegmentAtom available = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1, available));
            while (exp != Compound.nil)
            {
                if ((nextexp = this.EvaluateSequenceHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return nextexp.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, returnResult, env, globals }));
                }
                else
                {
                    exp = exp.cdr;
                    // Moves the end of the segment already bound in cframe, so S1 grows by each
                    // skipped element without a new binding.
                    available.setEnd(exp);
                }
            }
            // Reached only once the list is exhausted; with exp nil this yields the empty stream.
            return this.EvaluateSequenceHead(exp, cframe, env, globals);
        }

        public Flowable EvaluateSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // For each frame, label 0 of call binds S2 to the rest of the list after the
                // matched element.
                return this.EvaluateBindingArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BeginSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentAtom(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // S2 runs from exp to the end of the list.
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable EvaluateBindingArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The element must be an AmpFunType form, and its argument list goes to
            // BindSingleParameter.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpFunType)) != null)
            {
                return this.BindSingleParameter(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs exactly two arguments: the first is bound to TheType, and the second must be an
        /// empty SegmentAtom; anything else fails with the empty stream.
        /// </summary>
        public Flowable BindSingleParameter(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.TheType, exp.car));
                exp = exp.cdr;
                if ((exp.car is SegmentAtom) && ((SegmentAtom) exp.car).isEmpty())
                {
                    exp = exp.cdr;
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ApplyCombinedSegments(Environment env, Globals globals)
        {
            // Builds S1 appended to (TheType consed onto S2) and passes that list to the procedure
            // bound to HighestNumericType. For the (a F b) example with type T, the call receives
            // (a T b).
            return env.lookupVariable(UpgradeSymbols.HighestNumericType).apply(env.lookupVariable(UpgradeSymbols.S1).crossAppend(env.lookupVariable(UpgradeSymbols.TheType).crossCons(env.lookupVariable(UpgradeSymbols.S2).crossAppend(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Selects which of the four rules apply runs; getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;

        public StreamClosure5(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Continuation entry for the GenericInternalFunction and GenericPromise objects created in
        /// this class. label picks the step, and state holds the values saved when that object was
        /// built, read back by the indexes used below.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable returnResult = null;
            switch (label)
            {
                case 5:
                    // Labels 5, 4 and 2 take a matched stream element, extend the closure
                    // environment with its head frame, and run the rule's final call. The extended
                    // environment passes through InternalFunction.addjoinresult, a static field
                    // shared across instances.
                    InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
                    returnResult = this.ApplyTailWithNoArgs(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 4:
                    InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
                    returnResult = this.ApplyTailWithNoArgsPair(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 3:
                    returnResult = this.ReturnFrameIfNotSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
                    returnResult = this.ApplyCombinedSegments(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 1:
                    // Promise resumption: continues the scan one element past the position that
                    // matched, starting again from the frame without S1; arg is not read here.
                    returnResult = this.InterleaveSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 0:
                    returnResult = this.BeginSegmentBinding((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
            }
            return returnResult;
        }

        /// <summary>
        /// Runs the rule chosen by closureid on args. exp is the caller's marker: Callxoperator
        /// asks for the results of all matching frames, flatmapped through call, while any other
        /// value uses only the first frame's result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result1 = null;
            Flowable iter = null;
            switch (this.closureid)
            {
                case 3:
                    iter = this.EvaluateSingleArgument(args, this.env, globals);
                    if (iter != KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            result1 = this.ApplyTailWithNoArgs(this.env.adjoin((Frame) iter.getHead()), globals);
                        }
                        else
                        {
                            result1 = iter.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    iter = this.EvaluateHeadThenRest(args, this.env, globals);
                    if (iter != KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            result1 = this.ApplyTailWithNoArgsPair(this.env.adjoin((Frame) iter.getHead()), globals);
                        }
                        else
                        {
                            result1 = iter.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    // Rule 1 uses only the first frame, even when the marker is Callxoperator.
                    iter = this.BindTwoArgumentFrame(args, this.env, globals);
                    if (iter != KStream.theEmptyStream)
                    {
                        result1 = this.ApplyVariableNoArgs(this.env.adjoin((Frame) iter.getHead()), globals);
                    }
                    break;
                case 0:
                    iter = this.BeginSegmentSequence(args, this.env, globals);
                    if (iter != KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            result1 = this.ApplyCombinedSegments(this.env.adjoin((Frame) iter.getHead()), globals);
                        }
                        else
                        {
                            result1 = iter.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
            }
            // On a failed match, Callxoperator gets an empty stream, and a symbol marker is
            // returned unchanged as the result.
            if (iter == KStream.theEmptyStream)
            {
                if (exp == UpgradeSymbols.Callxoperator)
                {
                    result1 = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result1 = exp;
                }
                else
                {
                    // Any other marker on a failed match raises OutOfTheLanguageException carrying
                    // that marker.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result1;
        }

        /// <summary>
        /// Makes a closure that runs the same rule over a different environment; globals is passed
        /// as null because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            ClosureAtom result = new StreamClosure5(this.closureid, env, null);
            return result;
        }
    }
}
