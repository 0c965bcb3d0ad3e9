/*
 * Implements a closure with several rules, where closureid picks the rule that apply runs. Each
 * rule first pattern-matches the argument list into a binding Frame, then evaluates a body in the
 * closure's environment extended with that frame. A matcher returns KStream.theEmptyStream on
 * failure, a Frame for a single match, or a stream of frames. apply takes the head frame directly,
 * or, when exp is CodeSymbols.CallXOperator, flatmaps over every frame through call, whose integer
 * labels either resume a match or run a body. Rule 3 builds a fresh rule-4 closure and hands it to
 * MapSegment, and labels 1, 6 and 7 pass their adjoined environment through the static
 * InternalFunction.addjoinresult.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiFyufoefe_mtq
{
    /// <summary>
    /// Each instance holds one rule id and a captured environment, and getcopy rebuilds the same
    /// rule over another environment.
    /// </summary>
    [System.Serializable]
    public class LabelNameClosure : ClosureAtom
    {
        /// <summary>
        /// Rule 3 matcher: it accepts exactly one argument, and only when that argument is a
        /// non-empty segment. For example, a segment (a b c) binds LabelName1 to a and
        /// RestLabelNames to a segment of (b c), while an argument list of zero or two items fails
        /// with the empty stream.
        /// </summary>
        public Flowable MatchLabelSegmentArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return MatchLabelSegment(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchLabelSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchFirstLabel(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty segment fails here, and rule 2 matches that case instead; otherwise the head
        /// element is bound and the tail is left to BindRestLabels.
        /// </summary>
        public Flowable MatchFirstLabel(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(CodeSymbols.LabelName1, exp.car));
            exp = exp.cdr;
            return BindRestLabels(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The remaining elements are wrapped in a new SegmentAtom so RestLabelNames can later be
        /// spliced back with crossAppend; the frame itself is returned as the one-match result.
        /// </summary>
        public Flowable BindRestLabels(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(CodeSymbols.RestLabelNames, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Rebuilds the whole segment as LabelName1 consed onto RestLabelNames, spliced by
        /// crossAppend (a with (b c) gives (a b c)), wraps it with Segment, and applies the
        /// looked-up MapSegment to a new rule-4 closure and that segment.
        /// </summary>
        public Flowable MapLabelSegment(Environment env, Globals globals)
        {
            return env.lookupVariable(CodeSymbols.MapSegment).apply(new LabelNameClosure(4, env, globals).crossCons(env.lookupVariable(CodeSymbols.Segment).apply(env.lookupVariable(CodeSymbols.LabelName1).crossCons(env.lookupVariable(CodeSymbols.RestLabelNames).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Rule 4 matcher: exactly one argument of any kind, bound to LabelName.
        /// </summary>
        public Flowable MatchSingleLabel(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(CodeSymbols.LabelName, exp.car));
            return cframe;
        }
        /// <summary>
        /// Evaluates AssignKey(IdKey(GetVarNameFromLabel(LabelName)), FALSE), resolving each name
        /// in env at call time and passing null as the exp argument of every apply.
        /// </summary>
        public Flowable AssignLabelKey(Environment env, Globals globals)
        {
            return env.lookupVariable(CodeSymbols.AssignKey).apply(env.lookupVariable(CodeSymbols.IdKey).apply(env.lookupVariable(CodeSymbols.GetVarNameFromLabel).apply(env.lookupVariable(CodeSymbols.LabelName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Globals.FALSE.crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Rule 2 matcher: it succeeds with an empty frame only for a single argument that is an
        /// empty SegmentAtom, so a non-segment argument also fails.
        /// </summary>
        public Flowable MatchEmptySegmentArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool flag181 = (exp == Compound.nil) || (exp.cdr != Compound.nil);
            if (flag181)
            {
                return KStream.theEmptyStream;
            }
            flag181 = exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty();
            if (!flag181)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Rule 2 body: the matched segment is empty, so the result is FALSE without consulting
        /// env.
        /// </summary>
        public Flowable ReturnFalse(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }
        /// <summary>
        /// Rule 1 matcher: once the string has matched as all digits and been bound, label 5 of
        /// call keeps each frame only if CheckNotGeneratingCSharp gives a non-FALSE value under
        /// that frame.
        /// </summary>
        public Flowable MatchNumericLabelArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable pass180 = MatchNumericLabel(exp.car, cframe, env, globals);
            return pass180.flatmap(new GenericInternalFunction(this, 5, new object[]{env, globals}));
        }
        /// <summary>
        /// Yields FALSE whenever the head of GenerateCSharpFlag's value is anything but FALSE and
        /// TRUE otherwise, so rule 1 matches only while that flag is FALSE.
        /// </summary>
        public Flowable CheckNotGeneratingCSharp(Environment env, Globals globals)
        {

            if (env.lookupVariable(CodeSymbols.GenerateCSharpFlag).getHead() != Globals.FALSE)
            {
                Flowable RRRreturn180 = Globals.FALSE; return RRRreturn180;
            }
            return Globals.TRUE;


        }
        public Flowable MatchNumericLabel(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchNumericString(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks the characters first; label 3 of call then binds the original string atom, not
        /// the character list, as LabelName in each surviving frame.
        /// </summary>
        public Flowable MatchNumericString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            Flowable pass183;
            pass183 = MatchStringChars(exp, cframe, env, globals);
            
            return pass183.flatmap(new GenericInternalFunction(this, 3, new object[]{exp, env, globals}));


        }
        public Flowable BindNumericLabel(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(CodeSymbols.LabelName, exp));
        }
        /// <summary>
        /// Only a StringAtom is split into characters; any other atom or compound fails.
        /// </summary>
        public Flowable MatchStringChars(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchDigitChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchDigitChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDigitCharsFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the character list, carrying the frame from each digit check forward, and a
        /// non-digit sends a non-empty list to MatchCharsEnd, which fails. If a check yields more
        /// than one frame, the walk continues per frame through label 2, which re-enters here with
        /// the list already advanced. An empty list skips the loop and matches. For example, "42"
        /// passes after two checks, while "4a" fails at a.
        /// </summary>
        public Flowable MatchDigitCharsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result177 = null;
            Frame cframeC = cframe;
            while (exp != Compound.nil)
            {
                if ((result177 = MatchDigitChar(exp.car, cframeC, env, globals)) == KStream.theEmptyStream)
                {
                    return MatchCharsEnd(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (result177.isSingletonStream())
                {
                    cframeC = (Frame)result177.getHead();
                }
                else
                {
                    return result177.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, iseg, env, globals}));
                }
            }
            return MatchCharsEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame unchanged when exp has type NumberChar, so a digit check adds no
        /// bindings.
        /// </summary>
        public Flowable MatchDigitChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            bool flag182 = AMHelper.isType(CodeSymbols.NumberChar, exp, env, globals);

            if (!flag182)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds only once the whole list has been consumed.
        /// </summary>
        public Flowable MatchCharsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Rule 1 body: returns the value of LabelName, which is the digit string bound by
        /// BindNumericLabel.
        /// </summary>
        public Flowable LookupLabelName(Environment env, Globals globals)
        {
            return env.lookupVariable(CodeSymbols.LabelName);

        }
        /// <summary>
        /// Rule 0 matcher: a single string argument whose first character is a NumberChar, with the
        /// later characters left unchecked. For example, "1a" matches, but "a1" and an empty
        /// character list fail.
        /// </summary>
        public Flowable MatchLabelArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return MatchLabelString(exp.car, cframe, env, globals);
        }
        /// <summary>
        /// Label 0 of call adds the string itself as LabelName to each frame that already holds the
        /// Rest binding.
        /// </summary>
        public Flowable MatchLabelString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable pass179;
            pass179 = MatchLabelStringChars(exp, cframe, env, globals);
            
            return pass179.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, env, globals}));


        }
        public Flowable BindLabelName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(CodeSymbols.LabelName, exp));
        }
        public Flowable MatchLabelStringChars(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchLeadingDigit(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Only the leading character is tested; the remainder is bound as Rest without inspection.
        /// </summary>
        public Flowable MatchLeadingDigit(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            if (!AMHelper.isType(CodeSymbols.NumberChar, exp.car, env, globals))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return BindLabelRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindLabelRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(CodeSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Rule 0 body: applies StringAppend to LiteralAtoms.LabelText followed by the label
        /// string.
        /// </summary>
        public Flowable AppendLabelText(Environment env, Globals globals)
        {
            return env.lookupVariable(CodeSymbols.StringAppend).apply(LiteralAtoms.LabelText.crossCons(env.lookupVariable(CodeSymbols.LabelName).crossCons(Compound.nil)), null, globals);

        }
        /// <summary>
        /// Continuation dispatcher for flatmap: state holds the values captured when each
        /// GenericInternalFunction was built, and arg is the frame or value being mapped. Labels 0,
        /// 2 and 3 resume matching, labels 5 and 4 filter rule-1 frames, and labels 1, 6 and 7 run
        /// the bodies of rules 0, 1 and 3 for each frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result174 = null;
            Flowable pass176;

            switch (label)
            {
                case 0:
                    result174 = BindLabelName((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    // Adjoins to the closure's own env field, since state carries only globals;
                    // labels 6 and 7 do the same.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result174 = AppendLabelText(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 2:
                    result174 = MatchDigitCharsFrom((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 3:
                    result174 = BindNumericLabel((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    // Keeps the frame captured by label 5 for each non-FALSE check result and
                    // drops it for FALSE.
                    if (arg != Globals.FALSE)
                    {
                        result174 = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 5:
                    // An empty check drops the frame, a single non-FALSE value returns the frame
                    // directly, and a result with several values goes through label 4 with the
                    // frame captured.
                    pass176 = CheckNotGeneratingCSharp(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                    if (pass176 == KStream.theEmptyStream)
                    {
                        result174 = KStream.theEmptyStream;
                    }
                    else if (pass176.isSingletonStream())
                    {
                        if (pass176 != Globals.FALSE)
                        {
                            return arg;
                        }
                        result174 = KStream.theEmptyStream;
                    }
                    else
                    {
                        return pass176.flatmap(new GenericInternalFunction(this, 4, new object[]{arg}));
                    }
                    break;
                case 6:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result174 = LookupLabelName(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 7:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result174 = MapLabelSegment(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                }

            return result174;
        }

	/// <summary>
	/// Values 0 through 4 each select a rule in apply.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// The globals argument is accepted but not stored.
	/// </summary>
	public LabelNameClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }

        /// <summary>
        /// Tries the rule for closureid once. On a match the body runs over the first frame, except
        /// that rules 0, 1 and 3 flatmap over every frame when exp is CallXOperator. On no match,
        /// CallXOperator gives the empty stream, a SymbolAtom exp is returned as the result, and
        /// any other exp raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable pass169 = null;
            switch (closureid)
            {
                case 4:
                    pass169 = MatchSingleLabel(args, env, globals);
                    if (pass169 != KStream.theEmptyStream)
                    {
                        result = AssignLabelKey(env.adjoin((Frame)pass169.getHead()), globals);
                    }
                    break;
                case 3:
                    pass169 = MatchLabelSegmentArgs(args, env, globals);
                    if (pass169 != KStream.theEmptyStream)
                    {
                        // Here exp acts as a mode switch: anything other than CallXOperator takes
                        // only the head frame.
                        if (exp != CodeSymbols.CallXOperator)
                        {
                            result = MapLabelSegment(env.adjoin((Frame)pass169.getHead()), globals);
                        }
                        else
                        {
                            return pass169.flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
                        }
                    }
                    break;
                case 2:
                    pass169 = MatchEmptySegmentArgs(args, env, globals);
                    if (pass169 != KStream.theEmptyStream)
                    {
                        result = ReturnFalse(env.adjoin((Frame)pass169.getHead()), globals);
                    }
                    break;
                case 1:
                    pass169 = MatchNumericLabelArgs(args, env, globals);
                    if (pass169 != KStream.theEmptyStream)
                    {
                        if (exp != CodeSymbols.CallXOperator)
                        {
                            result = LookupLabelName(env.adjoin((Frame)pass169.getHead()), globals);
                        }
                        else
                        {
                            return pass169.flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
                        }
                    }
                    break;
                case 0:
                    pass169 = MatchLabelArgs(args, env, globals);
                    if (pass169 != KStream.theEmptyStream)
                    {
                        if (exp != CodeSymbols.CallXOperator)
                        {
                            result = AppendLabelText(env.adjoin((Frame)pass169.getHead()), globals);
                        }
                        else
                        {
                            return pass169.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
                        }
                    }
                    break;
            }
            if (pass169 == KStream.theEmptyStream)
            {
                if (exp == CodeSymbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
	/// <summary>
	/// Keeps the same rule id over the new environment; passing null for globals is harmless
	/// because the constructor ignores it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{ return new LabelNameClosure(closureid, env, null); }
    }
}
