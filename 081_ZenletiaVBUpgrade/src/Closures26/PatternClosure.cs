/*
 * Implements five pattern-matching closures over s-expression lists, and closureid picks which one
 * apply runs: a sort driver (3), a comparator for that sort (4), a predicate that succeeds when a
 * segment holds two wfc-object forms built with the tool-strip type (2), a one-argument FALSE (1),
 * and a two-argument comparison of location Y coordinates taken from the pair that Epair returns
 * (0). Every match step returns either a Frame of bindings or KStream.theEmptyStream for failure.
 * Steps are chained with flatmap and interleave over GenericInternalFunction and GenericPromise
 * objects that carry this closure, a numeric label and an Object[] state. The call method maps
 * each of those labels back to the method that continues the match. Segment variables are bound to
 * a SegmentAtom that is widened in place with setEnd while a scan runs, and further alternatives
 * are produced lazily by resuming the scan one element later.
 */
namespace Zenletia.VBUpgrade.Closures26
{
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using parser = Zenletia.Kablok.Runtime.parser;

/// <summary>
/// A ClosureAtom whose behaviour is fixed entirely by closureid. The env inherited from the base
/// class is the environment that apply extends with each matched frame and reads variables from, so
/// a copy made for another environment changes only where lookups go.
/// </summary>
[Serializable()]
public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

    /// <summary>
    /// Case selector for apply: 0 compares pair locations, 1 returns FALSE, 2 is the tool-strip
    /// predicate, 3 drives the two-pass sort and 4 is the comparator that the sort builds.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// Only cid is stored here. env goes to the base ClosureAtom and globals is not kept, so
    /// getcopy can pass null for it without changing behaviour.
    /// </summary>
    public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
    {
        closureid = cid;
    }
    /// <summary>
    /// Continuation dispatcher for match steps that were packaged as GenericInternalFunction or
    /// GenericPromise objects with this closure. label is the number given at construction and
    /// state is the array built with it. In the flatmap labels, arg is the Frame produced by the
    /// previous step. Each case casts state entries by position, so a construction site and its
    /// case must keep the same layout: adding or reordering a state entry on one side without the
    /// other breaks the cast.
    /// </summary>
    public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Flowable result = null;
        switch (label)
        {
            // Built by apply for closure 2 under CallXOperatorSymbol. Each matched frame is
            // adjoined to the closure environment, and the result is stored in the static
            // InternalFunction.addjoinresult before it is handed to EvaluateTrue. Any later use of
            // this label overwrites that static field.
            case 27:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg.getHead()));
                result = EvaluateTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Promise from MatchLeadingSegment. state[0] is the position where a first toolstrip
            // object last matched, so its cdr resumes the S0 scan one element further on. state[1]
            // is the original segment start and state[2] is the frame without S0, so a fresh S0
            // binding is made.
            case 26:
                result = MatchLeadingSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            // The first toolstrip object has matched. arg is its frame and state[0] holds the
            // elements after it, which is where the S1 scan between the two objects starts.
            case 25:
                result = MatchMiddleObjects((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Promise from MatchMiddleSegment. It restarts the S1 scan one element past the last
            // successful second-object position, with the original start and the frame that lacks
            // S1.
            case 24:
                result = MatchMiddleSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            // The second toolstrip object has matched. Whatever follows it, possibly nothing, is
            // bound as S2 and ends the match.
            case 23:
                result = MatchTrailingObjects((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Fork from MatchSecondToolstripAttributes when one attribute produced several frames.
            // Each frame restarts the Attributes2 loop on the remaining elements in state[0].
            // state[1] keeps the original start, so the new segment still covers the attributes
            // already consumed.
            case 22:
                result = MatchSecondToolstripAttributes((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            // The constructor of the second toolstrip object matched; the elements after it become
            // ToolstripMembers2.
            case 21:
                result = BindSecondToolstripMembers((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Fork from MatchFirstToolstripAttributes, with the same layout as label 22 but for
            // Attributes1 in the first toolstrip object.
            case 20:
                result = MatchFirstToolstripAttributes((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            // The constructor of the first toolstrip object matched; the remaining elements become
            // ToolstripMembers1.
            case 19:
                result = BindFirstToolstripMembers((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Promise from BindFirstToolstripXSegment that would resume the X scan one element
            // later, using the original start and the frame without X.
            case 18:
                result = BindFirstToolstripXSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            // The first wfc object of an Epair form matched. Exactly one remaining argument is
            // then required, and it must match as the second object.
            case 17:
                result = MatchEpairSecondArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Fork from MatchSecondAttributesSegment, used for the second object of an Epair form,
            // restarting the Attributes2 loop in each alternative frame.
            case 16:
                result = MatchSecondAttributesSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            // The constructor of the second Epair object matched. state[0] holds the elements
            // after it, and MatchSecondAssignSegment checks them by position.
            case 15:
                result = MatchSecondAssignSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // The statement segment of the second object matched. The elements after that segment
            // go on to the TypeAmp check.
            case 14:
                result = MatchSecondTypeArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // The TypeAmp element of the second object matched; exactly one element may follow it.
            case 13:
                result = MatchSecondEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Promise from MatchSecondStatementsSegment that resumes the S02 scan for an
            // assignment one statement later.
            case 12:
                result = MatchSecondStatementsSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            // An assignment in the second object matched; the statements after it become S12.
            case 11:
                result = BindSecondRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // The Dot target of the second assignment matched; the rest must be a single value
            // built with the NewKeyword form.
            case 10:
                result = MatchSecondAssignValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // The Point constructor inside the second NewKeyword form matched; what follows must
            // be one Param form.
            case 9:
                result = MatchSecondNewParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Fork from MatchFirstAttributesSegment for the first Epair object, with the same
            // layout as label 16.
            case 8:
                result = MatchFirstAttributesSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            // The constructor of the first Epair object matched; the elements after it go to
            // MatchFirstAssignSegment.
            case 7:
                result = MatchFirstAssignSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // The statement segment of the first object matched; the elements after it go to the
            // TypeAmp check.
            case 6:
                result = MatchFirstTypeArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // The TypeAmp element of the first object matched; exactly one element may remain.
            case 5:
                result = MatchFirstEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Promise from MatchFirstStatementsSegment that resumes the S01 scan one statement
            // later.
            case 4:
                result = MatchFirstStatementsSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            // An assignment in the first object matched; the statements after it become S11.
            case 3:
                result = BindFirstRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // The Dot target of the first assignment matched; its single value must be a
            // NewKeyword form.
            case 2:
                result = MatchFirstAssignValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // The Point constructor of the first NewKeyword form matched; one Param form must
            // follow.
            case 1:
                result = MatchFirstNewParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Promise from BindFirstXSegment that would resume the X scan in a first-object
            // attribute list one element later.
            case 0:
                result = BindFirstXSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
        }
        // A label with no case falls through with result still null.
        return result;
    }

    /// <summary>
    /// Rebinds the same case to another environment. The match methods read no instance state other
    /// than closureid and the inherited env, so closureid is all that needs carrying over.
    /// </summary>
    public override  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new PatternClosure(this.closureid, env, null);
    }

    /// <summary>
    /// Each case first matches args against its argument pattern, which gives either a Frame or the
    /// empty stream. It then runs its body in env extended with that frame, taking the frame from
    /// arglist.getHead because a lone Frame is returned as the Flowable itself. exp is read only by
    /// case 2 and by the failure handling below.
    /// </summary>
    public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Flowable result = null;
        Flowable arglist = null;
        switch(closureid)
        {
            // Comparator case: exactly two arguments, bound as X and Y, and the result is whatever
            // SortToolstripObjects returns for them.
            case 4:
                arglist = MatchComparisonArguments(args, env, globals);
                if (arglist != KStream.theEmptyStream)
                {
                    result = CompareToolstripObjects(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arglist.getHead()), globals);
                }
                break;
            // Sort driver: one argument of any shape, bound as Objects and then reordered by
            // SortStripObjects.
            case 3:
                arglist = MatchObjectsArgument(args, env, globals);
                if (arglist != KStream.theEmptyStream)
                {
                    result = SortStripObjects(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arglist.getHead()), globals);
                }
                break;
            // Tool-strip predicate: one SegmentAtom argument that must contain two toolstrip wfc
            // objects in order.
            case 2:
                arglist = MatchToolstripArgument(args, env, globals);
                if (arglist != KStream.theEmptyStream)
                {
                    // Outside CallXOperatorSymbol only the head frame is used, so a single TRUE is
                    // returned however many ways the segment matches.
                    if (exp != WellKnownSymbols.CallXOperatorSymbol)
                    {
                        result = EvaluateTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arglist.getHead()), globals);
                    }
                    else
                    {
                        // Under CallXOperatorSymbol every matching frame is mapped through label
                        // 27 to TRUE, so the caller receives one TRUE per solution.
                        result = arglist.flatmap((InternalFunction)new GenericInternalFunction(this, 27, new Object[]{globals}));
                    }
                }
                break;
            // Accepts exactly one argument, makes no binding and answers FALSE.
            case 1:
                arglist = MatchSingleArgument(args, env, globals);
                if (arglist != KStream.theEmptyStream)
                {
                    result = EvaluateFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arglist.getHead()), globals);
                }
                break;
            // Pair comparison: two arguments bound as X and Y, and the answer comes from the Epair
            // result.
            case 0:
                arglist = MatchPairArguments(args, env, globals);
                if (arglist != KStream.theEmptyStream)
                {
                    result = ComparePairLocations(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arglist.getHead()), globals);
                }
                break;
        }
        // Failure handling for every case when the argument pattern did not match. A
        // CallXOperatorSymbol caller gets the empty stream, meaning no solutions, and a symbol
        // expression is returned unevaluated. Anything else raises OutOfTheLanguageException.
        if ((arglist == KStream.theEmptyStream))
        {
            if (exp == WellKnownSymbols.CallXOperatorSymbol)
            {
                result = KStream.theEmptyStream;
            }else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
                result = exp;
            }else {throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}
        }
        return result;
    }

    /// <summary>
    /// Succeeds only for a one-element argument list and binds Objects to that element. For
    /// example, (a) gives Objects = a, while () or (a b) give the empty stream.
    /// </summary>
    public Flowable MatchObjectsArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ObjectsSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Copies Objects into a new Result variable, then runs up to two sorting passes over it,
    /// statusstrip first and toolstrip second. Each pass asks a Check function about the current
    /// Result. Only when the head of that answer is not FALSE does the pass replace Result with
    /// SegmentSort applied to Result and a comparator. Result is returned at the end, and it still
    /// equals Objects when both checks answer FALSE.
    /// </summary>
    public Flowable SortStripObjects(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // step holds each pass's outcome so it can be forced. When a pass is skipped, TRUE is used
        // so that forceAllSolutions still has a value to act on. The unnumbered statement that
        // follows defines Result from Objects and forces it before the first check reads it.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp step = null;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.ResultSymbol, env.lookupVariable(WellKnownSymbols.ObjectsSymbol))).forceAllSolutions();
        // Pass one: when CheckMultipleStatusstripObjects does not answer FALSE for Result, Result
        // is set to SegmentSort(Result, SortStatusstripObjects), where the comparator is the value
        // bound to SortStatusstripObjects in env.
        step = ((object)env.lookupVariable(WellKnownSymbols.CheckMultipleStatusstripObjectsSymbol).apply(env.lookupVariable(WellKnownSymbols.ResultSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            ? (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
            : (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.setVariable(WellKnownSymbols.ResultSymbol, env.lookupVariable(WellKnownSymbols.SegmentSortSymbol).apply(env.lookupVariable(WellKnownSymbols.ResultSymbol).crossCons(env.lookupVariable(WellKnownSymbols.SortStatusstripObjectsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        // The first pass's outcome is forced before the second pass looks Result up, which keeps
        // the two passes in order.
        step.forceAllSolutions();
        // Pass two builds a new closure 4 over this env as its comparator, so each comparison it
        // is given goes to apply case 4, which forwards both arguments to SortToolstripObjects.
        step = ((object)env.lookupVariable(WellKnownSymbols.CheckMultipleToolstripObjectsSymbol).apply(env.lookupVariable(WellKnownSymbols.ResultSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            ? (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
            : (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.setVariable(WellKnownSymbols.ResultSymbol, env.lookupVariable(WellKnownSymbols.SegmentSortSymbol).apply(env.lookupVariable(WellKnownSymbols.ResultSymbol).crossCons(new PatternClosure(4, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        step.forceAllSolutions();
        // Result is read back from env, not from step, because step is TRUE whenever a pass was
        // skipped.
        return env.lookupVariable(WellKnownSymbols.ResultSymbol);
    }

    /// <summary>
    /// Requires exactly two arguments and binds them in order as X and Y. For example, (p q) gives
    /// X = p and Y = q; a list of any other length gives the empty stream.
    /// </summary>
    public Flowable MatchComparisonArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Passes X then Y to whatever SortToolstripObjects is bound to in env and returns its answer
    /// unchanged, so the toolstrip ordering is defined there and not here.
    /// </summary>
    public Flowable CompareToolstripObjects(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(WellKnownSymbols.SortToolstripObjectsSymbol).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(env.lookupVariable(WellKnownSymbols.YSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }

    /// <summary>
    /// Accepts exactly one argument and hands it to the segment check. The frame starts empty, so
    /// the first attribute list met in the first toolstrip object binds X instead of comparing
    /// against it.
    /// </summary>
    public Flowable MatchToolstripArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            return MatchToolstripSegment(exp.car, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// A non-segment argument fails. A SegmentAtom is unpacked with segmentValue and its elements
    /// are matched as a list.
    /// </summary>
    public Flowable MatchToolstripSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
        {
            return MatchToolstripObjects(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Starts the S0 scan with both the segment start and the current position at the head of the
    /// list, so S0 begins empty.
    /// </summary>
    public Flowable MatchToolstripObjects(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchLeadingSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Body of closure 2. The successful match is the answer, so env and globals are not consulted.
    /// </summary>
    public Flowable EvaluateTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
    }

    /// <summary>
    /// Finds the shortest leading segment S0 after which a first toolstrip object matches. It
    /// returns those frames interleaved with a label 26 promise that retries from the next element,
    /// which yields longer S0 values later. seg is bound before the loop and widened in place with
    /// setEnd, so the frame that succeeds sees S0 ending exactly at the matched object. Example on
    /// (a T b): S0 = () fails at a, S0 = (a) succeeds at T, and the promise later retries at b with
    /// a fresh SegmentAtom. outerframe keeps the frame without S0 for that retry.
    /// </summary>
    public Flowable MatchLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
        Flowable newframes= null;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S0Symbol, seg));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            // The attempt is made before widening, so an object at the very head of the list
            // matches with S0 empty.
            newframes = MatchFirstToolstripObject(exp, cframe, env, globals);
            if (newframes != KStream.theEmptyStream)
            {
                return newframes.interleave(new GenericPromise(this, 26, new Object[]{exp, iseg, outerframe, env, globals}));
            }
            // Each failed position widens S0 by one element.
            exp = exp.cdr;
            seg.setEnd(exp);
        }
        // Reached with exp at nil. MatchFirstToolstripObject fails on nil, so this returns the
        // empty stream.
        return MatchFirstToolstripObject(exp, cframe, env, globals);
    }

    /// <summary>
    /// Matches the current element as a toolstrip wfc object. For each resulting frame it continues
    /// through label 25 with the elements after it, where the S1 scan begins. An empty list fails
    /// at once.
    /// </summary>
    public Flowable MatchFirstToolstripObject(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchFirstToolstripWfcObject(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Starts the S1 scan with an empty segment at the element after the first object.
    /// </summary>
    public Flowable MatchMiddleObjects(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchMiddleSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Same lazy scan as MatchLeadingSegment, but it binds S1 between the two toolstrip objects and
    /// resumes through label 24. Adjacent objects give S1 = (), because the first attempt comes
    /// before any widening. Each frame passed in already holds S0 and the first object's bindings,
    /// so S1 is added on top of them.
    /// </summary>
    public Flowable MatchMiddleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
        Flowable newframes= null;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S1Symbol, seg));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            // cframe, which includes S1, is what a successful second object sees.
            newframes = MatchSecondToolstripObject(exp, cframe, env, globals);
            if (newframes != KStream.theEmptyStream)
            {
                return newframes.interleave(new GenericPromise(this, 24, new Object[]{exp, iseg, outerframe, env, globals}));
            }
            exp = exp.cdr;
            seg.setEnd(exp);
        }
        // At the end of the list MatchSecondToolstripObject fails on nil, so no frame comes from
        // here.
        return MatchSecondToolstripObject(exp, cframe, env, globals);
    }

    /// <summary>
    /// Matches the current element as the second toolstrip wfc object, then binds everything after
    /// it as S2 through label 23.
    /// </summary>
    public Flowable MatchSecondToolstripObject(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchSecondToolstripWfcObject(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds the trailing S2 segment starting at exp.
    /// </summary>
    public Flowable MatchTrailingObjects(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindTrailingSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds S2 to everything from exp to the end of the list, including an empty tail, so this
    /// last step returns a frame for any exp.
    /// </summary>
    public Flowable BindTrailingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// wfeFunctorCheckExpression yields non-null when exp is a WfcObject form. The cdr of the
    /// compound it returns is then matched against the second-toolstrip layout; anything else
    /// fails.
    /// </summary>
    public Flowable MatchSecondToolstripWfcObject(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.WfcObjectSymbol);
        if (sadder != null)
        {
            return MatchSecondToolstripArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Starts the Attributes2 run with an empty segment at the head of the argument list.
    /// </summary>
    public Flowable MatchSecondToolstripArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchSecondToolstripAttributes(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Consumes a leading run of attribute-list elements, binds Attributes2 to that run, and hands
    /// the element where it stopped to MatchSecondToolstripConstructor. Attributes are matched
    /// against outerframe, which moves forward when a match yields a single frame; several frames
    /// fork through label 22. The constructor step receives cframe, which is the frame given to
    /// this call plus Attributes2, and not outerframe. Example on (L L k C m): both L match,
    /// Attributes2 = (L L), k is skipped without being checked, and C must be the constructor.
    /// </summary>
    public Flowable MatchSecondToolstripAttributes(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Flowable newframes = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Attributes2Symbol, seg));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            newframes = MatchSecondToolstripAttribute(exp.car, outerframe, env, globals);
            if (newframes != KStream.theEmptyStream)
            {
                exp = exp.cdr;
                // A single frame is followed in place; only real alternatives need the flatmap
                // fork.
                if (newframes.isSingletonStream())
                {
                    outerframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframes.getHead());
                }
                else
                {
                    // exp has already been advanced past the attribute, so each fork resumes at
                    // the next element.
                    return newframes.flatmap(new GenericInternalFunction(this, 22, new Object[]{exp, iseg, env, globals}));
                }
            }
            else
            {
                // The first element that is not an attribute list ends the run.
                return MatchSecondToolstripConstructor(exp, cframe, env, globals);
            }
            // Done after the advance, so Attributes2 covers exactly the attributes consumed so
            // far.
            seg.setEnd(exp);
        }
        // Reached only when every element was an attribute. The constructor check then fails on
        // nil.
        return MatchSecondToolstripConstructor(exp, cframe, env, globals);
    }

    public Flowable MatchSecondToolstripAttribute(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchSecondToolstripAttributeList(exp, cframe, env, globals);
    }

    /// <summary>
    /// Skips the element at exp without inspecting it, then requires the next element to be a
    /// constructor call of the tool-strip type. The elements after that become ToolstripMembers2
    /// through label 21. Fewer than two elements fail.
    /// </summary>
    public Flowable MatchSecondToolstripConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchSecondToolstripConstructorCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds ToolstripMembers2 to the elements after the constructor.
    /// </summary>
    public Flowable BindSecondToolstripMembers(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindSecondToolstripMembersSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// The segment runs from exp to nil, so an empty remainder still binds ToolstripMembers2 and
    /// succeeds.
    /// </summary>
    public Flowable BindSecondToolstripMembersSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ToolstripMembers2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// Requires a ConstructorSymbol form; its arguments are checked for the tool-strip type name.
    /// </summary>
    public Flowable MatchSecondToolstripConstructorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ConstructorSymbol);
        if (sadder != null)
        {
            return MatchSecondToolstripType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Succeeds only for exactly one argument that is equalp to
    /// VbUpgradeNameAtoms.ToolStripTypeName. The frame is returned unchanged.
    /// </summary>
    public Flowable MatchSecondToolstripType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && exp.car.equalp(VbUpgradeNameAtoms.ToolStripTypeName))))
        {
            return cframe;
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires an AttributeListSymbol form and passes the cdr of the returned compound on for
    /// comparison with X.
    /// </summary>
    public Flowable MatchSecondToolstripAttributeList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AttributeListSymbol);
        if (sadder != null)
        {
            return MatchSecondToolstripAttributeListArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// In the second toolstrip object this path always compares against an X already in the frame
    /// and has no branch that binds X.
    /// </summary>
    public Flowable MatchSecondToolstripAttributeListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchBoundXSegmentInSecondToolstrip(exp, cframe, env, globals);
    }

    /// <summary>
    /// Compares exp element by element with the segment bound to X, walking from its start cell to
    /// its end cell, and succeeds only if exp has exactly that many elements and every pair is
    /// equalp. An X value that is not a SegmentAtom throws an exception. Example: X over (u v)
    /// matches (u v) but not (u), (u w) or (u v w).
    /// </summary>
    public Flowable MatchBoundXSegmentInSecondToolstrip(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cur = null;
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp possibleSeg = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
        if (!(possibleSeg is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
        {
            throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
        }
        else
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)possibleSeg;
            end = seg.getEnd();
            cur = seg.getStart();
        }
        // cur != end compares list cells by reference, so the walk stops at the segment's end cell
        // and not at an equal value.
        while(cur != end)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (!(exp.car.equalp(cur.car)))
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                // exp ran out before the X segment did, so it is too short.
                return KStream.theEmptyStream;
            }
            cur = cur.cdr;
            exp = exp.cdr;
        }
        // What is left of exp must be empty, which rejects longer lists.
        return MatchSecondToolstripAttributeListEnd(exp, cframe, env, globals);
    }

    /// <summary>
    /// Succeeds only when nothing follows the compared prefix.
    /// </summary>
    public Flowable MatchSecondToolstripAttributeListEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// First-toolstrip counterpart of MatchSecondToolstripWfcObject. A WfcObject form's arguments
    /// go to the Attributes1 layout.
    /// </summary>
    public Flowable MatchFirstToolstripWfcObject(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.WfcObjectSymbol);
        if (sadder != null)
        {
            return MatchFirstToolstripArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Starts the Attributes1 run with an empty segment.
    /// </summary>
    public Flowable MatchFirstToolstripArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchFirstToolstripAttributes(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Mirrors MatchSecondToolstripAttributes with Attributes1 and fork label 20. Attribute
    /// matching here may bind X, because the first attribute list seen in a frame without X binds
    /// it. Singleton results carry that binding forward in outerframe, and the constructor step
    /// again receives cframe.
    /// </summary>
    public Flowable MatchFirstToolstripAttributes(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Flowable newframes = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Attributes1Symbol, seg));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            newframes = MatchFirstToolstripAttribute(exp.car, outerframe, env, globals);
            if (newframes != KStream.theEmptyStream)
            {
                // The advance happens before the fork, so label 20 resumes after the matched
                // attribute.
                exp = exp.cdr;
                if (newframes.isSingletonStream())
                {
                    outerframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframes.getHead());
                }
                else
                {
                    return newframes.flatmap(new GenericInternalFunction(this, 20, new Object[]{exp, iseg, env, globals}));
                }
            }
            else
            {
                // The element that stopped the run is the one MatchFirstToolstripConstructor
                // skips.
                return MatchFirstToolstripConstructor(exp, cframe, env, globals);
            }
            // Keeps Attributes1 aligned with the consumed attributes.
            seg.setEnd(exp);
        }
        // Every element was an attribute, so the constructor check fails on nil.
        return MatchFirstToolstripConstructor(exp, cframe, env, globals);
    }

    public Flowable MatchFirstToolstripAttribute(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchFirstToolstripAttributeList(exp, cframe, env, globals);
    }

    /// <summary>
    /// Skips one unchecked element, then requires a tool-strip constructor call. Its followers
    /// become ToolstripMembers1 through label 19.
    /// </summary>
    public Flowable MatchFirstToolstripConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchFirstToolstripConstructorCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds ToolstripMembers1 to the tail after the constructor.
    /// </summary>
    public Flowable BindFirstToolstripMembers(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindFirstToolstripMembersSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// The segment spans exp to nil, so an empty tail is accepted.
    /// </summary>
    public Flowable BindFirstToolstripMembersSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ToolstripMembers1Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// Requires a ConstructorSymbol form whose arguments name the tool-strip type.
    /// </summary>
    public Flowable MatchFirstToolstripConstructorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ConstructorSymbol);
        if (sadder != null)
        {
            return MatchFirstToolstripType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly one argument, equalp to ToolStripTypeName; no bindings are added.
    /// </summary>
    public Flowable MatchFirstToolstripType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && exp.car.equalp(VbUpgradeNameAtoms.ToolStripTypeName))))
        {
            return cframe;
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires an AttributeListSymbol form and forwards the cdr of the returned compound.
    /// </summary>
    public Flowable MatchFirstToolstripAttributeList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AttributeListSymbol);
        if (sadder != null)
        {
            return MatchFirstToolstripAttributeListArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// getValue returning null is the test for an unbound X. The first attribute list met with X
    /// unbound binds X to its whole argument list; later ones, in frames where X is bound, must
    /// reproduce it exactly.
    /// </summary>
    public Flowable MatchFirstToolstripAttributeListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((cframe.getValue(WellKnownSymbols.XSymbol) != null))
        {
            return MatchBoundXSegmentInFirstToolstrip(exp, cframe, env, globals);
        }
        else
        {
            return BindFirstToolstripXSegment(exp, exp, cframe, env, globals);
        }
    }

    /// <summary>
    /// Lazy segment scan for X, shaped like MatchLeadingSegment. Its end test succeeds only at nil,
    /// so no position inside the list satisfies it and the loop runs to the end of the list. The
    /// result is cframe with X spanning every argument; for example, (p q) gives X = (p q).
    /// </summary>
    public Flowable BindFirstToolstripXSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
        Flowable newframes= null;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, seg));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            newframes = MatchFirstToolstripXSegmentEnd(exp, cframe, env, globals);
            if (newframes != KStream.theEmptyStream)
            {
                return newframes.interleave(new GenericPromise(this, 18, new Object[]{exp, iseg, outerframe, env, globals}));
            }
            exp = exp.cdr;
            seg.setEnd(exp);
        }
        // exp is nil here, so MatchFirstToolstripXSegmentEnd returns cframe with the fully widened
        // X.
        return MatchFirstToolstripXSegmentEnd(exp, cframe, env, globals);
    }

    /// <summary>
    /// Same check as MatchBoundXSegmentInSecondToolstrip. exp must equal the bound X segment
    /// element by element and have no extra elements, and a non-segment X throws.
    /// </summary>
    public Flowable MatchBoundXSegmentInFirstToolstrip(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cur = null;
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp possibleSeg = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
        if (!(possibleSeg is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
        {
            throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
        }
        else
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)possibleSeg;
            end = seg.getEnd();
            cur = seg.getStart();
        }
        // Reference comparison of cells, so the walk ends at the segment's end cell.
        while(cur != end)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (!(exp.car.equalp(cur.car)))
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
            cur = cur.cdr;
            exp = exp.cdr;
        }
        return MatchFirstToolstripAttributeListEnd(exp, cframe, env, globals);
    }

    /// <summary>
    /// Accepts only an exhausted argument list.
    /// </summary>
    public Flowable MatchFirstToolstripAttributeListEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// End test for the X scan; it succeeds only on an empty remainder.
    /// </summary>
    public Flowable MatchFirstToolstripXSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Checks only that there is exactly one argument. The returned frame is empty, so
    /// EvaluateFalse runs in an env with no added bindings.
    /// </summary>
    public Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Body of closure 1; its answer does not depend on the argument.
    /// </summary>
    public Flowable EvaluateFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Exactly two arguments, bound in order as X and Y; any other count gives the empty stream.
    /// </summary>
    public Flowable MatchPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Forwards to EvaluatePairLocations with the X and Y bindings adjoined by apply.
    /// </summary>
    public Flowable ComparePairLocations(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return EvaluatePairLocations(env, globals);
    }

    /// <summary>
    /// Calls the Epair function on X and Y and matches the head of its result as an Epair form.
    /// Each of the two arguments must be a wfc object that holds a Location assignment from a Point
    /// constructor. On a match, the first frame's Y2 and Y1 are passed to LessThan in that order;
    /// otherwise the answer is FALSE. Example: Y1 = 10 and Y2 = 4 gives LessThan applied to 4 and
    /// 10.
    /// </summary>
    public Flowable EvaluatePairLocations(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Only the head of the Epair result is examined; any further values it produces are
        // ignored.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cframes = env.lookupVariable(WellKnownSymbols.EpairSymbol).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(env.lookupVariable(WellKnownSymbols.YSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
        Flowable result = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // The match starts from an empty PairFrame, so the outer X and Y are not in cframe, and
        // the first attribute list binds a new X in that frame.
        if ((result = MatchEpair(cframes, cframe, env, globals)) != KStream.theEmptyStream)
        {
            // Only the first matching frame is adjoined; later alternatives are not compared.
            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
            // Y2 comes first, so the result is LessThan of the second object's Y and the first
            // object's Y.
            return env.lookupVariable(WellKnownSymbols.LessThanSymbol).apply(env.lookupVariable(WellKnownSymbols.Y2Symbol).crossCons(env.lookupVariable(WellKnownSymbols.Y1Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
    }

    /// <summary>
    /// Requires an Epair form and matches the cdr of the returned compound as its two arguments.
    /// </summary>
    public Flowable MatchEpair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.EpairSymbol);
        if (sadder != null)
        {
            return MatchEpairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// The first argument must match as the first wfc object. Each resulting frame goes through
    /// label 17 with the remaining arguments.
    /// </summary>
    public Flowable MatchEpairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchFirstWfcObject(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly one argument must remain, so a third argument makes the pair fail.
    /// </summary>
    public Flowable MatchEpairSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            return MatchSecondWfcObject(exp.car, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires a WfcObject form for the second side of the pair.
    /// </summary>
    public Flowable MatchSecondWfcObject(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.WfcObjectSymbol);
        if (sadder != null)
        {
            return MatchSecondWfcObjectArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Starts the Attributes2 run for the second Epair object with an empty segment.
    /// </summary>
    public Flowable MatchSecondWfcObjectArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchSecondAttributesSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Mirrors MatchFirstAttributesSegment for the second Epair object, binding Attributes2 and
    /// forking through label 16. Its attribute lists always compare against a bound X. The element
    /// where the run stops is skipped by MatchSecondConstructor, and cframe, not outerframe, goes
    /// on to it.
    /// </summary>
    public Flowable MatchSecondAttributesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Flowable newframes = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Attributes2Symbol, seg));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            newframes = MatchSecondAttribute(exp.car, outerframe, env, globals);
            if (newframes != KStream.theEmptyStream)
            {
                // Advances before a possible fork, so label 16 resumes after this attribute.
                exp = exp.cdr;
                if (newframes.isSingletonStream())
                {
                    outerframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframes.getHead());
                }
                else
                {
                    return newframes.flatmap(new GenericInternalFunction(this, 16, new Object[]{exp, iseg, env, globals}));
                }
            }
            else
            {
                // A non-attribute element ends the run.
                return MatchSecondConstructor(exp, cframe, env, globals);
            }
            // Attributes2 grows only over attributes that matched.
            seg.setEnd(exp);
        }
        // A list made only of attributes cannot supply the constructor, so this fails.
        return MatchSecondConstructor(exp, cframe, env, globals);
    }

    public Flowable MatchSecondAttribute(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchSecondAttributeList(exp, cframe, env, globals);
    }

    /// <summary>
    /// Skips one unchecked element, requires a tool-strip constructor call next, and passes the
    /// elements after it to label 15.
    /// </summary>
    public Flowable MatchSecondConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchSecondConstructorCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Skips three elements without checking them; the fourth must be a SegmentAtom whose contents
    /// hold the assignment. Label 14 continues with what follows. Example on (p q r SEG s t TA z):
    /// p, q and r are skipped, SEG is scanned, and (s t TA z) goes to MatchSecondTypeArgument. Any
    /// list shorter than four elements fails.
    /// </summary>
    public Flowable MatchSecondAssignSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchSecondSegmentValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Skips two unchecked elements, requires a TypeAmp form naming ToolBarName third, and sends
    /// the rest to label 13. For example, (s t TA z) leaves (z).
    /// </summary>
    public Flowable MatchSecondTypeArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchSecondTypeAmp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly one element must remain; its content is not inspected.
    /// </summary>
    public Flowable MatchSecondEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            return cframe;
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires a TypeAmp form whose arguments must be the ToolBarName atom alone.
    /// </summary>
    public Flowable MatchSecondTypeAmp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.TypeAmpSymbol);
        if (sadder != null)
        {
            return MatchSecondToolBarName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// One argument, equalp to VbUpgradeNameAtoms.ToolBarName; anything else fails.
    /// </summary>
    public Flowable MatchSecondToolBarName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && exp.car.equalp(VbUpgradeNameAtoms.ToolBarName))))
        {
            return cframe;
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// A non-segment element fails; a segment is unpacked into its statement list.
    /// </summary>
    public Flowable MatchSecondSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
        {
            return MatchSecondStatements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Starts the S02 scan with an empty segment at the first statement.
    /// </summary>
    public Flowable MatchSecondStatements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchSecondStatementsSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Lazy scan for the first statement that is a matching assignment. S02 is bound to the
    /// statements before it, and the scan resumes through label 12 for later assignments. Example
    /// on (a A b): a fails with S02 = (), then A matches with S02 = (a).
    /// </summary>
    public Flowable MatchSecondStatementsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
        Flowable newframes= null;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S02Symbol, seg));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            newframes = MatchSecondAssignment(exp, cframe, env, globals);
            if (newframes != KStream.theEmptyStream)
            {
                return newframes.interleave(new GenericPromise(this, 12, new Object[]{exp, iseg, outerframe, env, globals}));
            }
            exp = exp.cdr;
            seg.setEnd(exp);
        }
        // At the end of the list the assignment check fails on nil.
        return MatchSecondAssignment(exp, cframe, env, globals);
    }

    /// <summary>
    /// Matches the current statement as an assignment, then binds the statements after it as S12
    /// through label 11.
    /// </summary>
    public Flowable MatchSecondAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchSecondAssign(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds S12 to the statements after the matched assignment.
    /// </summary>
    public Flowable BindSecondRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindSecondRestSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// The segment spans exp to nil, so an assignment in last place gives an empty S12.
    /// </summary>
    public Flowable BindSecondRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S12Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// Requires an AssignSymbol form and matches the cdr of the returned compound as its target and
    /// value.
    /// </summary>
    public Flowable MatchSecondAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AssignSymbol);
        if (sadder != null)
        {
            return MatchSecondAssignArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// The first argument must be the Dot target; the rest goes to label 10 for the value.
    /// </summary>
    public Flowable MatchSecondAssignArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchSecondDot(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly one value must follow the target, and it must be a NewKeyword form.
    /// </summary>
    public Flowable MatchSecondAssignValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            return MatchSecondNewKeyword(exp.car, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires a NewKeyword form and matches its arguments as constructor plus parameters.
    /// </summary>
    public Flowable MatchSecondNewKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.NewKeywordSymbol);
        if (sadder != null)
        {
            return MatchSecondNewArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// The first argument must be a Point constructor call; the rest goes to label 9.
    /// </summary>
    public Flowable MatchSecondNewArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchSecondPointConstructor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly one parameter form must follow the constructor.
    /// </summary>
    public Flowable MatchSecondNewParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            return MatchSecondParam(exp.car, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires a Param form whose arguments supply the coordinates.
    /// </summary>
    public Flowable MatchSecondParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ParamSymbol);
        if (sadder != null)
        {
            return BindSecondCoordinates(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly two parameters, bound as X2 and Y2 in order. For example, (3 5) gives X2 = 3 and Y2
    /// = 5, and a list of length one or three fails. Y2 is the value EvaluatePairLocations later
    /// passes to LessThan first.
    /// </summary>
    public Flowable BindSecondCoordinates(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.X2Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Y2Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Requires a ConstructorSymbol form naming the Point type.
    /// </summary>
    public Flowable MatchSecondPointConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ConstructorSymbol);
        if (sadder != null)
        {
            return MatchSecondPointType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// One argument, equalp to VbUpgradeNameAtoms.PointTypeName.
    /// </summary>
    public Flowable MatchSecondPointType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && exp.car.equalp(VbUpgradeNameAtoms.PointTypeName))))
        {
            return cframe;
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires a DotKeyword form as the assignment target.
    /// </summary>
    public Flowable MatchSecondDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.DotKeywordSymbol);
        if (sadder != null)
        {
            return MatchSecondDotArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Takes exactly two arguments. The first is not inspected, and the second must be an IdKeyword
    /// form naming LocationName, so only assignments to Location are accepted.
    /// </summary>
    public Flowable MatchSecondDotArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return MatchSecondLocationId(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Requires an IdKeyword form and checks its single argument.
    /// </summary>
    public Flowable MatchSecondLocationId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.IdKeywordSymbol);
        if (sadder != null)
        {
            return MatchSecondLocationName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// One argument, equalp to VbUpgradeNameAtoms.LocationName.
    /// </summary>
    public Flowable MatchSecondLocationName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && exp.car.equalp(VbUpgradeNameAtoms.LocationName))))
        {
            return cframe;
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires a ConstructorSymbol form for the object's own type.
    /// </summary>
    public Flowable MatchSecondConstructorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ConstructorSymbol);
        if (sadder != null)
        {
            return MatchSecondConstructorType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// One argument, equalp to ToolStripTypeName, so the second Epair object must also be built
    /// with the tool-strip type.
    /// </summary>
    public Flowable MatchSecondConstructorType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && exp.car.equalp(VbUpgradeNameAtoms.ToolStripTypeName))))
        {
            return cframe;
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires an AttributeListSymbol form for the second Epair object.
    /// </summary>
    public Flowable MatchSecondAttributeList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AttributeListSymbol);
        if (sadder != null)
        {
            return MatchSecondAttributeListArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Like the second toolstrip path, this always compares with an X already bound.
    /// </summary>
    public Flowable MatchSecondAttributeListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchBoundXSegmentInSecond(exp, cframe, env, globals);
    }

    /// <summary>
    /// Element-by-element comparison with the bound X segment, as in
    /// MatchBoundXSegmentInSecondToolstrip. The lengths must match exactly, every pair must be
    /// equalp, and a non-segment X throws.
    /// </summary>
    public Flowable MatchBoundXSegmentInSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cur = null;
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp possibleSeg = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
        if (!(possibleSeg is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
        {
            throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
        }
        else
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)possibleSeg;
            end = seg.getEnd();
            cur = seg.getStart();
        }
        // Cells are compared by reference to find the segment's end.
        while(cur != end)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (!(exp.car.equalp(cur.car)))
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
            cur = cur.cdr;
            exp = exp.cdr;
        }
        return MatchSecondAttributeListEnd(exp, cframe, env, globals);
    }

    /// <summary>
    /// Rejects any elements left over after the compared prefix.
    /// </summary>
    public Flowable MatchSecondAttributeListEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires a WfcObject form for the first side of the pair.
    /// </summary>
    public Flowable MatchFirstWfcObject(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.WfcObjectSymbol);
        if (sadder != null)
        {
            return MatchFirstWfcObjectArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Starts the Attributes1 run for the first Epair object.
    /// </summary>
    public Flowable MatchFirstWfcObjectArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchFirstAttributesSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Consumes the leading attribute lists of the first Epair object into Attributes1, forking
    /// through label 8 when an attribute yields several frames. The first attribute list in a frame
    /// without X binds X to its arguments. The stopping element and cframe are passed to
    /// MatchFirstConstructor.
    /// </summary>
    public Flowable MatchFirstAttributesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Flowable newframes = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Attributes1Symbol, seg));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            newframes = MatchFirstAttribute(exp.car, outerframe, env, globals);
            if (newframes != KStream.theEmptyStream)
            {
                // Advancing first lets label 8 resume after this attribute.
                exp = exp.cdr;
                if (newframes.isSingletonStream())
                {
                    outerframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframes.getHead());
                }
                else
                {
                    return newframes.flatmap(new GenericInternalFunction(this, 8, new Object[]{exp, iseg, env, globals}));
                }
            }
            else
            {
                // A non-attribute element ends the run.
                return MatchFirstConstructor(exp, cframe, env, globals);
            }
            // Attributes1 covers exactly the consumed attributes.
            seg.setEnd(exp);
        }
        // An attribute-only list has no room for the constructor and fails.
        return MatchFirstConstructor(exp, cframe, env, globals);
    }

    public Flowable MatchFirstAttribute(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchFirstAttributeList(exp, cframe, env, globals);
    }

    /// <summary>
    /// Skips the element that stopped the attribute run, requires a tool-strip constructor call
    /// next, and passes the elements after it to label 7.
    /// </summary>
    public Flowable MatchFirstConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchFirstConstructorCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Same positional layout as MatchSecondAssignSegment: three unchecked elements, then a
    /// SegmentAtom of statements, then label 6 with what follows. With (p q r SEG s t TA z), SEG is
    /// scanned for the Location assignment and (s t TA z) is checked next.
    /// </summary>
    public Flowable MatchFirstAssignSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchFirstSegmentValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Two unchecked elements, then a TypeAmp form naming ToolBarName, then label 5 with the
    /// remainder.
    /// </summary>
    public Flowable MatchFirstTypeArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchFirstTypeAmp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly one element may remain, whatever it is.
    /// </summary>
    public Flowable MatchFirstEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            return cframe;
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires a TypeAmp form for the ToolBarName check.
    /// </summary>
    public Flowable MatchFirstTypeAmp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.TypeAmpSymbol);
        if (sadder != null)
        {
            return MatchFirstToolBarName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// One argument, equalp to ToolBarName.
    /// </summary>
    public Flowable MatchFirstToolBarName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && exp.car.equalp(VbUpgradeNameAtoms.ToolBarName))))
        {
            return cframe;
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Only a SegmentAtom can hold the statement list; any other value fails.
    /// </summary>
    public Flowable MatchFirstSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
        {
            return MatchFirstStatements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Starts the S01 scan at the first statement with an empty segment.
    /// </summary>
    public Flowable MatchFirstStatements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return MatchFirstStatementsSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Lazy scan binding S01 to the statements before the first matching assignment, with label 4
    /// resuming the scan at later assignments. As in the other segment scans, seg is widened in
    /// place after each failed position.
    /// </summary>
    public Flowable MatchFirstStatementsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
        Flowable newframes= null;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S01Symbol, seg));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            newframes = MatchFirstAssignment(exp, cframe, env, globals);
            if (newframes != KStream.theEmptyStream)
            {
                return newframes.interleave(new GenericPromise(this, 4, new Object[]{exp, iseg, outerframe, env, globals}));
            }
            exp = exp.cdr;
            seg.setEnd(exp);
        }
        // End of statements: the assignment check fails on nil.
        return MatchFirstAssignment(exp, cframe, env, globals);
    }

    /// <summary>
    /// Matches the current statement as an assignment and binds the statements after it as S11
    /// through label 3.
    /// </summary>
    public Flowable MatchFirstAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchFirstAssign(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds S11 to the statements after the assignment.
    /// </summary>
    public Flowable BindFirstRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindFirstRestSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// The segment spans exp to nil, so an empty S11 is allowed.
    /// </summary>
    public Flowable BindFirstRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S11Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// Requires an AssignSymbol form and matches its target and value.
    /// </summary>
    public Flowable MatchFirstAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AssignSymbol);
        if (sadder != null)
        {
            return MatchFirstAssignArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// The first argument must be the Dot target; label 2 checks the value that follows.
    /// </summary>
    public Flowable MatchFirstAssignArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchFirstDot(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly one value must follow the target.
    /// </summary>
    public Flowable MatchFirstAssignValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            return MatchFirstNewKeyword(exp.car, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires a NewKeyword form as the assigned value.
    /// </summary>
    public Flowable MatchFirstNewKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.NewKeywordSymbol);
        if (sadder != null)
        {
            return MatchFirstNewArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// The first argument must be a Point constructor call; label 1 checks the parameters.
    /// </summary>
    public Flowable MatchFirstNewArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return MatchFirstPointConstructor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals}));
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly one parameter form follows the constructor.
    /// </summary>
    public Flowable MatchFirstNewParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            return MatchFirstParam(exp.car, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires a Param form holding the coordinates.
    /// </summary>
    public Flowable MatchFirstParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ParamSymbol);
        if (sadder != null)
        {
            return BindFirstCoordinates(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly two parameters, bound as X1 and Y1. For example, (10 2) gives X1 = 10 and Y1 = 2. Y1
    /// becomes the second argument of the LessThan call in EvaluatePairLocations.
    /// </summary>
    public Flowable BindFirstCoordinates(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp.Length() == 2)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.X1Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Y1Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Requires a ConstructorSymbol form naming the Point type.
    /// </summary>
    public Flowable MatchFirstPointConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ConstructorSymbol);
        if (sadder != null)
        {
            return MatchFirstPointType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// One argument, equalp to PointTypeName.
    /// </summary>
    public Flowable MatchFirstPointType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && exp.car.equalp(VbUpgradeNameAtoms.PointTypeName))))
        {
            return cframe;
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires a DotKeyword form as the assignment target.
    /// </summary>
    public Flowable MatchFirstDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.DotKeywordSymbol);
        if (sadder != null)
        {
            return MatchFirstDotArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Two arguments: the first is not inspected, and the second must be an IdKeyword form naming
    /// LocationName.
    /// </summary>
    public Flowable MatchFirstDotArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return MatchFirstLocationId(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Requires an IdKeyword form whose single argument is checked next.
    /// </summary>
    public Flowable MatchFirstLocationId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.IdKeywordSymbol);
        if (sadder != null)
        {
            return MatchFirstLocationName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// One argument, equalp to LocationName.
    /// </summary>
    public Flowable MatchFirstLocationName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && exp.car.equalp(VbUpgradeNameAtoms.LocationName))))
        {
            return cframe;
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires a ConstructorSymbol form for the first object's type.
    /// </summary>
    public Flowable MatchFirstConstructorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ConstructorSymbol);
        if (sadder != null)
        {
            return MatchFirstConstructorType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// One argument, equalp to ToolStripTypeName.
    /// </summary>
    public Flowable MatchFirstConstructorType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                    && exp.car.equalp(VbUpgradeNameAtoms.ToolStripTypeName))))
        {
            return cframe;
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires an AttributeListSymbol form for the first Epair object.
    /// </summary>
    public Flowable MatchFirstAttributeList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sadder = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AttributeListSymbol);
        if (sadder != null)
        {
            return MatchFirstAttributeListArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sadder).cdr, cframe, env, globals);
        }
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// An unbound X, where getValue returns null, is bound from these arguments; a bound X must be
    /// matched exactly.
    /// </summary>
    public Flowable MatchFirstAttributeListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((cframe.getValue(WellKnownSymbols.XSymbol) != null))
        {
            return MatchBoundXSegmentInFirst(exp, cframe, env, globals);
        }
        else
        {
            return BindFirstXSegment(exp, exp, cframe, env, globals);
        }
    }

    /// <summary>
    /// Same scan shape as BindFirstToolstripXSegment. Its end test accepts only nil, so the loop
    /// reaches the end of the list, and X is bound to every argument of the attribute list. For
    /// example, (p q) gives X = (p q).
    /// </summary>
    public Flowable BindFirstXSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
        Flowable newframes= null;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, seg));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            newframes = MatchFirstXSegmentEnd(exp, cframe, env, globals);
            if (newframes != KStream.theEmptyStream)
            {
                return newframes.interleave(new GenericPromise(this, 0, new Object[]{exp, iseg, outerframe, env, globals}));
            }
            exp = exp.cdr;
            seg.setEnd(exp);
        }
        // exp is nil here, so this returns cframe with X covering the whole list.
        return MatchFirstXSegmentEnd(exp, cframe, env, globals);
    }

    /// <summary>
    /// Compares exp with the bound X segment cell by cell. It fails when exp is shorter, differs at
    /// any position under equalp, or has extra elements, and it throws when X is not a SegmentAtom.
    /// </summary>
    public Flowable MatchBoundXSegmentInFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cur = null;
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp possibleSeg = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
        if (!(possibleSeg is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
        {
            throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
        }
        else
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)possibleSeg;
            end = seg.getEnd();
            cur = seg.getStart();
        }
        // The loop ends at the segment's end cell, found by reference comparison.
        while(cur != end)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (!(exp.car.equalp(cur.car)))
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
            cur = cur.cdr;
            exp = exp.cdr;
        }
        return MatchFirstAttributeListEnd(exp, cframe, env, globals);
    }

    /// <summary>
    /// Succeeds only when exp has no elements beyond the X prefix.
    /// </summary>
    public Flowable MatchFirstAttributeListEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// End test for the X scan; only an empty remainder passes.
    /// </summary>
    public Flowable MatchFirstXSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return cframe;
        }
        return KStream.theEmptyStream;
    }

}

}
