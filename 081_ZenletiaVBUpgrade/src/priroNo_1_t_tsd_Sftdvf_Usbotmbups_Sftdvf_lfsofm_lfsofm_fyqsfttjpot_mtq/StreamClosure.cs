/*
 * Implements four built-in conversion rules as one closure type: it matches an argument list
 * against a pattern and returns the results as streams. apply uses closureid to pick a clause.
 * Clause 0 takes one number and returns it. Clause 1 takes one list whose first element is one of
 * six type keywords and whose second element goes to the StringToNumber function. Clauses 2 and 3
 * take a hex or octal keyword followed by a string of digit characters, and pass a radix and that
 * string to StringNumberWithBaseToDecimal. Matching builds streams of Frames with flatmap and
 * interleave; later steps are wrapped in GenericInternalFunction or GenericPromise objects that
 * carry a label, and call dispatches each label back to its method.
 */
using System;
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
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq{
	/// <summary>
	/// Each instance is one clause selected by closureid. Every matcher method returns either
	/// KStream.theEmptyStream for no match, or a Frame (itself usable as the result stream) or a
	/// stream of Frames holding the bindings found so far.
	/// </summary>
	[Serializable()]
    public class StreamClosure:ClosureAtom
    {
        /// <summary>
        /// Resumes a deferred step. label comes from the GenericInternalFunction or GenericPromise
        /// that captured it, and state holds that object's extra constructor values in order; for
        /// example, label 14 gets the remaining list, the starting list, the environment and
        /// globals. Flatmap continuations receive the earlier step's frame in arg. Promises (labels
        /// 0–4, 7 and 13) take their frame from state and ignore arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
            // Continuation used when clause 3 must yield every match. The frame at the head of arg
            // is adjoined to the closure environment, stored in the static
            // InternalFunction.addjoinresult, and the octal body runs in that environment.
            case 18:
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                retval = ApplyLookup(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            // Labels 17, 16 and 15 are the octal clause's list steps, in the order the match
            // reaches them: the digit string, its StrValue binding, then the trailing elements.
            case 17:
                retval = EvaluateOperands((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 16:
                retval = BindWholeSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 15:
                retval = BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            // Label 14 restarts the digit loop on the characters still left after a step that
            // produced more than one frame.
            case 14:
                retval = MatchSegmentLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
                break;
            case 13:
                retval = MatchLiteralOne((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                break;
            // Same as label 18, for the hex clause (clause 2).
            case 12:
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                retval = ApplyLookupRest(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            // Labels 11 down to 8 mirror labels 17 to 14 for the hex clause.
            case 11:
                retval = MatchPatternRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 10:
                retval = BindPatternSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 9:
                retval = BindPatternExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            case 8:
                retval = MatchPatternSegmentLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
                break;
            case 7:
                retval = MatchKeywordOne((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                break;
            // Same as label 18, for clause 1, whose body calls StringToNumber.
            case 6:
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                retval = ApplyLookupTail(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            case 5:
                retval = BindHeadAtom((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            // Labels 4 down to 0 continue the chain started in InterleaveHeadItem. Each label
            // tests one keyword and interleaves the result with a promise for the next label.
            // Keywords are tried in this order: SngValueAmp, CurValueAmp, LngValueKeyword,
            // DecValueKeyword, SngValueKeyword, DblValueKeyword. Label 0 has no further promise.
            case 4:
                retval = MatchKeywordSeven((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])
                            .interleave(new GenericPromise(this, 3, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
                break;
            case 3:
                retval = MatchKeywordSix((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])
                            .interleave(new GenericPromise(this, 2, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
                break;
            case 2:
                retval = MatchKeywordFive((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])
                            .interleave(new GenericPromise(this, 1, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
                break;
            case 1:
                retval = MatchKeywordFour((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])
                            .interleave(new GenericPromise(this, 0, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
                break;
            case 0:
                retval = MatchKeywordThree((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                break;
            }
            return retval;
        }
		/// <summary>
		/// Selects the clause that apply matches: 0 number, 1 type keyword, 2 hex, 3 octal. getcopy
		/// carries the value over to a copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid is stored; env goes to the base class.
		/// </summary>
		public StreamClosure(int cid, Environment env, Globals globals):base(env)
		{ 
			closureid = cid;
		}
        /// <summary>
        /// The exp argument sets how many matches are used. If exp is
        /// ExpressionSymbols.CallXOperator, every matching frame is run through the body via
        /// flatmap and the results are merged. Otherwise only the first frame is adjoined and
        /// evaluated. Clause 0 has no flatmap branch and always uses the first frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable possibleValue = null;
            switch (closureid)
            {
            case 3:
                // possibleValue stays the empty stream on no match; the check after the switch
                // relies on that.
                possibleValue = EvaluateHead(args, env, globals);
                if (possibleValue != KStream.theEmptyStream)
                {
                    if (exp != ExpressionSymbols.CallXOperator)
                    {
                        retval = ApplyLookup(env.adjoin((Frame) possibleValue.getHead()), globals);
                    }
                    else
                    {
                        retval = possibleValue.flatmap(new GenericInternalFunction(this, 18, globals));
                    }
                }
                break;
            case 2:
                possibleValue = MatchFirstPattern(args, env, globals);
                if (possibleValue != KStream.theEmptyStream)
                {
                    if (exp != ExpressionSymbols.CallXOperator)
                    {
                        retval = ApplyLookupRest(env.adjoin((Frame) possibleValue.getHead()), globals);
                    }
                    else
                    {
                        retval = possibleValue.flatmap(new GenericInternalFunction(this, 12, globals));
                    }
                }
                break;
            case 1:
                possibleValue = MatchHeadValue(args, env, globals);
                if (possibleValue != KStream.theEmptyStream)
                {
                    if (exp != ExpressionSymbols.CallXOperator)
                    {
                        retval = ApplyLookupTail(env.adjoin((Frame) possibleValue.getHead()), globals);
                    }
                    else
                    {
                        retval = possibleValue.flatmap(new GenericInternalFunction(this, 6, globals));
                    }
                }
                break;
            case 0:
                possibleValue = MatchSingleArgument(args, env, globals);
                if (possibleValue != KStream.theEmptyStream)
                {
                    retval = LookupBoundArgument(env.adjoin((Frame) possibleValue.getHead()), globals);
                }
                break;
            }
            // No match. Under CallXOperator the result is the empty stream. Otherwise exp is
            // returned unchanged if it is a SymbolAtom, and any other exp raises
            // OutOfTheLanguageException.
            if (possibleValue == KStream.theEmptyStream)
            {
                if (exp == ExpressionSymbols.CallXOperator)
                {
                    retval = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }
        /// <summary>
        /// Rebinds the same clause to another environment. The null globals is not used by the
        /// constructor.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
		{
			return new StreamClosure(this.closureid, env, null);
		}

        /// <summary>
        /// Entry point for clause 3. args must hold exactly one element; an empty list, or a list
        /// of two or more elements, gives the empty stream. Matching starts from the empty frame
        /// PairFrame.nil.
        /// </summary>
        public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return CheckAndEvaluate((Sexp) exp.car,
                    cframe,
                    env,
                    globals);
            }
        }

        /// <summary>
        /// wfeCheckExpression signals rejection with null, which ends the match. Otherwise its
        /// result, not the original exp, is treated as the list to match.
        /// </summary>
        public Flowable CheckAndEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateSequence((Compound) exp,
                    cframe,
                    env,
                    globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first element against the octal keywords, then label 17 (EvaluateOperands)
        /// continues with the remaining elements for each resulting frame. An empty list does not
        /// match.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // begin append map cons
            if (exp != Compound.nil)
            {
                return InterleaveMatch((Sexp) exp.car,
                    cframe,
                    env,
                    globals).flatmap(
                        new GenericInternalFunction(this, 17,
                                                    exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The second element must be a digit string; label 16 then binds whatever follows it. If
        /// the list held only the keyword, this call gets nil and returns empty, so the string is
        /// required.
        /// </summary>
        public Flowable EvaluateOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // begin append map cons
            if (exp != Compound.nil)
            {
                return EvaluateAndFlatten((Sexp) exp.car,
                    cframe,
                    env,
                    globals).flatmap(
                        new GenericInternalFunction(this, 16,
                                                    exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds TypeOpt to a segment over all remaining elements, so any number of trailing
        /// elements is accepted, including none. Example: (kw "17" a b) binds TypeOpt to the
        /// segment over (a b).
        /// </summary>
        public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentFrame(exp,
                exp,
                cframe,
                env,
                globals);
        }

        /// <summary>
        /// The frame is extended rather than changed in place, and the extended frame is itself the
        /// result.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ExpressionSymbols.TypeOpt,
                new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Matches the string's characters as digits. Label 15 then binds StrValue to the original
        /// string atom rather than its character list, so the body receives the whole string.
        /// </summary>
        public Flowable EvaluateAndFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable possibleValues = null;
            possibleValues = EvaluateString(exp, cframe, env, globals);
            return possibleValues.flatmap(
                        new GenericInternalFunction(this, 15,
                                                    exp, env, globals));
        }

        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ExpressionSymbols.StrValue,
                exp));
            return cframe;
        }

        /// <summary>
        /// Any argument that is not a StringAtom fails here. A number or symbol in the string
        /// position therefore never matches.
        /// </summary>
        public Flowable EvaluateString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchStringSegments(((StringAtom) exp).toCharList(),
                    cframe,
                    env,
                    globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchStringSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentLoop(exp,
                exp,
                cframe,
                env,
                globals);
        }

        /// <summary>
        /// Walks the character list and requires each character to pass MatchType. The frame that
        /// is returned binds Digits to ap, whose end moves forward with setEnd after each accepted
        /// character. Example: for "17", end moves from ('1' '7') to ('7') to nil, and
        /// MatchEnd(nil) returns the frame. For "1x", 'x' fails and MatchEnd sees ('x'), so the
        /// result is empty. If the character list is empty, the loop is skipped and the frame is
        /// returned.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable possibleValues = null;
            Frame curr_frame = cframe;
            SegmentAtom ap = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ExpressionSymbols.Digits,
                ap));
            while (exp != Compound.nil)
            {
                if ((possibleValues = MatchType(exp.car,
                    curr_frame,
                    env,
                    globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single frame is taken directly and the loop goes on. Several frames are
                    // handed to label 14, which restarts the loop on the remaining characters for
                    // each frame.
                    if (possibleValues.isSingletonStream())
                    {
                        curr_frame = (Frame) possibleValues.getHead();
                    }
                    else
                    {
                        return possibleValues.flatmap(
                            new GenericInternalFunction(this, 14,
                                                        exp, iseg, env, globals));
                    }
                }
                else
                {
                    // Reached with a non-empty rest, so MatchEnd returns the empty stream: one
                    // non-digit fails the whole string.
                    return MatchEnd(exp, cframe, env, globals);
                }
                ap.setEnd(exp);
            }
            return MatchEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// AMHelper.isType decides, using PropDigit. On success the frame passes through without a
        /// new binding.
        /// </summary>
        public Flowable MatchType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(ExpressionSymbols.PropDigit, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds only once the whole list has been used.
        /// </summary>
        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Tries OctValueKeyword first and interleaves that result with promise 13, which tries
        /// OctValueAmp only when forced. The captured frame is the one from before the first
        /// attempt.
        /// </summary>
        public Flowable InterleaveMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame local_cframe = cframe;
            Flowable possibleValues = null;
            possibleValues = MatchLiteralTwo(exp,
                cframe,
                env,
                globals);
            return possibleValues.interleave(
                        new GenericPromise(this, 13,
                                            exp, local_cframe, env, globals));
        }

        /// <summary>
        /// Accepts exp if it equals the symbol, or if it is a typed expression whose inner
        /// expression equals the symbol. No binding is made, so the incoming frame is the match.
        /// </summary>
        public Flowable MatchLiteralOne(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(ExpressionSymbols.OctValueAmp) || exp.typedExpressionp()
                    && exp.getExpression().equalp(ExpressionSymbols.OctValueAmp)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchLiteralTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(ExpressionSymbols.OctValueKeyword) || exp.typedExpressionp()
                    && exp.getExpression().equalp(ExpressionSymbols.OctValueKeyword)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Body of clause 3. It calls the function bound to StringNumberWithBaseToDecimal with a
        /// two-element list: OctalRadix first, then the value bound to StrValue. Digits and TypeOpt
        /// are bound but not read here.
        /// </summary>
        public Flowable ApplyLookup(Environment env, Globals globals)
        {
            return env.lookupVariable(ExpressionSymbols.StringNumberWithBaseToDecimal).apply(
                ((Sexp) AtomConstants.OctalRadix).crossCons(
                    env.lookupVariable(ExpressionSymbols.StrValue).crossCons(
                        (Flowable) Compound.nil)), null,
                globals);
        }

        /// <summary>
        /// Entry point for clause 2. It has the same shape as clause 3: exactly one argument,
        /// checked by wfeCheckExpression, matched from PairFrame.nil.
        /// </summary>
        public Flowable MatchFirstPattern(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return MatchPatternExpression((Sexp) exp.car,
                    cframe,
                    env,
                    globals);
            }
        }

        public Flowable MatchPatternExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchPatternList((Compound) exp,
                    cframe,
                    env,
                    globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first element must be a hex keyword; label 11 matches the rest. An empty list does
        /// not match.
        /// </summary>
        public Flowable MatchPatternList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // begin append map cons
            if (exp != Compound.nil)
            {
                return InterleaveSegment((Sexp) exp.car,
                    cframe,
                    env,
                    globals).flatmap(
                        new GenericInternalFunction(this, 11,
                                                    exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The digit string is required; label 10 then binds the trailing elements to TypeOpt.
        /// </summary>
        public Flowable MatchPatternRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // begin append map cons
            if (exp != Compound.nil)
            {
                return MatchPatternItem((Sexp) exp.car,
                    cframe,
                    env,
                    globals).flatmap(
                        new GenericInternalFunction(this, 10,
                                                    exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindPatternSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindPatternSegmentFrame(exp,
                exp,
                cframe,
                env,
                globals);
        }

        public Flowable BindPatternSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ExpressionSymbols.TypeOpt,
                new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Label 9 binds StrValue to the string atom once every character has passed the digit
        /// test.
        /// </summary>
        public Flowable MatchPatternItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable possibleValues = null;
            possibleValues = MatchPatternString(exp, cframe, env, globals);
            return possibleValues.flatmap(
                        new GenericInternalFunction(this, 9,
                                                    exp, env, globals));
        }

        public Flowable BindPatternExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ExpressionSymbols.StrValue,
                exp));
            return cframe;
        }

        public Flowable MatchPatternString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchPatternStringSegments(((StringAtom) exp).toCharList(),
                    cframe,
                    env,
                    globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchPatternStringSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPatternSegmentLoop(exp,
                exp,
                cframe,
                env,
                globals);
        }

        /// <summary>
        /// Same loop as MatchSegmentLoop, but it restarts through label 8 instead of 14. The digit
        /// test is the same AMHelper.isType check with PropDigit; no narrower hex test is made
        /// here.
        /// </summary>
        public Flowable MatchPatternSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable possibleValues = null;
            Frame curr_frame = cframe;
            SegmentAtom ap = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ExpressionSymbols.Digits,
                ap));
            while (exp != Compound.nil)
            {
                if ((possibleValues = MatchSegmentType(exp.car,
                    curr_frame,
                    env,
                    globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (possibleValues.isSingletonStream())
                    {
                        curr_frame = (Frame) possibleValues.getHead();
                    }
                    else
                    {
                        return possibleValues.flatmap(
                            new GenericInternalFunction(this, 8,
                                                        exp, iseg, env, globals));
                    }
                }
                else
                {
                    return MatchSegmentEnd(exp, cframe, env, globals);
                }
                ap.setEnd(exp);
            }
            return MatchSegmentEnd(exp, cframe, env, globals);
        }

        public Flowable MatchSegmentType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(ExpressionSymbols.PropDigit, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Tries HexValueKeyword first, then the promise at label 7 tries HexValueAmp.
        /// </summary>
        public Flowable InterleaveSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame local_cframe = cframe;
            Flowable possibleValues = null;
            possibleValues = MatchKeywordTwo(exp,
                cframe,
                env,
                globals);
            return possibleValues.interleave(
                        new GenericPromise(this, 7,
                                            exp, local_cframe, env, globals));
        }

        public Flowable MatchKeywordOne(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(ExpressionSymbols.HexValueAmp) || exp.typedExpressionp()
                    && exp.getExpression().equalp(ExpressionSymbols.HexValueAmp)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchKeywordTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(ExpressionSymbols.HexValueKeyword) || exp.typedExpressionp()
                    && exp.getExpression().equalp(ExpressionSymbols.HexValueKeyword)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Body of clause 2: StringNumberWithBaseToDecimal is called with HexRadix and the bound
        /// StrValue.
        /// </summary>
        public Flowable ApplyLookupRest(Environment env, Globals globals)
        {
            return env.lookupVariable(ExpressionSymbols.StringNumberWithBaseToDecimal).apply(
                ((Sexp) AtomConstants.HexRadix).crossCons(
                    env.lookupVariable(ExpressionSymbols.StrValue).crossCons(
                        (Flowable) Compound.nil)), null,
                globals);
        }

        /// <summary>
        /// Entry point for clause 1: exactly one argument, which after wfeCheckExpression is
        /// matched as a list from PairFrame.nil.
        /// </summary>
        public Flowable MatchHeadValue(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return CheckHeadExpression((Sexp) exp.car,
                    cframe,
                    env,
                    globals);
            }
        }

        public Flowable CheckHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateHeadItems((Compound) exp,
                    cframe,
                    env,
                    globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first element must be one of the six keywords tried through InterleaveHeadItem;
        /// label 5 then checks the rest. An empty list does not match.
        /// </summary>
        public Flowable EvaluateHeadItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // begin append map cons
            if (exp != Compound.nil)
            {
                return InterleaveHeadItem((Sexp) exp.car,
                    cframe,
                    env,
                    globals).flatmap(
                        new GenericInternalFunction(this, 5,
                                                    exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one element must follow the keyword, and it is bound to StrValue without a type
        /// check. Example: (kw x) binds x, while (kw) and (kw x y) give the empty stream.
        /// </summary>
        public Flowable BindHeadAtom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ExpressionSymbols.StrValue,
                    exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the keyword chain with SngValueAmp. Promise 4 carries the original frame so that
        /// each later alternative starts from the same bindings.
        /// </summary>
        public Flowable InterleaveHeadItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame local_cframe = cframe;
            Flowable possibleValues = null;
            possibleValues = MatchKeywordEight(exp,
                cframe,
                env,
                globals);
            return possibleValues.interleave(
                        new GenericPromise(this, 4,
                                            exp, local_cframe, env, globals));
        }

        /// <summary>
        /// Last keyword in the chain (label 0); it is not interleaved further.
        /// </summary>
        public Flowable MatchKeywordThree(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(ExpressionSymbols.DblValueKeyword) || exp.typedExpressionp()
                    && exp.getExpression().equalp(ExpressionSymbols.DblValueKeyword)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchKeywordFour(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(ExpressionSymbols.SngValueKeyword) || exp.typedExpressionp()
                    && exp.getExpression().equalp(ExpressionSymbols.SngValueKeyword)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchKeywordFive(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(ExpressionSymbols.DecValueKeyword) || exp.typedExpressionp()
                    && exp.getExpression().equalp(ExpressionSymbols.DecValueKeyword)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchKeywordSix(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(ExpressionSymbols.LngValueKeyword) || exp.typedExpressionp()
                    && exp.getExpression().equalp(ExpressionSymbols.LngValueKeyword)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchKeywordSeven(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(ExpressionSymbols.CurValueAmp) || exp.typedExpressionp()
                    && exp.getExpression().equalp(ExpressionSymbols.CurValueAmp)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchKeywordEight(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(ExpressionSymbols.SngValueAmp) || exp.typedExpressionp()
                    && exp.getExpression().equalp(ExpressionSymbols.SngValueAmp)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Body of clause 1. It calls the function bound to StringToNumber with a one-element list
        /// holding the StrValue binding. The keyword that matched is not passed on.
        /// </summary>
        public Flowable ApplyLookupTail(Environment env, Globals globals)
        {
            return env.lookupVariable(ExpressionSymbols.StringToNumber).apply(
                env.lookupVariable(ExpressionSymbols.StrValue).crossCons(
                    (Flowable) Compound.nil), null,
                globals);
        }

        /// <summary>
        /// Entry point for clause 0. It needs exactly one argument, and AMHelper.isType must accept
        /// it as RNumber. That argument is bound to Number in a new frame; anything else gives the
        /// empty stream.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                if (AMHelper.isType(ExpressionSymbols.RNumber, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(ExpressionSymbols.Number,
                        exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }

        /// <summary>
        /// Body of clause 0. It returns the value bound to Number, which is the argument itself.
        /// </summary>
        public Flowable LookupBoundArgument(Environment env, Globals globals)
        {
            return env.lookupVariable(ExpressionSymbols.Number);
        }
    }
}
