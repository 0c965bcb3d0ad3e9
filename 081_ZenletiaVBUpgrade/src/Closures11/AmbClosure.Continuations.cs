/*
 * Evaluates query-style forms over streams of binding frames, where the empty stream means failure
 * and a returned frame means one success. apply chooses one of four bodies by closureid: it builds
 * a frame from the arguments, then evaluates the body in the environment extended by that frame.
 * call is the re-entry point for deferred steps. GenericInternalFunction and GenericPromise
 * objects are built here with this closure, a numeric label and a state array, and call switches
 * on such labels to resume the matching method with the captured values. The helper methods above
 * call add bindings to a frame and return it as a one-frame stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures11
{
	public partial class AmbClosure : ClosureAtom
	{
		/// <summary>
		/// Binds P2 to the first alternative of exp and interleaves a success stream over that
		/// extended frame with a second stream built over the untouched cframe.
		/// </summary>
		public Flowable InterleaveAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable lv_frame;
			// An empty list becomes (FALSE), a one-element list, so EvaluateLast binds P2Query to
			// FALSE in the caller's frame.
			if (exp == Compound.nil)
			{
				return EvaluateLast(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
			}
			lv_frame = BindFrame(exp.car, cframe, env, globals);
			if (lv_frame == KStream.theEmptyStream)
			{
				return EvaluateLast(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
			}
			// The left stream exists only when exp has exactly one element, because (TRUE .
			// exp.cdr) must end after its head. For (a) it yields the frame with P2 = a and
			// P2Query = TRUE. The right operand is built from cframe, not lv_frame, so the P2
			// binding does not reach it.
			return EvaluateLast(new Compound((Sexp) Globals.TRUE, exp.cdr), (Frame) lv_frame, env, globals).interleave((Forzable) EvaluateLast(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals));
		}
		/// <summary>
		/// Returns the extended Frame itself; callers use it as a one-frame stream.
		/// </summary>
		public Flowable BindFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KeywordSymbols.P2, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Succeeds only for a one-element list. (TRUE) gives the frame with P2Query = TRUE, while
		/// (TRUE x) or nil gives the empty stream.
		/// </summary>
		public Flowable EvaluateLast(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.P2Query, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// For each label, state holds the values in the order the creating site stored them. arg
		/// is the frame or test value fed in by the stream. A mismatch in layout fails at the
		/// casts.
		/// </summary>
		override public Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;
			Flowable lv_stream;
			
			switch (label)
			{
				
				case 34:  result = MatchClauses(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); break;
				
				case 33:  result = CollectAllFrames(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); break;
				
				case 32:  result = CollectFramesFrom(((Compound) state[0]), ((Compound) state[1]), (Frame) arg, ((Environment) state[2]), ((Globals) state[3])); break;
				
				case 31:  result = EvaluateAndFlatMap(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); break;
				
				// Test filter: evaluates in the environment extended by the incoming frame. An
				// empty result or a single FALSE drops the frame, and any other single value
				// passes the frame through unchanged.
				case 30: 
					lv_stream = null;
					lv_stream = EvaluateGuarded(((Environment) state[0]).adjoin((Frame) arg), ((Globals) state[1]));
					if (lv_stream == KStream.theEmptyStream)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						if (lv_stream.isSingletonStream())
						{
							if (lv_stream == Globals.FALSE)
							{
								result = KStream.theEmptyStream;
							}
							else
							{
								result = arg;
							}
						}
						else
						{
							// A multi-valued test keeps one copy of the frame per non-FALSE value,
							// through label 29.
							result = lv_stream.flatmap(new GenericInternalFunction(this, 29, new System.Object[]{arg}));
						}
					}
					break;
				
				// Keeps the captured frame unless the test value is FALSE.
				case 29: 
					if (arg != Globals.FALSE)
					{
						result = ((Flowable) state[0]);
					}
					else
					{
						// Returns directly with the empty stream, bypassing the shared result
						// variable.
						return KStream.theEmptyStream;
					}
					break;
				
				case 28:  result = ProcessMatches(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); break;
				
				case 27: 
					if (arg != Globals.FALSE)
					{
						result = ((Flowable) state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 26: 
					if (arg != Globals.FALSE)
					{
						result = ((Flowable) state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 25:  result = MatchEachElement(((Compound) state[0]), ((Compound) state[1]), (Frame) arg, ((Environment) state[2]), ((Globals) state[3])); break;
				
				case 24:  result = SolveMatch(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); break;
				
				case 23: 
					if (arg != Globals.FALSE)
					{
						result = ((Flowable) state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 22:  result = MatchCompound(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); break;
				
				case 21:  result = MatchCompoundRest(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); break;
				
				// UnifyRest runs now, while UnifyEntry is deferred in a promise labelled 19 with
				// the same four values. The interleave can then alternate between both without
				// computing the second branch up front.
				case 20: 
					Flowable lv_strm = UnifyRest(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					result = lv_strm.interleave(new GenericPromise(this, 19, new System.Object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 19:  result = UnifyEntry(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); break;
				
				case 18:  result = MatchListElements(((Compound) state[0]), ((Compound) state[1]), (Frame) arg, ((Environment) state[2]), ((Globals) state[3])); break;
				
				case 17:  result = MatchListRest(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); break;
				
				// Same filter pattern as label 30, using EvaluateTest and filter label 15.
				case 16: 
					lv_stream = null;
					lv_stream = EvaluateTest(((Environment) state[0]).adjoin((Frame) arg), ((Globals) state[1]));
					if (lv_stream == KStream.theEmptyStream)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						if (lv_stream.isSingletonStream())
						{
							if (lv_stream == Globals.FALSE)
							{
								result = KStream.theEmptyStream;
							}
							else
							{
								result = arg;
							}
						}
						else
						{
							result = lv_stream.flatmap(new GenericInternalFunction(this, 15, new System.Object[]{arg}));
						}
					}
					break;
				
				case 15: 
					if (arg != Globals.FALSE)
					{
						result = ((Flowable) state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 14:  result = BindTestFrame(((Sexp) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); break;
				
				case 13:  result = EvaluateFiltered(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); break;
				
				case 12:  result = EvaluateSequence(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); break;
				
				case 11:  result = EvaluateConjunction(((Compound) state[0]), ((Compound) state[1]), (Frame) arg, ((Environment) state[2]), ((Globals) state[3])); break;
				
				// Same filter pattern, using BuildQueryResult and filter label 9.
				case 10: 
					lv_stream = null;
					lv_stream = BuildQueryResult(((Environment) state[0]).adjoin((Frame) arg), ((Globals) state[1]));
					if (lv_stream == KStream.theEmptyStream)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						if (lv_stream.isSingletonStream())
						{
							if (lv_stream == Globals.FALSE)
							{
								result = KStream.theEmptyStream;
							}
							else
							{
								result = arg;
							}
						}
						else
						{
							result = lv_stream.flatmap(new GenericInternalFunction(this, 9, new System.Object[]{arg}));
						}
					}
					break;
				
				case 9: 
					if (arg != Globals.FALSE)
					{
						result = ((Flowable) state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 8:  result = AddFrameBinding(((Sexp) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); break;
				
				case 7:  result = AddExpressionBinding(((Sexp) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); break;
				
				case 6:  result = EvaluateDisjunction(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); break;
				
				case 5:  result = EvaluateAlternative(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); break;
				
				case 4:  result = EvaluateChoiceRest(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); break;
				
				case 3:  result = EvaluateChoice(((Compound) state[0]), ((Compound) state[1]), (Frame) arg, ((Environment) state[2]), ((Globals) state[3])); break;
				
				// Passes the tail of the first captured list, dropping its head.
				case 2:  result = MatchSegmentItems(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4])); break;
				
				case 1:  result = BindSegment(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); break;
				
				case 0:  result = MatchDots(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); break;
				
			}
			
			// A label with no case leaves result null.
			return result;
		}
		/// <summary>
		/// Selects which of the four bodies apply runs; copies keep it through getcopy.
		/// </summary>
		public int closureid = (int) (0);
		/// <summary>
		/// The globals argument is not stored; only the id and the environment are kept.
		/// </summary>
		public AmbClosure(int cid, Environment env,Globals globals)
		   : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// args is the actual argument list. exp is the operator form, and it decides the fallback
		/// when the arguments cannot be bound.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable lv_strm = null;
			switch (closureid)
			{
				
				case 3: 
					lv_strm = MakeSingleFrame(args, env, globals);
					if (lv_strm != KStream.theEmptyStream)
					{
						// Only the head of the frame stream is used, so exactly one binding frame
						// extends env.
						result = EvaluateQuery(env.adjoin((Frame) lv_strm.getHead()), globals);
					}
					break;
				
				case 2: 
					lv_strm = MakeArgumentFrame(args, env, globals);
					if (lv_strm != KStream.theEmptyStream)
					{
						result = EvaluateCondition(env.adjoin((Frame) lv_strm.getHead()), globals);
					}
					break;
				
				case 1: 
					lv_strm = MakeChoiceFrame(args, env, globals);
					if (lv_strm != KStream.theEmptyStream)
					{
						result = EvaluateChoiceBody(env.adjoin((Frame) lv_strm.getHead()), globals);
					}
					break;
				
				case 0: 
					lv_strm = MakeAmbFrame(args, env, globals);
					if (lv_strm != KStream.theEmptyStream)
					{
						result = EvaluateAmb(env.adjoin((Frame) lv_strm.getHead()), globals);
					}
					break;
				
			}
			
			// Argument binding failed. A call through CallXOperator fails quietly with the empty
			// stream, and a bare symbol is returned as itself. An unknown closureid leaves lv_strm
			// null, so this check is skipped and null is returned.
			if (lv_strm == KStream.theEmptyStream)
			{
				if (exp == KeywordSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						result = exp;
					}
					else
					{
						// Any other operator form cannot be handled and raises an exception
						// carrying that form.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			return result;
		}
		/// <summary>
		/// Rebinds the same body to a different environment, passing null for globals because the
		/// constructor ignores it.
		/// </summary>
		override public ClosureAtom getcopy(Environment env)
		{
			return new AmbClosure(this.closureid, env,null);
		}
	}
}
