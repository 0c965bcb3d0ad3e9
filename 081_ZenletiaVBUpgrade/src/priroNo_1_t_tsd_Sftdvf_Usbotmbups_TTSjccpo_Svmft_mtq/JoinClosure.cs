/*
 * Implements four built-in operations, chosen by closureid. Each one matches the argument list to
 * build a binding Frame, then evaluates a body in the closure's environment extended by that
 * frame. With ClauseSymbols.StreamMarker as exp, apply maps the body over every matching frame;
 * otherwise it evaluates the body on the first frame only. Matchers that can yield several frames
 * pause in GenericInternalFunction or GenericPromise objects, which call back into call with a
 * numeric label and a state array. So each label and array layout in call must match the place
 * where that object is built.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

using hardcodes = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TTSjccpo_Svmft_mtq {
/// <summary>
/// Each instance holds one closureid plus the environment kept by the base ClosureAtom, which apply
/// and call both read as env.
/// </summary>
[System.Serializable]
public class JoinClosure : ClosureAtom
{
    /// <summary>
    /// Matcher for closureid 3 needs exactly two arguments: it binds the first to HeadVariable and
    /// hands the second to EvaluateSegment. A call with (x) fails at the second check, and (x s t)
    /// fails because exp.cdr is not nil; both give the empty stream.
    /// </summary>
    public Flowable BindHeadThenEvaluate(Compound exp, Environment env, Globals globals)
    {

                Frame outframe = PairFrame.nil;

                if (exp == Compound.nil)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    outframe = outframe.addBinding(new Binding(ClauseSymbols.HeadVariable, (Flowable)exp.car));
                    exp = exp.cdr;
                }

                if (exp == Compound.nil || exp.cdr != Compound.nil)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    return EvaluateSegment(exp.car, outframe, env, globals);
                }
    }

    /// <summary>
    /// The second argument must be a SegmentAtom; its element list is what ExpandSegments walks.
    /// </summary>
    public Flowable EvaluateSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

                if (exp is SegmentAtom)
                {
                    return ExpandSegments(((SegmentAtom)exp).segmentValue(), cframe, env, globals);

                }
                else
                {
                    return KStream.theEmptyStream;
                }
    }

    /// <summary>
    /// Only the first element of the segment list is matched against the functor pattern. Each
    /// resulting frame then continues at call label 2 with the state array {remaining elements,
    /// env, globals} in that order. An empty segment list yields no frames at all.
    /// </summary>
    public Flowable ExpandSegments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
                if (exp != Compound.nil)
                {
                    return EvaluateFunctorTail(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }

    }

    /// <summary>
    /// Binds SegmentVariable to the elements after the first, so the resulting frame carries Head,
    /// Tail and Segment bindings.
    /// </summary>
    public Flowable BeginSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
    {

                return AddSegmentBinding(exp, exp, cframe, env, globals);

    }

    /// <summary>
    /// The extended frame itself is returned as the result the surrounding flatmap receives.
    /// </summary>
    public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
                return cframe = cframe.addBinding(new Binding(ClauseSymbols.SegmentVariable, (Flowable)new SegmentAtom(exp, Compound.nil)));

    }

    /// <summary>
    /// wfeFunctorCheckExpression returning null means no match. Otherwise its result is cast to
    /// Compound, and everything after its first element becomes the tail.
    /// </summary>
    public Flowable EvaluateFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ClauseSymbols.Functor)) != null)
                {
                    return BeginTail(((Compound)exp).cdr, cframe, env, globals);

                }
                else
                {
                    return KStream.theEmptyStream;
                }
    }

    public Flowable BeginTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {

                return AddTailBinding(exp, exp, cframe, env, globals);

    }

    /// <summary>
    /// TailVariable holds the tail as a SegmentAtom running from exp to nil.
    /// </summary>
    public Flowable AddTailBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
                return cframe = cframe.addBinding(new Binding(ClauseSymbols.TailVariable, (Flowable)new SegmentAtom(exp, Compound.nil)));

    }

    /// <summary>
    /// Body for closureid 3 builds the list (Head Segment) with crossCons and applies the function
    /// bound to CrossFunction, with null as exp.
    /// </summary>
    public Flowable ApplyConsCross(Environment env, Globals globals)
    {
                return env.lookupVariable(ClauseSymbols.CrossFunction).apply(env.lookupVariable(ClauseSymbols.HeadVariable).crossCons(env.lookupVariable(ClauseSymbols.SegmentVariable).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);

    }

    /// <summary>
    /// Matcher for closureid 2 needs exactly two arguments. The first is bound to HeadVariable, and
    /// the second must be a SegmentAtom that is empty; a non-segment or a non-empty segment fails.
    /// </summary>
    public Flowable ParseTwoArguments(Compound exp, Environment env, Globals globals)
    {

                Frame outframe = PairFrame.nil;

                if (exp.Length() != 2)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    outframe = outframe.addBinding(new Binding(ClauseSymbols.HeadVariable, (Flowable)exp.car));
                    exp = exp.cdr;
                }

                if (!(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty()))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                }
                return outframe;


    }

    /// <summary>
    /// Body for closureid 2 ignores the bindings and returns the cached ConstantResult term.
    /// </summary>
    public Flowable ReturnConstant(Environment env, Globals globals)
    {
                return CachedTerms.ConstantResult;

    }

    /// <summary>
    /// Matcher for closureid 1 needs exactly one argument, which must be a StringAtom; it is turned
    /// into a character list.
    /// </summary>
    public Flowable ParseSingleArgument(Compound exp, Environment env, Globals globals)
    {

                Frame outframe = PairFrame.nil;

                if (exp == Compound.nil || exp.cdr != Compound.nil)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    return EvaluateStringChars(exp.car, outframe, env, globals);

                }
    }

    public Flowable EvaluateStringChars(Sexp exp, Frame cframe, Environment env, Globals globals)
    {

                if (exp is StringAtom)
                {
                    return SkipStringHead(((StringAtom)exp).toCharList(), cframe, env, globals);

                }
                else
                {
                    return KStream.theEmptyStream;
                }
    }

    /// <summary>
    /// The string must start with the Marker character. That character is dropped, and the rest
    /// becomes both the scan position and iseg, the fixed start of every head segment.
    /// </summary>
    public Flowable SkipStringHead(Compound exp, Frame cframe, Environment env, Globals globals)
    {

                if (exp != Compound.nil && exp.car.equalp((Sexp)CachedTerms.Marker))
                {
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                return InterleaveSegments(exp, exp, cframe, env, globals);

    }

    /// <summary>
    /// Yields one frame per later Marker in the list. outseg spans from iseg to the current
    /// position and is bound as HeadVariable. Each position without a marker advances exp and moves
    /// outseg's end, which updates the already bound head in place. out_cframe keeps the frame
    /// without this head, so the resumed search starts a fresh outseg and never mutates a frame
    /// already yielded.
    /// </summary>
    public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
                Frame out_cframe = cframe;
                Flowable returntemp = null;
                SegmentAtom outseg = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(ClauseSymbols.HeadVariable, (Flowable)outseg));
                // Example: after the leading marker the characters are a, Marker, b. At a there is
                // no match, so exp moves to Marker and the head spans a. SkipHeadMarker then binds
                // Rest to b, and that frame is yielded. The resumed search at b finds no marker
                // and reaches nil.
                while (exp != Compound.nil)
                {

                    if ((returntemp = SkipHeadMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        // The found frame comes first, and the promise for label 0 lazily produces
                        // any later splits.
                        return returntemp.interleave((Forzable)new GenericPromise(this, 0, new object[] { exp, iseg, out_cframe, env, globals }));
                    }
                    else
                    {
                        exp = exp.cdr;
                        outseg.setEnd(exp);
                    }
                }

                // With exp at nil, SkipHeadMarker returns the empty stream, which ends the
                // interleaved sequence.
                return SkipHeadMarker(exp, cframe, env, globals);

    }

    /// <summary>
    /// Succeeds only when the current element equals Marker; RestVariable is then bound to the
    /// elements after it.
    /// </summary>
    public Flowable SkipHeadMarker(Compound exp, Frame cframe, Environment env, Globals globals)
    {

                if (exp != Compound.nil && exp.car.equalp((Sexp)CachedTerms.Marker))
                {
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                return AddMarkerBinding(exp, exp, cframe, env, globals);

    }

    public Flowable AddMarkerBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
                return cframe = cframe.addBinding(new Binding(ClauseSymbols.RestVariable, (Flowable)new SegmentAtom(exp, Compound.nil)));

    }

    /// <summary>
    /// Body for closureid 1 takes Head's crossAppend with nil and applies the function bound to
    /// AppendFunction, with null as exp.
    /// </summary>
    public Flowable AppendResults(Environment env, Globals globals)
    {
                return env.lookupVariable(ClauseSymbols.AppendFunction).apply(env.lookupVariable(ClauseSymbols.HeadVariable).crossAppend((Flowable)Compound.nil), (Flowable)null, globals);

    }

    /// <summary>
    /// Matcher for closureid 0 binds its single argument to ArgumentVariable. LookupBoundArgument
    /// then returns that argument unchanged, so id 0 gives back its input.
    /// </summary>
    public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
    {

                Frame outframe = PairFrame.nil;

                if (exp == Compound.nil || exp.cdr != Compound.nil)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    outframe = outframe.addBinding(new Binding(ClauseSymbols.ArgumentVariable, (Flowable)exp.car));
                    return outframe;
                }

    }

    public Flowable LookupBoundArgument(Environment env, Globals globals)
    {
                return env.lookupVariable(ClauseSymbols.ArgumentVariable);

    }

    /// <summary>
    /// Resumes a paused step by label. Labels 3 and 1 run the stream-mode bodies of ids 3 and 1 on
    /// each frame. Label 2 continues the segment matcher with the frame from the functor step, and
    /// label 0 resumes the marker search. The state layouts come from ExpandSegments,
    /// InterleaveSegments and apply.
    /// </summary>
    public override Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Flowable returnresult = null;
        switch (label)
        {

            case 3:
                // The adjoined environment passes through the static
                // InternalFunction.addjoinresult field, written and read straight away; frames are
                // always adjoined to this closure's own env.
                hardcodes.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                returnresult = ApplyConsCross(hardcodes.addjoinresult, ((Globals)state[0]));
                break;
            case 2:
                returnresult = BeginSegmentList(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
            case 1:
                hardcodes.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                returnresult = AppendResults(hardcodes.addjoinresult, ((Globals)state[0]));
                break;
            case 0:
                // state[0] is the list positioned at the marker just found, so its cdr restarts
                // the scan past it, while state[2] restores the frame without the old head.
                returnresult = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                break;
        }
        return returnresult;

    }


		/// <summary>
		/// Chooses the operation in apply. Values outside 0 to 3 match no case and leave returntemp
		/// null, so apply returns null.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// Only cid is stored here; env goes to the base ClosureAtom, and globals is not kept.
		/// </summary>
		public JoinClosure(int cid, Environment env, Globals globals)
             : base(env)
		{
            closureid = cid;
		}

        /// <summary>
        /// exp sets both the mode and the fallback: StreamMarker asks for a stream of all results,
        /// while anything else asks for a single result.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable returnresult = null;
            Flowable returntemp = null;
            switch (closureid)
            {

                case 3:
                    returntemp = BindHeadThenEvaluate(
									        		(Compound)args, 
													this.env, 
													(Kablok.Runtime.evaluator.Globals)globals);
                    if (returntemp != KStream.theEmptyStream)
                    {
                        if (exp != ClauseSymbols.StreamMarker)
                        {

                            returnresult = ApplyConsCross(
									        				this.env.adjoin(
										        				((Frame)returntemp.getHead())),
															(Kablok.Runtime.evaluator.Globals)globals);
                        }
                        else
                        {
                            // Stream mode maps the body over every frame through call label 3,
                            // passing globals as state[0].
                            returnresult = returntemp.flatmap((InternalFunction)new GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }

                    break;
                case 2:
                    returntemp = ParseTwoArguments(
									        		(Compound)args, 
													this.env, 
													(Kablok.Runtime.evaluator.Globals)globals);
                    if (returntemp != KStream.theEmptyStream)
                    {

                        // Ids 2 and 0 have no stream branch and always evaluate once on the first
                        // frame.
                        returnresult = ReturnConstant(
									        			this.env.adjoin(
										        			((Frame)returntemp.getHead())),
														(Kablok.Runtime.evaluator.Globals)globals);
                    }

                    break;
                case 1:
                    returntemp = ParseSingleArgument(
									        		(Compound)args, 
													this.env, 
													(Kablok.Runtime.evaluator.Globals)globals);
                    if (returntemp != KStream.theEmptyStream)
                    {
                        if (exp != ClauseSymbols.StreamMarker)
                        {

                            returnresult = AppendResults(
									        				this.env.adjoin(
										        				((Frame)returntemp.getHead())),
															(Kablok.Runtime.evaluator.Globals)globals);
                        }
                        else
                        {
                            returnresult = returntemp.flatmap((InternalFunction)new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }

                    break;
                case 0:
                    returntemp = BindSingleArgument(
									        		(Compound)args, 
													this.env, 
													(Kablok.Runtime.evaluator.Globals)globals);
                    if (returntemp != KStream.theEmptyStream)
                    {

                        returnresult = LookupBoundArgument(
									        			this.env.adjoin(
										        			((Frame)returntemp.getHead())),
														(Kablok.Runtime.evaluator.Globals)globals);
                    }

                    break;
            }
            // On no match, stream mode gets the empty stream. Otherwise a symbol exp is returned
            // as is, and any other exp raises OutOfTheLanguageException.
            if (returntemp == KStream.theEmptyStream)
            {
                if (exp == ClauseSymbols.StreamMarker)
                {
                    returnresult = KStream.theEmptyStream;
                }
                else
                    if (exp is SymbolAtom)
                {
                    returnresult = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return returnresult;

        }

        /// <summary>
        /// A copy keeps the closureid and takes the new environment; null globals is harmless
        /// because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            
            var retsom= new JoinClosure(this.closureid, env, null);
            return retsom;
        }

	}

}
