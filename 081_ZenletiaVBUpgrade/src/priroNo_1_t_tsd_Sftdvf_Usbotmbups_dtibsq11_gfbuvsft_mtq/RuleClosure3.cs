/*
 * Implements four rewrite rules in one closure. apply picks a rule by closureid and matches the
 * call's argument list against that rule's pattern, which yields a stream of binding frames; it
 * then builds the rewritten expression from a frame. Each pattern is a chain of small matchers. A
 * matcher returns a Frame as a one-result stream when it succeeds, KStream.theEmptyStream when it
 * fails, or a stream joined with flatmap. Work that must resume later is handed to the runtime as
 * a GenericInternalFunction or GenericPromise carrying a label and a state array, and call routes
 * it back to the right method. Rules 3 and 0 also evaluate a guard before a frame is kept, and the
 * Build...Expansion methods read the bound ParserSymbols names from env.adjoin(frame).
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	/// <summary>
	/// Each instance holds one rule id plus the environment passed to the ClosureAtom base. Every
	/// use of env in apply, call and the guards is that inherited field, not a parameter.
	/// </summary>
	[Serializable]
	public class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry for rule 3, starting from the empty PairFrame. The pattern is: segment S1, an
		/// element with functor FinalKeyword and no arguments, segment S2, then a VariableKeyword
		/// element shaped as described at MatchSexpFunctor, then S4 as the remaining tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchSequenceFrom(exp, exp, newenv, env, globals);
		}
		/// <summary>
		/// Searches split points for the segment S1, which runs from iseg up to but not including
		/// exp. The first split whose following elements match is returned, and later splits are
		/// deferred. Example with args (a (Final) b): S1 starts empty and a fails. exp then moves
		/// to ((Final) b) with S1 = (a), the element matches, and the rest (b) is passed on to the
		/// S2 matcher.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame from before the S1 binding, so a resumed search adds its own S1
			// binding instead of stacking a second one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqres = null;
			// The segment starts empty because iseg and exp are the same cell on the first call.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding is added once, before the loop. Later setEnd calls move the end of this
			// same atom, so the S1 in cframe always reflects the current split.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, seatom));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Tests whether the element at exp can directly follow the current S1.
				if ((seqres = MatchEachElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 15 resumes at exp.cdr with the same iseg, so the next S1 also covers
					// the element just matched. The retry builds a fresh SegmentAtom, so the atom
					// held by frames already returned is not moved again. interleave merges those
					// frames with whatever the promise later yields.
					return seqres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, new object[] {exp, iseg, newenv, env, globals}));
				}
				// On a miss the element at exp joins S1. setEnd extends the segment by one
				// element.
				exp = exp.cdr;
				seatom.setEnd(exp);
			}
			// exp is nil here, and MatchEachElement returns the empty stream for nil, so an S1
			// that swallows the whole list gives no match.
			return MatchEachElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// The head must be a FinalKeyword element with no arguments. Each frame produced then
		/// continues through label 14 into MatchFrameSequence on the remaining elements. An empty
		/// list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSexpAtom(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] {exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Opens the second segment S2 at the element right after the FinalKeyword element, reusing
		/// the frame that already holds S1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrameSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFrameSequenceFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split-point search as MatchSequenceFrom, applied to S2: it tries a VariableKeyword
		/// element after each candidate S2. A success resumes the search through promise label 13
		/// using the frame that was passed in before S2 was bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrameSequenceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqres = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2, seatom));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A non-empty stream means this S2 length works. The loop stops and the other
				// lengths are handled lazily.
				if ((seqres = MatchEachElementFrame(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return seqres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] {exp, iseg, newenv, env, globals}));
				}
				exp = exp.cdr;
				seatom.setEnd(exp);
			}
			// Always the empty stream, because exp is nil at this point.
			return MatchEachElementFrame(exp, cframe, env, globals);
		}
		/// <summary>
		/// The head must satisfy MatchSexpFunctor. Label 12 then hands every remaining element to
		/// MatchFromPair as S4. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachElementFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSexpFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches unconditionally. Whatever follows the VariableKeyword element, including
		/// nothing, becomes S4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFromPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentPair(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// SegmentAtom(exp, nil) spans from exp to the end of the list, so S4 is the whole
		/// remainder. The extended frame is returned as a one-result stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S4, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// The compound must have functor VariableKeyword. Its cdr, which is the argument list, is
		/// passed to MatchEachFunctorArg. A functor mismatch yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//Check the expression functor is the same as rewrite rules
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableKeyword)) != null)
			{
				//process the arguments for the whole pattern
				return MatchEachFunctorArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must be a VarKeyword element. Label 11 then requires exactly one more
		/// argument. A VariableKeyword element with no arguments fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachFunctorArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchFunctorSexp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a one-element list. For example, (x) passes x on, while () and (x y)
		/// both give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSingleSexp(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The single remaining argument of the VariableKeyword element must be a StringKeyword
		/// element, and it must have no arguments of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//Check the expression functor is the same as rewrite rules
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.StringKeyword)) != null)
			{
				//process the arguments for the whole pattern
				return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list confirms the match and returns the frame unchanged. Any argument
		/// makes it fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The VarKeyword element's arguments are matched by MatchEachNamedArg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//Check the expression functor is the same as rewrite rules
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VarKeyword)) != null)
			{
				//process the arguments for the whole pattern
				return MatchEachNamedArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument is bound to VarName whatever its shape. The guard in
		/// ResolveMatchResult must then accept the frame, and label 10 requires exactly one further
		/// argument. An empty list fails before any binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachNamedArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The binding happens before the guard, so the guard runs in an environment that
				// already has VarName.
				return ResolveMatchResult(BindFrameExpression(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The argument after VarName must be the last one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleNamedArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSingleNamedSexp(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// That argument must be an InitValue element, whose own arguments go to MatchTailArg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleNamedSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//Check the expression functor is the same as rewrite rules
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.InitValue)) != null)
			{
				//process the arguments for the whole pattern
				return MatchTailArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// An InitValue element must carry exactly one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchTailSexp(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// That argument must be an InterpolateKeyword element. All of its arguments, possibly
		/// none, become S3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//Check the expression functor is the same as rewrite rules
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.InterpolateKeyword)) != null)
			{
				//process the arguments for the whole pattern
				return MatchTailArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the InterpolateKeyword element's full argument list as S3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same shape as BindSegmentPair: a SegmentAtom from exp to nil, bound here to S3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Keeps a candidate frame only if the guard CheckNotFalse does not produce FALSE. The
		/// guard is evaluated in the closure environment extended by the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty candidate stays empty, and the guard is never evaluated.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnres = null;
				// The cast relies on matchresult being the single Frame returned by
				// BindFrameExpression.
				returnres = CheckNotFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// A guard that yields no values rejects the frame.
				if (returnres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					returnres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// With several guard values, label 9 emits the frame once for every value that
					// is not FALSE. For example, guard values (TRUE FALSE TRUE) give the frame
					// twice.
					if (!returnres.isSingletonStream())
					{
						returnres = returnres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {matchresult}));
					}
					else
					{
						// A single guard value is compared directly with Globals.FALSE. Anything
						// else keeps the frame.
						if (returnres != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							returnres = matchresult;
						}
						else
						{
							returnres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
				}
				return returnres;
			}
		}
		/// <summary>
		/// Inverted guard. It calls the function bound to TargetFrameworkAtLeast with the argument
		/// list (UsingDefaultsTable.Net6Tag). It returns TRUE only when the head of that call's
		/// result is FALSE, and returns FALSE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetcheck = env.lookupVariable(ParserSymbols.TargetFrameworkAtLeast);
			// The argument list is stored in the static UsingDefaultsTable.UsingsCompoundSlot4. It
			// is built on the first call when the slot is null, and every later call and instance
			// reuses it.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound checkargs = UsingDefaultsTable.UsingsCompoundSlot4;
			if (checkargs == null)
			{
				checkargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UsingDefaultsTable.Net6Tag, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UsingDefaultsTable.UsingsCompoundSlot4 = checkargs;
			}
			// Example: if the call's head is TRUE, this returns FALSE and ResolveMatchResult drops
			// the frame. A head of FALSE returns TRUE and keeps the frame.
			return (targetcheck.apply(checkargs, null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
		}
		/// <summary>
		/// Binds the expression to VarName without inspecting it. The extended frame is the
		/// one-result match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, exp));
			return cframe;
		}
		/// <summary>
		/// The element must have functor FinalKeyword. Its arguments are checked by MatchEndOfList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//Check the expression functor is the same as rewrite rules
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.FinalKeyword)) != null)
			{
				//process the arguments for the whole pattern
				return MatchEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only an element with no arguments, returning the frame unchanged as the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds rule 3's output: VariableList applied to S1, then (FinalKeyword), S2, then
		/// (VariableKeyword (VarKeyword VarName (InitValue (ConcatConst S3))) (StringKeyword)),
		/// then S4. Compared with the matched input, the InterpolateKeyword wrapper around S3 is
		/// replaced by ConcatConst. The whole list is handed to VariableList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRuleExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Segment bindings S1, S2, S3 and S4 are spliced in with crossAppend, and single items
			// are added with crossCons. Each keyword symbol is looked up and applied to its
			// argument list, so the output is built by calling those bound functions, not by
			// copying the input.
			return env.lookupVariable(ParserSymbols.VariableList).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.FinalKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(env.lookupVariable(ParserSymbols.VariableKeyword).apply(env.lookupVariable(ParserSymbols.VarKeyword).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.InitValue).apply(env.lookupVariable(ParserSymbols.ConcatConst).apply(env.lookupVariable(ParserSymbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.StringKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S4).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Entry for rule 2, starting from the empty frame. The pattern is: segment R1, an
		/// InterpolateKeyword element whose arguments become R2, and the remaining tail R3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrderedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchOrderedFrom(exp, exp, newenv, env, globals);
		}
		/// <summary>
		/// Split-point search for R1, in the same scheme as MatchSequenceFrom, resuming through
		/// promise label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrderedFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqres = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.R1, seatom));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Tests whether the element at exp is an InterpolateKeyword element that can
				// follow the current R1.
				if ((seqres = MatchOrderedEach(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return seqres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] {exp, iseg, newenv, env, globals}));
				}
				exp = exp.cdr;
				seatom.setEnd(exp);
			}
			// Always empty, because exp is nil here.
			return MatchOrderedEach(exp, cframe, env, globals);
		}
		/// <summary>
		/// After the head matches, label 6 binds everything after it to R3. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrderedEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchOrderedSexp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds all elements after the InterpolateKeyword element as R3, which may be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrderedFromPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindOrderedSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The SegmentAtom from exp to nil takes the entire remainder as R3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOrderedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.R3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// The element must have functor InterpolateKeyword. All of its arguments go to R2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrderedSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//Check the expression functor is the same as rewrite rules
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.InterpolateKeyword)) != null)
			{
				//process the arguments for the whole pattern
				return MatchOrderedTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the element's whole argument list as R2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrderedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindOrderedTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The SegmentAtom from exp to nil spans the element's arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOrderedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.R2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// InterpolateKeyword is applied to R1, R2 and R3 spliced together, which flattens one
		/// nested element. For example, args (a (InterpolateKeyword b c) d) give R1=(a), R2=(b c)
		/// and R3=(d), producing InterpolateKeyword applied to (a b c d).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOrderedExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.InterpolateKeyword).apply(env.lookupVariable(ParserSymbols.R1).crossAppend(env.lookupVariable(ParserSymbols.R2).crossAppend(env.lookupVariable(ParserSymbols.R3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry for rule 1, starting from the empty frame. The pattern is: segment S1, a
		/// QuestionKeyword element whose arguments become Conditional, and the tail S2. This rule
		/// uses its own frame, so it shares the names S1 and S2 with rule 3 but not their values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchAlternativeFrom(exp, exp, newenv, env, globals);
		}
		/// <summary>
		/// Split-point search for S1, in the same scheme as MatchSequenceFrom, resuming through
		/// promise label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqres = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, seatom));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Tests whether the element at exp is a QuestionKeyword element that can follow
				// the current S1.
				if ((seqres = MatchAlternativeEach(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return seqres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] {exp, iseg, newenv, env, globals}));
				}
				exp = exp.cdr;
				seatom.setEnd(exp);
			}
			// Always empty, because exp is nil here.
			return MatchAlternativeEach(exp, cframe, env, globals);
		}
		/// <summary>
		/// After the head matches, label 3 binds the remaining elements to S2. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchAlternativeSexp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds everything after the QuestionKeyword element as S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFromPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindAlternativeSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The SegmentAtom from exp to nil takes the whole remainder, possibly empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// The element must have functor QuestionKeyword. All of its arguments go to Conditional.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//Check the expression functor is the same as rewrite rules
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.QuestionKeyword)) != null)
			{
				//process the arguments for the whole pattern
				return MatchAlternativeTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the element's argument list as Conditional.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindAlternativeTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The SegmentAtom from exp to nil spans every argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Conditional, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Wraps the matched element in Paren. For example, args (a (QuestionKeyword c) b) give
		/// InterpolateKeyword applied to (a (Paren (QuestionKeyword c)) b). The element is rebuilt
		/// by applying QuestionKeyword to Conditional.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAlternativeExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.InterpolateKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.Paren).apply(env.lookupVariable(ParserSymbols.QuestionKeyword).apply(env.lookupVariable(ParserSymbols.Conditional).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry for rule 0, which has no segment search. The first argument is bound to FirstItem
		/// and must pass the guard in ResolveRepeatResult. Label 1 then binds the rest to Rest. An
		/// empty argument list yields the empty stream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeat(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ResolveRepeatResult(BindRepeatSexp(exp.car, newenv, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds every argument after the first as Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRepeatSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The SegmentAtom from exp to nil takes the full remainder, possibly empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRepeatSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Same filtering as ResolveMatchResult, using the guard RepeatEmptyCheck and label 0 for
		/// multi-valued guard results. The frame is kept only when the guard is not FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRepeatResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnres = null;
				// The guard is evaluated in the closure environment extended by the frame holding
				// FirstItem.
				returnres = RepeatEmptyCheck(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if (returnres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					returnres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Label 0 emits the frame once for every guard value that is not FALSE.
					if (!returnres.isSingletonStream())
					{
						returnres = returnres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {matchresult}));
					}
					else
					{
						if (returnres != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							returnres = matchresult;
						}
						else
						{
							returnres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
				}
				return returnres;
			}
		}
		/// <summary>
		/// Calls the function bound to CanInterpolateStrings with no arguments. Its value decides
		/// whether rule 0 applies.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RepeatEmptyCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.CanInterpolateStrings).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Binds the first argument to FirstItem without inspecting it. The extended frame is the
		/// one-result match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRepeatSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.FirstItem, exp));
			return cframe;
		}
		/// <summary>
		/// Rebuilds the same argument sequence under InterpolateKeyword. For example, args (x y z)
		/// give FirstItem=x and Rest=(y z), producing InterpolateKeyword applied to (x y z).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRepeatExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.InterpolateKeyword).apply(env.lookupVariable(ParserSymbols.FirstItem).crossCons(env.lookupVariable(ParserSymbols.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Dispatches the continuations created in this class. Each label fixes the layout of state
		/// and the meaning of arg: promise labels ignore arg, frame labels take arg as the current
		/// Frame, and filter labels take arg as one guard value. A new continuation must get a
		/// label that is not already used here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnres = null;
			switch (label)
			{
			// Labels 16, 8, 5 and 2 serve apply's streaming mode: the head of arg is a match
			// frame, and state[0] is globals. The adjoined environment is written to the static
			// InternalFunction.addjoinresult and then passed to the builder.
			case 16://BuildRuleExpansion
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				returnres = BuildRuleExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			// Promise labels 15, 13, 7 and 4 hold the position where the last element matched.
			// Taking cdr moves one step past it, with the original segment start and the frame
			// from before the segment binding.
			case 15://MatchSequenceFrom
				returnres = MatchSequenceFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			// Labels 14, 12, 11, 10, 6, 3 and 1 receive the frame from the previous matcher as
			// arg. state holds the remaining list, env and globals.
			case 14://MatchFrameSequence
				returnres = MatchFrameSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 13://MatchFrameSequenceFrom
				returnres = MatchFrameSequenceFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			case 12://MatchFromPair
				returnres = MatchFromPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 11://MatchSingleArg
				returnres = MatchSingleArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 10://MatchSingleNamedArg
				returnres = MatchSingleNamedArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Labels 9 and 0 receive one guard value. Any value other than FALSE yields the
			// candidate frame saved in state[0].
			case 9://ResolveMatchResult
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					returnres = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 8://BuildOrderedExpansion
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				returnres = BuildOrderedExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 7://MatchOrderedFrom
				returnres = MatchOrderedFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			case 6://MatchOrderedFromPair
				returnres = MatchOrderedFromPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 5://BuildAlternativeExpansion
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				returnres = BuildAlternativeExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 4://MatchAlternativeFrom
				returnres = MatchAlternativeFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			case 3://MatchAlternativeFromPair
				returnres = MatchAlternativeFromPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 2://BuildRepeatExpansion
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				returnres = BuildRepeatExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 1://MatchRepeatFrom
				returnres = MatchRepeatFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 0://ResolveRepeatResult
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					returnres = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			return returnres;
		}
		/// <summary>
		/// Selects the rule that apply runs: 3, 2, 1 or 0. getcopy carries it into copies.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only the id and the base environment are kept on the instance.
		/// </summary>
		public RuleClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// args is the call's argument list. exp works as a mode: when it equals
		/// ParserSymbols.CallXOperator, every match is expanded as a stream and a failed match
		/// gives the empty stream. Otherwise only the first frame is expanded, and a failed match
		/// returns exp if it is a SymbolAtom or throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnres = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqres = null;
			switch (closureid)
			{
			case 3:
				seqres = MatchFirstSequence(args, env, globals);
				if (seqres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != ParserSymbols.CallXOperator)
					{
						// Only the head frame of the match stream is used, so later split points
						// are never expanded in this mode.
						returnres = BuildRuleExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) seqres.getHead()), globals);
					}
					else
					{
						// Each frame is expanded lazily through label 16, so every way the
						// arguments can match produces its own output.
						returnres = seqres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] {globals}));
					}
				}
				break;
			case 2:
				seqres = MatchOrderedSequence(args, env, globals);
				if (seqres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != ParserSymbols.CallXOperator)
					{
						returnres = BuildOrderedExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) seqres.getHead()), globals);
					}
					else
					{
						returnres = seqres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {globals}));
					}
				}
				break;
			case 1:
				seqres = MatchAlternative(args, env, globals);
				if (seqres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != ParserSymbols.CallXOperator)
					{
						returnres = BuildAlternativeExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) seqres.getHead()), globals);
					}
					else
					{
						returnres = seqres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {globals}));
					}
				}
				break;
			case 0:
				seqres = MatchRepeat(args, env, globals);
				if (seqres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != ParserSymbols.CallXOperator)
					{
						returnres = BuildRepeatExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) seqres.getHead()), globals);
					}
					else
					{
						returnres = seqres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {globals}));
					}
				}
				break;
			}
			// Reached for all four rules when their matcher found nothing.
			if (seqres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					returnres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// In the non-streaming mode, a symbol passed as exp is returned unchanged. Any
					// other expression is rejected with OutOfTheLanguageException.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						returnres = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return returnres;
		}

		/// <summary>
		/// The copy has the same rule id and is bound to the given environment. The globals
		/// argument passed is null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure3(closureid, env, null);
		}
	}
}
