/*
 * Defines closure atoms for the Kablok runtime whose apply method picks one rewrite rule by
 * closureid, matches the argument list into a frame of bindings keyed by UpgradeSymbols, and
 * evaluates that rule's body in the closure environment extended with the frame. Matching works on
 * Flowable streams: a matcher returns either a frame or KStream.theEmptyStream. When a step yields
 * several frames, work continues through GenericInternalFunction callbacks, which re-enter the
 * object's call method with a numeric label and a state array. QueryCombinator rule 2 walks a form
 * headed by AmpArg: a leading run of AmpOptional markers, an item of type VbType, a name that
 * passes IsString, and the remaining tail, which ConcatenateResults then reassembles. When no rule
 * matches, both classes return the empty stream for Callxoperator, return a symbol exp unchanged,
 * or throw OutOfTheLanguageException.
 */
#pragma warning disable 0108
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Closures20 {
    [Serializable()]
    public partial class ClosureQueryAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Runs the rule chosen by closureid. The rule's matcher returns a frame or the empty
        /// stream, and only a non-empty result leads to the rule body, which is evaluated in env
        /// adjoined with the first frame. Ids outside 0 to 4 run no matcher and leave both
        /// matchresult and result_0 null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_0 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            // serr is a scratch flag reused for each identity test below; it carries no meaning
            // from one test to the next.
            System.Boolean serr = false;
            switch (closureid)
            {
                case 3:
                    matchresult = BindSingleArgument(args, env, globals);
                    // Match failure is detected by reference identity with the shared empty-stream
                    // sentinel, not by counting elements.
                    serr = (object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (serr == false)
                    {
                        result_0 = ApplyToDefaultArgs((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead())), globals);
                    }
                    break;
                case 4:
                    matchresult = BuildArgumentFrame(args, env, globals);
                    serr = (object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (serr == false)
                    {
                        result_0 = EvaluateBody((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead())), globals);
                    }
                    break;
                case 2:
                    matchresult = ExpandConjunction(args, env, globals);
                    serr = (object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (serr == false)
                    {
                        // With Callxoperator as exp, every frame from the matcher goes to this
                        // object's call with label 5 and globals as state; otherwise only the
                        // first frame, from getHead(), is used.
                        serr = (object) exp == (object) UpgradeSymbols.Callxoperator;
                        if (serr == false)
                        {
                            result_0 = ExecuteQuery((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead())), globals);
                        }
                        else
                        {
                            result_0 = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    matchresult = FlatMapRest(args, env, globals);
                    serr = (object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (serr == false)
                    {
                        // Same split as rule 2: Callxoperator sends every frame through call label
                        // 1, and any other exp uses only the first frame.
                        serr = (object) exp == (object) UpgradeSymbols.Callxoperator;
                        if (serr == false)
                        {
                            result_0 = BuildAppendQuery((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead())), globals);
                        }
                        else
                        {
                            result_0 = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    matchresult = CheckEmptySegmentPair(args, env, globals);
                    serr = (object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (serr == false)
                    {
                        result_0 = ApplyToNil((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead())), globals);
                    }
                    break;
            }
            // Fallback shared by every rule. A failed match is resolved by what exp is, not by
            // which rule ran.
            serr = (object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (serr == true)
            {
                // Under Callxoperator a failed match yields the empty stream, so a caller that
                // flatmaps over results simply gets none instead of an error.
                serr = (object) exp == (object) UpgradeSymbols.Callxoperator;
                if (serr == true)
                {
                    result_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Otherwise a symbol exp is handed back unchanged. For example, non-matching
                    // args with exp bound to a SymbolAtom return that symbol.
                    serr = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (serr == true)
                    {
                        result_0 = exp;
                    }
                    else
                    {
                        // Any other exp, including null (which is not a SymbolAtom), is rejected
                        // as input these rules do not cover.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result_0;
        }
        /// <summary>
        /// Clones this closure for another environment and keeps closureid, so the copy dispatches
        /// to the same rule.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new ClosureQueryAtom(closureid, env, null);
        }
    }
    /// <summary>
    /// Closure atom with five rules selected by closureid. Its call method resumes the multi-frame
    /// branches of rule 2's matcher and of apply.
    /// </summary>
    [Serializable()]
    public class QueryCombinator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matches an argument list of exactly one element, meaning a non-nil list whose cdr is
        /// nil. The element is bound to ArgDecls in a fresh frame; zero arguments, or two or more,
        /// return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each matcher starts from PairFrame.nil, so the frame holds only the bindings this
            // match adds.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ArgDecls, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of rule 3. Calls the function bound to MapSegment with the two-element list (new
        /// rule-4 QueryCombinator, ArgDecls value).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyJoinRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The rule-4 closure is built over the env passed in, which already holds the ArgDecls
            // binding, so its own matches adjoin onto that environment.
            return env.lookupVariable(UpgradeSymbols.MapSegment).apply(new QueryCombinator(4, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Same one-element check as BindSingleOperand, but binds the element to X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of rule 4. Passes the X value as the single argument to the function bound to
        /// ChangeParamToByval and returns whatever stream that gives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyQueryRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.ChangeParamToByval).apply(env.lookupVariable(UpgradeSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Entry matcher of rule 2. Requires exactly one argument and matches it against the AmpArg
        /// form, starting from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractQueryHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ResolveFunctor(exp.car, frame, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// A null result from WfeHelper.wfeFunctorCheckExpression with AmpArg counts as no match.
        /// Otherwise the result is cast to a compound, and the items after its head are matched in
        /// order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.AmpArg);
            if ((object) exp != null)
            {
                return EvaluateSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts the sequence match with the segment start and the current position both at the
        /// first item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches a leading run of zero or more items that pass EvaluateHead, recording the run as
        /// a SegmentAtom bound to OptionalOpt, then hands the first item that fails, and everything
        /// after it, to EvaluateRemaining. iseg marks where the run began and exp is the current
        /// position; the segment spans from iseg up to exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            // headframe is the frame each item is matched against. cframe additionally holds the
            // OptionalOpt binding and is what EvaluateRemaining receives.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame headframe = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding receives the segment object, and setEnd below keeps extending that same
            // object as items match.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.OptionalOpt, segment));
            while ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                matchresult = EvaluateHead(exp.car, headframe, env, globals);
                // The first item that fails ends the run; that item and everything after it go on
                // to EvaluateRemaining.
                if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return EvaluateRemaining(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                // A single resulting frame lets the loop continue in place, while several frames
                // fork the match.
                if (matchresult.isSingletonStream())
                {
                    headframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead();
                }
                else
                {
                    // Each alternative frame resumes this method through call label 2, with the
                    // advanced position and the same iseg, so the rebuilt segment still starts at
                    // the run's beginning. The alternative frame becomes the new cframe.
                    return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
                }
                // Example: for items ((AmpOptional) T n), once the first item matches, the segment
                // covers ((AmpOptional)) and exp points at (T n).
                segment.setEnd(exp);
            }
            // Reaching nil means every item was an AmpOptional marker. EvaluateRemaining then
            // returns the empty stream, so a list made only of markers does not match.
            return EvaluateRemaining(exp, cframe, env, globals);
        }
        /// <summary>
        /// Per-item test for the leading run; it delegates to the AmpOptional check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ResolveHeadFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the part after the run: an item of type VbType bound to Type, then a name bound
        /// to ArgName that must pass the IsString filter, then the rest of the list bound to
        /// DefValueOpt. The empty stream results when fewer than two items remain or when the first
        /// item is not a VbType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The type test is decided by AMHelper.isType against env and globals.
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbType, exp.car, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
            exp = exp.cdr;
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // ExtendFrame adds ArgName first, so ApplyFilterRule can look it up once
            // FilterMatchResult adjoins the frame.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable filtered = FilterMatchResult(ExtendFrame(exp.car, cframe, env, globals), env, globals);
            // Each frame that passes the filter continues through call label 1, which binds the
            // tail after the name. Example: with (T n d e) remaining, Type is T, ArgName is n and
            // DefValueOpt covers (d e).
            return filtered.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
        }
        /// <summary>
        /// Binds the remaining items, possibly none, as one segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRemainder(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds DefValueOpt to a SegmentAtom running from exp to nil, covering every remaining
        /// item. With nothing left, exp is nil and the segment both starts and ends at nil, so the
        /// match still succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.DefValueOpt, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Keeps the frame only if the IsString test on its ArgName does not give FALSE. The frame
        /// is adjoined to env so the test sees both its bindings and the closure's. A singleton
        /// result identical to Globals.FALSE drops the frame, and any other single value keeps it
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // matchresult is cast straight to Frame here, so callers must pass a frame, as
            // ExtendFrame does.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_0 = ApplyFilterRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
            if ((object) result_0 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                result_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (result_0.isSingletonStream())
            {
                if ((object) result_0 == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    result_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    result_0 = matchresult;
                }
            }
            else
            {
                // A multi-valued test result is checked value by value through call label 0, which
                // yields the original frame once for each non-FALSE value. Two truthy values
                // therefore produce the frame twice.
                result_0 = result_0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
            }
            return result_0;
        }
        /// <summary>
        /// Calls the function bound to IsString with the ArgName value as its one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFilterRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.IsString).apply(env.lookupVariable(UpgradeSymbols.ArgName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Binds the candidate name to ArgName. This step never fails; filtering happens later in
        /// FilterMatchResult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ArgName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Accepts an item only if the functor check with AmpOptional succeeds and nothing follows
        /// the head in that form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.AmpOptional);
            if ((object) exp != null)
            {
                return CheckAtEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds with the incoming frame unchanged when no items follow. So (AmpOptional)
        /// matches, while (AmpOptional x) returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of rule 2. Calls the function bound to AmpArg with, in order: the OptionalOpt
        /// items, the result of calling the AmpByval-bound function with no arguments, the Type
        /// value, the ArgName value, and the DefValueOpt items. Example: matching (AmpArg
        /// (AmpOptional) T n d) yields the argument list ((AmpOptional) r T n d), where r is what
        /// the AmpByval call returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConcatenateResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.AmpArg).apply(env.lookupVariable(UpgradeSymbols.OptionalOpt).crossAppend(env.lookupVariable(UpgradeSymbols.AmpByval).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Type).crossCons(env.lookupVariable(UpgradeSymbols.ArgName).crossCons(env.lookupVariable(UpgradeSymbols.DefValueOpt).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// One-element check for rule 1; binds the element to Arg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Arg, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of rule 1: returns the matched argument itself, so rule 1 acts as an identity on a
        /// single argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.Arg);
        }
        /// <summary>
        /// Rule 0 matcher. Requires a list of length exactly three and binds its elements in order
        /// to FunRef, Params and IsWithoutMap; any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FunRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IsWithoutMap, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Calls the function bound to ApplyFixByRef with the three bound values followed by
        /// Globals.FALSE as a fourth argument. For example, a match on (f p w) makes the call with
        /// (f p w FALSE).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThreeOperandRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.ApplyFixByRef).apply(env.lookupVariable(UpgradeSymbols.FunRef).crossCons(env.lookupVariable(UpgradeSymbols.Params).crossCons(env.lookupVariable(UpgradeSymbols.IsWithoutMap).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Continuation entry used by GenericInternalFunction. label picks the step to resume,
        /// state carries the values captured when the callback was created, and arg is the current
        /// stream element. Labels other than 0 to 3 return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_0 = null;
            switch (label)
            {
                case 3:
                    // Label 3 resumes rule 2 under Callxoperator for each matched frame. The
                    // adjoined environment is first stored in the static field
                    // InternalFunction.addjoinresult, which is shared by all instances, and then
                    // passed on.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    result_0 = ConcatenateResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 2:
                    // Label 2 resumes EvaluateSequence for one alternative frame; the state order
                    // is position, segment start, env, globals.
                    result_0 = EvaluateSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                case 1:
                    // Label 1 binds the remainder after the name for each frame that passed the
                    // filter; the state order is remainder, env, globals.
                    result_0 = EvaluateSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 0:
                    // Label 0 filters one test value: FALSE drops the frame, and anything else
                    // yields the frame stored in state.
                    if ((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    result_0 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                    break;
            }
            return result_0;
        }
        /// <summary>
        /// Selects which of rules 0 to 4 apply runs; getcopy carries it over to copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Passes env to the base ClosureAtom and keeps only cid; globals is not stored.
        /// </summary>
        public QueryCombinator(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Same dispatch and fallback as ClosureQueryAtom.apply, over this class's five rules.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_0 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            System.Boolean serr = false;
            switch (closureid)
            {
                case 4:
                    matchresult = BindSingleQuery(args, env, globals);
                    serr = (object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (serr == false)
                    {
                        result_0 = ApplyQueryRule((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead())), globals);
                    }
                    break;
                case 3:
                    matchresult = BindSingleOperand(args, env, globals);
                    serr = (object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (serr == false)
                    {
                        result_0 = ApplyJoinRule((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead())), globals);
                    }
                    break;
                case 2:
                    matchresult = ExtractQueryHead(args, env, globals);
                    serr = (object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (serr == false)
                    {
                        // Without Callxoperator, rule 2 rebuilds only the first matched frame.
                        // With it, every frame is rebuilt through call label 3 with globals as
                        // state.
                        serr = (object) exp == (object) UpgradeSymbols.Callxoperator;
                        if (serr == false)
                        {
                            result_0 = ConcatenateResults((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead())), globals);
                        }
                        else
                        {
                            result_0 = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    matchresult = BindQueryArgument(args, env, globals);
                    serr = (object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (serr == false)
                    {
                        result_0 = LookupArgument((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead())), globals);
                    }
                    break;
                case 0:
                    matchresult = BindThreeOperands(args, env, globals);
                    serr = (object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (serr == false)
                    {
                        result_0 = ApplyThreeOperandRule((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead())), globals);
                    }
                    break;
            }
            // A failed match is resolved by exp alone: Callxoperator gives the empty stream, a
            // symbol is returned as is, and anything else throws OutOfTheLanguageException.
            serr = (object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (serr == true)
            {
                serr = (object) exp == (object) UpgradeSymbols.Callxoperator;
                if (serr == true)
                {
                    result_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    serr = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (serr == true)
                    {
                        result_0 = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result_0;
        }
        /// <summary>
        /// Makes a closure over env with the same closureid. Since the constructor does not store
        /// globals, passing null changes nothing here.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryCombinator(closureid, env, null);
        }
    }
}
