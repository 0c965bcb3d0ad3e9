/*
 * Resumes suspended steps of the AmbSpecialForm closure: call gets a numeric label, the state
 * array saved when the step was suspended and a value arg, and jumps to the step that the label
 * names. Most labels unpack state into the arguments of one evaluator method. The current frame
 * comes from state, or from arg when the step runs once for each frame of an earlier stream. Three
 * labels evaluate a test in the environment extended by a frame and keep that frame only when the
 * test is not FALSE, passing multi-valued tests through flatmap to a filter label. Two chains
 * build alternatives with interleave, and each link wraps the next label in a GenericPromise that
 * carries the same four-element state.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures12{
	public partial class AmbSpecialForm
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The state layout is fixed for each label and must match what was stored when the
		/// continuation was created. A short array fails with IndexOutOfRangeException, and a wrong
		/// type fails at the cast with InvalidCastException. Only some labels read arg: as a Frame
		/// when a step maps over frames, as the tested value in filter labels, and as an expression
		/// in labels 22 and 7. A label with no case leaves the result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// Holds the result for cases that break. Cases that return early skip it and hand back
			// the same kind of value directly.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _returnValue = null;
			// Labels run from 51 down to 0 with no gaps, one case for each label.
			switch (label)
			{
				case 51: 
				{ 
					// Resumes with everything saved: expression, frame, environment and globals in
					// state[0] to state[3], and arg is ignored. Labels 48, 45, 41, 30, 23 and 6
					// use the same layout.
					_returnValue = EvaluateDisjunction((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 50: 
				{ 
					// Here the frame is arg, not a state slot, so this step runs once for each
					// frame produced by an earlier stream. state holds only the compound, the
					// environment and the globals. Labels 39, 38, 34, 29, 5, 3 and 1 use the same
					// three-slot layout.
					_returnValue = EvaluateSequence2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 49: 
				{ 
					// Two compounds come from state[0] and state[1], the frame comes from arg, and
					// environment and globals move to state[2] and state[3]. Labels 42, 35, 28 and
					// 4 share this layout.
					_returnValue = EvaluateSequenceFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 48: 
				{ 
					_returnValue = EvaluateDeferred((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 47: 
				{ 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_2 = null;
					// adjoin adds the frame in arg to the saved environment before the test is
					// evaluated, so the test sees that frame's bindings. state holds only the
					// environment and the globals.
					bounce_2 = EvaluateNegation(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg)), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					// An empty test result is checked first, against the shared
					// KStream.theEmptyStream, so the frame is dropped without building a flatmap.
					if (bounce_2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						_returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						break;
					}
					// When the test gives more than one value, each value is checked later by
					// label 46. That label gets the frame in its state and returns it
					// whenever a value is not FALSE.
					if (!bounce_2.isSingletonStream())
					{
						return bounce_2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 46, new object[] { arg }));
					}
					// With a single test value, anything other than the FALSE object keeps the
					// frame, even a number or a list. The step then returns arg itself as a
					// one-frame result.
					if (bounce_2 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return arg;
					}
					// Reached only when the single test value is FALSE, which removes the frame.
					_returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
				
				// Filter step for a result that may or may not be FALSE. A non-FALSE arg yields
				// the frame saved in state[0], and FALSE yields the empty stream. The test is by
				// reference against Globals.FALSE. The return in the else branch gives the same
				// result as assigning and breaking.
				case 46: 
				{ 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						_returnValue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				
				case 45: 
				{ 
					_returnValue = EvaluateAssertion((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				// Same filter rule as label 46: keep the frame in state[0] unless arg is exactly
				// Globals.FALSE.
				case 44: 
				{ 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						_returnValue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				
				// A filter with the label-46 rule: the frame to keep travels in state[0] and the
				// tested value in arg.
				case 43: 
				{ 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						_returnValue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				
				case 42: 
				{ 
					_returnValue = MatchSequenceClauses((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 41: 
				{ 
					_returnValue = EvaluateClause((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				// Another filter of the same kind. A FALSE arg returns the empty stream at once,
				// and any other arg returns the saved frame.
				case 40: 
				{ 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						_returnValue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				
				case 39: 
				{ 
					_returnValue = BindCompoundOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 38: 
				{ 
					_returnValue = BindCompoundValues((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 37: 
				{ 
					// Starts a two-way choice: the stream from EvaluateAlternativeFirst is
					// interleaved with a promise for label 36. Label 36 runs
					// EvaluateAlternativeSecond on the same four saved values. The second
					// alternative is passed as a promise instead of being evaluated here. The
					// promise gets a new array holding the same four references.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_81 = EvaluateAlternativeFirst((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					_returnValue = bounce_81.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 36, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 36: 
				{ 
					// Second half of the label-37 choice. It returns the second alternative's
					// stream on its own, and the interleave built in label 37 merges it with the
					// first.
					_returnValue = EvaluateAlternativeSecond((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 35: 
				{ 
					_returnValue = ForEachGroupSolution((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 34: 
				{ 
					_returnValue = BindSingleValue2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 33: 
				{ 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_98 = null;
					// Same test-and-filter shape as label 47, with BuildLookupQuery as the test
					// and label 32 as the filter for multi-valued results.
					bounce_98 = BuildLookupQuery(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg)), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					if (bounce_98 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						_returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						break;
					}
					if (!bounce_98.isSingletonStream())
					{
						// Each test value that is not FALSE yields the frame once, so a frame can
						// appear several times. For example, test values 1, FALSE, 2 give the
						// frame twice and drop it once.
						return bounce_98.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 32, new object[] { arg }));
					}
					if (bounce_98 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return arg;
					}
					_returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
				
				// Filter for label 33: keep the frame in state[0] unless arg is exactly
				// Globals.FALSE.
				case 32: 
				{ 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						_returnValue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				
				case 31: 
				{ 
					// Like label 50 but with a plain expression in state[0] instead of a compound.
					// Labels 25 and 24 use the same layout.
					_returnValue = BindRawExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 30: 
				{ 
					_returnValue = DispatchExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 29: 
				{ 
					_returnValue = EvalFromStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 28: 
				{ 
					_returnValue = EvalSequenceLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 27: 
				{ 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_125 = null;
					// Third instance of the test-and-filter shape, testing BuildAmbFallback and
					// filtering multi-valued results through label 26.
					bounce_125 = BuildAmbFallback(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg)), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					if (bounce_125 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						_returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						break;
					}
					if (!bounce_125.isSingletonStream())
					{
						return bounce_125.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[] { arg }));
					}
					// A lone FALSE removes the frame, and any other single value keeps it
					// unchanged as the result.
					if (bounce_125 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return arg;
					}
					_returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
				
				// Filter for label 27: keep the frame in state[0] unless arg is exactly
				// Globals.FALSE.
				case 26: 
				{ 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						_returnValue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				
				case 25: 
				{ 
					_returnValue = BindAmbExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 24: 
				{ 
					_returnValue = BindDefinitionFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 23: 
				{ 
					_returnValue = EvalInterleaveForward((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 22: 
				{ 
					// Unlike most labels, arg is passed on as an expression, not cast to a Frame,
					// together with the environment and globals from state. Label 7 does the same
					// for ReduceNegationConstant.
					_returnValue = ReduceNegation(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				
				case 21: 
				{ 
					// Heads a chain of fourteen alternatives. Each label from 21 down to 9
					// evaluates one matcher and interleaves it with a promise for the next lower
					// label, and label 8 ends the chain. The stream from MatchLiteralFourteenth is
					// the left operand here, and the thirteen later matchers sit nested inside the
					// promises.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_158 = MatchLiteralFourteenth((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					_returnValue = bounce_158.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 20, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 20: 
				{ 
					// Each link copies the same four state references into a new array, so every
					// matcher in the chain runs against the same expression, frame, environment
					// and globals.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_170 = MatchLiteralThirteenth((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					_returnValue = bounce_170.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 19: 
				{ 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_130 = MatchLiteralTwelfth((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					_returnValue = bounce_130.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 18: 
				{ 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_141 = MatchLiteralEleventh((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					_returnValue = bounce_141.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 17, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 17: 
				{ 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_131 = MatchLiteralTenth((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					_returnValue = bounce_131.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 16: 
				{ 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_171 = MatchLiteralNinth((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					_returnValue = bounce_171.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 15: 
				{ 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_132 = MatchLiteralEighth((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					_returnValue = bounce_132.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 14: 
				{ 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_172 = MatchLiteralSeventh((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					_returnValue = bounce_172.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 13: 
				{ 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_133 = MatchLiteralSixth((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					_returnValue = bounce_133.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 12: 
				{ 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_173 = MatchLiteralFifth((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					_returnValue = bounce_173.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 11: 
				{ 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_134 = MatchLiteralFourth((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					_returnValue = bounce_134.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 10: 
				{ 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_174 = MatchLiteralThird((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					_returnValue = bounce_174.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 9: 
				{ 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bounce_135 = MatchLiteralSecond((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					_returnValue = bounce_135.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				}
				
				case 8: 
				{ 
					// End of the chain started at label 21. No promise is made here, so the stream
					// from MatchLiteralFirst is the innermost operand of the nested interleaves.
					_returnValue = MatchLiteralFirst((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 7: 
				{ 
					// arg is passed through as the expression to reduce, in the same way as label
					// 22.
					_returnValue = ReduceNegationConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				
				case 6: 
				{ 
					_returnValue = MatchSequence((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 5: 
				{ 
					// Frame from arg again: this step runs once for each frame of the stream it
					// was mapped over.
					_returnValue = MatchSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 4: 
				{ 
					// Two-compound layout, as in label 49, resuming the loop with the frame from
					// the previous step.
					_returnValue = MatchSegmentLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 3: 
				{ 
					_returnValue = BindOperandVariable((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				// Filter step: a FALSE arg drops the frame held in state[0], and any other value
				// keeps it.
				case 2: 
				{ 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						_returnValue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				
				case 1: 
				{ 
					// Resumes ProcessSingleOperand for the frame delivered in arg, using the
					// compound, environment and globals from state.
					_returnValue = ProcessSingleOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 0: 
				{ 
					// Last filter label, with the same rule: the result is the saved frame unless
					// arg is exactly Globals.FALSE.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						_returnValue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				
			}
			// Only cases that break reach this point. Cases that returned early have already
			// produced their stream.
			return _returnValue;
		}

	}

	
}
