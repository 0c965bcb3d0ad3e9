/*
 * Routes labelled resumption calls to the rule-matching and expansion steps of RuleClosure, so
 * that one closure object can stand for many different resumption points. Each call receives an
 * integer label, an object array of saved state and an argument expression. The label selects one
 * step, the state array is unpacked by position and cast to the types that step needs, and the
 * step's Flowable is returned. Some steps take their Frame from the argument, others take
 * everything from the state array, and four first adjoin the argument's head frame to the
 * closure's environment. Several labels form chains: they merge one step's stream with a deferred
 * promise built on this same closure and the next lower label.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;//atoms

using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq {
    public partial class RuleClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Dispatches on label to one step method. The caller must pack state in the exact order
        /// and with the exact types that the chosen case expects, because every entry is cast
        /// directly. A wrong type raises InvalidCastException, and an array that is too short
        /// raises IndexOutOfRangeException. Only some cases use arg: as the current Frame, as a
        /// list whose head is a Frame, or not at all.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // Stays null when label matches no case, so an unknown label yields a null Flowable
            // rather than an exception.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Labels run from 0 to 54 with no gaps. Each case stands alone except where an
            // interleave names the next label to run. What a label needs is fixed by the state
            // layout its case unpacks, so a producer of a label and its case here must agree on
            // that layout.
            switch (label)
            {
                // Labels 54, 47, 32 and 9 share one shape. State holds only Globals, at index 0,
                // and arg must be a list whose head is a Frame. That frame is adjoined to this
                // closure's own environment, giving a new environment in which the builder step
                // runs.
                case 54:
                    // If arg's head is not a Frame, the cast throws before anything is adjoined.
                    // The adjoined environment is stored in the static addjoinresult field of
                    // InternalFunction, and the builder receives the value read back from it on
                    // the next line. Because the field is static, it is one slot shared across all
                    // closures.
                    global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        result = BuildPatternRule(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // Labels 53, 46, 31 and 8 step along a list. State[0] is a Compound whose cdr, one
                // element further on, is passed as the list still to process. State[1] is a second
                // Compound, followed by Frame, Environment and Globals at indexes 2 to 4, and arg
                // is ignored. Example: if state[0] holds (a b c), the loop step receives (b c).
                case 53:
                    result = MatchSegmentSequence(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); 
                    break;
                // Most single-step cases, like this one, take the current Frame from arg rather
                // than from state. Their state therefore holds just the expression, the
                // Environment and Globals at indexes 0 to 2, and the same saved state can be
                // reused with whatever frame is passed in.
                case 52:
                    result = MatchSegmentOnly((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 51:
                    result = MatchHead((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 50:
                    result = MatchElement((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 49:
                    result = BindSingleVariable2((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 48:
                    // CheckEndMarker, like every case whose state has four entries, takes the
                    // expression, Frame, Environment and Globals all from state. Arg is ignored
                    // here, so the result depends only on the saved state.
                    result = CheckEndMarker((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); 
                    break;
                // Adjoin case with the same shape as label 54; the environment built from arg's
                // head frame is handed to BuildQueryStream.
                case 47:
                    global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        result = BuildQueryStream(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 46:
                    result = EvaluateSegmentsLoop(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); 
                    break;
                case 45:
                    result = ScanSegments((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                // Loop variants take two Compounds from state[0] and state[1], the Frame from arg,
                // and then the Environment and Globals at indexes 2 and 3. Their state array is
                // one entry longer than that of the single-step cases.
                case 44:
                    result = ScanSegmentsLoop((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); 
                    break;
                case 43:
                    result = BindSegmentArgs((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 42:
                    result = BindFirstArg((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 41:
                    result = CheckSingleArg((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 40:
                    result = CheckNoExtraArgs((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 39:
                    result = EvaluateArgs((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 38:
                    result = EvaluateArgsLoop((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); 
                    break;
                // Two-alternative chain. The stream from CheckSecondKeyword is interleaved with a
                // GenericPromise for label 36, built on this same closure with a fresh array
                // holding the same four state entries. CheckFirstKeyword is not called here; it is
                // deferred behind that promise, and its results are merged with the first stream
                // through interleave.
                case 37:
                    result = CheckSecondKeyword((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 36, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                // Label 36 ends the 37 chain. Its stream is returned as is, with no further
                // promise attached.
                case 36:
                    result = CheckFirstKeyword((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); 
                    break;
                case 35:
                    result = BindSingleVariable((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 34:
                    result = BindValue((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 33:
                    result = CheckFirstSymbol((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); 
                    break;
                case 32:
                    // Adjoin case feeding Expand, with Globals from state[0] and the environment
                    // built from arg's head frame.
                    global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        result = Expand(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 31:
                    result = ProcessSegmentLoop(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); 
                    break;
                case 30:
                    result = ProcessSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 29:
                    result = ProcessSegmentBody((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); 
                    break;
                case 28:
                    result = BindWholeExpression((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 27:
                    result = MatchLeadingForm((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); 
                    break;
                case 26:
                    result = BindHeadAndSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                // Longest chain in the dispatcher. Label 25 builds MatchFifthForm's stream and
                // defers label 24. Label 24 does the same with MatchFourthForm and defers 23, and
                // 23 does so with MatchThirdForm and defers 22. Label 22 runs MatchSecondForm and
                // stops. Starting at 25 thus merges four alternatives. Each link passes the same
                // four state entries forward, so every alternative sees the same expression,
                // frame, environment and globals.
                case 25:
                    result = MatchFifthForm((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 24, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 24:
                    result = MatchFourthForm((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 23, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 23:
                    result = MatchThirdForm((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 22, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                // Last link of the 25 chain. No promise is attached, so the chain ends here.
                case 22:
                    result = MatchSecondForm((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); 
                    break;
                case 21:
                    result = BindHeadSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                // Second four-step chain with the same pattern: 20 runs ResolveSegment, then 19
                // ResolveMatched, 18 ResolveForwarded and finally 17 ResolveDirect. Each of the
                // first three merges its stream with a promise for the next label down.
                case 20:
                    result = ResolveSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 19, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 19:
                    result = ResolveMatched((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 18, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 18:
                    result = ResolveForwarded((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 17, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                // Ends the 20 chain. Its stream is returned plain, so no label below 17 is reached
                // from here.
                case 17:
                    result = ResolveDirect((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); 
                    break;
                case 16:
                    result = BindPartialSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 15:
                    result = MatchSegmentPairLoop((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); 
                    break;
                // Two-step chain again: MatchAlternativeForm's stream is merged with a deferred
                // call to label 13, whose case runs MatchFallbackForm and ends the chain.
                case 14:
                    result = MatchAlternativeForm((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 13, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 13:
                    result = MatchFallbackForm((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); 
                    break;
                case 12:
                    result = BindSegmentOperand((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 11:
                    result = BindOperandValue((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                // Four-entry state shape with arg ignored: CheckOperandKeyword gets the
                // expression, Frame, Environment and Globals from indexes 0 to 3.
                case 10:
                    result = CheckOperandKeyword((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); 
                    break;
                // Last adjoin case. The environment built from arg's head frame, with Globals from
                // state[0], goes to BuildCrossAppendPipeline.
                case 9:
                    global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        result = BuildCrossAppendPipeline(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // Another list-stepping case. State[0]'s cdr, not state[0] itself, is what
                // InterleaveSegments receives, so a one-element list at state[0] passes its tail
                // onward.
                case 8:
                    result = InterleaveSegments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); 
                    break;
                case 7:
                    result = BindSegmentEntry((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 6:
                    result = EvaluateBindingForm((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); 
                    break;
                case 5:
                    result = EvaluateFunctorGroup((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 4:
                    result = BindSingleOperand((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 3:
                    result = MatchEndMarker((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); 
                    break;
                case 2:
                    result = DispatchExpansion((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                case 1:
                    result = AddSingleBinding((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
                    break;
                // Label 0 has the four-entry state shape and no chain, so a call with label 0
                // returns MatchFirstKeyword's stream directly.
                case 0:
                    result = MatchFirstKeyword((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); 
                    break;
            }

            // Every matched case assigns result exactly once, and no case catches exceptions from
            // the step it calls, so a failing cast or step propagates to the caller.
            return result;
        }

        /// <summary>
        /// Public id set from the constructor's cid argument. It starts at 0 and is not read by
        /// call.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The environment goes to the ClosureAtom base and is what the adjoin cases read as
        /// this.env when they build a new environment from an incoming frame. The cid value is kept
        /// in closureid.
        /// </summary>
        public RuleClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
    }

}
