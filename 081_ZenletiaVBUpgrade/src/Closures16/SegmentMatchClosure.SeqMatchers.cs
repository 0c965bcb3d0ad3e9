/*
 * Matches s-expression trees against one fixed pattern. Each matcher takes a frame of bindings and
 * returns a Flowable: the frame itself on success, KStream.theEmptyStream on failure, or a longer
 * stream when there are alternatives. Failure is tested by reference against theEmptyStream, so a
 * matcher that fails must return that instance. MatchControlAndSeq and MatchSegment32 both bind
 * the control value as CurrControl and then require a Seq body. The outer path then checks an
 * AssignOp, ValInArray, DotKey and IdKey chain, while the inner path has MatchSplit search the
 * body for a split point. Once part of a match is done, flatmap or interleave hands the rest to a
 * numbered continuation run back on this object.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures16 {
	public partial class SegmentMatchClosure : ClosureAtom {
		/// <summary>
		/// Expects exactly two items: the first is bound as CurrControl, which MatchDotArgs later
		/// compares against, and the second must be a Seq form. For example, (c (Seq ...)) goes on
		/// to MatchSeq, while (), (c) or (c s extra) give the empty stream.
		/// </summary>
		public Flowable MatchControlAndSeq (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding (new Binding (RuleSymbols.CurrControl, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
			// Passes only when exactly one item is left after the control value.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchSeq (exp.car, cframe, env, globals);
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchSeq (Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression gives null when exp is not headed by the wanted functor;
			// otherwise the cdr of the result holds the form's arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) RuleSymbols.Seq)) != null) {
				return MatchSeqArgs (((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		/// <summary>
		/// Needs at least one statement, so an empty Seq fails; only the first statement is matched
		/// here.
		/// </summary>
		public Flowable MatchSeqArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				var car = MatchAssignStat (exp.car, cframe, env, globals);
				var that = this;
				// The code 17 picks which continuation the delayed call runs on this object. args
				// carry the remaining statements, env and globals but no frame, so the
				// continuation works on each frame in car's stream.
				int fp = 17;
				object[] args = new object [3] {
					exp.cdr,
					env,
					globals
				};
				return car.flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) that, fp, args));
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchTailSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindTailSegment (exp, exp, cframe, env, globals);
		}

		public Flowable BindTailSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Binds S1 to a segment running from the start of exp to nil, and returns that frame
			// as a one-result stream.
			return cframe = cframe.addBinding (new Binding (RuleSymbols.S1, (Flowable) new SegmentAtom (exp, (Compound) Compound.nil)));
		}

		public Flowable MatchAssignStat (Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable result = null;
			result = MatchAssign (exp, cframe, env, globals);
			var car = result;
			var that = this;
			// The statement exp itself, not its arguments, goes into args, so continuation 16
			// still sees the whole AssignOp form.
			int fp = 16;
			object[] args = new object [3] {
				exp,
				env,
				globals
			};
			return car.flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) that, fp, args));
		}

		public Flowable BindSortStat (Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Records the statement under SortStat and always succeeds with that one frame.
			cframe = cframe.addBinding (new Binding (RuleSymbols.SortStat, (Flowable) exp));
			return cframe;
		}

		public Flowable MatchAssign (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) RuleSymbols.AssignOp)) != null) {
				return MatchAssignArgs2 (((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchAssignArgs2 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				// The first AssignOp argument must be a ValInArray form; the remaining arguments
				// go to continuation 15.
				var car = MatchValInArray (exp.car, cframe, env, globals);
				var that = this;
				int fp = 15;
				object[] args = new object [3] {
					exp.cdr,
					env,
					globals
				};
				return car.flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) that, fp, args));
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchOneLeft (Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds when exactly one item is left, without looking at it: (x) gives cframe,
			// while () and (x y) give the empty stream.
			if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil)) {
				return cframe;
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchValInArray (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) RuleSymbols.ValInArray)) != null) {
				return MatchValInArrayArgs (((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchValInArrayArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				// The first ValInArray argument must be a DotKey form; the rest go to continuation
				// 14.
				var car = MatchDot (exp.car, cframe, env, globals);
				var that = this;
				int fp = 14;
				object[] args = new object [3] {
					exp.cdr,
					env,
					globals
				};
				return car.flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) that, fp, args));
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchAnySegment (Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchEachElement (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks every element and carries the running frame forward while each element gives a
		/// single frame. Once an element gives several frames, the rest of the walk goes to
		/// continuation 13 through flatmap over those frames, with exp already moved past that
		/// element.
		/// </summary>
		public Flowable MatchEachElement (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable value = null;
			Frame frame = cframe;
			while (!(exp == Compound.nil)) {
				// MatchAnyElement2 always returns a frame, so with this element matcher the else
				// branch is not reached.
				if ((value = MatchAnyElement2 (exp.car, frame, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					if (value.isSingletonStream ()) {
						frame = (Frame) value.getHead ();
					}
					else {
						var list = value;
						var that = this;
						int fp = 13;
						object[] args = new object [4] {
							exp,
							iseg,
							env,
							globals
						};
						return list.flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) that, fp, args));
					}
				}
				else {
					return MatchEnd2 (exp, cframe, env, globals);
				}
			}

			// The loop only ends with exp at nil, so MatchEnd2 succeeds here with cframe.
			return MatchEnd2 (exp, cframe, env, globals);
		}

		public Flowable MatchAnyElement2 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Accepts any element and adds no bindings.
			return cframe;
		}

		public Flowable MatchEnd2 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchDot (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) RuleSymbols.DotKey)) != null) {
				return MatchDotArgs (((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchDotArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
			// Precondition: CurrControl must already be bound in cframe, as MatchControlAndSeq and
			// MatchSegmentItems do. The first DotKey argument must be equalp to that bound value.
			// For example, with CurrControl bound to c, (DotKey c (IdKey ...)) goes on to the id
			// check, while (DotKey d ...) fails.
			if (!(exp == Compound.nil || !cframe.getBinding (RuleSymbols.CurrControl).firstValue ().equalp (exp.car))) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			// Exactly one argument must follow the control value, and it must be an IdKey form.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchId (exp.car, cframe, env, globals);
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchId (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) RuleSymbols.IdKey)) != null) {
				return MatchIdArgs (((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchIdArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds only for exactly one argument that is equalp to CompoundCache.IdName; no
			// binding is added.
			if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil || !exp.car.equalp ((Sexp) CompoundCache.IdName))) {
				return cframe;
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchSegment32 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Only a SegmentAtom can match. Its items are checked in the same shape as
			// MatchControlAndSeq, but the Seq body goes to MatchSplit.
			if (exp is SegmentAtom) {
				return MatchSegmentItems (((SegmentAtom) exp).segmentValue (), cframe, env, globals);
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchSegmentItems (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding (new Binding (RuleSymbols.CurrControl, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
			// Exactly one item may follow the control value, and it must be a Seq form.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchInnerSeq (exp.car, cframe, env, globals);
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchInnerSeq (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) RuleSymbols.Seq)) != null) {
				return MatchInnerSeqArgs (((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchInnerSeqArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSplit (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries each position of the Seq body as a split point, starting from the first. seg
		/// begins as the empty prefix from iseg to exp and is passed into the S0 binding before the
		/// loop. After each failed try, setEnd moves its end to the next position. For example, in
		/// body (a b c) the try at a has an empty prefix, and the try at b has prefix (a).
		/// </summary>
		public Flowable MatchSplit (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			Flowable res = null;
			SegmentAtom seg = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (RuleSymbols.S0, (Flowable) seg));
			while (!(exp == Compound.nil)) {
				// At the first position that matches, its results are interleaved with a lazy
				// promise, code 12. The promise carries this position and frame, which is the
				// frame as it was before S0 was added. Interleaving lets results from both sides
				// appear, instead of exhausting one side first.
				if ((res = MatchSplitAt (exp, cframe, env, globals)) != KStream.theEmptyStream) {
					var o = res;
					var that = this;
					int fp = 12;
					object[] args = new object [5] {
						exp,
						iseg,
						frame,
						env,
						globals
					};
					return o.interleave ((Forzable) new GenericPromise ((DelayedCallInterface) that, fp, args));
				}
				exp = exp.cdr;
				seg.setEnd (exp);
			}

			// Here exp is nil, so MatchSplitAt returns the empty stream because no split point
			// matched.
			return MatchSplitAt (exp, cframe, env, globals);
		}

		public Flowable MatchSplitAt (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				// The element at the split point must not match MatchByType. Only the emptiness of
				// that result is tested, and any bindings it holds are dropped.
				if (MatchByType (exp.car, cframe, env, globals) != KStream.theEmptyStream) {
					return KStream.theEmptyStream;
				}
				// The split element is bound as Prev, and the element after it must be an AssignOp
				// statement. A split therefore needs at least two elements from this position; for
				// example, (x) fails.
				cframe = cframe.addBinding (new Binding (RuleSymbols.Prev, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil)) {
				var list = MatchRestAssignStat (exp.car, cframe, env, globals);
				var that = this;
				// Continuation 11 receives whatever follows that statement.
				int fp = 11;
				object[] args = new object [3] {
					exp.cdr,
					env,
					globals
				};
				return list.flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) that, fp, args));
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}

		public Flowable MatchRestSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindRestSegment2 (exp, exp, cframe, env, globals);
		}

		public Flowable BindRestSegment2 (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Binds S1 to a segment running from the start of exp to nil, and returns that frame
			// as a one-result stream.
			return cframe = cframe.addBinding (new Binding (RuleSymbols.S1, (Flowable) new SegmentAtom (exp, (Compound) Compound.nil)));
		}

		public Flowable MatchRestAssignStat (Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable result = null;
			// Same shape as MatchAssignStat, but using MatchRestAssign and continuation code 10.
			result = MatchRestAssign (exp, cframe, env, globals);
			var car = result;
			var that = this;
			int fp = 10;
			object[] args = new object [3] {
				exp,
				env,
				globals
			};
			return car.flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) that, fp, args));
		}

		public Flowable BindRestSortStat (Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding (new Binding (RuleSymbols.SortStat, (Flowable) exp));
			return cframe;
		}

		public Flowable MatchRestAssign (Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The AssignOp arguments go to MatchRest.
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) RuleSymbols.AssignOp)) != null) {
				return MatchRest (((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				{
					return KStream.theEmptyStream;
				}
			}
		}
	}
}
