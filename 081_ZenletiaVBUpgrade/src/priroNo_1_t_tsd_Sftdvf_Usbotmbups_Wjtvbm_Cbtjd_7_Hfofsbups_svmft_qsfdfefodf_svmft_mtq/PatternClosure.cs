/*
 * Rewrites an argument list by pattern matching. Depending on closureid, it scans the list for an
 * element that is a compound headed by a particular operator, binds the items before it, its head,
 * its operands and the items after it, and then rebuilds them under another operator. apply picks
 * the matcher and turns the resulting stream of frames into either one rebuilt result or a
 * flattened stream of all rebuilt results. Matching is lazy: each step returns a Flowable and
 * defers follow-up work to a GenericInternalFunction or GenericPromise that holds a numeric label
 * and an object array, which the runtime later passes to call. The four rule families have the
 * same shape and differ only in the head operators they accept and the operator that wraps the
 * rebuilt list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// Closure whose behaviour depends only on closureid. The captured environment lives in the
	/// base ClosureAtom as env. That environment is used both as the matching context and, after a
	/// frame is adjoined to it, to look up the operators applied while rebuilding.
	/// </summary>
	[System.Serializable]
	public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the rule. 3 runs EvaluateSegments then BuildFirstRule, 2 runs EvaluateTail then
		/// BuildSecondRule, 1 runs EvaluateChoice then BuildThirdRule, and 0 runs EvaluateOptional
		/// then BuildFourthRule. For any other value no matcher runs, frames stays null, and apply
		/// returns null.
		/// </summary>
		public int closureid;

		/// <summary>
		/// Only the rule id is stored here, and env is handed to the base class. globals is not
		/// kept, so every continuation that needs it carries it in its own state array.
		/// </summary>
		public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the matcher chosen by closureid on args with the captured env. When exp is the
		/// CallXOperator symbol, every matching frame is rebuilt and the results are joined through
		/// flatmap. For any other exp only the first frame is rebuilt. An empty match is detected
		/// by reference comparison with the theEmptyStream singleton.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Stays null when closureid is outside 0 to 3, so the no-match block below is skipped
			// and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			switch (closureid)
			{
			case 3:
				// Finds elements headed by OrOperator or OrElseOperator. The scan stops at the
				// leftmost position that yields frames and defers later positions to a promise, so
				// only that position is searched eagerly.
				frames = EvaluateSegments(args, env, globals);
				// Casting both sides to object forces a reference comparison with the empty-stream
				// singleton, bypassing any equality overload on Flowable.
				if ((object) frames != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Any exp other than CallXOperator asks for a single rewrite. Only the head
					// frame is taken, and the rest of the stream is never forced.
					if ((object) exp != (object) Symbols.CallXOperator)
					{
						// adjoin layers the frame's bindings over env, so the builder can look up
						// both the pattern variables and the operators in one environment.
						result = BuildFirstRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
					}
					else
					{
						// Each frame is rebuilt lazily by label 17 in call, which repeats the
						// adjoin-and-build step. globals travels in the state array because the
						// continuation has no other access to it.
						result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { globals }));
					}
				}
				break;
			case 2:
				// Same flow as case 3 with the Tail matcher and BuildSecondRule; label 11 is its
				// per-frame continuation.
				frames = EvaluateTail(args, env, globals);
				if ((object) frames != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if ((object) exp != (object) Symbols.CallXOperator)
					{
						result = BuildSecondRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
					}
					else
					{
						result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
					}
				}
				break;
			case 1:
				// Same flow with the Choice matcher, which accepts only ConditionalOperator heads,
				// and BuildThirdRule; label 5 rebuilds each frame.
				frames = EvaluateChoice(args, env, globals);
				if ((object) frames != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if ((object) exp != (object) Symbols.CallXOperator)
					{
						result = BuildThirdRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
					}
					else
					{
						result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
					}
				}
				break;
			case 0:
				// Same flow with the Optional matcher and BuildFourthRule; label 2 rebuilds each
				// frame.
				frames = EvaluateOptional(args, env, globals);
				if ((object) frames != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if ((object) exp != (object) Symbols.CallXOperator)
					{
						result = BuildFourthRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
					}
					else
					{
						result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
					}
				}
				break;
			}
			// Handles no match. For CallXOperator the result is the empty stream, a bare symbol is
			// returned unchanged, and any other exp raises OutOfTheLanguageException carrying that
			// exp.
			if ((object) frames == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object) exp == (object) Symbols.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Dispatches continuations. The runtime calls this with the label and state array stored
		/// by a GenericInternalFunction or GenericPromise, plus arg, the element being processed.
		/// The casts on state must match the array layout built at the creating site, so changing
		/// either side means changing the other.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
			// Per-frame rebuild for rule 3. The adjoined environment passes through the static
			// InternalFunction.addjoinresult, a field shared by every instance, and is consumed by
			// the builder on the next line.
			case 17:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				result = BuildFirstRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			// Resumes the rule-3 scan one element further on. state is {exp, iseg, startFrame,
			// env, globals} from EvaluateSegmentsFrom. Passing exp.cdr with the original
			// startFrame creates a new S1 segment instead of widening the one already bound in
			// frames that were returned.
			case 16:
				result = EvaluateSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			// Runs after an element matched. state holds {the list after that element, env,
			// globals}, and arg is the frame the element match produced.
			case 15:
				result = BindAllSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Runs after the head of a matched compound was accepted. state[0] holds the operands,
			// that is exp.cdr from EvaluateCompound.
			case 14:
				result = BindSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// state[0] is the head expression itself, so the frame gains Func2 bound to that head
			// as written.
			case 13:
				result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Deferred second alternative of EvaluateAlternatives. state[1] is the frame from
			// before the OrOperator test, so the OrElseOperator test starts from the same
			// bindings.
			case 12:
				result = MatchPrimaryKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			// Labels 11 down to 6 repeat labels 17 to 12 for the Tail matcher, in the same order
			// and with the same state layouts.
			case 11:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				result = BuildSecondRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 10:
				result = EvaluateTailFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			case 9:
				result = BindAllTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 8:
				result = BindTailSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 7:
				result = BindTailExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 6:
				result = MatchTailPrimaryKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			// Labels 5, 4 and 3 serve the Choice matcher. It has no head-binding or
			// head-alternative labels because EvaluateChoiceCompound tests and binds the head
			// inline.
			case 5:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				result = BuildThirdRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 4:
				result = EvaluateChoiceFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			case 3:
				result = BindAllChoice((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Labels 2, 1 and 0 serve the Optional matcher with the same layouts as labels 5, 4
			// and 3.
			case 2:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				result = BuildFourthRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 1:
				result = EvaluateOptionalFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			case 0:
				result = BindAllOptional((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			// An unknown label leaves result null.
			return result;
		}

		/// <summary>
		/// Gives a closure with the same rule id over another environment. null is passed for
		/// globals, and the constructor does not read that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PatternClosure(closureid, env, null);
		}

		/// <summary>
		/// Starts the rule-3 scan at the front of args with an empty PairFrame. exp and iseg are
		/// the same list, so the first S1 segment covers no items.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateSegmentsFrom(exp, exp, emptyFrame, env, globals);
		}

		/// <summary>
		/// Tries each split of the list in turn. S1 is bound to a SegmentAtom running from iseg to
		/// the current position, and EvaluateRest tries to match the element there. Example with
		/// args (a b c) where only b matches: with S1 = () a fails, setEnd widens S1 to (a), then b
		/// matches. Those frames are returned with a promise that would later try c with S1 = (a
		/// b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame without this call's S1 binding, so a resumed scan does not stack a
			// second S1 on top.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The same segment object is bound once and widened in place by setEnd below. Widening
			// only happens after a position yielded no frames, so no returned frame sees its S1
			// change.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segment));
			while ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = EvaluateRest(exp, cframe, env, globals);
				if ((object) matches != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Stores the current position, not the next one; label 16 applies cdr when the
					// promise is forced.
					object[] state = new object[] { exp, iseg, startFrame, env, globals };
					// interleave combines this position's frames with a promise of the remaining
					// positions, which are searched only if the stream is read further.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, state));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reached only when exp is nil, where EvaluateRest yields the empty stream. An element
			// must exist for a match, so empty args give no frames.
			return EvaluateRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the element at exp.car. For every frame that yields, label 15 binds S2 to
		/// everything after that element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = EvaluateExpression(exp.car, cframe, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, state));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAllSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// S2 spans from exp to the end of the outer list, so all items after the matched
			// element are taken together. The extended frame is returned directly as the result
			// stream.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Passes the element through WfeHelper.wfeCheckExpression, where a null result means no
		/// match. A non-null result is cast to Compound, so the element is expected to be a
		/// compound at this point.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
			if (exp == null)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return EvaluateCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
		}

		/// <summary>
		/// An empty compound cannot match. Otherwise the head is tested by EvaluateHead, and label
		/// 14 binds S3 for each accepted frame. Example: for an element (OrElse x y), Func2 becomes
		/// the OrElse head and S3 the segment (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = EvaluateHead(exp.car, cframe, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, state));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindEmptySegment(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// S3 is bound to every operand from exp to the end of the compound, not to an empty
			// range.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Finds the frames in which the head is an accepted operator, then label 13 binds Func2 to
		/// the head exactly as written. Any typed wrapper around the operator is therefore kept in
		/// the binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = EvaluateAlternatives(exp, cframe, env, globals);
			object[] state = new object[] { exp, env, globals };
			return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, state));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
		}

		/// <summary>
		/// Tests OrOperator first and defers the OrElseOperator test to a promise under label 12. A
		/// successful test returns the frame unchanged, so this stream only records which heads
		/// qualify.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = MatchSecondaryKeyword(exp, cframe, env, globals);
			object[] state = new object[] { exp, cframe, env, globals };
			return frames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, state));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimaryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts the bare OrElseOperator symbol, or a typed expression whose inner expression
			// is that symbol. On success cframe itself is the single-frame result.
			if (exp.equalp(Symbols.OrElseOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondaryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same test for OrOperator; theEmptyStream signals failure.
			if (exp.equalp(Symbols.OrOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Rebuilds the list from the bindings adjoined to env. Func2 is applied to S3 to re-create
		/// the matched element, that result is wrapped as a one-element list and passed to
		/// ParenOperator, and the parenthesized form is consed onto S2. S1 is then appended in
		/// front, and the value of AndAlsoOperator is applied to the whole. Example: S1 = (a), S3 =
		/// (x y), S2 = (c) gives AndAlso over a, Paren(head applied to x y), c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFirstRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Every apply here receives null as its exp argument.
			return env.lookupVariable(Symbols.AndAlsoOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}

		/// <summary>
		/// Entry for rule 2. It accepts the same element shape as EvaluateSegments, a compound
		/// headed by OrOperator or OrElseOperator, through its own chain of methods and labels 10
		/// down to 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateTailFrom(exp, exp, emptyFrame, env, globals);
		}

		/// <summary>
		/// Same split search as EvaluateSegmentsFrom. The promise uses label 10 to resume one
		/// element further on from startFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// Bound once and widened in place by setEnd, only at positions that produced no
			// frames.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segment));
			while ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = EvaluateTailRest(exp, cframe, env, globals);
				if ((object) matches != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					object[] state = new object[] { exp, iseg, startFrame, env, globals };
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, state));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so this always yields the empty stream.
			return EvaluateTailRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the element at exp.car; label 9 then binds S2 to the items after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = EvaluateTailExpression(exp.car, cframe, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, state));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAllTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// S2 spans from exp to the end of the outer list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// A null result from wfeCheckExpression means no match; otherwise the element is cast to
		/// Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
			if (exp == null)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return EvaluateTailCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
		}

		/// <summary>
		/// Tests the head through EvaluateTailHead; label 8 then binds S3 to the operands in
		/// exp.cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = EvaluateTailHead(exp.car, cframe, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, state));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindEmptyTailSegment(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptyTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// S3 covers all operands after the head.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Once an alternative accepts the head, label 7 binds Func2 to it as written.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = EvaluateTailAlternatives(exp, cframe, env, globals);
			object[] state = new object[] { exp, env, globals };
			return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, state));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
		}

		/// <summary>
		/// Tests OrOperator first and defers the OrElseOperator test through label 6; both tests
		/// start from the same frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = MatchTailSecondaryKeyword(exp, cframe, env, globals);
			object[] state = new object[] { exp, cframe, env, globals };
			return frames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, state));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailPrimaryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts OrElseOperator either bare or as the inner expression of a typed expression.
			if (exp.equalp(Symbols.OrElseOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSecondaryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts OrOperator the same way; cframe unchanged means success.
			if (exp.equalp(Symbols.OrOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same assembly as BuildFirstRule: S1, then ParenOperator over Func2 applied to S3, then
		/// S2. The outer operator looked up here is AndOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSecondRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.AndOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}

		/// <summary>
		/// Entry for rule 1. An element matches only if it is a compound whose head is
		/// ConditionalOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChoice(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateChoiceFrom(exp, exp, emptyFrame, env, globals);
		}

		/// <summary>
		/// Same split search as EvaluateSegmentsFrom; the promise resumes through label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChoiceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segment));
			while ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// An empty result makes the loop widen S1 past this element and try the next one.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = EvaluateChoiceRest(exp, cframe, env, globals);
				if ((object) matches != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					object[] state = new object[] { exp, iseg, startFrame, env, globals };
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, state));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return EvaluateChoiceRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the element at exp.car; label 3 then binds S2 to the items after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChoiceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = EvaluateChoiceExpression(exp.car, cframe, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, state));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAllChoice(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindChoiceSegment(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChoiceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// S2 spans from exp to the end of the outer list.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// A null result from wfeCheckExpression means no match; otherwise the element is cast to
		/// Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChoiceExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
			if (exp == null)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return EvaluateChoiceCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
		}

		/// <summary>
		/// Unlike the Or-family path, the head test and the Func2 and S3 bindings happen here in
		/// one step, so no continuation is created. A head other than ConditionalOperator gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChoiceCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A typed expression whose inner expression is ConditionalOperator also counts as a
			// conditional head.
			bool isConditional = exp.car.equalp(Symbols.ConditionalOperator) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator);
			if (! isConditional)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Func2 keeps the head as written, including any typed wrapper.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
			exp = exp.cdr;
			// exp and iseg both point at the operands, so S3 is bound to all of them.
			return BindChoiceEnd(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChoiceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// S3 spans from exp to the end of the compound.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Same assembly as BuildFirstRule, but the outer operator looked up is
		/// PostDecrementOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildThirdRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.PostDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}

		/// <summary>
		/// Entry for rule 0, matching the same ConditionalOperator-headed element shape as
		/// EvaluateChoice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptional(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateOptionalFrom(exp, exp, emptyFrame, env, globals);
		}

		/// <summary>
		/// Same split search; the promise resumes through label 1 from startFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptionalFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segment));
			while ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = EvaluateOptionalRest(exp, cframe, env, globals);
				if ((object) matches != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					object[] state = new object[] { exp, iseg, startFrame, env, globals };
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, state));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so the result is the empty stream.
			return EvaluateOptionalRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the element at exp.car; label 0 then binds S2 to the items after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptionalRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = EvaluateOptionalExpression(exp.car, cframe, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, state));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAllOptional(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindOptionalSegment(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// S2 spans from exp to the end of the outer list.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// A null result from wfeCheckExpression means no match; otherwise the element is cast to
		/// Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptionalExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
			if (exp == null)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return EvaluateOptionalCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
		}

		/// <summary>
		/// Tests for a ConditionalOperator head, then binds Func2 to the head and S3 to the
		/// operands in one step, with no continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptionalCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			bool isConditional = exp.car.equalp(Symbols.ConditionalOperator) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator);
			if (! isConditional)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Func2 keeps the head as written, typed wrapper included.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
			exp = exp.cdr;
			return BindOptionalEnd(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// S3 covers every operand after the head.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Same assembly as BuildFirstRule, but the outer operator looked up is
		/// PostIncrementOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFourthRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.PostIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
	}

}
