/*
 * Implements four list-pattern rewrite rules in one closure, and closureid picks the rule. For
 * each rule, apply first runs a matcher over the argument list. The matcher walks the list one
 * element at a time and binds pieces to XKeyword, YKeyword, ScolonKeyword and RestKeyword in a
 * fresh PairFrame. It returns theEmptyStream as soon as an element is missing or has the wrong
 * type. A successful frame is adjoined to the closure's environment, and the rule's expander
 * builds the result by looking those names up, so each matcher must bind every name its paired
 * expander reads.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq
{
/// <summary>
/// Each instance holds one rule number in closureid and the environment given to the base
/// ClosureAtom, so the same class serves all four rules.
/// </summary>
[System.Serializable]
public class ListPatternClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Rule 3 matcher. It succeeds only on a non-empty list whose first element passes isType for
    /// PrintSemicolonKeyword. That element is checked but not bound, and everything after it
    /// becomes Rest. For example, for (s a b) with s of that type, Rest is the segment (a b). An
    /// empty list, or a first element of another type, yields theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool wannacont = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!wannacont)
            {
                wannacont = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(PrintSymbols.PrintSemicolonKeyword, exp.car, env, globals);
                if (!wannacont)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Drops the checked head so BindSegment receives only the tail.
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is passed twice, but BindSegment does not read its second parameter, iseg.
            return this.BindSegment(exp, exp, cframe, env, globals);
        }
    }
    /// <summary>
    /// Binds RestKeyword to a SegmentAtom running from exp up to Compound.nil, which is the whole
    /// remaining tail, and returns the extended frame as the match result. The binding is made even
    /// when exp is already nil, so a rule whose fixed elements use up the list still succeeds.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The assignment to cframe only changes the local parameter; the caller gets the frame
        // through the return value.
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.RestKeyword, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    /// <summary>
    /// Rule 3 expander. It splices Rest's elements onto nil with crossAppend to form a list, then
    /// applies the procedure bound to ProcessPrintExpsKeyword to it, so Rest = (a b) becomes that
    /// procedure applied to (a b). env must be the adjoined environment so that RestKeyword
    /// resolves to the matcher's binding.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return (env.lookupVariable(PrintSymbols.ProcessPrintExpsKeyword).apply((env.lookupVariable(PrintSymbols.RestKeyword).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
    }
    /// <summary>
    /// Rule 2 matcher, which needs at least three elements. The first is bound to X. The second
    /// must pass isType for PrintCommaKeyword and is not bound. The third is bound to Y, and the
    /// tail goes to Rest. For (a c b d) with c of that type: X=a, Y=b, Rest=(d). A shorter list or
    /// a wrong second element yields theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        {
            // Each addBinding result is reassigned to cframe, so the frame handed on at the end
            // carries every binding made along the way.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool wannacont = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!wannacont)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.XKeyword, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Each step tests for nil again after advancing, because the list may end before all
            // fixed elements are seen.
            wannacont = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!wannacont)
            {
                wannacont = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(PrintSymbols.PrintCommaKeyword, exp.car, env, globals);
                if (!wannacont)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            wannacont = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!wannacont)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.YKeyword, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Hands the tail after the third element to BindRemainder.
            return this.BindRemainder(exp, exp, cframe, env, globals);
        }
    }
    /// <summary>
    /// Same body as BindSegment, BindTail and BindRest, and each matcher calls its own copy, so any
    /// change to how Rest is bound has to be made in all four.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.RestKeyword, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    /// <summary>
    /// Rule 1 expander. It applies the EqualPredicate procedure to a two-element list: the bound
    /// Scolon element, and the result of applying the SemiColonAmpersand procedure to an empty
    /// list. If the head of that result is Globals.FALSE, X and Y are joined by the ConcatConverter
    /// procedure; otherwise they are joined by ConcatAmpersand. The joined value is consed onto
    /// Rest's elements, and the list goes to ProcessPrintExpsKeyword, so X=a, Y=b, Rest=(c) gives
    /// that procedure applied to (joined c).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandIfMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The head is compared by reference with Globals.FALSE, so only that exact object selects
        // ConcatConverter; any other head selects ConcatAmpersand.
        return (((env.lookupVariable(PrintSymbols.EqualPredicate).apply((env.lookupVariable(PrintSymbols.ScolonKeyword).crossCons((env.lookupVariable(PrintSymbols.SemiColonAmpersand).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(PrintSymbols.ProcessPrintExpsKeyword).apply(((env.lookupVariable(PrintSymbols.ConcatConverter).apply((env.lookupVariable(PrintSymbols.XKeyword).crossCons(env.lookupVariable(PrintSymbols.YKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).crossCons(env.lookupVariable(PrintSymbols.RestKeyword).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : env.lookupVariable(PrintSymbols.ProcessPrintExpsKeyword).apply(((env.lookupVariable(PrintSymbols.ConcatAmpersand).apply((env.lookupVariable(PrintSymbols.XKeyword).crossCons(env.lookupVariable(PrintSymbols.YKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).crossCons(env.lookupVariable(PrintSymbols.RestKeyword).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)));
    }
    /// <summary>
    /// Rule 0 matcher. Any non-empty list matches: the first element becomes X with no type check,
    /// and the remainder becomes Rest through BindTail. Only the empty list fails, giving
    /// theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.XKeyword, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindTail(exp, exp, cframe, env, globals);
        }
    }
    /// <summary>
    /// Rule 0 copy of the Rest binding step. It binds RestKeyword to the segment from exp to the
    /// end of the list; iseg is not read.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.RestKeyword, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    /// <summary>
    /// Rule 0 expander. It runs ProcessPrintExpsKeyword over Rest's elements, splices that result
    /// onto nil, conses X in front and applies the SegmentKeyword procedure to the list. For X=a
    /// and Rest=(b c), Segment receives a followed by the elements produced from (b c).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return (env.lookupVariable(PrintSymbols.SegmentKeyword).apply((env.lookupVariable(PrintSymbols.XKeyword).crossCons(env.lookupVariable(PrintSymbols.ProcessPrintExpsKeyword).apply((env.lookupVariable(PrintSymbols.RestKeyword).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
    }
    /// <summary>
    /// Rule 1 matcher over at least three elements. X gets the first element, and the second must
    /// pass isType for PrintSemicolonKeyword. The third becomes Y only when CheckAgainstType
    /// rejects it. The remaining tail becomes Rest.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool wannacont = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!wannacont)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.XKeyword, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            wannacont = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!wannacont)
            {
                wannacont = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(PrintSymbols.PrintSemicolonKeyword, exp.car, env, globals);
                if (!wannacont)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Unlike rule 3, the separator is bound here, because ExpandIfMatch reads
                // ScolonKeyword to choose its join procedure.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.ScolonKeyword, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            wannacont = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!wannacont)
            {
                // wannacont is true when CheckAgainstType returns theEmptyStream, meaning the
                // third element does not pass isType for PrintPunctuationKeyword; only then does
                // matching continue. An element that does pass makes CheckAgainstType return
                // cframe, so the reference test fails and the rule yields theEmptyStream.
                wannacont = object.ReferenceEquals(this.CheckAgainstType(exp.car, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!wannacont)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.YKeyword, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindRest(exp, exp, cframe, env, globals);
        }
    }
    /// <summary>
    /// Rule 1 copy of the Rest binding step; iseg is likewise unused.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.RestKeyword, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    /// <summary>
    /// Returns cframe when exp passes isType for PrintPunctuationKeyword and theEmptyStream
    /// otherwise, adding no binding. MatchTypedPair treats the empty-stream result as the case in
    /// which to continue.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAgainstType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool wannacont = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(PrintSymbols.PrintPunctuationKeyword, exp, env, globals);
        if (!wannacont)
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
            return cframe;
    }
    /// <summary>
    /// Deferred continuation for apply's flatmap path. label is the rule number apply packed with
    /// this closure, state[0] is cast back to the Globals apply stored, and arg's head is cast to a
    /// match frame. Each case adjoins that frame to the closure's environment and runs the same
    /// expander apply would run eagerly, so labels 0 to 3 must stay paired with the same expanders
    /// as the closureid cases.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
        switch (label)
        {
            case 3:
                {
                    // The adjoined environment is stored in the shared static
                    // InternalFunction.addjoinresult and read back on the next line, so that field
                    // holds whichever environment was stored last.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()));
                    returnValue = ExpandAppend(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                }

            case 2:
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()));
                    returnValue = BuildConsAppend(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                }

            case 1:
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()));
                    returnValue = ExpandIfMatch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                }

            case 0:
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()));
                    returnValue = ExpandFirst(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                }

        }
        // A label outside 0 to 3 matches no case and returns the default null.
        return returnValue;
    }
    /// <summary>
    /// Rule 2 expander. It conses Y onto Rest's elements, runs ProcessPrintExpsKeyword on that
    /// list, splices the result after X and applies SegmentKeyword. For X=a, Y=b and Rest=(d),
    /// Segment receives a followed by the elements produced from (b d). The separator matched
    /// between X and Y does not appear in the output.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConsAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return (env.lookupVariable(PrintSymbols.SegmentKeyword).apply((env.lookupVariable(PrintSymbols.XKeyword).crossCons(env.lookupVariable(PrintSymbols.ProcessPrintExpsKeyword).apply((env.lookupVariable(PrintSymbols.YKeyword).crossCons(env.lookupVariable(PrintSymbols.RestKeyword).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
    }
    /// <summary>
    /// Selects the rule that apply and getcopy use; cases exist for values 0 to 3.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// globals is accepted but not stored; only env reaches the base class.
    /// </summary>
    public ListPatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
    {
        closureid = cid;
    }
    /// <summary>
    /// Matches args against this closure's rule. On a match it either expands the single frame at
    /// once or, when exp is the CallXOperatorKeyword object, returns the match stream flatmapped
    /// through call. expanded stays theEmptyStream when the match fails, and the check after the
    /// switch depends on that.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable expanded = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
        switch (this.closureid)
        {
            case 3:
                {
                    expanded = MatchPrefixType(args, env, globals);
                    if (!object.ReferenceEquals(expanded, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // This is a reference comparison: only that exact keyword object selects
                        // the deferred path, and every other exp expands the match frame
                        // immediately.
                        if (!object.ReferenceEquals(exp, PrintSymbols.CallXOperatorKeyword))
                        {
                            returnValue = ExpandAppend(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)expanded.getHead())), globals);
                        }
                        else
                        {
                            returnValue = expanded.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                }

            case 2:
                {
                    expanded = MatchPairPattern(args, env, globals);
                    if (!object.ReferenceEquals(expanded, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if (!object.ReferenceEquals(exp, PrintSymbols.CallXOperatorKeyword))
                        {
                            returnValue = BuildConsAppend(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)expanded.getHead())), globals);
                        }
                        else
                        {
                            returnValue = expanded.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
                }

            case 1:
                {
                    expanded = MatchTypedPair(args, env, globals);
                    if (!object.ReferenceEquals(expanded, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if (!object.ReferenceEquals(exp, PrintSymbols.CallXOperatorKeyword))
                        {
                            returnValue = ExpandIfMatch(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)expanded.getHead())), globals);
                        }
                        else
                        {
                            returnValue = expanded.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                }

            case 0:
                {
                    expanded = MatchFirstSymbol(args, env, globals);
                    if (!object.ReferenceEquals(expanded, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if (!object.ReferenceEquals(exp, PrintSymbols.CallXOperatorKeyword))
                        {
                            returnValue = ExpandFirst(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)expanded.getHead())), globals);
                        }
                        else
                        {
                            returnValue = expanded.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    break;
                }

        }
        // On failure the result depends on exp. For CallXOperatorKeyword it is theEmptyStream, a
        // symbol exp is returned unchanged, and any other exp raises OutOfTheLanguageException.
        if (object.ReferenceEquals(expanded, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
            if (object.ReferenceEquals(exp, PrintSymbols.CallXOperatorKeyword))
            {
                returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
            {
                returnValue = exp;
            }
            else
            {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
        }
        return returnValue;
    }
    /// <summary>
    /// Returns a closure with the same rule bound to the given env, passing null for globals, which
    /// the constructor does not read.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new ListPatternClosure(this.closureid, env, null);
    }
}
}
