/*
 * Implements four compiled pattern rules in one closure class, with closureid choosing which one
 * apply runs. Each rule first matches the argument list against a pattern, giving either a Frame
 * of bindings or KStream.theEmptyStream, then adjoins the first frame to the captured environment
 * and runs that rule's body. Matching is split into small chained methods that each bind one
 * variable and pass the growing frame on. Lazy continuations (GenericInternalFunction and
 * GenericPromise) carry the rest of the search and come back through call, keyed by an integer
 * label that must match the label the creating site used. Guards run in an environment extended by
 * the candidate frame and keep the frame only when they do not yield Globals.FALSE, while bodies
 * read and write shared rule variables such as Res, Props and PanelsToLabel through the
 * environment.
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
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5 {
    /// <summary>
    /// A closure atom whose behaviour is fixed by closureid (0 to 3) at construction; getcopy
    /// rebinds the same rule to another environment. The class is also the target of its own stream
    /// continuations through call.
    /// </summary>
    [System.Serializable()]
    public class PatternClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Succeeds only for exactly six arguments, binding them in order to OwnerType, CallerFun,
        /// CalledFun, Code, BlockType and S in a fresh frame. Any other length yields the empty
        /// stream, which apply treats as no match. For (a b c d e f), Code is bound to d.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the empty frame so the pattern's bindings never mix with existing ones;
            // addBinding's result is reassigned each time, so every step builds on the previous
            // binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length() counts list elements, and this check guarantees the six car reads below all
            // find an element.
            if (exp.Length() == 6) {
                result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.OwnerType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.CallerFun, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.CalledFun, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Code, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.BlockType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return result;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 3: the rule's value is just the fourth argument bound as Code, while
        /// the other five bindings only constrain the shape of the call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnBoundResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(MigrationSymbols.Code);
        }
        /// <summary>
        /// Single-argument pattern for closureid 2: a non-empty list whose cdr is nil binds Code to
        /// its only element. (x) matches, while () and (x y) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The nil test guards the car access, and the cdr test rejects lists of two or more
            // arguments.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Code, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return result;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 2: threads Code through four IncludeFunCall applications, each given
        /// three atoms, the current value, EventKeyword and CurrentFileSubblocks. The first call
        /// defines Res from Code, and each later call reads Res and overwrites it, so the order of
        /// these four steps fixes which result feeds which call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRecursiveDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The first three assignments are driven with forceAllSolutions before the next step
            // reads Res; the fourth setVariable stream is returned to apply without it.
            env.defineVariable(MigrationSymbols.Res, env.lookupVariable(MigrationSymbols.IncludeFunCall).apply(SExpressionAtoms.MsComctlStatusBarName.crossCons(SExpressionAtoms.PanelClickName.crossCons(SExpressionAtoms.PanelDblClickName.crossCons(env.lookupVariable(MigrationSymbols.Code).crossCons(SExpressionAtoms.EventKeyword.crossCons(env.lookupVariable(MigrationSymbols.CurrentFileSubblocks).crossCons(Compound.nil)))))), null, globals)).forceAllSolutions();
            env.setVariable(MigrationSymbols.Res, env.lookupVariable(MigrationSymbols.IncludeFunCall).apply(SExpressionAtoms.MsComctlListViewName.crossCons(SExpressionAtoms.ItemClickName.crossCons(SExpressionAtoms.ClickName.crossCons(env.lookupVariable(MigrationSymbols.Res).crossCons(SExpressionAtoms.EventKeyword.crossCons(env.lookupVariable(MigrationSymbols.CurrentFileSubblocks).crossCons(Compound.nil)))))), null, globals)).forceAllSolutions();
            env.setVariable(MigrationSymbols.Res, env.lookupVariable(MigrationSymbols.IncludeFunCall).apply(SExpressionAtoms.ComctlStatusBarName.crossCons(SExpressionAtoms.PanelClickName.crossCons(SExpressionAtoms.PanelDblClickName.crossCons(env.lookupVariable(MigrationSymbols.Res).crossCons(SExpressionAtoms.EventKeyword.crossCons(env.lookupVariable(MigrationSymbols.CurrentFileSubblocks).crossCons(Compound.nil)))))), null, globals)).forceAllSolutions();
            // The result of the fourth IncludeFunCall, on the ComctlListViewName atoms, becomes
            // the closure's value.
            return env.setVariable(MigrationSymbols.Res, env.lookupVariable(MigrationSymbols.IncludeFunCall).apply(SExpressionAtoms.ComctlListViewName.crossCons(SExpressionAtoms.ItemClickName.crossCons(SExpressionAtoms.ClickName.crossCons(env.lookupVariable(MigrationSymbols.Res).crossCons(SExpressionAtoms.EventKeyword.crossCons(env.lookupVariable(MigrationSymbols.CurrentFileSubblocks).crossCons(Compound.nil)))))), null, globals));
        }
        /// <summary>
        /// Two-argument pattern for closureid 1: binds ObjType and Properties, and any other length
        /// gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ObjType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Properties, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return result;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 1; all the work happens in EvaluateMatchedBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEvaluation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateMatchedBody(env, globals);
        }
        /// <summary>
        /// Looks for the first property in the Properties segment that fits the VbPropKeyword
        /// pattern and passes the table guard. If one is found, RemoveUserdefinedProps gets ObjType
        /// and the property list with that element removed; otherwise Properties is returned
        /// unchanged. For Properties (p1 p2 p3) where p2 matches, Before covers (p1), After covers
        /// (p3), and the call receives ObjType and (p1 p3).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchedBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the Properties value is matched, and it must be a SegmentAtom for
            // any match to happen.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.Properties).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Frame cframe = PairFrame.nil;
            // Only the first solution frame is adjoined; any further solutions in the stream are
            // not looked at.
            if ((result = MatchSegmentOrEmpty(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());
                // Before and After are spliced with crossAppend into one argument list for
                // Segment, so the rebuilt list lacks just the matched element.
                return env.lookupVariable(MigrationSymbols.RemoveUserdefinedProps).apply(env.lookupVariable(MigrationSymbols.ObjType).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Before).crossAppend(env.lookupVariable(MigrationSymbols.After).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            } else {
                // On failure the empty frame is adjoined and the original Properties value is
                // returned as is.
                result = PairFrame.@nil;
                env = env.adjoin((Frame)result.getHead());
                return env.lookupVariable(MigrationSymbols.Properties);
            }
        }
        /// <summary>
        /// Unwraps a SegmentAtom to its element list; any other value fails the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is SegmentAtom) {
                return MatchSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the scan with the whole list as both the current position and the segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentElements(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each list position in turn, with Before bound to a segment from iseg up to the
        /// current position, and MatchSequence must match the element there. On the first success
        /// it returns that solution interleaved with a promise (label 14) that resumes the scan one
        /// element further. Later matching positions therefore come out lazily as further
        /// solutions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // seg is mutable: setEnd moves its end as the scan advances, so the Before binding
            // covers exactly the elements skipped so far.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Before, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
            while (exp != Compound.nil) {
                if ((result = MatchSequence(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // frame1 is the frame from before Before was bound, so the resumed scan binds
                    // Before afresh instead of stacking a second binding.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[] { exp, iseg, frame1, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil at this point, so MatchSequence yields the empty stream and a list with
            // no matching element fails.
            return MatchSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element at the current position, filters the frames through the label 12
        /// guard, then binds After to the remaining elements (label 13). An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                // The first flatmap drops frames rejected by EvaluateNegation, and the second
                // extends each surviving frame with the After binding.
                return MatchSingleElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { env, globals })).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the remainder of the list as After; this step cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRemainderSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds After to a segment running from exp to the end of the list and returns the
        /// extended frame as a one-frame result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.After, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Guard for a matched property: GetHash looks up, in PropertiesTable, the key that
        /// StringAppend builds from ObjType, DotText and PropName. The guard returns TRUE only when
        /// IsNull reports FALSE for that lookup.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.GetHash).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.ObjType).crossCons(SExpressionAtoms.DotText.crossCons(env.lookupVariable(MigrationSymbols.PropName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.PropertiesTable).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
        }
        /// <summary>
        /// Entry point for matching a single list element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchElementExpression(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts only an expression whose functor is VbPropKeyword, as decided by
        /// WfeHelper.wfeFunctorCheckExpression. A null result fails the match; a non-null one is
        /// then handled as a Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null) {
                return MatchArgumentList(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least one argument after the functor: the first is bound as PropName and the
        /// rest go to BindTailSegment. A functor with no arguments fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PropName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S to the arguments after PropName, so the pattern accepts any number of them, zero
        /// included.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Pattern for closureid 0, matched left to right: the first argument is bound as
        /// TypeKeyword and must pass EvaluateSecondGuard, then label 9 continues with the remaining
        /// arguments. An empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame sequence_s = PairFrame.nil;
            if (exp != Compound.nil) {
                return ProcessPartialMatch(BindSecondOperand(exp.car, sequence_s, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second step of the closureid 0 pattern: binds the next argument as PanelName and filters
        /// it through EvaluateGuardPair. Label 8 then hands the remaining arguments to
        /// MatchSegmentPattern, and the step fails when no second argument exists.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestPatterns(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                return ContinueMatchResult(BindFirstOperand(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Third step: the remaining arguments, however many, are bound as Props, provided none of
        /// them matches MatchOptionalPrefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentSequence(exp, exp, env, cframe, globals);
        }
        /// <summary>
        /// Walks the remaining arguments with Props bound to a segment from iseg to the current
        /// position. Each element must fail MatchOptionalPrefix, checked through ExpectNoMatch, and
        /// a single matching element rejects the whole pattern. When the walk reaches nil, seg
        /// covers the whole list and frame1 (cframe plus Props) is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = cframe;
            // eframes carries the frame used for the per-element ExpectNoMatch checks, kept apart
            // from frame1, which holds the Props binding.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eframes = cframe;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            frame1 = frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Props, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
            while (exp != Compound.nil) {
                if ((result = ExpectEndOfList(exp, frame1, env, globals)) != KStream.theEmptyStream) {
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, iseg, cframe, env, globals }));
                }
                // ExpectNoMatch returns the frame it was given when the element does not match, so
                // on success eframes is the same frame for the next element.
                if ((eframes = ExpectNoMatch(exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)eframes, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // A singleton result is unwrapped back into a Frame so the loop can go on; a
                    // multi-frame result instead continues the walk lazily for each frame through
                    // label 7.
                    if (eframes.isSingletonStream()) {
                        eframes = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)eframes.getHead();
                    } else {
                        return eframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp, iseg, globals }));
                    }
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Extends the Props segment past the element just checked.
                seg.setEnd(exp);
            }
            // exp is nil here, so this returns frame1 with Props spanning all remaining arguments.
            return ExpectEndOfList(exp, frame1, env, globals);
        }
        /// <summary>
        /// Negation: yields the unchanged frame exactly when MatchOptionalPrefix finds no match,
        /// and drops any bindings a match would have produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectNoMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (MatchOptionalPrefix(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return cframe;
            }
        }
        /// <summary>
        /// Yields cframe only at the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches an element whose functor is RubyObjectAmpersand and hands its arguments to
        /// MatchWithOptionalCheck; other elements fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RubyObjectAmpersand)) != null) {
                return MatchWithOptionalCheck(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// If R is already bound in the frame, the arguments must equal that bound segment element
        /// by element; otherwise R is bound to the arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithOptionalCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null from getValue is taken to mean R has no binding in this frame.
            if (cframe.getValue(MigrationSymbols.R) != null) {
                return MatchSegmentLiteral(exp, cframe, env, globals);
            } else {
                return MatchSegmentBody(exp, exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Binds R to a segment starting at iseg and extends it element by element. A solution
        /// comes only where ExpectEmptyList accepts the position, which is the end of the list, so
        /// R ends up covering every argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.R, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
            while (exp != Compound.nil) {
                if ((result = ExpectEmptyList(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, frame1, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return ExpectEmptyList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Compares exp with equalp, element by element, against the segment already bound to R,
        /// walking from its start to its end. It fails if exp runs out first or an element differs,
        /// and then requires exp to end exactly there. With R bound to (x y), the input (x y)
        /// matches, while (x) and (x y z) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vsegment = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound insegment = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp obj = cframe.getBinding(MigrationSymbols.R).firstValue();
            if (obj is SegmentAtom) {
                SegmentAtom seg = (SegmentAtom)obj;
                vsegment = seg.getEnd();
                insegment = seg.getStart();
            } else {
                // A binding of R that is not a SegmentAtom stops evaluation with this exception
                // rather than failing the match.
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // Segment bounds are compared by reference, so the loop stops when insegment reaches
            // the same list cell that was stored as the end.
            while (insegment != vsegment) {
                if (exp != Compound.nil) {
                    if (!exp.car.equalp(insegment.car)) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                insegment = insegment.cdr;
                exp = exp.cdr;
            }
            // Rejects inputs that are longer than the bound segment.
            return ExpectListEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// End-of-list check used after the literal segment comparison: cframe at nil, otherwise
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectListEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// End-of-list check for MatchSegmentBody: cframe at nil, otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Filters the frame from BindFirstOperand through EvaluateGuardPair, run in env extended
        /// by that frame. An empty guard result fails, and a singleton keeps the frame unless it is
        /// Globals.FALSE. A longer stream is flatmapped through label 3, which keeps the frame for
        /// each non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable subqueryresult = null;
                // The cast to Frame holds because BindFirstOperand returns a single frame.
                subqueryresult = EvaluateGuardPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (subqueryresult == KStream.theEmptyStream) {
                    subqueryresult = KStream.theEmptyStream;
                } else {
                    if (subqueryresult.isSingletonStream()) {
                        // EvaluateGuardPair returns Globals.TRUE or Globals.FALSE, and the
                        // comparison here is by reference.
                        if (subqueryresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            subqueryresult = matchresult;
                        } else {
                            subqueryresult = KStream.theEmptyStream;
                        }
                    } else {
                        subqueryresult = subqueryresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { matchresult }));
                    }
                }
                return subqueryresult;
            }
        }
        /// <summary>
        /// Accepts PanelName only when SegmentIncludes reports it is not in PanelsToLabel and
        /// IsControlArrayElement reports FALSE for it. If either check gives a non-FALSE value, the
        /// guard returns FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.PanelName).crossCons(env.lookupVariable(MigrationSymbols.PanelsToLabel).crossCons(Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                if (env.lookupVariable(MigrationSymbols.IsControlArrayElement).apply(env.lookupVariable(MigrationSymbols.PanelName).crossCons(Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
            }
        }
        /// <summary>
        /// Binds the second argument of the closureid 0 pattern as PanelName; this step never
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PanelName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Same filtering scheme as ContinueMatchResult, here with EvaluateSecondGuard; label 2
        /// keeps the frame for each non-FALSE result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPartialMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable subqueryresult = null;
                subqueryresult = EvaluateSecondGuard(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (subqueryresult == KStream.theEmptyStream) {
                    subqueryresult = KStream.theEmptyStream;
                } else {
                    if (subqueryresult.isSingletonStream()) {
                        if (subqueryresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            subqueryresult = matchresult;
                        } else {
                            subqueryresult = KStream.theEmptyStream;
                        }
                    } else {
                        subqueryresult = subqueryresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { matchresult }));
                    }
                }
                return subqueryresult;
            }
        }
        /// <summary>
        /// Three-way guard on TypeKeyword: it fails when the current value of IsTyping is
        /// non-FALSE, and it fails when IsRefTo of TypeKeyword and ThreedSsPanelName is FALSE.
        /// Otherwise it returns what IsFeatureOn gives for SwFeatureSspanelToLabel, so a FALSE
        /// there also rejects the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // IsTyping is read as a value and not applied.
            if (env.lookupVariable(MigrationSymbols.IsTyping).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                if (env.lookupVariable(MigrationSymbols.IsRefTo).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(SExpressionAtoms.ThreedSsPanelName.crossCons(Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                } else {
                    // the_sexecuting is given IsFeatureOn and the SwitchableFeatureManager value,
                    // and the callable it returns is applied to the feature symbol.
                    return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureSspanelToLabel).crossCons(Compound.nil), null, globals);
                }
            }
        }
        /// <summary>
        /// Binds the first argument as TypeKeyword; this step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TypeKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body for closureid 0, run for each accepted match. It records PanelName in PanelsToLabel
        /// and makes sure Props holds an Alignment property. It then builds and returns a
        /// RubyObjectAmpersand form from TypeKeyword, PanelName and the Props elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateStateVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // ConsSegmentUnique is applied to PanelName and the current PanelsToLabel, and the
            // result is forced. A later EvaluateGuardPair, which tests SegmentIncludes on
            // PanelsToLabel, therefore sees the updated value.
            env.setVariable(MigrationSymbols.PanelsToLabel, env.lookupVariable(MigrationSymbols.ConsSegmentUnique).apply(env.lookupVariable(MigrationSymbols.PanelName).crossCons(env.lookupVariable(MigrationSymbols.PanelsToLabel).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // When TestMatchSucceeds finds no Alignment property, a VbPropKeyword property built
            // from the (AlignmentName IntegerAtom7) compound is appended. For Props (q1 q2)
            // without one, Props becomes q1, q2 and then that new property.
            if (TestMatchSucceeds(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                // CachedCompound34 is created on first use and reused on later calls.
                env.setVariable(MigrationSymbols.Props, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Props).crossAppend(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(SExpressionAtoms.CachedCompound34 != null ? SExpressionAtoms.CachedCompound34 : (SExpressionAtoms.CachedCompound34 = new Compound(SExpressionAtoms.AlignmentName, new Compound(SExpressionAtoms.IntegerAtom7, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            }
            // crossAppend splices the Props elements into the argument list instead of nesting
            // them, giving TypeKeyword, PanelName, then each property in turn.
            return env.lookupVariable(MigrationSymbols.RubyObjectAmpersand).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.PanelName).crossCons(env.lookupVariable(MigrationSymbols.Props).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Reports TRUE when the head of Props is a segment containing a VbPropKeyword element
        /// whose first argument equals AlignmentName and is followed by a value. Only whether a
        /// match exists matters; its bindings are dropped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestMatchSucceeds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.Props).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((result = MatchSegmentSource(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                result = PairFrame.@nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Unwraps the Props segment; a head that is not a SegmentAtom fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSource(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is SegmentAtom) {
                return MatchSegmentFromSource(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFromSource(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentItems(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scans positions like MatchSegmentElements, binding S1 to the elements before the current
        /// one and trying MatchFirstSegmentItem there. The first success is interleaved with a
        /// promise (label 1) that resumes one element further.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
            while (exp != Compound.nil) {
                if ((result = MatchFirstSegmentItem(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, frame1, env, globals }));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil here, so this fails when no element matched.
            return MatchFirstSegmentItem(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the current element with MatchItemExpression, then label 0 binds S2 to the
        /// elements after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                return MatchItemExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds S2 to the rest of the list; this step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentItems(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Accepts only an element whose functor is VbPropKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null) {
                return MatchItemRest(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires the first argument to equal AlignmentName and a second argument to follow,
        /// bound as Alignment; anything after that goes to A. For (AlignmentName v), Alignment is v
        /// and A is empty, while (AlignmentName) or (other v) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil && exp.car.equalp(SExpressionAtoms.AlignmentName)) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Alignment, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindItemSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds A to the trailing arguments after the Alignment value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.A, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Continuation dispatcher: each GenericInternalFunction and GenericPromise created in this
        /// class carries a label and a state array and runs here. state holds the values captured
        /// at creation, in the order the creating site stored them, and arg is the stream element
        /// being flatmapped, usually a Frame. A change to a label or state layout on one side needs
        /// the same change on the other.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_value = null;
            switch (label) {
            // Resumes MatchSegmentElements one element past the stored position, starting from the
            // frame saved before Before was bound.
            case 14:
                ret_value = MatchSegmentElements(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
                break;
            // Binds After to the list following the matched element, on a frame that passed label
            // 12.
            case 13:
                ret_value = MatchSequenceStart((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                break;
            // Runs EvaluateNegation in the captured environment extended by the candidate frame. A
            // singleton non-FALSE result returns the frame itself and FALSE drops it, while a
            // multi-valued result is filtered value by value through label 11.
            case 12:
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable subqueryresult;
                subqueryresult = null;
                subqueryresult = EvaluateNegation(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Globals)state[1]);
                if (subqueryresult == KStream.theEmptyStream) {
                    ret_value = KStream.theEmptyStream;
                } else {
                    if (subqueryresult.isSingletonStream()) {
                        if (subqueryresult != Globals.FALSE) {
                            return arg;
                        }
                        ret_value = KStream.theEmptyStream;
                    } else {
                        ret_value = subqueryresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { arg }));
                    }
                }
                break;
            // Keeps the captured frame for each non-FALSE guard value.
            case 11:
                if (arg != Globals.FALSE) {
                    ret_value = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            // Used when apply is called with CallXOperator: each solution's head frame is adjoined
            // to the closure's own env, and UpdateStateVariable runs for it. The extended
            // environment is held in the static InternalFunction.addjoinresult field.
            case 10:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                ret_value = UpdateStateVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            // Second step of the closureid 0 pattern, on a frame that passed EvaluateSecondGuard.
            case 9:
                ret_value = MatchRestPatterns(((Compound)state[0]), (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                break;
            // Third step of the closureid 0 pattern, after PanelName passed EvaluateGuardPair.
            case 8:
                ret_value = MatchSegmentPattern(((Compound)state[0]), (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                break;
            // Continues the Props walk for one frame of a multi-frame ExpectNoMatch result, using
            // the closure's own env.
            case 7:
                ret_value = MatchSegmentSequence(((Compound)state[0]), (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
                break;
            // Checks the stored element with ExpectNoMatch on the saved frame, then continues past
            // it through label 5.
            case 6:
                ret_value = ExpectNoMatch(((Compound)state[0]).car, (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { ((Compound)state[0]).cdr, (Compound)state[1], (Globals)state[4] }));
                break;
            case 5:
                ret_value = MatchSegmentSequence(((Compound)state[0]), (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
                break;
            // Resumes MatchSegmentBody one element further, from the frame saved before R was
            // bound.
            case 4:
                ret_value = MatchSegmentBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
                break;
            // Keeps the frame from ContinueMatchResult for each non-FALSE guard value.
            case 3:
                if (arg != Globals.FALSE) {
                    ret_value = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            // Keeps the frame from ProcessPartialMatch for each non-FALSE guard value.
            case 2:
                if (arg != Globals.FALSE) {
                    ret_value = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            // Resumes the Alignment search in MatchSegmentItems one element further.
            case 1:
                ret_value = MatchSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
                break;
            // Binds S2 after an Alignment item has matched.
            case 0:
                ret_value = MatchSegmentStart(((Compound)state[0]), (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                break;
            }
            return ret_value;
        }
        /// <summary>
        /// Selects which pattern and body apply runs (3, 2, 1 or 0); getcopy carries it over to the
        /// copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env goes to the base ClosureAtom, and cid picks the rule.
        /// </summary>
        public PatternClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid: it matches args and, on success, adjoins the first
        /// solution frame to env and runs the body. If the pattern yields the empty stream, a call
        /// made with CallXOperator returns the empty stream and a SymbolAtom exp is returned as is.
        /// Any other exp raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable subresult = null;
            switch (closureid) {
            case 3:
                // Environment: env
                subresult = BindSixParts(args, env, globals);
                if (subresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    result = ReturnBoundResult(env.adjoin((Frame)subresult.getHead()), globals);
                }
                break;
            case 2:
                // Environment: env
                subresult = BindSingleArgument(args, env, globals);
                if (subresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    result = RunRecursiveDefinition(env.adjoin((Frame)subresult.getHead()), globals);
                }
                break;
            case 1:
                // Environment: env
                subresult = BindTwoArguments(args, env, globals);
                if (subresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    result = ApplyEvaluation(env.adjoin((Frame)subresult.getHead()), globals);
                }
                break;
            case 0:
                // Environment: env
                subresult = MatchFirstPattern(args, env, globals);
                if (subresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Outside CallXOperator only the first solution is used; with CallXOperator
                    // every solution is processed lazily through label 10.
                    if (exp != MigrationSymbols.CallXOperator) {
                        result = UpdateStateVariable(env.adjoin((Frame)subresult.getHead()), globals);
                    } else {
                        result = subresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { globals }));
                    }
                }
                break;
            }
            // This failure handling covers all four cases, since each of them leaves subresult as
            // the empty stream when its pattern does not match.
            if (subresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == MigrationSymbols.CallXOperator) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if (exp is SymbolAtom) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Creates a closure that runs the same rule over another environment; globals is passed as
        /// null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PatternClosure2(closureid, env, null);
        }
    }
}
