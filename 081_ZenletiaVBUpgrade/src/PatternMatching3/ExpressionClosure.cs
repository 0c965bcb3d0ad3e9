/*
 * Matches an argument list against one of four fixed patterns and, when it matches, rebuilds the
 * list without the matched property element and applies the value of VbObjectMarker to it. apply
 * picks the pattern by closureid. In every pattern the first argument must be a TypeMarker form
 * holding TextBoxName alone and is bound to Type, and the second argument is bound to Name.
 * Somewhere in the remaining arguments there must be a VbProp form with three arguments of a set
 * shape; the elements before it are bound to S0 and those after it to S1. Each step returns a
 * stream of frames and hands off to the next through flatmap over a GenericInternalFunction or
 * GenericPromise whose integer label call maps back to a method here, so labels and state arrays
 * must stay in step with call. Every position where the property matches is tried, and the frames
 * are combined with interleave.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.PatternMatching3
{
	/// <summary>
	/// A closure atom whose closureid selects one of four match-and-rebuild rules. The four method
	/// groups below follow the same steps and differ in the property name, the expected second
	/// value and the call labels they use: pattern 3 uses labels 15–19, pattern 2 uses 10–14,
	/// pattern 1 uses 5–9 and pattern 0 uses 0–4.
	/// </summary>
	[Serializable()]
	public class ExpressionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry for pattern 3. Starting from the empty PairFrame, it binds Type to the first
		/// argument and checks its form. Then label 18 carries the remaining arguments into
		/// BindHeadThenRest for each frame that check produced. An empty argument list yields the
		/// empty stream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil)
			{
				// Label 18 captures (exp.cdr, env, globals), and call unpacks them as state[0..2]
				// in that order; the frame produced by the head check arrives as arg.
				return EvaluateAtomWithFrame(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Name to the second argument as it stands, without inspecting it. It then starts
		/// the segment search with exp and iseg on the same cell, so S0 begins as an empty segment.
		/// With no second argument there is nothing to bind, and the match fails with the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries every position in the remaining list for the VbProp element. S0 spans from iseg up
		/// to the current cell, and each failed position moves exp on and stretches S0 by one with
		/// setEnd. At the first matching position it returns that match's frames interleaved with a
		/// label 17 promise, which resumes the search one cell further on. Example: rest (a b c)
		/// with only b matching. a fails and S0 grows to (a); b matches with S1 = (c); the promise
		/// later restarts at (c) with a fresh S0 = (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame from before S0 is bound. The promise resumes from it, so the resumed call
			// adds its own S0 to a frame that has none yet.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpresult = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			// Each call builds its own SegmentAtom. setEnd mutates it in place, so sharing it with
			// the resumed search would also change S0 in frames already returned.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom resultPattern = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0, resultPattern));
			while (exp != Compound.nil)
			{
				// Failure is tested by identity with the shared theEmptyStream instance. A
				// different stream means the element at exp matched the property pattern.
				if ((tmpresult = FlatMapRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The promise captures (exp, iseg, tmpframe, env, globals). Call label 17
					// reads them back and moves exp one cell further before searching again.
					return tmpresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 17, exp, iseg, tmpframe, env, globals));
				}

				exp = exp.cdr;
				// S0 in cframe refers to this same object, so stretching it widens the binding
				// without adding a new one to the frame.
				resultPattern.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp);
			}
			// The loop ends only at nil, where FlatMapRest returns the empty stream, so reaching
			// here means no position matched.
			return FlatMapRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tests the element at exp against the VbProp pattern. For the frame that test yields,
		/// label 16 then binds S1 to everything after that element (exp.cdr). An empty list has no
		/// element to test and fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ApplyFunctorRest(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Target of label 16. It passes exp as both list and iseg, so the tail segment starts at
		/// the cell right after the matched element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S1 to the segment from exp to the end of the list, meaning every element after the
		/// matched property; the segment is empty when the property was the last argument. The
		/// extended frame is returned directly as the Flowable result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// A null result from wfeFunctorCheckExpression is taken to mean exp is not a VbProp form.
		/// Otherwise the form's argument list (its cdr) goes to the three-argument check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return CheckThreeArgForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts exactly three arguments: BorderStyleName, then Integer0, then any value, which
		/// is bound to DefaultFlag1. For (BorderStyleName Integer0 v) the frame gains DefaultFlag1
		/// = v and is returned as the result. Lists of two or four elements fail at the length
		/// test, and a wrong first or second element fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThreeArgForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length test comes first, so the two cdr steps below always land on real cells.
			if (!(exp.Length() != 3))
			{
				if (!exp.car.equalp(SexpressionAtomTable.BorderStyleName))
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
				if (!exp.car.equalp(SexpressionAtomTable.Integer0))
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
				// The third argument is bound whatever its value; only the first two are compared.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefaultFlag1, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Type to the first argument before its form is checked. Label 15 then runs the
		/// TypeMarker check on that same argument, with the extended frame as arg. The frame itself
		/// is the Flowable that flatmap chains over.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAtomWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpresult = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, exp));
			tmpresult = cframe;
			return tmpresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, exp, env, globals));
		}

		/// <summary>
		/// Target of label 15. It forwards unchanged to the TypeMarker check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAtomCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckAtomFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Fails unless exp is a TypeMarker form. The form's arguments go to CheckEmptyTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtomFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			{
				return CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when the TypeMarker form has exactly one argument and that argument equals
		/// TextBoxName. On success it returns the frame unchanged, which already holds Type from
		/// the caller. An empty argument list, a second argument or any other value fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The nil test is first in this negated disjunction, so exp.cdr and exp.car are read
			// only from a real cell.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || (!exp.car.equalp(SexpressionAtomTable.TextBoxName))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rebuilds an argument list from the bindings adjoined to env. Type is combined with
		/// crossCons onto Name, which is combined onto S0 appended to S1 and then to nil, and the
		/// value of VbObjectMarker is applied to the result with a null exp. The matched VbProp
		/// element is the one left out: for arguments (t n a p c) with p matching, the nesting
		/// gives t, n, then S0 = (a), then S1 = (c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCombinedStreams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Entry for pattern 2. It follows the same steps as EvaluateSequence: Type is bound and
		/// checked through label 10, then label 13 passes the remaining arguments to
		/// BindHeadOfCompound. It fails with the empty stream on no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil)
			{
				return EvaluateAtomSequence(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 2's Name step. It binds the second argument to Name and starts the segment
		/// search with an empty S0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOfCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return InterleaveSegmentsAlt(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Pattern 2's segment search. Each position is tested with FlatMapSequenceTail. The first
		/// match is interleaved with a label 12 promise that resumes one cell further on from the
		/// frame saved before S0 was bound. A fresh SegmentAtom per call keeps the in-place setEnd
		/// from altering S0 in frames already yielded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpresult = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom resultPattern = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0, resultPattern));
			while (exp != Compound.nil)
			{
				// A stream that is not the shared empty instance marks a match at this position.
				if ((tmpresult = FlatMapSequenceTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tmpresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, exp, iseg, tmpframe, env, globals));
				}

				exp = exp.cdr;
				// Widens S0, through the shared SegmentAtom, to cover the element that just
				// failed.
				resultPattern.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp);
			}
			// exp is nil here, so this yields the empty stream: no position matched.
			return FlatMapSequenceTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tests the element at exp as pattern 2's VbProp form. Label 11 then binds S1 to the cells
		/// after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ApplyFunctorAlt(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Target of label 11. The tail segment starts at exp, the cell after the matched element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S1 to the segment from exp to the end of the list and returns the extended frame
		/// as the single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Requires a VbProp form, judged by a non-null result from wfeFunctorCheckExpression,
		/// before its arguments are checked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return CheckTwoArgForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs exactly three arguments: CausesValidationName, then Globals.TRUE, then any value,
		/// which is bound to DefaultFlag1. Here the second argument must be TRUE where pattern 3
		/// expects Integer0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTwoArgForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Checking the length first makes both cdr steps below safe to take.
			if (!(exp.Length() != 3))
			{
				if (!exp.car.equalp(SexpressionAtomTable.CausesValidationName))
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
				if (!exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
				// The third argument is stored unexamined.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefaultFlag1, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 2's head step. It binds Type to the first argument and chains to label 10 for
		/// the TypeMarker check on that same argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAtomSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpresult = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, exp));
			tmpresult = cframe;
			return tmpresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, exp, env, globals));
		}

		/// <summary>
		/// Target of label 10. It forwards to the TypeMarker check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAtomCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckFunctorDispatch(exp, cframe, env, globals);
		}

		/// <summary>
		/// Fails with the empty stream unless exp is a TypeMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			{
				return ReturnFrameIfNoTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same test as CheckEmptyTail: the form must hold TextBoxName and nothing else. The frame
		/// is then passed through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNoTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || (!exp.car.equalp(SexpressionAtomTable.TextBoxName))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 2's rebuild. It is identical to ApplyCombinedStreams: Type, Name, the S0
		/// elements and the S1 elements are passed to the value of VbObjectMarker, with the matched
		/// property left out.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCombinedFrameStreams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Entry for pattern 1. Type is bound and checked through label 5, and label 8 then passes
		/// the rest of the arguments to BindBranchHead. Empty arguments fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil)
			{
				return EvaluateBranchAtom(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 1's Name step. The second argument becomes Name, and the search begins with an
		/// empty S0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBranchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return InterleaveBranchSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Pattern 1's segment search. It stretches S0 past each failing element. The first match
		/// is interleaved with a label 7 promise that restarts from the next cell, using the saved
		/// pre-S0 frame and a new SegmentAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveBranchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpresult = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom resultPattern = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0, resultPattern));
			while (exp != Compound.nil)
			{
				// A non-empty stream means the element at exp has the EnabledName shape.
				if ((tmpresult = FlatMapBranchTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tmpresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, exp, iseg, tmpframe, env, globals));
				}

				exp = exp.cdr;
				// Mutates the SegmentAtom already bound as S0, so no extra binding is needed.
				resultPattern.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp);
			}
			// Only reached with exp at nil, where FlatMapBranchTail fails.
			return FlatMapBranchTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tests the element at exp as pattern 1's VbProp form. Label 6 binds S1 to the cells after
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapBranchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ApplyBranchFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Target of label 6. exp is already the cell after the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBranchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindBranchSegmentAtom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S1 to the segment from exp to the end of the list and returns the frame as the
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBranchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// A null result from wfeFunctorCheckExpression means the element is not a VbProp form, and
		/// the position fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBranchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return CheckBranchTwoArgForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs exactly three arguments: EnabledName, then Globals.TRUE, then any value bound to
		/// DefaultFlag1. Any other length or value fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBranchTwoArgForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.Length() != 3))
			{
				if (!exp.car.equalp(SexpressionAtomTable.EnabledName))
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
				if (!exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
				// The third argument is bound without checking its value.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefaultFlag1, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 1's head step. It binds Type, then hands the same argument to label 5 for the
		/// TypeMarker check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranchAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpresult = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, exp));
			tmpresult = cframe;
			return tmpresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, exp, env, globals));
		}

		/// <summary>
		/// Target of label 5. It forwards to the TypeMarker check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchBranchSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckBranchFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Rejects anything that is not a TypeMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBranchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			{
				return ReturnBranchFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a single TextBoxName argument and returns the frame as it came.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnBranchFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || (!exp.car.equalp(SexpressionAtomTable.TextBoxName))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 1's rebuild, identical to ApplyCombinedStreams: every argument except the
		/// matched property goes to the value of VbObjectMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBranchFrameStreams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Entry for pattern 0. Type is bound and checked through label 0, then label 3 passes the
		/// rest to BindGuardHead. No arguments gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil)
			{
				return EvaluateGuardAtom(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 0's Name step. It binds the second argument and starts the search with an empty
		/// S0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return InterleaveGuardSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Pattern 0's segment search. The first matching position is interleaved with a label 2
		/// promise that resumes one cell later from the frame saved before S0. Each call's own
		/// SegmentAtom keeps setEnd from reaching frames already returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveGuardSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpresult = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom resultPattern = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0, resultPattern));
			while (exp != Compound.nil)
			{
				// Identity with theEmptyStream is the failure test.
				if ((tmpresult = FlatMapGuardTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tmpresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, exp, iseg, tmpframe, env, globals));
				}

				exp = exp.cdr;
				// Stretches the bound S0 segment in place past the failed element.
				resultPattern.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp);
			}
			// exp is nil here, so the result is the empty stream.
			return FlatMapGuardTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tests the element at exp as pattern 0's VbProp form. Label 1 then binds S1 to the
		/// elements after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapGuardTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ApplyGuardFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Target of label 1. The tail segment begins at exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGuardSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindGuardSegmentAtom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S1 to the segment from exp to the end of the list and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Fails the position unless wfeFunctorCheckExpression accepts the element as a VbProp
		/// form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyGuardFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return CheckGuardTwoArgForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs exactly three arguments: HideSelectionName, then Globals.TRUE, then any value
		/// bound to DefaultFlag1. Any other shape fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGuardTwoArgForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.Length() != 3))
			{
				if (!exp.car.equalp(SexpressionAtomTable.HideSelectionName))
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
				if (!exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
				// The third argument's value is not checked before binding.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefaultFlag1, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 0's head step. It binds Type and passes the same argument to label 0 for the
		/// TypeMarker check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpresult = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, exp));
			tmpresult = cframe;
			return tmpresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp, env, globals));
		}

		/// <summary>
		/// Target of label 0. It forwards to the TypeMarker check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchGuardSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CheckGuardFunctorDispatch(exp, cframe, env, globals);
		}

		/// <summary>
		/// Anything other than a TypeMarker form fails here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGuardFunctorDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			{
				return ReturnGuardFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes the frame through only for a TypeMarker form whose sole argument is TextBoxName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnGuardFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || (!exp.car.equalp(SexpressionAtomTable.TextBoxName))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Pattern 0's rebuild, identical to ApplyCombinedStreams: the argument list minus the
		/// matched property goes to the value of VbObjectMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyGuardFrameStreams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Dispatch target for every GenericInternalFunction and GenericPromise built here. label
		/// picks the method, state holds the values captured at construction in order, and arg is
		/// the frame being mapped. Labels 19, 14, 9 and 4 finish patterns 3, 2, 1 and 0. Promise
		/// labels 17, 12, 7 and 2 resume a segment search at state[0].cdr. An unknown label returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (label)
			{
				case 19: 
					// Adjoins the frame at the head of arg to this closure's env. The result is
					// stored in the static InternalFunction.addjoinresult and read straight back
					// as the environment for the rebuild.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					__result = ApplyCombinedStreams(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					return __result;
				case 18: 
					__result = BindHeadThenRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					return __result;
				case 17: 
					// state[0] is the cell that matched, so its cdr is the next position to try.
					// state[2] is the frame saved before S0 was bound.
					__result = InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					return __result;
				case 16: 
					__result = ExpandSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					return __result;
				case 15: 
					__result = EvaluateAtomCall((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					return __result;
				case 14: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					__result = ApplyCombinedFrameStreams(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					return __result;
				case 13: 
					__result = BindHeadOfCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					return __result;
				case 12: 
					__result = InterleaveSegmentsAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					return __result;
				case 11: 
					__result = ExpandSegmentAlt((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					return __result;
				case 10: 
					__result = DispatchAtomCall((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					return __result;
				case 9: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					__result = ApplyBranchFrameStreams(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					return __result;
				case 8: 
					__result = BindBranchHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					return __result;
				case 7: 
					__result = InterleaveBranchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					return __result;
				case 6: 
					__result = ExpandBranchSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					return __result;
				case 5: 
					__result = DispatchBranchSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					return __result;
				case 4: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					__result = ApplyGuardFrameStreams(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					return __result;
				case 3: 
					__result = BindGuardHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					return __result;
				case 2: 
					__result = InterleaveGuardSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					return __result;
				case 1: 
					__result = ExpandGuardSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					return __result;
				case 0: 
					__result = DispatchGuardSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					return __result;
			}
			return null;
		}

		/// <summary>
		/// Selects the pattern apply runs: 3 is BorderStyleName with Integer0, and 2, 1 and 0 are
		/// CausesValidationName, EnabledName and HideSelectionName with TRUE. No switch case runs
		/// for any other value.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed to the base ClosureAtom. The id is kept for apply and getcopy.
		/// </summary>
		public ExpressionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Runs the pattern chosen by closureid over args. On a match, exp decides how many results
		/// are used. When exp is Callxoperator, every matching frame is mapped through the rebuild
		/// (labels 19, 14, 9, 4); otherwise only the first frame's bindings are adjoined to env and
		/// rebuilt. With no match it yields the empty stream for Callxoperator, returns exp itself
		/// when it is a SymbolAtom, and throws OutOfTheLanguageException for anything else.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpresult = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (this.closureid)
			{
				case 3: 
					tmpresult = EvaluateSequence(args, this.env, globals);
					if (tmpresult != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
						{
							// getHead takes only the first matching frame. Later matches,
							// including those behind the interleave promises, are not used on this
							// path.
							result = ApplyCombinedStreams(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpresult.getHead()), globals);
						}
						else
						{
							// Label 19 captures only globals. The environment comes from this
							// closure's env adjoined with each frame.
							result = tmpresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, globals));
						}
					}
					break;
				case 2: 
					tmpresult = EvaluateHeadSequence(args, this.env, globals);
					if (tmpresult != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
						{
							result = ApplyCombinedFrameStreams(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpresult.getHead()), globals);
						}
						else
						{
							result = tmpresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, globals));
						}
					}
					break;
				case 1: 
					tmpresult = EvaluateBranchSequence(args, this.env, globals);
					if (tmpresult != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
						{
							result = ApplyBranchFrameStreams(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpresult.getHead()), globals);
						}
						else
						{
							result = tmpresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, globals));
						}
					}
					break;
				case 0: 
					tmpresult = EvaluateGuardSequence(args, this.env, globals);
					if (tmpresult != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
						{
							result = ApplyGuardFrameStreams(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpresult.getHead()), globals);
						}
						else
						{
							result = tmpresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, globals));
						}
					}
					break;
			}
			// Shared by all four cases. It runs after the switch, so a failed match in any pattern
			// falls back here.
			if (tmpresult == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A SymbolAtom passed as exp comes back as the result when the arguments do
					// not match.
					result = exp;
				}
				else
				{
					// Any other non-Callxoperator exp with unmatched arguments is rejected with
					// OutOfTheLanguageException.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Copies the closure onto another environment. closureid is kept, so the copy matches the
		/// same pattern. globals is passed as null, and the constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ExpressionClosure(closureid, env, null);
		}
	}
}
