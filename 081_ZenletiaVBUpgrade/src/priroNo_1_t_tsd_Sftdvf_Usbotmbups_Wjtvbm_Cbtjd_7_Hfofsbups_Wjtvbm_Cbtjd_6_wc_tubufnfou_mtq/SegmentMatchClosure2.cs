/*
 * Implements a closure that matches its argument list against one of four fixed patterns, chosen
 * by closureid, and evaluates a body in the environment extended with the resulting bindings. Each
 * matcher threads a Frame of Binding objects through a chain of methods and returns either a
 * frame, a lazy stream of frames, or KStream.theEmptyStream as the failure sign, compared by
 * reference. Segment variables are bound to SegmentAtom objects whose end is moved forward in
 * place as the match advances. Choices left open are resumed through call, keyed by integer labels
 * stored in GenericPromise and GenericInternalFunction objects.
 */
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
	/// <summary>
	/// Each instance carries only closureid and the environment passed to the base ClosureAtom;
	/// apply picks the pattern by closureid and call resumes suspended matching by label.
	/// </summary>
	[Serializable]
	public class SegmentMatchClosure2 : ClosureAtom
	{
		/// <summary>
		/// Pattern for closureid 3: the argument list must hold exactly one element, a SeqSymbol
		/// form whose items are then matched by MatchSegmentWithFrame.
		/// </summary>
		public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
		{
			// Every match starts from the empty PairFrame, so no binding from an earlier call
			// leaks into this one.
			Frame frame = (Frame)Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Fails on an empty list and on any list with two or more elements.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchFirstItem(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is a form headed by the given symbol;
		/// the cdr passed on is the form's items without that head.
		/// </summary>
		public Flowable MatchFirstItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqSymbol)) != null)
			{
				return MatchRestSegments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRestSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentWithFrame(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds EwisSymbol to the shortest prefix of exp after which MatchSequenceHead succeeds,
		/// trying longer prefixes lazily. Example: for (x y m) the prefix starts empty and (x y m)
		/// has three items, so it fails; then (y m) fails; then (m) has one item and is tried as a
		/// method form, and if that matches, EwisSymbol covers (x y).
		/// </summary>
		public Flowable MatchSegmentWithFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Kept without the EwisSymbol binding so a retry through label 10 can add a fresh,
			// longer segment instead of stacking a second binding.
			Frame startFrame = cframe;
			Flowable stream = null;
			// The segment runs from iseg up to, not including, exp; it starts empty because start
			// and end are the same cell.
			SegmentAtom iseg_temp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.EwisSymbol, iseg_temp));

			while (exp != Compound.nil)
			{
				// A non-empty result is returned at once, interleaved with a promise that call
				// resumes at label 10 with exp.cdr, so the segment one item longer is tried only
				// when later answers are requested.
				if ((stream = MatchSequenceHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return stream.interleave(new Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { exp, iseg, startFrame, env, globals }));
				}

				// Moving the end changes the SegmentAtom already bound in cframe, so the binding
				// grows without a new frame.
				exp = exp.cdr;
				iseg_temp.setEnd(exp);
			}

			// Last attempt with the whole list in the segment; exp is nil here, so
			// MatchSequenceHead returns the empty stream.
			return MatchSequenceHead(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires exactly one item to remain after the EwisSymbol segment, and that item must be
		/// a MethodMarkerSymbol form.
		/// </summary>
		public Flowable MatchSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchFunctorHead(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MethodMarkerSymbol)) != null)
			{
				return MatchThreeParts(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first three items of the method form to NameSymbol, TypeSymbol and ArgsSymbol
		/// in that order; fewer than three fails. Example: for (N T A att1 imp1 s m1 m2) the items
		/// after A go on to attribute, implements, statement and modifier matching.
		/// </summary>
		public Flowable MatchThreeParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgsSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			// The same list is passed twice: the first copy is walked, the second marks where the
			// attributes segment starts.
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds AttributesSymbol to the longest run of leading items that each match
		/// MatchSingleItem, stopping at the first item that fails; then the rest is matched by
		/// MatchTail.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream = null;
			// Items are matched against itemFrame, which lacks the AttributesSymbol binding, while
			// cframe, which has it, is the frame handed to MatchTail.
			Frame itemFrame = cframe;
			SegmentAtom iseg_temp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.AttributesSymbol, iseg_temp));

			while (exp != Compound.nil)
			{
				if ((stream = MatchSingleItem(exp.car, itemFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;

					// A single answer lets the loop continue with that frame, so bindings made by
					// one item, such as AttSymbol, constrain the next item.
					if (stream.isSingletonStream())
					{
						itemFrame = (Frame)stream.getHead();
					}
					else
					{
						// Several answers for one item: each frame is sent through call label 9,
						// which restarts this method from the next item with that frame and the
						// original segment start.
						return stream.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					// A failing item ends the segment rather than the match, so a list with no
					// attribute items gives an empty AttributesSymbol segment.
					return MatchTail(exp, cframe, env, globals);
				}

				iseg_temp.setEnd(exp);
			}

			return MatchTail(exp, cframe, env, globals);
		}

		public Flowable MatchSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchLeadingFunctor(exp, cframe, env, globals);
		}

		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentBody(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same greedy walk as MatchSegmentSequence, binding ImpsSymbol to the leading run of items
		/// that match MatchDatumItem, then passing the rest to MatchFinalFrame; label 8 resumes it
		/// for items with several answers.
		/// </summary>
		public Flowable MatchSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream = null;
			Frame itemFrame = cframe;
			SegmentAtom iseg_temp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ImpsSymbol, iseg_temp));

			while (exp != Compound.nil)
			{
				if ((stream = MatchDatumItem(exp.car, itemFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;

					if (stream.isSingletonStream())
					{
						itemFrame = (Frame)stream.getHead();
					}
					else
					{
						return stream.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					return MatchFinalFrame(exp, cframe, env, globals);
				}

				iseg_temp.setEnd(exp);
			}

			return MatchFinalFrame(exp, cframe, env, globals);
		}

		public Flowable MatchDatumItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPairFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds StmtSymbol to the next item and the remaining list to ModifiersSymbol; if nothing
		/// is left after the implements items, the whole match fails.
		/// </summary>
		public Flowable MatchFinalFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.StmtSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return BindRemainderSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The segment from exp to nil covers every remaining item, and may be empty; the frame
		/// itself is returned as a one-answer result.
		/// </summary>
		public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.ModifiersSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ImplementsMarkerSymbol)) != null)
			{
				return MatchWhenBound(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// If ImpSymbol is already bound by an earlier item, this item's contents must equal that
		/// segment; otherwise the contents are bound to ImpSymbol.
		/// </summary>
		public Flowable MatchWhenBound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (cframe.getValue(SymbolRegistry.ImpSymbol) != null)
			{
				return MatchBoundSegmentValues(exp, cframe, env, globals);
			}
			else
			{
				return MatchBoundSegmentRest(exp, exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Only an empty remainder succeeds, so the loop advances the end until exp is nil and
		/// ImpSymbol is bound to all of the item's contents; label 7 resumes it with one more item.
		/// </summary>
		public Flowable MatchBoundSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable stream = null;
			SegmentAtom iseg_temp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ImpSymbol, iseg_temp));

			while (exp != Compound.nil)
			{
				if ((stream = SucceedIfEmptyTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return stream.interleave(new Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, iseg, startFrame, env, globals }));
				}

				exp = exp.cdr;
				iseg_temp.setEnd(exp);
			}

			return SucceedIfEmptyTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the bound segment from start to end and compares each element with the item's
		/// contents using equalp. Example: with the segment (a b), contents (a b) succeed, (a)
		/// fails when the contents run out, and (a b c) fails in SucceedIfEmpty because (c) is
		/// left.
		/// </summary>
		public Flowable MatchBoundSegmentValues(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end = null;

			Compound start = null;

			Sexp boundValue = cframe.getBinding(SymbolRegistry.ImpSymbol).firstValue();

			if (boundValue is SegmentAtom)
			{
				SegmentAtom segment = (SegmentAtom)boundValue;
				end = segment.getEnd();
				start = segment.getStart();
			}
			else
			{
				// A non-segment value under ImpSymbol is reported as an exception rather than as a
				// failed match.
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}

			while (start != end)
			{
				if (exp != Compound.nil)
				{
					if (!exp.car.equalp(start.car))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}

				start = start.cdr;
				exp = exp.cdr;
			}

			return SucceedIfEmpty(exp, cframe, env, globals);
		}

		public Flowable SucceedIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable SucceedIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// An attribute item must be an AttributeListMarkerSymbol form; its contents are checked
		/// against or bound to AttSymbol.
		/// </summary>
		public Flowable MatchLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AttributeListMarkerSymbol)) != null)
			{
				return MatchAfterBinding(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first attribute item binds AttSymbol; later ones in the same run must have contents
		/// equal to it, since the frame carries over in MatchSegmentSequence.
		/// </summary>
		public Flowable MatchAfterBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (cframe.getValue(SymbolRegistry.AttSymbol) != null)
			{
				return MatchBoundSegmentPrefix(exp, cframe, env, globals);
			}
			else
			{
				return MatchSegmentBinding(exp, exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Binds AttSymbol to the item's whole contents, reached when exp becomes nil; label 6
		/// resumes the search with one more item.
		/// </summary>
		public Flowable MatchSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable stream = null;
			SegmentAtom iseg_temp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.AttSymbol, iseg_temp));

			while (exp != Compound.nil)
			{
				if ((stream = SucceedIfNil(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return stream.interleave(new Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, iseg, startFrame, env, globals }));
				}

				exp = exp.cdr;
				iseg_temp.setEnd(exp);
			}

			return SucceedIfNil(exp, cframe, env, globals);
		}

		/// <summary>
		/// Same element-by-element equalp check as MatchBoundSegmentValues, but against the
		/// AttSymbol segment, then requiring that the contents are used up.
		/// </summary>
		public Flowable MatchBoundSegmentPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end = null;

			Compound start = null;

			Sexp boundValue = cframe.getBinding(SymbolRegistry.AttSymbol).firstValue();

			if (boundValue is SegmentAtom)
			{
				SegmentAtom segment = (SegmentAtom)boundValue;
				end = segment.getEnd();
				start = segment.getStart();
			}
			else
			{
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}

			while (start != end)
			{
				if (exp != Compound.nil)
				{
					if (!exp.car.equalp(start.car))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}

				start = start.cdr;
				exp = exp.cdr;
			}

			return SucceedIfEndOfInput(exp, cframe, env, globals);
		}

		public Flowable SucceedIfEndOfInput(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable SucceedIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closureid 3: combines the values of AttributesSymbol and StmtSymbol with
		/// crossAppend and crossCons, applies the function bound to GetPropertyMarkerSymbol to
		/// that, and applies the function bound to SegmentSymbol to the result wrapped by
		/// crossCons.
		/// </summary>
		public Flowable RunRootBinding(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.GetPropertyMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.AttributesSymbol).crossAppend(env.lookupVariable(SymbolRegistry.StmtSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Pattern for closureid 2: like EvaluateHead, but the single argument must be the
		/// MethodMarkerSymbol form itself, with no SeqSymbol wrapper or EwisSymbol segment.
		/// </summary>
		public Flowable MatchTopLevel(Compound exp, Environment env, Globals globals)
		{
			Frame frame = (Frame)Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchLeadingPredicate(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchLeadingPredicate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MethodMarkerSymbol)) != null)
			{
				return MatchTwoOfThree(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTwoOfThree(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgsSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return MatchSegmentPair(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Attribute phase of the closureid 2 path; same greedy walk as MatchSegmentSequence, with
		/// label 4 resuming it when an item gives several frames.
		/// </summary>
		public Flowable MatchSegmentPair(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream = null;
			Frame itemFrame = cframe;
			SegmentAtom iseg_temp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.AttributesSymbol, iseg_temp));

			while (exp != Compound.nil)
			{
				if ((stream = MatchItemPair(exp.car, itemFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;

					if (stream.isSingletonStream())
					{
						itemFrame = (Frame)stream.getHead();
					}
					else
					{
						return stream.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					return MatchTailPair(exp, cframe, env, globals);
				}

				iseg_temp.setEnd(exp);
			}

			return MatchTailPair(exp, cframe, env, globals);
		}

		public Flowable MatchItemPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPairHead(exp, cframe, env, globals);
		}

		public Flowable MatchTailPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentPairBody(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Implements phase of the closureid 2 path, binding ImpsSymbol as MatchSegmentBody does;
		/// label 3 resumes it.
		/// </summary>
		public Flowable MatchSegmentPairBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream = null;
			Frame itemFrame = cframe;
			SegmentAtom iseg_temp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ImpsSymbol, iseg_temp));

			while (exp != Compound.nil)
			{
				if ((stream = MatchPairItem(exp.car, itemFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;

					if (stream.isSingletonStream())
					{
						itemFrame = (Frame)stream.getHead();
					}
					else
					{
						return stream.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					return BindSingleTail(exp, cframe, env, globals);
				}

				iseg_temp.setEnd(exp);
			}

			return BindSingleTail(exp, cframe, env, globals);
		}

		public Flowable MatchPairItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPairDatum(exp, cframe, env, globals);
		}

		/// <summary>
		/// Needs at least one item after the implements run to bind StmtSymbol, otherwise the match
		/// fails.
		/// </summary>
		public Flowable BindSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.StmtSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return BindPairRemainder(exp, exp, cframe, env, globals);
		}

		public Flowable BindPairRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.ModifiersSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchPairDatum(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ImplementsMarkerSymbol)) != null)
			{
				return MatchBoundPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same check-or-bind choice on ImpSymbol as MatchWhenBound, for the closureid 2 path.
		/// </summary>
		public Flowable MatchBoundPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (cframe.getValue(SymbolRegistry.ImpSymbol) != null)
			{
				return MatchBoundPairPrefix(exp, cframe, env, globals);
			}
			else
			{
				return MatchPairSegment(exp, exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Binds ImpSymbol to the item's full contents; label 2 resumes the search with one more
		/// item.
		/// </summary>
		public Flowable MatchPairSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable stream = null;
			SegmentAtom iseg_temp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ImpSymbol, iseg_temp));

			while (exp != Compound.nil)
			{
				if ((stream = CheckPairEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return stream.interleave(new Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, iseg, startFrame, env, globals }));
				}

				exp = exp.cdr;
				iseg_temp.setEnd(exp);
			}

			return CheckPairEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when the item's contents equal the ImpSymbol segment element by element
		/// and nothing is left over.
		/// </summary>
		public Flowable MatchBoundPairPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end = null;

			Compound start = null;

			Sexp boundValue = cframe.getBinding(SymbolRegistry.ImpSymbol).firstValue();

			if (boundValue is SegmentAtom)
			{
				SegmentAtom segment = (SegmentAtom)boundValue;
				end = segment.getEnd();
				start = segment.getStart();
			}
			else
			{
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}

			while (start != end)
			{
				if (exp != Compound.nil)
				{
					if (!exp.car.equalp(start.car))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}

				start = start.cdr;
				exp = exp.cdr;
			}

			return SucceedIfPairEmpty(exp, cframe, env, globals);
		}

		public Flowable SucceedIfPairEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckPairEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPairHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AttributeListMarkerSymbol)) != null)
			{
				return MatchPairTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (cframe.getValue(SymbolRegistry.AttSymbol) != null)
			{
				return MatchPairBoundPrefix(exp, cframe, env, globals);
			}
			else
			{
				return MatchPairHeadSegment(exp, exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Binds AttSymbol to the item's full contents on the closureid 2 path; label 1 resumes it.
		/// </summary>
		public Flowable MatchPairHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable stream = null;
			SegmentAtom iseg_temp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.AttSymbol, iseg_temp));

			while (exp != Compound.nil)
			{
				if ((stream = SucceedIfNilTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return stream.interleave(new Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, startFrame, env, globals }));
				}

				exp = exp.cdr;
				iseg_temp.setEnd(exp);
			}

			return SucceedIfNilTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when the item's contents equal the AttSymbol segment exactly, compared
		/// with equalp.
		/// </summary>
		public Flowable MatchPairBoundPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end = null;

			Compound start = null;

			Sexp boundValue = cframe.getBinding(SymbolRegistry.AttSymbol).firstValue();

			if (boundValue is SegmentAtom)
			{
				SegmentAtom segment = (SegmentAtom)boundValue;
				end = segment.getEnd();
				start = segment.getStart();
			}
			else
			{
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}

			while (start != end)
			{
				if (exp != Compound.nil)
				{
					if (!exp.car.equalp(start.car))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}

				start = start.cdr;
				exp = exp.cdr;
			}

			return SucceedIfNilPair(exp, cframe, env, globals);
		}

		public Flowable SucceedIfNilPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable SucceedIfNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closureid 2; builds the same call as RunRootBinding from AttributesSymbol and
		/// StmtSymbol.
		/// </summary>
		public Flowable RunRootPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.GetPropertyMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.AttributesSymbol).crossAppend(env.lookupVariable(SymbolRegistry.StmtSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Pattern for closureid 1: exactly one argument, which must be a SeqSymbol form with no
		/// items; no bindings are made.
		/// </summary>
		public Flowable MatchRootExpression(Compound exp, Environment env, Globals globals)
		{
			Frame frame = (Frame)Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchRootFunctor(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRootFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqSymbol)) != null)
			{
				return SucceedIfNilRoot(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable SucceedIfNilRoot(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closureid 1: applies the SegmentSymbol function to the empty list.
		/// </summary>
		public Flowable RunEmptyRoot(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Pattern for closureid 0: any single argument matches and is bound to AnyOtherCaseSymbol;
		/// zero or several arguments fail.
		/// </summary>
		public Flowable BindSingleRoot(Compound exp, Environment env, Globals globals)
		{
			Frame frame = (Frame)Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.AnyOtherCaseSymbol, exp.car));

				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closureid 0: applies the SegmentSymbol function to a list made from the
		/// AnyOtherCaseSymbol value with crossCons.
		/// </summary>
		public Flowable RunBoundRoot(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.AnyOtherCaseSymbol).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Resumes suspended work by label. Labels 11, 5 and 0 run a body for one answer frame;
		/// labels 10, 7, 6, 2 and 1 retry a segment one item longer; labels 9, 8, 4 and 3 continue
		/// a greedy walk from a frame given in arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;

			switch (label)
			{
				case 11 /* RunRootBinding */:

					// The frame is taken from arg.getHead() and adjoined to the closure's
					// environment; the result is held in the shared InternalFunction.addjoinresult
					// field before use.
					InternalFunction.addjoinresult = (Environment)env.adjoin((Frame)arg.getHead());

					result = RunRootBinding((Environment)InternalFunction.addjoinresult, (Globals)state[0]);

					break;

				case 10 /* MatchSegmentWithFrame */:

					// state[0] is the list position where the last attempt stopped, so its cdr
					// extends the segment by one item; state[2] is the frame saved before the
					// segment binding.
					result = MatchSegmentWithFrame(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

					break;

				case 9 /* MatchSegmentSequence */:

					// Here arg is the frame produced for one answer of the item that had several
					// answers, and state[0] is already the next item.
					result = MatchSegmentSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);

					break;

				case 8 /* MatchSegmentBody */:

					result = MatchSegmentBody((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);

					break;

				case 7 /* MatchBoundSegmentRest */:

					result = MatchBoundSegmentRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

					break;

				case 6 /* MatchSegmentBinding */:

					result = MatchSegmentBinding(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

					break;

				case 5 /* RunRootPair */:

					InternalFunction.addjoinresult = (Environment)env.adjoin((Frame)arg.getHead());

					result = RunRootPair((Environment)InternalFunction.addjoinresult, (Globals)state[0]);

					break;

				case 4 /* MatchSegmentPair */:

					result = MatchSegmentPair((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);

					break;

				case 3 /* MatchSegmentPairBody */:

					result = MatchSegmentPairBody((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);

					break;

				case 2 /* MatchPairSegment */:

					result = MatchPairSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

					break;

				case 1 /* MatchPairHeadSegment */:

					result = MatchPairHeadSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

					break;

				case 0 /* RunEmptyRoot */:

					InternalFunction.addjoinresult = (Environment)env.adjoin((Frame)arg.getHead());

					result = RunEmptyRoot((Environment)InternalFunction.addjoinresult, (Globals)state[0]);

					break;
			}

			return result;
		}

		/// <summary>
		/// Selects which of the four patterns and bodies apply uses: 3, 2, 1 or 0.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is not stored; only the environment and the pattern selector are kept.
		/// </summary>
		public SegmentMatchClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args with the pattern chosen by closureid and runs the body. When exp is
		/// CallXOperatorSymbol, every answer frame is run through call and the results are joined
		/// by flatmap; otherwise only the first frame is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;

			Flowable stream = null;

			switch (closureid)
			{
				case 3 /* EvaluateHead */:

					stream = EvaluateHead(args, env, globals);

					if (stream != KStream.theEmptyStream)
					{
						if (exp != SymbolRegistry.CallXOperatorSymbol)
						{
							// Outside CallXOperatorSymbol mode, alternatives beyond the first
							// frame are never requested, so lazy promises stay unevaluated.
							result = RunRootBinding(env.adjoin((Frame)stream.getHead()), globals);
						}
						else
						{
							// Label 11 receives each answer frame and runs RunRootBinding in the
							// environment extended with it.
							result = stream.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
						}
					}

					break;

				case 2 /* MatchTopLevel */:

					stream = MatchTopLevel(args, env, globals);

					if (stream != KStream.theEmptyStream)
					{
						if (exp != SymbolRegistry.CallXOperatorSymbol)
						{
							result = RunRootPair(env.adjoin((Frame)stream.getHead()), globals);
						}
						else
						{
							result = stream.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
						}
					}

					break;

				case 1 /* MatchRootExpression */:

					stream = MatchRootExpression(args, env, globals);

					if (stream != KStream.theEmptyStream)
					{
						if (exp != SymbolRegistry.CallXOperatorSymbol)
						{
							result = RunEmptyRoot(env.adjoin((Frame)stream.getHead()), globals);
						}
						else
						{
							result = stream.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}

					break;

				case 0 /* BindSingleRoot */:

					stream = BindSingleRoot(args, env, globals);

					if (stream != KStream.theEmptyStream)
					{
						// closureid 0 has no CallXOperatorSymbol branch; its single frame is
						// always used directly.
						result = RunBoundRoot(env.adjoin((Frame)stream.getHead()), globals);
					}

					break;
			}

			// When the pattern fails: CallXOperatorSymbol mode returns the empty stream, a
			// SymbolAtom exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException.
			if (stream == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}

			return result;
		}

		/// <summary>
		/// The copy keeps closureid but binds to the given environment; null is acceptable for
		/// globals because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SegmentMatchClosure2(closureid, env, null);
		}
	}
}
