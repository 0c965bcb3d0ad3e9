/*
 * Pattern matchers for a rule system over s-expressions: each method takes an expression and a
 * binding frame, and returns either a stream of extended frames or KStream.theEmptyStream for no
 * match. Form matchers first check the functor marker, then match the argument list. Segment
 * matchers bind a growing prefix of the list as a SegmentAtom and try an element matcher at each
 * split point, interleaving found solutions with a GenericPromise. Goto records its target in
 * XSymbol and Label later requires an equalp name, so the goto must be matched first in the same
 * frame. InitDeclPatterns stores the SetDecl and LetDecl templates in the environment; the S9–S12
 * slots of LetDecl are the symbols these matchers bind.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Closures25
{
	public partial class CompiledClosure : ClosureAtom
	{

		public virtual  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabel3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// A null result means exp is not a form headed by LabelMarker; otherwise the form is
			// kept and its cdr is the argument list.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.LabelMarker)) != null)
			{
				return MatchLabelArgs2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public virtual Flowable MatchLabelArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// Succeeds only for exactly one argument that is equalp to the first value bound to
			// XSymbol: after a goto bound XSymbol to L1, (label L1) matches, while (label L2) and
			// (label L1 L1) fail. XSymbol must already be bound in cframe.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(SymbolRegistry.XSymbol).firstValue().equalp(exp.car)))
			{
				// The unchanged frame itself stands as the single solution.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public virtual  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoto3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.GotoMarker)) != null)
			{
				return MatchGotoArgs2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public virtual Flowable MatchGotoArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// Exactly one argument is required: an empty list or a non-nil cdr, meaning two or
			// more arguments, fails.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				// The jump target is recorded in XSymbol so that a later MatchLabelArgs2 can demand
				// that the label has the same name.
				cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public virtual Flowable InitDeclPatterns(Environment env, Globals globals)
		{
			// The SetDecl template is PropLet over S5's elements followed by one Seq form, whose
			// arguments are S6, a Goto to StringAppend of XSymbol and Renamed1Suffix, S7, a Label
			// with that same appended name, and S8. forceAllSolutions runs this setVariable stream
			// to completion because its result is not returned.
			env.setVariable(SymbolRegistry.SetDecl, env.lookupVariable(SymbolRegistry.PropLetMarker).apply(env.lookupVariable(SymbolRegistry.S5).crossAppend(env.lookupVariable(SymbolRegistry.SeqMarker).apply(env.lookupVariable(SymbolRegistry.S6).crossAppend(env.lookupVariable(SymbolRegistry.GotoMarker).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(((Sexp) InteropAtoms.Renamed1Suffix).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.S7).crossAppend(env.lookupVariable(SymbolRegistry.LabelMarker).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(((Sexp) InteropAtoms.Renamed1Suffix).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.S8).crossAppend((Flowable) Compound.nil))))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			// LetDecl has the same shape, built from S9–S12 and Renamed2Suffix; its setVariable
			// result is returned instead of being forced here.
			return env.setVariable(SymbolRegistry.LetDecl, env.lookupVariable(SymbolRegistry.PropLetMarker).apply(env.lookupVariable(SymbolRegistry.S9).crossAppend(env.lookupVariable(SymbolRegistry.SeqMarker).apply(env.lookupVariable(SymbolRegistry.S10).crossAppend(env.lookupVariable(SymbolRegistry.GotoMarker).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(((Sexp) InteropAtoms.Renamed2Suffix).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.S11).crossAppend(env.lookupVariable(SymbolRegistry.LabelMarker).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(((Sexp) InteropAtoms.Renamed2Suffix).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.S12).crossAppend((Flowable) Compound.nil))))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
		}

		public virtual  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProperty2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PropertyMarker)) != null)
			{
				return MatchPropertyArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public virtual Flowable MatchPropertyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			return MatchPropertySegment(exp, exp, cframe, env, globals);
		}
		public virtual Flowable MatchPropertySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;

			Flowable r = null;

			// The segment starts empty, running from iseg up to exp. setEnd grows it by one
			// element per pass, and because this same object is bound under S0, the frame sees its
			// current extent.
			SegmentAtom iseg2 = new SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(new Binding(SymbolRegistry.S0, (Flowable) iseg2));

			while (exp != Compound.nil)
			{

				if ((object)(r = MatchPropertyItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// At the first split point that yields solutions, those solutions are returned
					// interleaved with a GenericPromise (tag 18). The promise is given the current
					// position, the segment start and the frame from before the S0 binding.
					return r.interleave(new GenericPromise(this, 18, exp, iseg, frame, env, globals));
				}

				exp = exp.cdr;

				iseg2.setEnd(exp);

			}

			// Reached only when no split point matched; exp is nil here, so MatchPropertyItem
			// returns the empty stream.
			return MatchPropertyItem(exp, cframe, env, globals);

		}
		public virtual Flowable MatchPropertyItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp != Compound.nil)
			{
				// The head element is matched first, then each resulting frame is flatmapped
				// through GenericInternalFunction tag 17 with the rest of the list.
				return MatchPropertyItemHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, exp.cdr, env, globals));

			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public virtual Flowable MatchNextItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp != Compound.nil)
			{
				// Same scheme as MatchPropertyItem, with the head matched by MatchNextItemHead and
				// the continuation tagged 16.
				return MatchNextItemHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, exp.cdr, env, globals));

			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public virtual Flowable MatchPropLetItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp != Compound.nil)
			{
				// The head must be a PropLet form; the frames it yields continue through tag 15
				// with the remaining elements.
				return MatchPropLet(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));

			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public virtual Flowable MatchRestArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		public virtual Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			// Binds S13 to everything from exp to the end of the list, giving exactly one solution
			// frame.
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.S13, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		public virtual  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropLet(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PropLetMarker)) != null)
			{
				return MatchPropLetArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public virtual Flowable MatchPropLetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			return MatchPropLetSegment(exp, exp, cframe, env, globals);
		}
		public virtual Flowable MatchPropLetSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;

			Flowable r = null;

			SegmentAtom iseg2 = new SegmentAtom(iseg, exp);

			// S9 collects the elements before the final Seq form, the S9 slot of the LetDecl
			// template.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S9, (Flowable) iseg2));

			while (exp != Compound.nil)
			{

				// For arguments (a b (seq ...)): S9=() leaves three elements and fails, S9=(a)
				// leaves two and fails, and S9=(a b) leaves one, which is passed to MatchSeq2.
				if ((object)(r = MatchPropLetLast(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return r.interleave(new GenericPromise(this, 14, exp, iseg, frame, env, globals));
				}

				exp = exp.cdr;

				iseg2.setEnd(exp);

			}

			return MatchPropLetLast(exp, cframe, env, globals);

		}
		public virtual Flowable MatchPropLetLast(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// Exactly one element must remain, and MatchSeq2 then requires it to be a Seq form.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchSeq2(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public virtual  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeq2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// A null result means the element is not a Seq form.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqMarker)) != null)
			{
				return MatchSeqArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		public virtual Flowable MatchSeqArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			return MatchSeqSegment(exp, exp, cframe, env, globals);
		}
		public virtual Flowable MatchSeqSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;

			Flowable r = null;

			SegmentAtom iseg2 = new SegmentAtom(iseg, exp);

			// S10 collects the Seq arguments before the element that MatchGotoItem accepts, the
			// S10 slot of LetDecl.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S10, (Flowable) iseg2));

			while (exp != Compound.nil)
			{

				if ((object)(r = MatchSeqItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// As in the other segment loops, the GenericPromise (tag 13) gets the frame
					// from before the S10 binding.
					return r.interleave(new GenericPromise(this, 13, exp, iseg, frame, env, globals));
				}

				exp = exp.cdr;

				iseg2.setEnd(exp);

			}

			return MatchSeqItem(exp, cframe, env, globals);

		}
		public virtual Flowable MatchSeqItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp != Compound.nil)
			{
				// The item at the split point must satisfy MatchGotoItem; the frames it yields
				// continue through tag 12 with the elements after it.
				return MatchGotoItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, exp.cdr, env, globals));

			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public virtual Flowable MatchAfterGotoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			return MatchAfterGotoSegment(exp, exp, cframe, env, globals);

		}
		public virtual Flowable MatchAfterGotoSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;

			Flowable r = null;

			SegmentAtom iseg2 = new SegmentAtom(iseg, exp);

			// S11 collects the elements between the goto and the element that MatchLabelItem
			// accepts, the S11 slot of LetDecl.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S11, (Flowable) iseg2));

			while (exp != Compound.nil)
			{

				if ((object)(r = MatchAfterGotoItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return r.interleave(new GenericPromise(this, 11, exp, iseg, frame, env, globals));
				}

				exp = exp.cdr;

				iseg2.setEnd(exp);

			}

			return MatchAfterGotoItem(exp, cframe, env, globals);

		}

		public virtual Flowable MatchAfterGotoItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp != Compound.nil)
			{
				// Label matching relies on XSymbol, so it works only on frames that already carry
				// the goto's binding.
				return MatchLabelItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));

			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public virtual Flowable MatchTailArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			return BindTailSegment2(exp, exp, cframe, env, globals);

		}
		public virtual Flowable BindTailSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			// Binds S12 to all remaining elements from exp, the tail slot of LetDecl, as a single
			// solution.
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.S12, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
	}
}
