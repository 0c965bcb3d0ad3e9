/*
 * Matches fixed shapes of nested functor forms and runs the evaluator step chosen for a match.
 * RuleClosure4.apply uses closureid to pick one of four evaluate/run pairs. The evaluate step
 * yields a stream of frames. Either the first frame extends the closure environment for a single
 * run, or, when the expression is CallXOperator, every frame is flat-mapped through an internal
 * function. The nested matchers check one level of a form at a time and add bindings to a frame.
 * Where a step can yield several frames, flatmap hands each frame, with a label and saved state,
 * back to the matcher's call, which resumes at the next step; an empty stream means no match.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;



using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
public partial class RuleClosure4 : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Chooses which evaluate/run pair apply uses (0 query, 1 rule, 2 start, 3 program). It is set
    /// by the constructor and carried over unchanged by getcopy.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not used in this body, so callers such as getcopy can pass null;
    /// only env reaches the base closure.
    /// </summary>
    public RuleClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
    {
        closureid = cid;
    }
    /// <summary>
    /// Every case has the same two phases: match args into a frame stream r0, then act on it
    /// according to exp. Example with closureid 1 and exp not CallXOperator: EvaluateRule yields
    /// frames F1, F2. RunRule runs once in env adjoined with F1, and F2 is never used. With exp
    /// equal to CallXOperator, both F1 and F2 are flat-mapped, so the result holds whatever each
    /// frame produces, in stream order.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        // Stays null if closureid is outside 0..3. Then no case runs, the empty-stream fallback
        // below is skipped because null is not theEmptyStream, and apply returns null.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable r0 = null;
        switch (closureid)
        {
            case 3:
                r0 = EvaluateProgram(args, env, globals);
                // The empty stream is compared by reference against the shared
                // KStream.theEmptyStream instance, so a no-match result must be that exact object
                // to reach the fallback after the switch.
                if (r0 != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Outside CallXOperator only r0.getHead() is used. The cast requires that head
                    // to be a Frame, and adjoin layers it over the closure's own environment
                    // before the run.
                    if (exp != ParserSymbols.CallXOperator)
                    {
                        result = RunProgram(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)r0.getHead()), globals);
                    }
                    else
                    {
                        // Every frame of r0 is passed through this internal function with label 65
                        // and globals as its state, and the per-frame results are joined by
                        // flatmap.
                        result = r0.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 65, globals));
                    }
                }
                break;
            // Same two-phase shape as case 3, with the start evaluator; label 36 is used when
            // flat-mapping.
            case 2:
                r0 = EvaluateStart(args, env, globals);
                if (r0 != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != ParserSymbols.CallXOperator)
                    {
                        result = InitializeRuleVariables(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)r0.getHead()), globals);
                    }
                    else
                    {
                        result = r0.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 36, globals));
                    }
                }
                break;
            // Same shape for rules; label 26 is used when flat-mapping.
            case 1:
                r0 = EvaluateRule(args, env, globals);
                if (r0 != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != ParserSymbols.CallXOperator)
                    {
                        result = RunRule(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)r0.getHead()), globals);
                    }
                    else
                    {
                        result = r0.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, globals));
                    }
                }
                break;
            // Same shape for queries; label 7 is used when flat-mapping.
            case 0:
                r0 = EvaluateQuery(args, env, globals);
                if (r0 != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != ParserSymbols.CallXOperator)
                    {
                        result = RunQuery(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)r0.getHead()), globals);
                    }
                    else
                    {
                        result = r0.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, globals));
                    }
                }
                break;
        }
        // Runs only when evaluation found no match. A CallXOperator caller gets the empty stream,
        // a symbol expression is returned as it stands, and any other expression raises
        // OutOfTheLanguageException carrying exp.
        if (r0 == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            if (exp == ParserSymbols.CallXOperator)
            {
                result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
            {
                result = exp;
            }
            else
            {
                throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
        }
        return result;
    }
    /// <summary>
    /// Builds a closure of the same kind over a different environment; passing null for globals
    /// works only because the constructor ignores that argument.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new RuleClosure4(closureid, env, null);
    }
    /// <summary>
    /// Serializable matcher for a ForKeyword form. Input shaped (For (ExpList (Equals (Id x) 1 2))
    /// s1 s2), shown with the constants' names, yields one frame binding NewVarName to x, Value to
    /// the segment (1 2) and Rest to the segment (s1 s2). The match fails with the empty stream at
    /// the first level whose form or argument count differs.
    /// </summary>
    [Serializable()]
    public class ListPatternMatcher : global::Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
    {
        /// <summary>
        /// Stored by the constructor. Every method below takes its own env parameter, which hides
        /// this field inside those methods.
        /// </summary>
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
        public ListPatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
        {
            env = e;
        }
        /// <summary>
        /// Entry point used by match. wfeFunctorCheckExpression returns the form when its functor
        /// is ForKeyword, and null otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is reassigned to the checked form, so the cast below works on what the helper
            // returned. Its cdr is the argument list after the functor.
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ForKeyword)) != null)
            {
                return MatchListElements(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The For form must have at least one argument: an empty list gives no match. The first
        /// argument is matched on its own; the rest is bound later as a segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = MatchListHead(exp.car, cframe, env, globals);
                // Each frame produced by the head match comes back through call with label 1, with
                // state holding exp.cdr, env and globals in that order, and then continues in
                // MatchListTail.
                return first.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from call label 1 with a frame that already carries the head's bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindListSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to a SegmentAtom from exp to nil, that is, all remaining arguments of the For
        /// form. With no arguments left this is an empty segment, which still counts as a match.
        /// The extended frame is returned as the result stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The first For argument must itself be an ExpList form; otherwise the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ExpList)) != null)
            {
                return MatchSingleElement(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The ExpList form must have exactly one argument. Both zero arguments (exp is nil) and
        /// two or more (exp.cdr not nil) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchFirstElement(exp.car, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That single argument must be an EqualsKeyword form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != null)
            {
                return MatchElementsFrom(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The Equals form needs at least one argument: the first is the Id form, and any that
        /// follow become the Value segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = MatchRestElement(exp.car, cframe, env, globals);
                // Label 0 sends each frame, together with the arguments after the Id form, to
                // call, which continues in MatchSegmentTail.
                return first.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from call label 0 once NewVarName has been bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentValue(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Value to every Equals argument after the Id form, as a segment running to nil. For
        /// (Equals (Id x) 1 2) the segment is (1 2); for (Equals (Id x)) it is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Value, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The first Equals argument must be an IdKeyword form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword)) != null)
            {
                return BindSingleElement(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The Id form must have exactly one argument. It is bound to NewVarName, and the cast
        /// requires that argument to be a Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.NewVarName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Resumes a match after flatmap. state always holds, in order, the remaining argument
        /// list, the environment and the globals, and arg is the frame produced by the previous
        /// step. Any label other than 0 or 1 returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 1:
                    // Label 1 comes from MatchListElements: bind the remaining For arguments as
                    // Rest.
                    result = MatchListTail((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 0:
                    // Label 0 comes from MatchElementsFrom: bind the remaining Equals arguments as
                    // Value.
                    result = MatchSegmentTail((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// The matcher interface entry, which just starts the ForKeyword match chain.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchListPattern(exp, cframe, env, globals);
        }
    }
    /// <summary>
    /// Serializable matcher for a form shaped (Equals (Id x) v). It binds InternalVarName to x and
    /// Value to v. Unlike the list matcher, v must be exactly one element, not a segment.
    /// </summary>
    [Serializable()]
    public class SingleBindingMatcher : global::Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
        public SingleBindingMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
        {
            env = e;
        }
        /// <summary>
        /// The form's functor must be EqualsKeyword, and its arguments go on to
        /// MatchSingleElements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != null)
            {
                return MatchSingleElements(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The Equals form must have at least one argument. The first must be the Id form, and the
        /// rest are checked by BindHeadValue through call label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = MatchSingleOperand(exp.car, cframe, env, globals);
                // Each frame from the Id match comes back through call label 0, with the remaining
                // Equals arguments as state[0].
                return first.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through call label 0. The arguments after the Id form must be exactly one
        /// element, which is bound to Value. So (Equals (Id x)) and (Equals (Id x) 1 2) both fail
        /// here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first Equals argument must be an IdKeyword form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword)) != null)
            {
                return BindTailValue(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The Id form must have exactly one argument. It is bound to InternalVarName, and the cast
        /// requires it to be a Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.InternalVarName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 0 is the only continuation this matcher creates; any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (label == 0)
            {
                result = BindHeadValue((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            }
            return result;
        }
        /// <summary>
        /// The matcher interface entry, which starts the Equals check.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSingleBinding(exp, cframe, env, globals);
        }
    }
    [Serializable()]
    public partial class SegmentPatternMatcher : global::Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
    {
        /// <summary>
        /// Belongs to a serializable matcher for a SeqKeyword form, which tries each split of its
        /// arguments into a leading segment bound to Some1 and a following element matched by
        /// SingleBindingMatcher. This field is stored by the constructor, but the method parameters
        /// named env hide it.
        /// </summary>
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
        public SegmentPatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
        {
            env = e;
        }
        /// <summary>
        /// The form's functor must be SeqKeyword, and its argument list is passed on as both the
        /// start and the current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword)) != null)
            {
                return MatchSegmentElements(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the scan with an empty segment: the start and the current position are the same
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentBody(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scans for the first split point that matches, starting with the shortest leading
        /// segment. Example with arguments (a b c): Some1 is () and the rest (a b c) is tried
        /// first. If the element a does not match, Some1 grows to (a) and the rest (b c) is tried,
        /// then (b c) with rest (c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Holds the frame from before Some1 is bound, so the promise below starts from a frame
            // without this binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame clause_frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable subresult = null;
            // A segment runs from iseg up to, but not including, exp; it starts out empty.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The bound SegmentAtom object is the same one later changed by setEnd. The Some1
            // binding in cframe therefore always describes the current split.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Some1, segment));
            while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // MatchSegmentRest needs a non-empty rest, so Some1 can never cover the whole
                // argument list.
                if ((subresult = MatchSegmentRest(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Stops at the first split that yields frames. Its frames are interleaved with
                    // the stream of a promise that has label 1 and holds the current position, the
                    // segment start and the frame saved before the Some1 binding.
                    return subresult.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, exp, iseg, clause_frame, env, globals));
                }
                // Advances the split by one element. The segment's end moves to the new position,
                // which lengthens Some1 by one.
                segment.setEnd(exp = exp.cdr);
            }
            // Here exp is nil, so MatchSegmentRest returns the empty stream and a scan that found
            // no split gives no match.
            return MatchSegmentRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element right after the segment against a SingleBindingMatcher through
        /// MatchSchArgs. An empty rest gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The matcher list holds a single SingleBindingMatcher, with null as its tail.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = (new Zenletia.Kablok.Runtime.matcher.MatchSchArgs()).apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure4.SingleBindingMatcher(env), null), exp.car, cframe, env, globals);
                // Frames from MatchSchArgs pass through a SchMatcherInternalFunction for Sch3
                // built on the same single-matcher list and element. Each resulting frame then
                // goes to this matcher's call with label 0 and the elements after exp.car as
                // state.
                return first.flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch3, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure4.SingleBindingMatcher(env), null), exp.car, env)).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes exp both as the segment start and as the current position to BindSegmentTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTailBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
    }
}
}
