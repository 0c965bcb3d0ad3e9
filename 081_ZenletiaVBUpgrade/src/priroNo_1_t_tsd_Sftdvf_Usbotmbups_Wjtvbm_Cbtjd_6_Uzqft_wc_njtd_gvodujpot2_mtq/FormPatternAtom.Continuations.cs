/*
 * Continues work that was packaged earlier as a label plus an array of captured values, and
 * returns the next Flowable result. The caller passes a label, the captured values and a new value
 * `arg`, and `call` picks the method or inline step that handles them. Continuations are created
 * here with this same instance and a label: case 1 builds a `GenericPromise` and case 7 builds a
 * `GenericInternalFunction`. The array each one carries therefore has to match the slot layout its
 * target case unpacks. `KStream.theEmptyStream` stands for an empty result, and cases 6, 11 and 12
 * turn a `Globals.FALSE` argument into that empty stream. Most labels, from 13 up, just forward to
 * another method after stepping one element along a list.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
	
	public partial class FormPatternAtom : ClosureAtom
	{
		
		/// <summary>
		/// Chooses the work to do from `label`. The meaning of each slot in `state` depends on the
		/// label, and each case casts the slots in a fixed order. Cases 0 and 1 take Sexp, Frame,
		/// Environment, Globals. Cases 2 and 3 take Sexp, Environment, Globals, with the Frame
		/// arriving as `arg`. Cases 4 and 5 take Environment, Globals, with the Sexp in `arg`.
		/// Cases 13 to 157 take Compound, Compound, Frame, Environment, Globals. If the array has
		/// the wrong types for its label, the casts throw `InvalidCastException`; if it has too few
		/// slots, indexing throws `IndexOutOfRangeException`.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Only the inline cases 6, 7, 11 and 12 assign `result` and then leave through
			// `break`; every other case returns directly. For a label with no case, `result` stays
			// null and null is returned.
			Flowable result = null;
			
			// The handled labels run from 0 to 157 with no gaps. Renumbering a case changes which
			// method any stored continuation with that label reaches.
			switch(label)
			{
			case 0 : 
				// Case 0 ignores `arg` and calls `z161867` with the four values exactly as stored.
				// Case 1 below builds this same four-slot layout for its promise.
				return z161867((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			case 1 : 
				// `m61866` runs immediately, and its Flowable is interleaved with a
				// `GenericPromise`. The promise is built from this instance, label 0 and a fresh
				// array holding the same Sexp, Frame, Environment and Globals, which is the layout
				// case 0 unpacks before calling `z161867`. `z161867` is not called at this point.
				// The result of `m61866` is cast to Flowable, so a non-Flowable value would throw
				// `InvalidCastException` before `interleave` is reached.
				return (Flowable) ((Flowable) m61866((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])).interleave(new GenericPromise(this, 0, new Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
			case 2 : 
				// `arg` is cast through `object` to `Frame`, so the conversion is checked at run
				// time, and an `arg` that is not a Frame throws `InvalidCastException`. The frame
				// comes from `arg`, not from `state`, which here holds only Sexp, Environment and
				// Globals, and the Environment and Globals are read from slots 1 and 2.
				return m61872((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
			case 3 : 
				// Case 3 has the same layout and the same run-time `Frame` cast as case 2, but it
				// hands the values to `m61880`.
				return m61880((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
			case 4 : 
				// Cases 4 and 5 use `arg` itself as the Sexp and read a two-slot state of
				// Environment then Globals. Case 4 forwards to `m61882` and case 5 to `z161881`.
				return m61882((Sexp) arg, (Environment) state[0], (Globals) state[1]);
			case 5 : 
				return z161881((Sexp) arg, (Environment) state[0], (Globals) state[1]);
			case 6 : 
				// Case 6 is the per-element step that case 7 passes to `flatmap`. Here `state[0]`
				// is the value `arg` that case 7 captured, and `arg` is one element of the stream
				// `z161889` returned. `result` is set before the test, so every value other than
				// `Globals.FALSE` falls through the `break` and returns the captured value.
				// `Globals.FALSE` returns the empty stream instead.
				result = (Flowable) state[0];
				if (arg == Globals.FALSE)
					return KStream.theEmptyStream;
				break;
			case 7 : 
				Flowable result_5 = null;
				// The environment in `state[0]` is extended with the frame handed in as `arg`, and
				// `z161889` is evaluated in that extended environment with the Globals from
				// `state[1]`. On success this case yields the frame itself, not the evaluation
				// result.
				result_5 = (Flowable) z161889(((Environment) state[0]).adjoin((Frame) (object) arg), (Globals) state[1]);
				// An empty evaluation result drops the frame. `result` is set to the empty stream,
				// and the `break` leads to the final return.
				if (result_5 == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// A singleton result is compared as a whole against `Globals.FALSE`. Any other
					// single value keeps the frame, and `FALSE` drops it. For example, a frame F
					// whose evaluation gives `FALSE` yields the empty stream, and one whose
					// evaluation gives any other single value yields F itself.
					if (result_5.isSingletonStream())
					{
						
						if (result_5 != Globals.FALSE)
						{
							return (Sexp) arg;
						}
						result = KStream.theEmptyStream;
					}
					else
					{
						// A result with more than one element is passed to `flatmap` with label 6
						// and a one-slot array holding the frame. Case 6 then receives each
						// element as its `arg`. Each `FALSE` element yields the empty stream, and
						// each other element yields the frame.
						return result_5.flatmap(new GenericInternalFunction(this, 6, new Object[]{arg}));
					}
				}
				break;
			case 8 : 
				// Cases 8 and 9 run the same call to `z161921`. The two Compounds come from slots
				// 0 and 1, the Frame is `arg` cast through `object`, and the Environment and
				// Globals come from slots 2 and 3. Using either label gives the same result for
				// the same inputs.
				return (Flowable) z161921((Compound) state[0], (Compound) state[1], (Frame) (object) arg, (Environment) state[2], (Globals) state[3]);
			case 9 : 
				return (Flowable) z161921((Compound) state[0], (Compound) state[1], (Frame) (object) arg, (Environment) state[2], (Globals) state[3]);
			case 10 : 
				// The head of `arg` is cast to `Frame` and adjoined to the instance's `env` field
				// rather than to an environment from `state`; `state` here holds only the Globals.
				// The adjoined environment is stored in the static
				// `InternalFunction.addjoinresult`, which all instances share, and the next line
				// reads it back from that field to pass to `m61908`.
				InternalFunction.addjoinresult = env.adjoin((Frame) (object) ((Sexp) arg).getHead());
				return m61908(InternalFunction.addjoinresult, (Globals) state[0]);
			case 11 : 
				
				// Case 11 applies the same rule as case 6: `Globals.FALSE` in `arg` gives the
				// empty stream, and anything else returns the Flowable captured in `state[0]`.
				// Unlike case 6, the check runs before `state[0]` is read, so on `FALSE` the
				// captured slot is never cast.
				if (arg == Globals.FALSE)
				{
					return KStream.theEmptyStream;
				}
				result = (Flowable) state[0];
				break;
			case 12 : 
				
				// Case 12 is identical to case 11, checking `arg` against `Globals.FALSE` before
				// reading `state[0]`, so the two labels give the same result for the same inputs.
				if (arg == Globals.FALSE)
				{
					return KStream.theEmptyStream;
				}
				result = (Flowable) state[0];
				break;
			case 13 : 
				// From here to label 157, every case reads a five-slot state of Compound,
				// Compound, Frame, Environment, Globals and ignores `arg`. Each passes the `cdr`
				// of the first Compound, so the callee sees that list without its first element.
				// With `state[0]` holding (a b c), the callee receives (b c). With a one-element
				// list, it receives whatever that list's `cdr` holds and must handle that value.
				// The second Compound, the Frame, the Environment and the Globals are passed on
				// unchanged.
				return z161953(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 14 : 
				return z161971(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 15 : 
				return z161987(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 16 : 
				return m62008(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 17 : 
				return z162021(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 18 : 
				return m62040(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 19 : 
				return m62056(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 20 : 
				return m62072(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 21 : 
				return z162087(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 22 : 
				return m62102(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 23 : 
				return z162117(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 24 : 
				return m62132(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 25 : 
				return m62146(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 26 : 
				return m62160(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 27 : 
				return m62174(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 28 : 
				return m62188(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 29 : 
				return z162203(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 30 : 
				return z162217(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 31 : 
				return z162231(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 32 : 
				return z162245(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 33 : 
				return z162259(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 34 : 
				return z162273(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 35 : 
				return z162287(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 36 : 
				return z162301(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 37 : 
				return z162315(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 38 : 
				return z162329(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 39 : 
				return z162343(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 40 : 
				return z162357(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 41 : 
				return z162371(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 42 : 
				return z162385(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 43 : 
				return z162399(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 44 : 
				return z162413(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 45 : 
				return z162427(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 46 : 
				return z162441(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 47 : 
				return z162455(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 48 : 
				return z162469(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 49 : 
				return z162483(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 50 : 
				return z162497(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 51 : 
				return z162511(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 52 : 
				return z162525(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 53 : 
				return z162539(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 54 : 
				return z162553(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 55 : 
				return z162567(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 56 : 
				return z162581(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 57 : 
				return z162595(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 58 : 
				return z162609(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 59 : 
				return z162623(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 60 : 
				return z162637(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 61 : 
				return z162651(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 62 : 
				return z162665(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 63 : 
				return z162679(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 64 : 
				return z162693(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 65 : 
				return z162707(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 66 : 
				return z162721(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 67 : 
				return z162735(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 68 : 
				return z162749(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 69 : 
				return z162763(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 70 : 
				return z162777(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 71 : 
				return z162791(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 72 : 
				return z162805(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 73 : 
				// Labels 73 to 77 reach methods with descriptive names, but they take exactly the
				// same five arguments, built the same way, as their numbered neighbours. Any
				// stored label in this range depends on this exact mapping from number to method.
				return ScanQuinarySegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 74 : 
				return ScanQuaternarySegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 75 : 
				return ScanTertiarySegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 76 : 
				return ScanSecondarySegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 77 : 
				return ScanPrimarySegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 78 : 
				return z162889(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 79 : 
				return z162903(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 80 : 
				return z162917(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 81 : 
				return z162931(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 82 : 
				return z162945(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 83 : 
				return z162959(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 84 : 
				return z162973(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 85 : 
				return z162987(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 86 : 
				return z163001(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 87 : 
				return z163015(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 88 : 
				return z163029(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 89 : 
				return z163043(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 90 : 
				return z163057(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 91 : 
				return z163071(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 92 : 
				return z163085(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 93 : 
				return z163099(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 94 : 
				return z163113(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 95 : 
				return z163127(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 96 : 
				return z163141(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 97 : 
				return z163155(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 98 : 
				return z163169(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 99 : 
				return z163183(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 100 : 
				return z163197(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 101 : 
				return z163211(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 102 : 
				return z163225(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 103 : 
				return z163239(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 104 : 
				return z163253(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 105 : 
				return z163267(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 106 : 
				// Labels 106 to 110 are another group of named targets with the same five-argument
				// shape. As everywhere in this range, only the first Compound is advanced by one
				// element, via `cdr`, before the call.
				return EvaluateFifthCharsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 107 : 
				return EvaluateFourthCharsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 108 : 
				return EvaluateThirdCharsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 109 : 
				return EvaluateSecondCharsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 110 : 
				return EvaluateFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 111 : 
				return z163351(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 112 : 
				return z163365(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 113 : 
				return z163379(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 114 : 
				return z163393(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 115 : 
				return z163407(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 116 : 
				return z163421(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 117 : 
				return z163435(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 118 : 
				return z163449(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 119 : 
				return z163463(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 120 : 
				return z163477(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 121 : 
				return z163491(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 122 : 
				return z163505(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 123 : 
				return z163519(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 124 : 
				return z163533(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 125 : 
				return z163547(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 126 : 
				return z163561(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 127 : 
				return z163575(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 128 : 
				return z163589(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 129 : 
				return z163603(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 130 : 
				return z163617(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 131 : 
				return z163631(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 132 : 
				return z163645(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 133 : 
				return z163659(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 134 : 
				return z163673(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 135 : 
				return z163687(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 136 : 
				return z163701(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 137 : 
				return z163715(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 138 : 
				return z163729(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 139 : 
				return z163743(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 140 : 
				// From label 140 the callee numbers no longer step evenly from one label to the
				// next (`z163743`, `z163755`, `z163769`, `z163781`). The label-to-method mapping
				// must therefore be read case by case here; it cannot be inferred from
				// neighbouring labels.
				return z163755(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 141 : 
				return z163769(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 142 : 
				return z163781(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 143 : 
				return z163795(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 144 : 
				return z163809(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 145 : 
				return z163823(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 146 : 
				return z163837(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 147 : 
				return z163851(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 148 : 
				return z163865(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 149 : 
				return z163879(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 150 : 
				return z163893(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 151 : 
				return z163907(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 152 : 
				return z163921(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 153 : 
				return z163935(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 154 : 
				return z163949(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 155 : 
				return z163963(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 156 : 
				return z163977(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			case 157 : 
				// Label 157 is the highest label with a case. Any larger label, like any negative
				// one, matches no case and reaches the final return with `result` still null.
				return z163991(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			}
			// The final return is reached only from the inline cases that `break` (6, 7, 11, 12)
			// or from an unmatched label. For case 7 the value here is always the empty stream,
			// because its successful paths return earlier.
			return result;
		}
	}
}
