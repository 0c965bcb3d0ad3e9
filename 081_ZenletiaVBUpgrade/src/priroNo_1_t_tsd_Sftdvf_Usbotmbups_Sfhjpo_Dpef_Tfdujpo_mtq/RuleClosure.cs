using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq
{
    /// <summary>
    /// One ClosureAtom type serves as the outer list walkers, the inner per-element handlers and
    /// the target of its own flatmap continuations. Which role an instance plays depends only on
    /// closureid, the single field this class adds to its base. Every matcher method takes the
    /// frame built so far (cframe) and returns either that frame extended with new bindings or
    /// KStream.theEmptyStream; a null return is not used to signal failure.
    /// </summary>
    [Serializable]
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Argument binder for closure 4. It accepts exactly one argument and returns a new frame
        /// that binds ClassElementsResultsSymbol to it. With no arguments (exp is nil) or two or
        /// more (cdr is not nil), it returns KStream.theEmptyStream, and apply treats that as an
        /// arity failure. Example: args (L) give the frame {ClassElementsResultsSymbol = L}, while
        /// args (L M) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the shared empty PairFrame; the code keeps the value returned by
            // addBinding, so the binding lives in the returned frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame returnvalue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The && short-circuits, so exp.cdr is only read after exp is known not to be nil;
            // together the two tests mean "exactly one element".
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The argument is stored as it is, without evaluation or copying by this code;
                // later steps read it back through ClassElementsResultsSymbol.
                returnvalue = returnvalue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ClassElementsResultsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return returnvalue;
            }
            else
            {
                // Arity mismatch; apply compares against this exact instance by reference to
                // choose its fallback path.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 4, run once per call with ClassElementsResultsSymbol bound. ResultSymbol
        /// is defined in env, seeded with the SegmentSymbol procedure called on an empty argument
        /// list, and forceAllSolutions makes that call run at once. MapSegmentSymbol is then called
        /// with two arguments, a new closure 5 and the bound list. Closure 5 is built over this
        /// same env, so each per-element call looks up and sets this ResultSymbol. The value left
        /// in ResultSymbol after the map is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            // The map's own value is discarded. The call is forced so that closure 5 has run for
            // every element before ResultSymbol is read on the next line. The argument list is
            // built with crossCons as (closure, list).
            env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new RuleClosure(5, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ClassElementsResultsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
            // Read back through lookupVariable, so the value includes every setVariable made by
            // closure 5 during the map.
            return env.lookupVariable(UpgradeSymbols.ResultSymbol);
        }
        /// <summary>
        /// Argument binder for closure 5, which is called once per list element. It binds
        /// ElementSymbol to the single argument and returns the empty stream for any other argument
        /// count, the same rule as BindFirstArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame returnvalue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // ElementSymbol is what RunSearchPass reads; its head, not the whole value, is
                // what the matchers inspect.
                returnvalue = returnvalue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ElementSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return returnvalue;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry body of closure 5 once ElementSymbol is bound; it only forwards to RunSearchPass
        /// with the extended environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFirstPass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return RunSearchPass(env, globals);
        }
        /// <summary>
        /// Classifies one element by trying six matchers in a fixed order on the head of the
        /// ElementSymbol value, each starting from an empty PairFrame. Elements accepted by
        /// MatchHeadRule (PropertySymbol) or MatchGroupRule (VariableListSymbol) are folded into
        /// ResultSymbol. Elements headed by UpgradeTodoSymbol, BlankLineSymbol, BlockCommentSymbol
        /// or LineCommentSymbol are appended to
        /// PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol. Anything else reaches
        /// FinishEmptySearch. Every branch returns the value of a setVariable call or Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSearchPass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // All matchers below see this same head expression; env itself is only replaced once a
            // matcher has succeeded.
            Sexp _sarg = env.lookupVariable(UpgradeSymbols.ElementSymbol).getHead();
            // Reused by each test in the chain; each assignment inside a condition keeps that
            // matcher's stream for its branch body.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFrame = null;
            // Comparison is by reference with the shared empty-stream instance, so a matcher
            // signals failure only by returning that instance.
            if ((matchFrame = MatchHeadRule(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is adjoined; further alternatives
                // produced by interleave inside the matcher are not used. The frame adds bindings
                // such as AttrListSymbol, AttributeListSymbol and RestSymbol, while ElementSymbol
                // and ResultSymbol are still found in the outer frames.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                // Calls the CreateNewResultStructureSymbol procedure with two arguments, the
                // current ResultSymbol value and the element, and stores its return value in
                // ResultSymbol. The setVariable value is also what this method returns. Example:
                // with ResultSymbol = R0 and element E, ResultSymbol becomes the result of
                // CreateNewResultStructure(R0, E).
                return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchGroupRule(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // VariableListSymbol elements take the same ResultSymbol path as PropertySymbol
                // ones; only the argument shape that MatchGroupRule accepts is different.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchRepeatRule(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // MatchRepeatRule accepts an UpgradeTodoSymbol element with any argument list, so
                // the functor alone selects this branch.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                // Builds the current value of
                // PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol with (element) appended,
                // using crossAppend and crossCons. That list is passed as the argument list of the
                // SegmentSymbol procedure, and the result is stored back in the same variable.
                // Example: if the variable holds (a b) and the element is E, SegmentSymbol is
                // called with the arguments a, b and E.
                return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchOptionalRule(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // BlankLineSymbol element: it is appended to the accumulated code exactly as in
                // the branch above.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchAlternateRule(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // BlockCommentSymbol element: same append step.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchStageFive(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // LineCommentSymbol element, accepted by MatchStageFive: same append step.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else
            {
                // No matcher accepted the element. As in the matched branches, a frame head is
                // adjoined (here the head of the empty PairFrame) before control passes on.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil.getHead());
                // FinishEmptySearch clears the accumulated code rather than appending to it.
                return FinishEmptySearch(env, globals);
            }
        }
        /// <summary>
        /// Handles an element that no matcher accepted. It replaces whatever
        /// PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol held with the SegmentSymbol
        /// procedure called on no arguments, forces that call, and returns Compound.nil.
        /// ResultSymbol is left as it was.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishEmptySearch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions makes the setVariable happen now; its value is not used.
            env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Accepts an element whose functor is LineCommentSymbol, with any arguments, and returns
        /// cframe extended with RestSymbol bound to those arguments. Anything else yields the empty
        /// stream. When called from RunSearchPass, cframe is an empty PairFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStageFive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null when the functor does not match. On success
            // its result replaces exp and is treated as a Compound, so cdr is the argument list
            // after the functor.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.LineCommentSymbol)) != null)
            {
                // The cast relies on the non-null helper result being a Compound; only the
                // arguments are passed on, so the functor itself is never bound.
                return ExpandSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the argument list as both exp and iseg to BindSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns cframe extended with RestSymbol bound to a new SegmentAtom over exp, ending at
        /// Compound.nil, so the whole remaining list becomes one segment value. This step cannot
        /// fail, even for an empty list: a LineCommentSymbol element with no arguments binds
        /// RestSymbol to a segment built from nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The assignment to cframe has no later reader; the extended frame is what gets
            // returned.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// BlockCommentSymbol counterpart of MatchStageFive: any argument list is accepted and
        /// bound whole to RestSymbol; any other functor yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlockCommentSymbol)) != null)
            {
                // Only the arguments after the BlockCommentSymbol functor are passed on.
                return ExpandAlternateTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the same list for both list parameters of BindAlternateSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindAlternateSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to a SegmentAtom over exp ending at nil; it cannot fail, so a
        /// BlockCommentSymbol element always matches once its functor is recognised.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// BlankLineSymbol matcher: it accepts any argument list, binds it whole to RestSymbol, and
        /// otherwise returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlankLineSymbol)) != null)
            {
                // The cast to Compound and the use of cdr follow the same rule as every functor
                // check in this class.
                return ExpandOptionalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the list as both exp and iseg to BindOptionalSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandOptionalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindOptionalSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to the whole argument list as a segment; it never returns the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// UpgradeTodoSymbol matcher: the functor alone decides the match, and all arguments go to
        /// RestSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.UpgradeTodoSymbol)) != null)
            {
                // Forwards only the argument list; the checked functor is not kept.
                return ExpandRepeatTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the argument list twice, as exp and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRepeatTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRepeatSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to a segment over exp ending at Compound.nil and returns the extended
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRepeatSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts VariableListSymbol elements whose arguments fit this shape: an optional leading
        /// element headed by AttributeListMarkerSymbol, then an optional bare PrivateSymbol functor
        /// with no arguments, then a required bare SharedSymbol functor, then any rest. The frame
        /// binds AttributeListSymbol and ModifiersListSymbol to TRUE or FALSE for the two optional
        /// parts. It binds AttrListSymbol to the marker's arguments when the marker is consumed,
        /// and RestSymbol to what follows the SharedSymbol element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.VariableListSymbol)) != null)
            {
                // Matching of the arguments starts at SolveGoalSequence through ExpandGroupTail.
                return ExpandGroupTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards the argument list unchanged to SolveGoalSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGroupTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return SolveGoalSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// First stage of the VariableListSymbol shape: the optional AttributeListMarkerSymbol
        /// element. When the first argument matches, interleave combines two branches. One consumes
        /// the element and continues through call label 14 with a TRUE flag; the other leaves the
        /// list as it is and continues with a FALSE flag. When there is no match, or the list is
        /// empty, only the FALSE branch runs. The flag travels as the car of a new Compound whose
        /// cdr is the list still to match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch;
            if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
            {
                // Empty argument list: the optional part is absent. This branch then fails further
                // on, because SolveGoalPair finds no element left for the required SharedSymbol.
                return SolveGoalsFromTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            else if ((headMatch = SolveGoal(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // state holds the full list, env and globals; label 14 drops the list's car, so
                // the TRUE branch resumes after the consumed element. Each frame produced by
                // headMatch becomes that branch's cframe. The FALSE branch keeps the original
                // cframe and list, so the marker element can still be tried by later stages.
                return headMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { exp, env, globals })).interleave(SolveGoalsFromTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
            }
            else
            {
                // The first element is not a marker, so the only way on is to treat the optional
                // part as absent.
                return SolveGoalsFromTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
        }
        /// <summary>
        /// Tries the optional first element by delegating to SolveHeadGoal, the
        /// AttributeListMarkerSymbol matcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return SolveHeadGoal(exp, cframe, env, globals);
        }
        /// <summary>
        /// Unpacks the flag Compound built by SolveGoalSequence or by call label 14. It binds
        /// AttributeListSymbol to the car (TRUE or FALSE) and continues with the cdr as the list
        /// still to match. The shown callers always pass a freshly built Compound, so they never
        /// reach the nil branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoalsFromTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The flag is stored as a plain value, so a later consumer can test
                // AttributeListSymbol to learn whether the marker element was consumed.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttributeListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                // Reached only when called with nil itself; no frame is produced.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return SolveRemainingGoals(exp, cframe, env, globals);
        }
        /// <summary>
        /// Second stage: the optional element that must be a bare PrivateSymbol functor, handled
        /// like the first stage. A matching element is explored both consumed (label 13, flag TRUE)
        /// and kept in the list (flag FALSE), and the two branches are interleaved. An empty list
        /// goes straight to the FALSE branch, which then fails in SolveGoalPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRemainingGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch;
            if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
            {
                return SolveGoalPair(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            else if ((headMatch = SolveNextGoal(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Label 13 rebuilds the flag Compound with TRUE around the list after the
                // PrivateSymbol element and passes it to SolveGoalPair.
                return headMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp, env, globals })).interleave(SolveGoalPair(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
            }
            else
            {
                // Not a PrivateSymbol element: the flag is FALSE and the same element must now
                // satisfy the SharedSymbol check.
                return SolveGoalPair(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
        }
        /// <summary>
        /// Tries the optional PrivateSymbol element through MatchTailRule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveNextGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchTailRule(exp, cframe, env, globals);
        }
        /// <summary>
        /// Final stage. It binds ModifiersListSymbol to the flag in the car, then requires the next
        /// element to be a bare SharedSymbol functor. On success, call label 12 binds RestSymbol to
        /// everything after that element. If the list is exhausted or the element does not match,
        /// the branch yields the empty stream. Example: with remaining list (S y z), where S is a
        /// bare SharedSymbol, the frame gains RestSymbol = segment(y z).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoalPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // ModifiersListSymbol records whether SolveRemainingGoals consumed the
                // PrivateSymbol element.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ModifiersListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.cdr is captured in state before flatmap runs, so label 12 receives the
                // elements after the SharedSymbol element; flatmap applies it to each frame
                // MatchPairRule returns.
                return MatchPairRule(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            // The list ended before the required SharedSymbol element.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation target of label 12. It passes the rest list, as both exp and iseg, to
        /// BindGoalSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindGoalSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to a segment over the elements after the SharedSymbol element. That can
        /// be a segment over nil when nothing follows, so the rest never causes a failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts only an element whose functor is SharedSymbol and which has no arguments. The
        /// frame is returned unchanged, since the element binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.SharedSymbol)) != null)
            {
                // CheckEmptyPairTail enforces the empty argument list.
                return CheckEmptyPairTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds with cframe unchanged only when the functor had no arguments. For example, a
        /// SharedSymbol element carrying one argument yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts only a PrivateSymbol functor with no arguments and adds no binding; used for the
        /// optional second stage of the VariableListSymbol shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PrivateSymbol)) != null)
            {
                return CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same empty-argument check as CheckEmptyPairTail, applied after a PrivateSymbol functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches an element headed by AttributeListMarkerSymbol, with any arguments, and binds
        /// those arguments to AttrListSymbol. Other elements yield the empty stream, which makes
        /// SolveGoalSequence take only its FALSE branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveHeadGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null)
            {
                // The marker's arguments go on as a list; the marker itself is not kept.
                return BindHeadSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the marker's argument list as both list parameters of BindHeadFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindHeadFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds AttrListSymbol, not RestSymbol, to a segment over the marker's arguments, so the
        /// attribute arguments and the trailing rest stay apart in the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttrListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts PropertySymbol elements with the same argument shape as MatchGroupRule: an
        /// optional AttributeListMarkerSymbol element, an optional bare PrivateSymbol, a required
        /// bare SharedSymbol and any rest. The result uses the same bindings: AttributeListSymbol,
        /// ModifiersListSymbol, AttrListSymbol when the marker is consumed, and RestSymbol. Its
        /// stages run through SolveAndTail, SolveAndGoals, SolveAndRest and SolveAndLast, with call
        /// labels 11, 10 and 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PropertySymbol)) != null)
            {
                // Only the arguments after the PropertySymbol functor are matched further.
                return ExpandHeadTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards the argument list to SolveAndTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHeadTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return SolveAndTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// First stage of the PropertySymbol shape: the optional marker element, explored both
        /// ways. Example: args ((AttributeListMarker x) (Shared) y z). The head matches, so label
        /// 11 continues with a TRUE flag on ((Shared) y z). There (Shared) is not a PrivateSymbol
        /// element, so ModifiersListSymbol becomes FALSE and (Shared) passes MatchAndRule; label 9
        /// then binds RestSymbol to (y z). In the FALSE branch the marker element is tested as
        /// PrivateSymbol and then as SharedSymbol, fails both, and yields nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch;
            // Empty arguments: the FALSE branch runs and fails later for lack of a SharedSymbol
            // element.
            if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
            {
                return SolveAndGoals(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            else if ((headMatch = SolveAndHead(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Label 11 resumes SolveAndGoals with TRUE around state[0].cdr, that is the
                // arguments after the consumed marker, and each head-match frame as cframe.
                return headMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp, env, globals })).interleave(SolveAndGoals(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
            }
            else
            {
                // The first argument is not a marker element; the marker is treated as absent.
                return SolveAndGoals(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
        }
        /// <summary>
        /// Tries the optional marker element through MatchNotRule, which accepts
        /// AttributeListMarkerSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchNotRule(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds AttributeListSymbol to the TRUE or FALSE flag carried in the car and passes the
        /// remaining list to SolveAndRest. A nil argument is not produced by the shown callers and
        /// would yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttributeListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp now starts at the element after the marker, or at the first element if the
            // marker was skipped.
            return SolveAndRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Second stage of the PropertySymbol shape: the optional bare PrivateSymbol element. A
        /// match is explored both consumed (label 10, flag TRUE) and kept (flag FALSE),
        /// interleaved; an empty list takes only the FALSE branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch;
            if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
            {
                return SolveAndLast(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            else if ((headMatch = SolveAndFirst(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Label 10 resumes SolveAndLast with TRUE around the list after the PrivateSymbol
                // element.
                return headMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp, env, globals })).interleave(SolveAndLast(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
            }
            else
            {
                // No PrivateSymbol here, so the current element must be the required SharedSymbol.
                return SolveAndLast(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
        }
        /// <summary>
        /// Tries the optional PrivateSymbol element through MatchOrRule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchOrRule(exp, cframe, env, globals);
        }
        /// <summary>
        /// Final stage of the PropertySymbol shape. It binds ModifiersListSymbol to the flag,
        /// requires the next element to be a bare SharedSymbol, and then binds RestSymbol through
        /// label 9. Running out of elements before the SharedSymbol, or finding any other element
        /// there, yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndLast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ModifiersListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.cdr, the elements after the SharedSymbol element, is saved in state for
                // label 9.
                return MatchAndRule(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            // The list ended where a SharedSymbol element was required.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation target of label 9; passes the rest list twice to BindAndFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindAndFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to a segment over what follows the SharedSymbol element and returns the
        /// frame; it never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// SharedSymbol check for the PropertySymbol shape: the functor must match and carry no
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.SharedSymbol)) != null)
            {
                return CheckAndTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Empty-argument check after SharedSymbol; it returns cframe unchanged on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// PrivateSymbol check for the PropertySymbol shape; the functor must match, and
        /// CheckOrTail then requires no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PrivateSymbol)) != null)
            {
                return CheckOrTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Returns cframe only when the PrivateSymbol functor had no arguments; any argument makes
        /// the optional stage treat the element as absent.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOrTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Marker matcher for the PropertySymbol shape: it accepts AttributeListMarkerSymbol with
        /// any arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null)
            {
                return ExpandNotTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the marker's arguments on as both list parameters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandNotTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindNotSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds AttrListSymbol to a segment over the marker's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttrListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Argument binder for closure 2. It binds ClassElementsResultsSymbol to the single
        /// argument and returns the empty stream for any other argument count.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseQueryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame returnvalue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                returnvalue = returnvalue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ClassElementsResultsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return returnvalue;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 2, built like CollectResults but mapping closure 3 over the list.
        /// ResultSymbol is defined from an empty SegmentSymbol call, every element is handled by a
        /// fresh closure 3 sharing this env, and the final ResultSymbol is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssertStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            // The map is forced for its effects on ResultSymbol and
            // PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol; its value is dropped.
            env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new RuleClosure(3, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ClassElementsResultsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
            // Returns the value after all per-element updates.
            return env.lookupVariable(UpgradeSymbols.ResultSymbol);
        }
        /// <summary>
        /// Argument binder for closure 3. It binds ElementSymbol to the one element passed by the
        /// map and fails with the empty stream on any other argument count.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAssertArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame returnvalue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                returnvalue = returnvalue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ElementSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return returnvalue;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry body of closure 3; it forwards to RunRetractAll.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRetractStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return RunRetractAll(env, globals);
        }
        /// <summary>
        /// Classifies one element with seven matchers tried in order on the head of ElementSymbol.
        /// MatchLispAtom, MatchLispArgs and MatchLispRule fold the element into ResultSymbol. The
        /// UpgradeTodoSymbol, BlankLineSymbol, BlockCommentSymbol and LineCommentSymbol matchers
        /// append it to PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol. Anything else
        /// reaches ClearAllFacts. Two matchers accept PropertySymbol, so their order matters: the
        /// predicate form in MatchLispAtom is tried before the PrivateSymbol form in MatchLispArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRetractAll(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The head of the bound element is the expression every matcher inspects.
            Sexp _sarg = env.lookupVariable(UpgradeSymbols.ElementSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFrame = null;
            // First PropertySymbol form: after an optional marker, the next element must pass the
            // StringPredicateSymbol procedure.
            if ((matchFrame = MatchLispAtom(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the first frame is used; it may include PropertyNameSymbol bound to the
                // element that passed the predicate.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                // Folds the element into ResultSymbol by calling CreateNewResultStructureSymbol
                // with the current ResultSymbol value and the element.
                return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchLispArgs(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Second PropertySymbol form, reached when the predicate form failed: after an
                // optional marker, a bare PrivateSymbol is required.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                // Same ResultSymbol update as the first branch.
                return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchLispRule(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // VariableListSymbol form from MatchLispRule, also folded into ResultSymbol.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                // Result update identical to the branches above; only the accepting matcher
                // differs.
                return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchUniqueRule(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // UpgradeTodoSymbol element: accepted whatever its arguments.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                // Calls SegmentSymbol on the accumulated code with the element appended and stores
                // the result back. Example: (a) plus E becomes SegmentSymbol(a, E).
                return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchRuleHead(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // BlankLineSymbol element, appended the same way.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchRuleRule(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // BlockCommentSymbol element, appended the same way.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchRetractRule(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // LineCommentSymbol element, appended the same way.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else
            {
                // No matcher accepted the element; an empty frame head is adjoined and the
                // accumulated code is cleared.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil.getHead());
                return ClearAllFacts(env, globals);
            }
        }
        /// <summary>
        /// Fallback for closure 3. It resets PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol
        /// to the SegmentSymbol procedure called with no arguments, forcing the call, and returns
        /// Compound.nil. ResultSymbol is untouched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ClearAllFacts(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// LineCommentSymbol matcher for closure 3. It accepts any arguments and binds them whole
        /// to RestSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRetractRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.LineCommentSymbol)) != null)
            {
                return ExpandRetractTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the arguments on as both list parameters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRetractTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRetractSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to a segment over the LineCommentSymbol arguments; this cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRetractSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// BlockCommentSymbol matcher for closure 3; it always succeeds once the functor matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlockCommentSymbol)) != null)
            {
                return ExpandRuleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards the argument list twice to BindRuleSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRuleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRuleSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// RestSymbol receives every argument of the BlockCommentSymbol element as one segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// BlankLineSymbol matcher for closure 3, with the same whole-argument binding to
        /// RestSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlankLineSymbol)) != null)
            {
                return ExpandRuleHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards the arguments to BindRuleHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRuleHead(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to the segment and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// UpgradeTodoSymbol matcher for closure 3; the functor alone decides.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUniqueRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.UpgradeTodoSymbol)) != null)
            {
                return ExpandUniqueTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the argument list as both parameters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandUniqueTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindUniqueSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to a segment over the UpgradeTodoSymbol arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUniqueSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts VariableListSymbol elements shaped as an optional AttributeListMarkerSymbol
        /// element, a required bare PrivateSymbol functor, and any rest. Unlike MatchGroupRule, no
        /// SharedSymbol element is involved here. The frame binds AttributeListSymbol to TRUE or
        /// FALSE, AttrListSymbol when the marker is consumed, and RestSymbol to what follows
        /// PrivateSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLispRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.VariableListSymbol)) != null)
            {
                // Only the VariableListSymbol arguments are matched further.
                return ExpandLispTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards the argument list to ExpandLispRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLispTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ExpandLispRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Optional-marker stage for MatchLispRule. A matching first element is explored consumed
        /// (label 8, flag TRUE) and kept (flag FALSE), interleaved. Example: args
        /// ((AttributeListMarker a) (Private) r). The TRUE branch binds AttrListSymbol to (a) and
        /// then finds PrivateSymbol, so RestSymbol = (r). The FALSE branch tests the marker element
        /// as PrivateSymbol and yields nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLispRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch;
            if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
            {
                // Empty arguments: the FALSE branch then fails, because PrivateSymbol is required.
                return ExpandLispBody(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            else if ((headMatch = MatchLispHead(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Label 8 resumes ExpandLispBody with TRUE around the arguments after the marker.
                return headMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp, env, globals })).interleave(ExpandLispBody(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
            }
            else
            {
                // First argument is not a marker; continue with the whole list.
                return ExpandLispBody(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
        }
        /// <summary>
        /// Tries the optional marker element through MatchLispForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLispHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchLispForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds AttributeListSymbol to the carried flag, then requires the next element to be a
        /// bare PrivateSymbol. On success, label 7 binds RestSymbol to the elements after it. A
        /// list that ends first, or a different element, yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLispBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttributeListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.cdr, the elements after the PrivateSymbol element, is saved in state for
                // label 7.
                return MatchLispBody(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            // The list ended where PrivateSymbol was required.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation target of label 7; passes the rest list twice to
        /// MatchSecondSequenceEndCore.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLispSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSecondSequenceEndCore(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Despite the match-like name, this only binds RestSymbol to a segment over the rest list
        /// and returns the frame; it cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondSequenceEndCore(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Required PrivateSymbol check for MatchLispRule; the functor must match and carry no
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLispBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PrivateSymbol)) != null)
            {
                return CheckLispEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Returns cframe unchanged only for an empty argument list after PrivateSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLispEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Marker matcher for MatchLispRule: it accepts AttributeListMarkerSymbol with any
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLispForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null)
            {
                return ExpandLispForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the marker's arguments twice to BindLispForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLispForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindLispForm(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds AttrListSymbol to a segment over the marker's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLispForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttrListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Second PropertySymbol form, with the same shape as MatchLispRule: an optional marker, a
        /// required bare PrivateSymbol, then any rest. Its stages run through ExpandLispList and
        /// ExpandLispItems with call labels 6 and 5. RunRetractAll calls it only after
        /// MatchLispAtom has returned the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLispArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PropertySymbol)) != null)
            {
                // Only the PropertySymbol arguments are matched further.
                return ExpandLispArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards the arguments to ExpandLispList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLispArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ExpandLispList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Optional-marker stage for MatchLispArgs. A matching first element is tried both consumed
        /// (label 6, flag TRUE) and kept (flag FALSE); the results are interleaved.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLispList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch;
            if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
            {
                // Empty arguments: only the FALSE branch runs, and it fails for lack of
                // PrivateSymbol.
                return ExpandLispItems(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            else if ((headMatch = MatchLispList(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Label 6 resumes ExpandLispItems with TRUE around state[0].cdr.
                return headMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp, env, globals })).interleave(ExpandLispItems(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
            }
            else
            {
                // Not a marker element: continue with the whole list and a FALSE flag.
                return ExpandLispItems(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
        }
        /// <summary>
        /// Tries the optional marker through MatchLispTerm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLispList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchLispTerm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds AttributeListSymbol to the flag and requires a bare PrivateSymbol next; label 5
        /// then binds RestSymbol to what follows it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLispItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttributeListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The elements after PrivateSymbol are stored in state for label 5.
                return MatchLispItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            // No element left for the required PrivateSymbol.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation target of label 5; forwards the rest list to BindLispItem.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLispItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindLispItem(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to a segment over the elements after PrivateSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLispItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Required PrivateSymbol check for MatchLispArgs; it fails if the functor differs or has
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLispItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PrivateSymbol)) != null)
            {
                return CheckLispItemsEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Returns cframe only when no arguments follow the PrivateSymbol functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLispItemsEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Marker matcher for MatchLispArgs; it accepts AttributeListMarkerSymbol with any
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLispTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null)
            {
                return ExpandLispTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the marker's arguments on as both parameters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLispTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindLispTerm(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds AttrListSymbol to a segment over the marker's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLispTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttrListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// First PropertySymbol form for closure 3, shaped as an optional marker element, then one
        /// element X, then any rest. X is accepted only when the StringPredicateSymbol procedure,
        /// applied to X, yields a value other than Globals.FALSE. The frame binds
        /// AttributeListSymbol, AttrListSymbol when the marker is consumed, PropertyNameSymbol = X,
        /// and RestSymbol. When X is rejected, the empty stream lets RunRetractAll try
        /// MatchLispArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLispAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PropertySymbol)) != null)
            {
                // Only the PropertySymbol arguments go on.
                return ExpandLispAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards the arguments to ExpandLispAtomList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLispAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ExpandLispAtomList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Optional-marker stage for MatchLispAtom. A matching first element is explored consumed
        /// (label 4, flag TRUE) and kept (flag FALSE), interleaved. In the FALSE branch the marker
        /// element itself becomes the candidate X tested by the string predicate.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLispAtomList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch;
            if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
            {
                // Empty arguments: the FALSE branch runs and fails, since no candidate X remains.
                return ExpandLispAtomRest(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            else if ((headMatch = MatchLispAtomHead(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Label 4 resumes ExpandLispAtomRest with TRUE around the arguments after the
                // marker.
                return headMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp, env, globals })).interleave(ExpandLispAtomRest(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
            }
            else
            {
                // First argument is not a marker; it becomes the candidate X.
                return ExpandLispAtomRest(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
        }
        /// <summary>
        /// Tries the optional marker through MatchLispSolution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLispAtomHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchLispSolution(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds AttributeListSymbol to the flag and takes the next element as the candidate X.
        /// BindLispSolution binds X to PropertyNameSymbol, and ExpandLispSolve keeps the frame only
        /// if the string predicate accepts X. Label 3 then binds RestSymbol to the elements after
        /// X. Example: with remaining list (N y) and N accepted, the frame gains PropertyNameSymbol
        /// = N and RestSymbol = segment(y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLispAtomRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttributeListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The predicate test runs before flatmap, so label 3 is applied only to frames
                // that passed; exp.cdr is captured as the rest list.
                return ExpandLispSolve(BindLispSolution(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            // No element left to serve as X.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation target of label 3; forwards the rest list to BindLispAtomCont.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLispAtomCont(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindLispAtomCont(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to a segment over the elements after X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLispAtomCont(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Keeps matchresult, a frame, only if the string predicate accepts the bound
        /// PropertyNameSymbol. An empty match yields the empty stream. Otherwise the predicate runs
        /// in env extended with that frame. An empty result rejects. A singleton result is compared
        /// by reference with Globals.FALSE and gives matchresult when different. A longer stream is
        /// flatmapped through label 2, so each non-FALSE solution yields matchresult again.
        /// Example: predicate solutions (T, FALSE, T) produce the frame twice.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLispSolve(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue;
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            returnvalue = null;
            // Adjoining matchresult makes PropertyNameSymbol visible to SolveLispGoal.
            returnvalue = SolveLispGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
            if (returnvalue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (returnvalue.isSingletonStream())
            {
                // Here returnvalue is the singleton stream itself, compared directly with
                // Globals.FALSE.
                if (returnvalue != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    returnvalue = matchresult;
                }
                else
                {
                    returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else
            {
                // state carries only matchresult; label 2 returns it for each solution that is not
                // Globals.FALSE.
                returnvalue = returnvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { matchresult }));
            }
            return returnvalue;
        }
        /// <summary>
        /// Calls the procedure bound to StringPredicateSymbol with one argument, the value of
        /// PropertyNameSymbol, and returns its result stream unfiltered; filtering is left to
        /// ExpandLispSolve.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveLispGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.StringPredicateSymbol).apply(env.lookupVariable(UpgradeSymbols.PropertyNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Binds PropertyNameSymbol to the candidate element as it is, with no check; acceptance is
        /// decided afterwards by ExpandLispSolve.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLispSolution(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.PropertyNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Marker matcher for MatchLispAtom; it accepts AttributeListMarkerSymbol with any
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLispSolution(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null)
            {
                return ExpandLispSolution(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the marker's arguments twice to BindLispSolutionFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLispSolution(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindLispSolutionFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds AttrListSymbol to a segment over the marker's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLispSolutionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttrListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Argument binder for closure 0. It binds ClassElementsResultsSymbol to exactly one
        /// argument and otherwise returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFactArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame returnvalue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                returnvalue = returnvalue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ClassElementsResultsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return returnvalue;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 0, built like CollectResults but mapping closure 1. ResultSymbol is
        /// seeded from an empty SegmentSymbol call, and each element is handled by a closure 1
        /// built over this env. The final ResultSymbol is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFactStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            // Forced so that every element has been handled before the next line reads
            // ResultSymbol.
            env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new RuleClosure(1, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ClassElementsResultsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
            // Returns the value after all per-element updates.
            return env.lookupVariable(UpgradeSymbols.ResultSymbol);
        }
        /// <summary>
        /// Argument binder for closure 1. It binds ElementSymbol to the single element and fails
        /// with the empty stream on any other argument count.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFactArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame returnvalue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                returnvalue = returnvalue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ElementSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return returnvalue;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry body of closure 1; it forwards to SolveFirstTerm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSolveStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return SolveFirstTerm(env, globals);
        }
        /// <summary>
        /// Classifies one element with six matchers tried in order on the head of ElementSymbol.
        /// EventSymbol elements (MatchFindRule) and DelegateDeclSymbol elements (MatchSolveGoals)
        /// are folded into ResultSymbol. UpgradeTodoSymbol, BlankLineSymbol, BlockCommentSymbol and
        /// LineCommentSymbol elements are appended to
        /// PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol. Anything else reaches
        /// FinishSolve.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFirstTerm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Every matcher inspects this same head expression.
            Sexp _sarg = env.lookupVariable(UpgradeSymbols.ElementSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFrame = null;
            // EventSymbol form: an optional marker element followed by any rest.
            if ((matchFrame = MatchFindRule(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is adjoined.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                // Folds the element into ResultSymbol through
                // CreateNewResultStructureSymbol(ResultSymbol, element).
                return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchSolveGoals(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // DelegateDeclSymbol form, with the same optional-marker shape as the EventSymbol
                // form.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                // Same ResultSymbol update as the branch above.
                return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchSolveArgs(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // UpgradeTodoSymbol element, accepted with any arguments.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                // Appends the element to the accumulated code through a SegmentSymbol call, as in
                // the other closures.
                return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchSolveBody(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // BlankLineSymbol element, appended the same way.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchSolveTail(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // BlockCommentSymbol element, appended the same way.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else if ((matchFrame = MatchSolveRule(_sarg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // LineCommentSymbol element, appended the same way.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchFrame.getHead());
                return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
            }
            else
            {
                // No matcher accepted the element; an empty frame head is adjoined and FinishSolve
                // clears the accumulated code.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil.getHead());
                return FinishSolve(env, globals);
            }
        }
        /// <summary>
        /// Fallback for closure 1. It replaces the value of
        /// PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol with an argument-less
        /// SegmentSymbol call, forces it, and returns Compound.nil without touching ResultSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// LineCommentSymbol matcher for closure 1; it accepts any arguments and binds them whole
        /// to RestSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSolveRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.LineCommentSymbol)) != null)
            {
                return ExpandSolveRule(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards the arguments as both list parameters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSolveRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSolveRule(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to a segment over the arguments; this cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSolveRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// BlockCommentSymbol matcher for closure 1, with the same whole-argument binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSolveTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlockCommentSymbol)) != null)
            {
                return ExpandSolveTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards the arguments to BindSolveTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSolveTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSolveTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// RestSymbol receives every BlockCommentSymbol argument as one segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSolveTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// BlankLineSymbol matcher for closure 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSolveBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlankLineSymbol)) != null)
            {
                return ExpandSolveBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards the arguments to BindSolveBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSolveBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSolveBody(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to a segment over the BlankLineSymbol arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSolveBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// UpgradeTodoSymbol matcher for closure 1; the functor alone decides.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSolveArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.UpgradeTodoSymbol)) != null)
            {
                return ExpandSolveArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards the arguments to BindSolveArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSolveArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSolveArgs(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to a segment over the UpgradeTodoSymbol arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSolveArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts DelegateDeclSymbol elements shaped as an optional AttributeListMarkerSymbol
        /// element followed by any rest. No further element is required, so every
        /// DelegateDeclSymbol element matches at least through the FALSE branch. The frame binds
        /// AttributeListSymbol to TRUE or FALSE, AttrListSymbol when the marker is consumed, and
        /// RestSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSolveGoals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DelegateDeclSymbol)) != null)
            {
                // Only the DelegateDeclSymbol arguments go on.
                return ExpandSolveGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards the arguments to SolveGoalList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSolveGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return SolveGoalList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Optional-marker stage for DelegateDeclSymbol. A matching first element gives two
        /// interleaved branches: consumed (label 1, flag TRUE) and kept (flag FALSE). Example: args
        /// ((AttributeListMarker a) b). The TRUE branch yields AttrListSymbol = (a) and RestSymbol
        /// = (b); the FALSE branch yields RestSymbol over both arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch;
            if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
            {
                // Empty arguments still match, with the flag FALSE and RestSymbol over nil.
                return SolveGoalRest(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            else if ((headMatch = MatchSolveGoal(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Label 1 resumes SolveGoalRest with TRUE around the arguments after the marker.
                return headMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, env, globals })).interleave(SolveGoalRest(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
            }
            else
            {
                // No marker: the whole list becomes the rest.
                return SolveGoalRest(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
        }
        /// <summary>
        /// Tries the optional marker through MatchSolveHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSolveGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSolveHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds AttributeListSymbol to the carried flag and binds RestSymbol to everything that
        /// remains. It returns the empty stream only when given nil itself, which the shown callers
        /// never pass.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoalRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttributeListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remaining list is passed as both list parameters of BindSolveRest.
            return BindSolveRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to a segment over the remaining list, which may be nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSolveRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Marker matcher for DelegateDeclSymbol; it accepts AttributeListMarkerSymbol with any
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSolveHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null)
            {
                return ExpandSolveHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards the marker's arguments to BindSolveHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSolveHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSolveHead(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds AttrListSymbol to a segment over the marker's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSolveHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttrListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts EventSymbol elements shaped as an optional AttributeListMarkerSymbol element
        /// followed by any rest, with the same bindings as MatchSolveGoals. Its stages run through
        /// SolveFindGoal and SolveFindRest, with call label 0. Any EventSymbol element matches,
        /// since the rest may be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFindRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.EventSymbol)) != null)
            {
                // Only the EventSymbol arguments go on.
                return ExpandFindRule(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards the arguments to SolveFindGoal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFindRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return SolveFindGoal(exp, cframe, env, globals);
        }
        /// <summary>
        /// Optional-marker stage for EventSymbol. A matching first element gives interleaved
        /// branches, consumed (label 0, flag TRUE) and kept (flag FALSE); otherwise only the FALSE
        /// branch runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFindGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch;
            if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
            {
                // Empty arguments: the match succeeds with the flag FALSE and an empty rest.
                return SolveFindRest(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            else if ((headMatch = MatchFindHead(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Label 0 resumes SolveFindRest with TRUE around state[0].cdr.
                return headMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals })).interleave(SolveFindRest(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
            }
            else
            {
                // No marker: the flag is FALSE and the whole list becomes the rest.
                return SolveFindRest(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
        }
        /// <summary>
        /// Tries the optional marker through MatchFindBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFindHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchFindBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds AttributeListSymbol to the flag and RestSymbol to the remaining list; it fails
        /// only on nil itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttributeListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Remaining list passed as both parameters of BindFindRest.
            return BindFindRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to a segment over what is left after the optional marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Marker matcher for EventSymbol; it accepts AttributeListMarkerSymbol with any arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFindBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null)
            {
                return ExpandFindBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards the marker's arguments to BindFindBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFindBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindFindBody(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds AttrListSymbol to a segment over the marker's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFindBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttrListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Resumes a step deferred through GenericInternalFunction, which pairs this closure with a
        /// label and a state array. For most labels, state is {list, env, globals} and arg is a
        /// frame produced by the previous match, used as the new cframe. Labels 14, 13, 11, 10, 8,
        /// 6, 4, 1 and 0 continue after a consumed optional element: they wrap the list's cdr in a
        /// TRUE flag Compound. Labels 12, 9, 7, 5 and 3 bind RestSymbol from the saved list. Label
        /// 2 filters predicate solutions.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
            switch (label)
            {
                // Optional AttributeListMarkerSymbol consumed in the VariableListSymbol shape;
                // continue in SolveGoalsFromTail after it.
                case 14:
                    returnvalue = SolveGoalsFromTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) state)[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) state)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) state)[2]);
                    break;
                // Optional PrivateSymbol consumed in the VariableListSymbol shape; continue to the
                // SharedSymbol check.
                case 13:
                    returnvalue = SolveGoalPair(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) state)[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) state)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) state)[2]);
                    break;
                // After SharedSymbol in the VariableListSymbol shape; state[0] already holds the
                // rest list, so it is not shortened again.
                case 12:
                    returnvalue = BindRemainingSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) state)[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) state)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) state)[2]);
                    break;
                // Optional marker consumed in the PropertySymbol shape of MatchHeadRule.
                case 11:
                    returnvalue = SolveAndGoals(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) state)[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) state)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) state)[2]);
                    break;
                // Optional PrivateSymbol consumed in the PropertySymbol shape.
                case 10:
                    returnvalue = SolveAndLast(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) state)[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) state)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) state)[2]);
                    break;
                // After SharedSymbol in the PropertySymbol shape; binds RestSymbol from the saved
                // rest.
                case 9:
                    returnvalue = BindAndSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) state)[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) state)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) state)[2]);
                    break;
                // Optional marker consumed in MatchLispRule; continue to its required
                // PrivateSymbol.
                case 8:
                    returnvalue = ExpandLispBody(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) state)[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) state)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) state)[2]);
                    break;
                // After the required PrivateSymbol in MatchLispRule; binds RestSymbol.
                case 7:
                    returnvalue = BindLispSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) state)[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) state)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) state)[2]);
                    break;
                // Optional marker consumed in MatchLispArgs.
                case 6:
                    returnvalue = ExpandLispItems(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) state)[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) state)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) state)[2]);
                    break;
                // After the required PrivateSymbol in MatchLispArgs; binds RestSymbol.
                case 5:
                    returnvalue = BindLispItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) state)[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) state)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) state)[2]);
                    break;
                // Optional marker consumed in MatchLispAtom; the next element becomes the
                // predicate candidate.
                case 4:
                    returnvalue = ExpandLispAtomRest(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) state)[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) state)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) state)[2]);
                    break;
                // After the accepted candidate in MatchLispAtom; binds RestSymbol to the elements
                // after it.
                case 3:
                    returnvalue = ExpandLispAtomCont((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) state)[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) state)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) state)[2]);
                    break;
                // Predicate filter: state[0] is the frame being tested and arg is one solution of
                // the string predicate.
                case 2:
                    // Reference comparison with Globals.FALSE, matching the singleton test in
                    // ExpandLispSolve.
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        returnvalue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((object[]) state)[0];
                    }
                    else
                    {
                        // Returns directly, skipping the shared return below; the result is the
                        // same empty stream.
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Optional marker consumed in the DelegateDeclSymbol form; continue to bind the
                // rest.
                case 1:
                    returnvalue = SolveGoalRest(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) state)[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) state)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) state)[2]);
                    break;
                // Optional marker consumed in the EventSymbol form; continue to bind the rest.
                case 0:
                    returnvalue = SolveFindRest(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((object[]) state)[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) ((object[]) state)[1], (Zenletia.Kablok.Runtime.evaluator.Globals) ((object[]) state)[2]);
                    break;
            }
            return returnvalue;
        }
        /// <summary>
        /// Chooses which body apply runs. Values 0, 2 and 4 are list walkers and 1, 3 and 5 are
        /// their per-element handlers; each walker creates its handler with id + 1.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Passes env to the ClosureAtom base, which apply later reads as env. The globals argument
        /// is not kept by this constructor; apply receives globals on each call instead.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the body chosen by closureid. Each case first binds its single argument with the
        /// matching binder, then runs the body in env extended with that one-binding frame. If the
        /// binder rejects the argument count, the fallback below decides the result from exp: the
        /// empty stream for CallXOperatorSymbol, exp itself for any other SymbolAtom, and an
        /// OutOfTheLanguageException otherwise.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (closureid)
            {
                // Per-element handler for the list walked by CollectResults.
                case 5:
                    if ((result = BindSecondArgument(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The binder's result is a single frame, so getHead yields that frame for
                        // adjoining.
                        returnvalue = RunFirstPass(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                    }
                    break;
                // Per-element handler for the list walked by RunAssertStep.
                case 3:
                    if ((result = ParseAssertArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        returnvalue = RunRetractStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                    }
                    break;
                // Per-element handler for the list walked by RunFactStep.
                case 1:
                    if ((result = ParseFactArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        returnvalue = RunSolveStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                    }
                    break;
                // Outer list walker that maps closure 5.
                case 4:
                    if ((result = BindFirstArgument(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        returnvalue = CollectResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                    }
                    break;
                // Outer list walker that maps closure 3.
                case 2:
                    if ((result = ParseQueryArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        returnvalue = RunAssertStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                    }
                    break;
                // Outer list walker that maps closure 0 to closure 1.
                case 0:
                    if ((result = BindFactArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        returnvalue = RunFactStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                    }
                    break;
            }
            // Reached when the binder rejected the argument count. A successful binder returns a
            // frame, which never equals the empty stream, so this block is skipped.
            if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // exp is compared by reference with CallXOperatorSymbol; that case fails quietly
                // with the empty stream.
                if (exp == UpgradeSymbols.CallXOperatorSymbol)
                {
                    returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {
                    // Any other symbol is returned as the call's value.
                    returnvalue = exp;
                }
                else
                {
                    // Any other exp, including a null one, is reported as an
                    // OutOfTheLanguageException carrying exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return returnvalue;
        }
        /// <summary>
        /// Produces a closure with the same closureid over the given environment, so the copy runs
        /// the same body against different bindings.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RuleClosure(closureid, env, null);
        }
    }
}
