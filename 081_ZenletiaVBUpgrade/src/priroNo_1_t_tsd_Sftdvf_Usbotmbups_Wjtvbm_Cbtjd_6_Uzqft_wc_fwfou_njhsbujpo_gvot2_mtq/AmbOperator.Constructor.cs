/*
 * Runs one closure type of the Kablok runtime by number: apply picks a binding step by closureid,
 * and call resumes scheduled work by label. apply binds the argument list into a Frame stream,
 * extends env with the first frame and runs that branch's body; with the CallXOperator marker,
 * branches 2 and 0 instead flat-map every frame back through call. call unpacks a state array laid
 * out as it was packed where the label was handed to GenericPromise or GenericInternalFunction;
 * case 39 reads globals from state[0] exactly as apply packs it. Labels 46, 34 and 14 chain three
 * streams with interleave, each later stream deferred behind a promise for the next lower label.
 * getcopy rebinds the same closureid to another environment.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
	public partial class AmbOperator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch apply runs; apply handles ids 0 to 5, and getcopy carries the id into
		/// copies.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only cid and env are kept; apply receives globals on each call, and getcopy passes null
		/// here.
		/// </summary>
		public AmbOperator(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// state holds the values captured when the label was scheduled, and arg holds the element
		/// produced for it, usually a Frame or a Compound whose head is a Frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable flowable = null;

			switch (label)
			{
				case 46: {
					// Yields DispatchFirstOf's stream interleaved with a promise for label 45,
					// which interleaves DispatchSequence with a promise for 44. The same
					// expression, frame, environment and globals are copied into each promise, so
					// all three dispatches see identical inputs.
					flowable = DispatchFirstOf((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this,45, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
					break;
				}

				case 45: {
					flowable = DispatchSequence((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this,44, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
					break;
				}

				case 44: {
					flowable = DispatchAlternatives((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}

				case 43: {
					// Here and in the similar cases, a captured Compound is paired with the Frame
					// arriving in arg, so the binding step runs once for each frame of the stream
					// that scheduled it.
					flowable = BindSegmentFrame2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}

				case 42: {
					flowable = BindSegmentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}

				case 41: {
					flowable = BindSegmentTerm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}

				case 40: {
					flowable = BindSegmentRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}

				case 39: {
                    // The extended environment is written to the static addjoinresult before the
                    // closure is built, so that field always holds the result of the most recent
                    // case 39 or 19.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    flowable = CreateClosure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);					
					break;
				}

				case 38: {
					// Cases 38 to 35 and 18 to 15 pass arg itself, not a Frame, together with the
					// environment and globals captured in state.
					flowable = ExpandWhenTrue(arg, (Environment)state[0], (Globals)state[1]);
					break;
				}

				case 37: {
					flowable = KeepIfTrue(arg, (Environment)state[0], (Globals)state[1]);
					break;
				}

				case 36: {
					flowable = ExpandWhenFalse(arg, (Environment)state[0], (Globals)state[1]);
					break;
				}

				case 35: {
					flowable = ReduceToValue(arg, (Environment)state[0], (Globals)state[1]);
					break;
				}

				case 34: {
					// Same three-stage interleave as label 46: ExpandAtomForm, then promises for
					// 33 and 32.
					flowable = ExpandAtomForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this,33, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
					break;
				}

				case 33: {
					flowable = ExpandTermSequence((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this,32, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
					break;
				}

				case 32: {
					flowable = ExpandTermForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}

				case 31: {
					flowable = ExpandArgumentsWithHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}

				case 30: {
					// Passing state[0].cdr drops the list's first element before InterleaveMatches
					// runs; for a captured list (a b c), it receives (b c). The other captured
					// values pass through unchanged.
					flowable = InterleaveMatches(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}

				case 29: {
					flowable = FlatMatchSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}

				case 28: {
					flowable = BindTailSegmentEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}

				case 27: {
					flowable = ScanCharacterSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}

				case 26: {
					flowable = ScanMarkedSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}

				case 25: {
					flowable = BindOpeningSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}

				case 24: {
					flowable = MatchEllipsisSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}

				case 23: {
					flowable = MatchSequenceTail((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}

				case 22: {
					flowable = MatchPatternRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}

				case 21: {
					flowable = MatchCharSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}

				case 20: {
					flowable = MatchCharSequenceTail((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}

				case 19: {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    // Same as case 39 but builds a self closure; apply's branch 0 schedules this
                    // label.
                    flowable = CreateSelfClosure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);					
					break;
				}

				case 18: {
					flowable = ReduceDisjunct(arg, (Environment)state[0], (Globals)state[1]);
					break;
				}

				case 17: {
					flowable = SimplifyAnd(arg, (Environment)state[0], (Globals)state[1]);
					break;
				}

				case 16: {
					flowable = ReduceConjunct(arg, (Environment)state[0], (Globals)state[1]);
					break;
				}

				case 15: {
					flowable = SimplifyOr(arg, (Environment)state[0], (Globals)state[1]);
					break;
				}

				case 14: {
					// Third interleave chain, running DispatchThird, then DispatchSecond through
					// label 13, then DispatchFirst through label 12.
					flowable = DispatchThird((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this,13, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
					break;
				}

				case 13: {
					flowable = DispatchSecond((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this,12, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
					break;
				}

				case 12: {
					flowable = DispatchFirst((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}

				case 11: {
					flowable = BindSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}

				case 10: {
					flowable = ExpandSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}

				case 9: {
					flowable = ExpandSegmentEach((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}

				case 8: {
					flowable = BindSegmentEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}

				case 7: {
					flowable = EvaluateSegmentInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}

				case 6: {
					flowable = EvaluateSegmentEach((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}

				case 5: {
					flowable = BindSequenceSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}

				case 4: {
					flowable = EvaluateSequenceLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}

				case 3: {
					flowable = EvaluateSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}

				case 2: {
					flowable = BindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}

				case 1: {
					flowable = EvaluateInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}

				case 0: {
					flowable = EvaluateEach((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}

				// An unknown label leaves flowable null, so call returns null.
				default: break;
			}

			return flowable;
		}

		/// <summary>
		/// exp decides the result when binding fails and, in branches 2 and 0, whether every frame
		/// or only the first is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable evaluated = null;

			// Ids outside 0 to 5 match no case and leave evaluated and res null. Since null
			// differs from the empty stream, apply then returns null without reaching the failure
			// checks below.
			switch (closureid)
			{
				case 5: {
					evaluated = BindExpressionFrame(args, env, globals);
					// Equality with KStream.theEmptyStream means no binding frame was produced;
					// any other stream has at least a head to adjoin.
					if (evaluated != KStream.theEmptyStream)
					{
						// Only the head frame is adjoined, so later binding frames in evaluated
						// are not used by this branch.
						res = EvaluateDefinition(env.adjoin((Frame)evaluated.getHead()), globals);
					}

					break;
				}

				case 3: {
					evaluated = BindFirstArgument(args, env, globals);
					if (evaluated != KStream.theEmptyStream)
					{
						res = RunSolverProgram(env.adjoin((Frame)evaluated.getHead()), globals);
					}

					break;
				}

				case 1: {
					evaluated = MatchSingleBinding(args, env, globals);
					if (evaluated != KStream.theEmptyStream)
					{
						res = Evaluate(env.adjoin((Frame)evaluated.getHead()), globals);
					}

					break;
				}

				case 4: {
					evaluated = BindOperandFrame(args, env, globals);
					if (evaluated != KStream.theEmptyStream)
					{
						res = CreateInstance(env.adjoin((Frame)evaluated.getHead()), globals);
					}

					break;
				}

				case 2: {
					evaluated = EvaluateSegmentForm(args, env, globals);
					if (evaluated != KStream.theEmptyStream)
					{
						// Without the marker, only the first frame becomes a closure. With it,
						// flatmap sends each frame through label 39, giving one closure per
						// successful binding.
						if (exp != Symbols.CallXOperator)
						{
                            res = CreateClosure(env.adjoin((Frame)evaluated.getHead()), globals);
                        }
						else
						{
							// globals is packed as state[0] because case 39 reads it from there.
							res = evaluated.flatmap(new GenericInternalFunction(this,39, new object[] { globals}));
						}
					}

					break;
				}

				case 0: {
					evaluated = MatchPatternWithEmptyFrame(args, env, globals);
					if (evaluated != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
                            res = CreateSelfClosure(env.adjoin((Frame)evaluated.getHead()), globals);
                        }
						else
						{
							// Label 19 mirrors label 39 but produces self closures.
							res = evaluated.flatmap(new GenericInternalFunction(this,19, new object[] { globals}));
						}
					}

					break;
				}

			}

			// This failure handling is shared by the six branches; the order of checks below
			// matters, because CallXOperator is tested before the general symbol case.
			if (evaluated == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					// Under CallXOperator, a failed binding contributes no results instead of
					// raising an error.
					res = KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol exp is returned unchanged; if binding fails and exp is the symbol
					// f, apply returns f.
					res = exp;
				}
				else
				{
					// Any other exp ends evaluation with OutOfTheLanguageException carrying exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}

			return res;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid, so it runs the same apply branch and labels, but against
			// the given env.
			return new AmbOperator(this.closureid, env, null);
		}
	}
}
