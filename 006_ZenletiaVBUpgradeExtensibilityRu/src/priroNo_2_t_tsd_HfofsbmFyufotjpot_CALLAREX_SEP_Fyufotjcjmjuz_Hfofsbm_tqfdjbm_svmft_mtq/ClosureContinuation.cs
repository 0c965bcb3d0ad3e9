/*
 * Resumes suspended steps of a stream-based evaluator. Each numbered label names one continuation:
 * call picks that step, unpacks its saved state array and passes control to one of the class's
 * other step methods. Labels come in related runs. Some extend an environment with a frame and run
 * a body, some walk a Compound list one cdr at a time, some keep or drop a frame by a predicate
 * stream, and some merge several result streams with interleave. Continuations are also built here
 * as GenericPromise or GenericInternalFunction objects that carry this instance, a label and a
 * fresh state array, so call is reentered later with that label. The layout of each state array is
 * set by whoever built the continuation and must match the casts in its case.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq
{

	public partial class ClosureContinuation : ClosureAtom
	{
		/// <summary>
		/// Dispatches one resumption. label chooses the case, state holds the values captured when
		/// the continuation was built, and arg is the value delivered now: a frame, a stream
		/// element, or nothing used. Each case returns the Flowable from the step it forwards to,
		/// so results stream outward with no further work here.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// A label's number has no meaning on its own. Any label a continuation is built with
			// here (100, 98, 97, 96, 59, 57 and so on) needs a case that reads the same state
			// layout it stores.
			switch (label)
			{
				// Body-entry step: state is [Globals], and arg is a list whose head holds the
				// frame to bind.
				case 108 : 
					// The extended environment is stored in the static
					// InternalFunction.addjoinresult before the call. The field is shared by every
					// instance, so any reader sees the value from whichever of cases 108, 79, 50
					// or 21 ran last.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					return m692(InternalFunction.addjoinresult, (Globals)state[0]);
				case 107 : 
					// List-walk step: state is [list, Compound, Frame, Environment, Globals].
					// Taking cdr of the saved list moves to the next element, so arg is ignored
					// and each resume advances one position.
					return z1695(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 106 : 
					// Frame-delivery step: arg is the frame produced by an earlier step, while the
					// Compound, Environment and Globals come from state. The cast through object
					// lets the Sexp-typed arg be treated as a Frame, and it throws
					// InvalidCastException if arg is anything else.
					return m696((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 105 : 
					return z1697((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 104 : 
					return m700(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 103 : 
					return z1701((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 102 : 
					return m702((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				// Filter step: state is [Environment, Globals] and arg is a candidate frame. The
				// frame is kept or dropped depending on what m822 yields in the environment
				// extended with that frame.
				case 101 : 
				{
					Flowable predicateResult = m822(((Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
					// If the predicate yields no results, the frame is dropped.
					if (object.ReferenceEquals(predicateResult, KStream.theEmptyStream))
					{
						return KStream.theEmptyStream;
					}
					// A single result is checked inline instead of building a flatmap
					// continuation. FALSE drops the frame, and any other value passes arg through
					// unchanged.
					if (predicateResult.isSingletonStream())
					{
						if (object.ReferenceEquals(predicateResult, Globals.FALSE))
						{
							return KStream.theEmptyStream;
						}
						return arg;
					}
					// With several results, label 100 gets the frame in its state and is called
					// once per predicate value. For example, a predicate stream of true, FALSE,
					// true yields the frame twice, once for each non-FALSE value.
					return predicateResult.flatmap(new GenericInternalFunction(this, 100, new object[]{arg}));
				}
				// Per-value check for the filter above: state is [frame] and arg is one predicate
				// value.
				case 100 : 
					if (object.ReferenceEquals(arg, Globals.FALSE))
					{
						return KStream.theEmptyStream;
					}
					return (Flowable)state[0];
				// Interleave chain: state is [Sexp, Frame, Environment, Globals] and is copied
				// unchanged into each promise, so 99, 98, 97 and 96 all see the same inputs. Each
				// step yields its own results interleaved with a deferred stream for the next
				// label, so later alternatives run only on demand and alternate with earlier ones.
				// Label 96 ends the chain with no promise.
				case 99 : 
					return m816((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 98, new object[]{state[0], state[1], state[2], state[3]}));
				case 98 : 
					return z1817((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 97, new object[]{state[0], state[1], state[2], state[3]}));
				case 97 : 
					return m818((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 96, new object[]{state[0], state[1], state[2], state[3]}));
				case 96 : 
					return z1819((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 95 : 
					return z1803((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 94 : 
					return m804((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 93 : 
					return m788((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 92 : 
					return z1777((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 91 : 
					return z1703(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 90 : 
					return m704((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 89 : 
					// Like the frame-delivery steps, but two Compounds are saved ahead of the
					// Environment and Globals, so state has four slots.
					return z1765((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
				// Steps that take both the Sexp and the Frame from state ignore arg entirely,
				// because everything they need was captured when the continuation was built.
				case 88 : 
					return m754((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 87 : 
					return z1727((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 86 : 
					return z1743((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 85 : 
					return m742((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 84 : 
					return m728((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 83 : 
					return z1705((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 82 : 
					return z1721((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 81 : 
					return m720((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 80 : 
					return m706((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				// Body-entry pattern as in case 108, forwarding to z1527; this case also
				// overwrites the shared addjoinresult field.
				case 79 : 
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					return z1527(InternalFunction.addjoinresult, (Globals)state[0]);
				case 78 : 
					return z1531(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 77 : 
					return m532((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 76 : 
					return z1533((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 75 : 
					return m536(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 74 : 
					return z1537((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 73 : 
					return m538((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 72 : 
					return z1589(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 71 : 
					return m590((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 70 : 
					return z1651((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
				case 69 : 
					return m640((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 68 : 
					return z1613((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 67 : 
					return z1629((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 66 : 
					return m628((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 65 : 
					return m614((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 64 : 
					return z1591((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 63 : 
					return z1607((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 62 : 
					return m606((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 61 : 
					return m592((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				// Filter pattern as in case 101, with z1585 as the predicate and 59 as the
				// per-value continuation. Case 59 must keep reading the frame from state[0].
				case 60 : 
				{
					Flowable predicateResult = z1585(((Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
					if (object.ReferenceEquals(predicateResult, KStream.theEmptyStream))
					{
						return KStream.theEmptyStream;
					}
					if (predicateResult.isSingletonStream())
					{
						if (object.ReferenceEquals(predicateResult, Globals.FALSE))
						{
							return KStream.theEmptyStream;
						}
						return arg;
					}
					return predicateResult.flatmap(new GenericInternalFunction(this, 59, new object[]{arg}));
				}
				case 59 : 
					if (object.ReferenceEquals(arg, Globals.FALSE))
					{
						return KStream.theEmptyStream;
					}
					return (Flowable)state[0];
				// Four-way interleave chain 58 → 57 → 56 → 55, mirroring 99 → 96 with the same
				// shared four-slot state.
				case 58 : 
					return m578((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 57, new object[]{state[0], state[1], state[2], state[3]}));
				case 57 : 
					return z1579((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 56, new object[]{state[0], state[1], state[2], state[3]}));
				case 56 : 
					return m580((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 55, new object[]{state[0], state[1], state[2], state[3]}));
				case 55 : 
					return z1581((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 54 : 
					return z1565((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 53 : 
					return m566((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 52 : 
					return m550((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 51 : 
					return z1539((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 50 : 
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					return m360(InternalFunction.addjoinresult, (Globals)state[0]);
				case 49 : 
					return m366(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 48 : 
					return z1367((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 47 : 
					return m368((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 46 : 
					return z1371(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 45 : 
					return m372((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 44 : 
					return z1373((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 43 : 
					return z1427(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 42 : 
					return m428((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 41 : 
					return z1489((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
				case 40 : 
					return m478((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 39 : 
					return z1451((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 38 : 
					return z1467((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 37 : 
					return m466((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 36 : 
					return m452((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 35 : 
					return z1429((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 34 : 
					return z1445((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 33 : 
					return m444((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 32 : 
					return m430((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				// Filter pattern again, with z1423 as the predicate and continuation 30.
				case 31 : 
				{
					Flowable predicateResult = z1423(((Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
					if (object.ReferenceEquals(predicateResult, KStream.theEmptyStream))
					{
						return KStream.theEmptyStream;
					}
					if (predicateResult.isSingletonStream())
					{
						if (object.ReferenceEquals(predicateResult, Globals.FALSE))
						{
							return KStream.theEmptyStream;
						}
						return arg;
					}
					return predicateResult.flatmap(new GenericInternalFunction(this, 30, new object[]{arg}));
				}
				case 30 : 
					if (object.ReferenceEquals(arg, Globals.FALSE))
					{
						return KStream.theEmptyStream;
					}
					return (Flowable)state[0];
				case 29 : 
					return m422((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 28 : 
					return z1409((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 27 : 
					return m410((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				// Shorter chain: 26 interleaves with a promise for 25, which interleaves with one
				// for 24. Case 24 returns m406's stream alone, giving three merged alternatives.
				case 26 : 
					return m404((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 25, new object[]{state[0], state[1], state[2], state[3]}));
				case 25 : 
					return z1405((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 24, new object[]{state[0], state[1], state[2], state[3]}));
				case 24 : 
					return m406((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 23 : 
					return m386((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 22 : 
					return m374((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 21 : 
					// Last body-entry case. Like 108, 79 and 50, it passes the environment through
					// the shared static field rather than a local.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					return z1233(InternalFunction.addjoinresult, (Globals)state[0]);
				case 20 : 
					return m240((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 19 : 
					return m300(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 18 : 
					return z1301((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 17 : 
					// Two Compounds come from state ahead of the delivered frame, as in cases 89,
					// 70 and 41.
					return m348((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
				case 16 : 
					return z1337((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 15 : 
					return m318((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 14 : 
					return m326((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 13 : 
					return z1319((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 12 : 
					return m302((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 11 : 
					return z1311((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 10 : 
					return z1303((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				// Filter pattern with m296 as the predicate and continuation 8.
				case 9 : 
				{
					Flowable predicateResult = m296(((Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
					if (object.ReferenceEquals(predicateResult, KStream.theEmptyStream))
					{
						return KStream.theEmptyStream;
					}
					if (predicateResult.isSingletonStream())
					{
						if (object.ReferenceEquals(predicateResult, Globals.FALSE))
						{
							return KStream.theEmptyStream;
						}
						return arg;
					}
					return predicateResult.flatmap(new GenericInternalFunction(this, 8, new object[]{arg}));
				}
				case 8 : 
					if (object.ReferenceEquals(arg, Globals.FALSE))
					{
						return KStream.theEmptyStream;
					}
					return (Flowable)state[0];
				// Two-way chain: z1291's results interleave with a promise for label 6, which
				// returns m292's stream alone.
				case 7 : 
					return z1291((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 6, new object[]{state[0], state[1], state[2], state[3]}));
				case 6 : 
					return m292((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 5 : 
					return z1277((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 4 : 
					return m278((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 3 : 
					return m266((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 2 : 
					return m262((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 1 : 
					return z1249((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				// Lowest label. Like the other frame-delivery steps, it requires state to be
				// [Compound, Environment, Globals].
				case 0 : 
					return z1241((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			}
			// Any label without a case reaches this line, and the caller receives null instead of
			// a stream.
			return null;
		}
	}
}
