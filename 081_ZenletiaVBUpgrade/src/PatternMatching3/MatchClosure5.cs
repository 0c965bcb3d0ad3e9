/*
 * Rewrites a call's argument list by pattern matching. apply picks one of four matchers by
 * closureid and runs it from an empty frame over args; the result is a stream of frames binding
 * pattern variables such as Name, Props1 or Objs, or KStream.theEmptyStream when nothing matches.
 * Each matcher is a chain of small methods, one per pattern level, joined by flatmap with
 * GenericInternalFunction or by interleave with GenericPromise. Each link carries an integer label
 * and a state array that call switches on to resume the chain, so the casts in call must follow
 * the order of the constructor arguments. Segment variables are found shortest span first, with
 * longer spans deferred. On a match, one of four expanders looks up the bound variables in the
 * closure environment adjoined with a frame and builds the rewritten form.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.PatternMatching3 {
	/// <summary>
	/// Every match method returns a Flowable: a Frame when it succeeds with one set of bindings,
	/// KStream.theEmptyStream on failure, or a longer stream when alternatives or segments yield
	/// several frames. Callers test for failure by reference comparison with theEmptyStream, so a
	/// failing step has to return that exact object; any other empty value would be taken for a
	/// match.
	/// </summary>
	[System.Serializable]
	public class MatchClosure5 : ClosureAtom {
		/// <summary>
		/// Matcher for closureid 3. The first argument must be a TypeDotMarker form whose two
		/// arguments are an IdMarker form of MSDataGridLibName and an IdMarker form of
		/// DataGridName. Each frame from that check reaches MatchSegmentStart with the remaining
		/// arguments through label 36. An empty args list fails at once.
		/// </summary>
		public Flowable MatchConcatenation(Compound exp, Environment env, Globals globals) {
			// Starting from the empty PairFrame means every binding in the result comes from this
			// args list alone.
			Frame accf = PairFrame.nil;
			if (exp !=  Compound.nil ) {
				return this.MatchFunctorLeading(exp.car, accf, env, globals).flatmap(new GenericInternalFunction(this,36,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The Props1 span starts at the first remaining argument, so iseg and exp are the same
		/// list and the first candidate span is empty.
		/// </summary>
		public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchSegmentGreedy(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Props1 to a SegmentAtom running from iseg up to, but not including, exp, and tries
		/// MatchRemainingSequence on what follows, shortest span first. Example: for remaining (a R
		/// b) where only R passes, Props1 = () against (a R b) fails because a is not a RubyObject
		/// form, then Props1 = (a) against (R b) succeeds and label 34 binds Props2 = (b). The
		/// first span that yields frames is returned interleaved with a promise under label 35,
		/// which restarts one element further on.
		/// </summary>
		public Flowable MatchSegmentGreedy(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// accf is the frame without Props1, so the deferred retry under label 35 adds a fresh
			// Props1 binding instead of a second one on top of this one.
			Frame accf = cframe;
			Flowable flow = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props1, seg));
			for (; exp !=  Compound.nil ; ) {
				if ((flow = this.MatchRemainingSequence(exp, cframe, env, globals)) !=  KStream.theEmptyStream ) {
					return flow.interleave(new GenericPromise(this,35,exp, iseg, accf, env, globals));
				}
				exp = exp.cdr;
				// Moves the end of the Props1 span past the element that was just skipped, so the
				// span grows by one before the next try.
				seg.setEnd(exp);
			}
			// exp is nil here, and MatchRemainingSequence fails on nil, so Props1 can never cover
			// all of the remaining arguments: one element must follow it.
			return 
				this.MatchRemainingSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element right after the Props1 span must pass MatchFunctorTail, and label 34 then
		/// binds Props2 to the elements after it. The matched element itself is bound to no
		/// variable, which is how ExpandConsPattern comes to leave it out.
		/// </summary>
		public Flowable MatchRemainingSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				return this.MatchFunctorTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,34,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.BindTailSegmentOn(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Props2 to everything from exp to the end of the list, a SegmentAtom with a nil
		/// end. This cannot fail, even on an empty tail, and iseg is not read.
		/// </summary>
		public Flowable BindTailSegmentOn(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Props2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// When wfeFunctorCheckExpression accepts exp for RubyObject, its result is treated as a
		/// Compound whose cdr is the argument list; a null result means no match.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) !=  null ) {
				return this.MatchFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The RubyObject form needs at least one argument. The first must be a TypeMarker form of
		/// SplitName or of ColumnName, and label 33 binds SplitProps to the rest, which may be
		/// empty.
		/// </summary>
		public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				return this.MatchInterleavedPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,33,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.BindFunctorTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds SplitProps to all arguments after the first, starting at exp and running to the
		/// end of the list; this cannot fail.
		/// </summary>
		public Flowable BindFunctorTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ParserSymbols.SplitProps, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Two alternatives for the same argument. The SplitName check runs now, and the ColumnName
		/// check is deferred under label 32 from the same saved frame accf. interleave merges the
		/// two result streams, so an argument accepted by either check yields a frame.
		/// </summary>
		public Flowable MatchInterleavedPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame accf = cframe;
			Flowable flow = null;
			flow = MatchFunctorAlternate(exp, cframe, env, globals);
			return flow.interleave(new GenericPromise(this,32,exp, accf, env, globals));
		}
		/// <summary>
		/// Reached only through label 32; it runs the ColumnName alternative of
		/// MatchInterleavedPattern.
		/// </summary>
		public Flowable MatchInterleavedStart(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchFunctorPattern(exp, cframe, env, globals);
		}
		public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) !=  null ) {
				return this.MatchEndMarker(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a one-element argument list equal to SexpressionAtomTable.ColumnName under
		/// equalp. It adds no binding and passes the frame through unchanged.
		/// </summary>
		public Flowable MatchEndMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil  &&  exp.car.equalp(SexpressionAtomTable.ColumnName)) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The SplitName half of the alternative; it uses the same TypeMarker check as
		/// MatchFunctorPattern.
		/// </summary>
		public Flowable MatchFunctorAlternate(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) !=  null ) {
				return this.MatchEndMarkerAlternate(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly (SplitName). Both () and (SplitName x) give the empty stream.
		/// </summary>
		public Flowable MatchEndMarkerAlternate(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil  &&  exp.car.equalp(SexpressionAtomTable.SplitName)) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Head check shared by the closureid 3 pattern: the element must be a TypeDotMarker form,
		/// and its argument list goes on to MatchLeadingConcat.
		/// </summary>
		public Flowable MatchFunctorLeading(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) !=  null ) {
				return this.MatchLeadingConcat(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first TypeDotMarker argument must pass MatchFunctorSingleAlt, and label 31 then
		/// demands exactly one more argument.
		/// </summary>
		public Flowable MatchLeadingConcat(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				return this.MatchFunctorSingleAlt(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,31,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Fails on zero elements and on more than one: (x) passes x on, while () and (x y) give
		/// the empty stream.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil ) {
				return this.MatchFunctorSingle(exp.car, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second argument of the head form: it must be an IdMarker form whose only argument is
		/// DataGridName.
		/// </summary>
		public Flowable MatchFunctorSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) !=  null ) {
				return this.MatchSingleEndMarker(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleEndMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil  &&  exp.car.equalp(SexpressionAtomTable.DataGridName)) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First argument of the head form: it must be an IdMarker form whose only argument is
		/// MSDataGridLibName.
		/// </summary>
		public Flowable MatchFunctorSingleAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) !=  null ) {
				return this.MatchSingleEndAlt(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument, equal under equalp to MSDataGridLibName; no binding is made.
		/// </summary>
		public Flowable MatchSingleEndAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil  &&  exp.car.equalp(SexpressionAtomTable.MSDataGridLibName)) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds the closureid 3 result in env, which is the closure environment adjoined with one
		/// match frame. The result is VbObjectActivex applied to a list: the head is TypeDotMarker
		/// applied to the two rebuilt IdMarker forms, followed by Props1 and then Props2. Example:
		/// args (H p q R s), where R is the matched RubyObject form, give Props1 = (p q) and Props2
		/// = (s), so the list becomes (H' p q s) with H' the rebuilt head and R dropped.
		/// </summary>
		public Flowable ExpandConsPattern(Environment env, Globals globals) {
			Flowable var1 = env.lookupVariable(ParserSymbols.TypeDotMarker);
			// The one-element argument list is built on first use and cached in
			// SexpressionAtomTable.UnsetCompound29. ExpandRepeatPattern and ExpandTopLevelTemplate
			// read the same cached list, so it is shared between all three expanders.
			Flowable var2 = env.lookupVariable(ParserSymbols.IdMarker).apply(SexpressionAtomTable.UnsetCompound29 != null ? SexpressionAtomTable.UnsetCompound29 : (SexpressionAtomTable.UnsetCompound29 = new Compound(SexpressionAtomTable.MSDataGridLibName, Compound.nil)), null, globals);
			Flowable var3 = env.lookupVariable(ParserSymbols.IdMarker).apply(SexpressionAtomTable.UnsetCompound27 != null ? SexpressionAtomTable.UnsetCompound27 : (SexpressionAtomTable.UnsetCompound27 = new Compound(SexpressionAtomTable.DataGridName, Compound.nil)), null, globals);
			Flowable var4 = env.lookupVariable(ParserSymbols.VbObjectActivex);
			// Props1 and Props2 are spliced in with crossAppend, while the rebuilt head is added
			// as a single element with crossCons. The final crossAppend onto Compound.nil ends the
			// list.
			return var4.apply(var1.apply(var2.crossCons(var3.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Props2).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Matcher for closureid 2. It uses the same head check as closureid 3, run through
		/// MatchAlternativeHead and label 21. Label 29 then hands the remaining arguments to a
		/// Props1 segment search.
		/// </summary>
		public Flowable MatchAlternativeSequence(Compound exp, Environment env, Globals globals) {
			Frame accf = PairFrame.nil;
			if (exp !=  Compound.nil ) {
				return this.MatchAlternativeHead(exp.car, accf, env, globals).flatmap(new GenericInternalFunction(this,29,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAlternativeSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchAlternativeSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same shortest-first segment search as MatchSegmentGreedy. Props1 grows one element per
		/// failed try, and label 28 resumes with a longer span from the saved frame accf.
		/// </summary>
		public Flowable MatchAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame accf = cframe;
			Flowable flow = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props1, seg));
			for (; exp !=  Compound.nil ; ) {
				if ((flow = this.MatchAlternativeRemaining(exp, cframe, env, globals)) !=  KStream.theEmptyStream ) {
					return flow.interleave(new GenericPromise(this,28,exp, iseg, accf, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// exp is nil here, and MatchAlternativeRemaining fails on nil, so at least one element
			// must follow Props1.
			return 
				this.MatchAlternativeRemaining(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element after Props1 must be a RubyObject form whose arguments pass
		/// MatchAlternativeArgs. Label 27 binds Props2 to the elements that follow it.
		/// </summary>
		public Flowable MatchAlternativeRemaining(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				return this.MatchAlternativeFunctorBody(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,27,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAlternativeBindTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.BindAlternativeTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Props2 to the tail from exp to the end of the list; this cannot fail.
		/// </summary>
		public Flowable BindAlternativeTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Props2, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchAlternativeFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) !=  null ) {
				return this.MatchAlternativeArgs(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be a TypeMarker form of SplitName only; unlike closureid 3,
		/// ColumnName is not accepted here. Label 26 checks every further argument with
		/// MatchAlternativeRepeat.
		/// </summary>
		public Flowable MatchAlternativeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				return this.MatchRepeatHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,26,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchAlternativeRepeat(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the remaining arguments one at a time, and each must pass MatchAlternativeStep. A
		/// step that returns a single frame is absorbed in the loop, which continues with that
		/// frame; a step yielding several frames hands the rest of the list to label 25, once per
		/// frame. One failing argument fails the whole list, and an empty list succeeds at once.
		/// </summary>
		public Flowable MatchAlternativeRepeat(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable var0 = null;
			Frame accf = cframe;
			for (; exp !=  Compound.nil ; ) {
				if ((var0 = this.MatchAlternativeStep(exp.car, accf, env, globals)) !=  KStream.theEmptyStream ) {
					exp = exp.cdr;
					if (var0.isSingletonStream()) {
						accf = ((Frame)var0.getHead());
					} 
					else {
						return var0.flatmap(new GenericInternalFunction(this,25,exp, iseg, env, globals));
					}
				} 
				else {
					// exp is still non-nil in this branch, so MatchAlternativeEnd returns the
					// empty stream.
					return this.MatchAlternativeEnd(exp, cframe, env, globals);
				}
			}
			// Every argument passed and exp is nil, so the frame comes back. MatchAlternativeStep
			// adds no bindings, so returning cframe drops nothing the steps produced.
			return 
				this.MatchAlternativeEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// A negation: it returns the frame unchanged only when MatchOptionalPattern finds no match
		/// for exp, and any bindings made by that inner match, such as Objs, are thrown away. Objs
		/// is bound nowhere earlier in the closureid 2 chain, so an argument accepted as a
		/// VbObjectMarker or RubyObject form makes this step fail whatever its own arguments are.
		/// </summary>
		public Flowable MatchAlternativeStep(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (this.MatchOptionalPattern(exp, cframe, env, globals) !=  KStream.theEmptyStream ) {
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		public Flowable MatchAlternativeEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp ==  Compound.nil ) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The VbObjectMarker alternative runs now and the RubyObject alternative is deferred under
		/// label 24; both start from the same frame.
		/// </summary>
		public Flowable MatchOptionalPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame accf = cframe;
			Flowable flow = null;
			flow = MatchRepeatFunctor(exp, cframe, env, globals);
			return flow.interleave(new GenericPromise(this,24,exp, accf, env, globals));
		}
		public Flowable MatchOptionalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchOptionalBody(exp, cframe, env, globals);
		}
		/// <summary>
		/// RubyObject alternative; its argument list goes on to MatchOptionalArgs.
		/// </summary>
		public Flowable MatchOptionalBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) !=  null ) {
				return this.MatchOptionalArgs(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// If Objs is already in the frame, the arguments must repeat that earlier span element by
		/// element. Otherwise MatchOptionalSegment binds Objs.
		/// </summary>
		public Flowable MatchOptionalArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (cframe.getValue(ParserSymbols.Objs) !=  null ) {
				return this.MatchBoundSegmentFirst(exp, cframe, env, globals);
			} 
			else {
				return this.MatchOptionalSegment(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Inside the loop exp is never nil, so MatchRepeatEnd always fails there and the loop runs
		/// to the end. The call after the loop then succeeds with Objs spanning every argument. For
		/// (x y), the spans () and (x) fail and (x y) is returned; an empty list binds Objs to an
		/// empty span.
		/// </summary>
		public Flowable MatchOptionalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame accf = cframe;
			Flowable flow = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Objs, seg));
			for (; exp !=  Compound.nil ; ) {
				if ((flow = this.MatchRepeatEnd(exp, cframe, env, globals)) !=  KStream.theEmptyStream ) {
					return flow.interleave(new GenericPromise(this,23,exp, iseg, accf, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return 
				this.MatchRepeatEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares the arguments with equalp against the stored Objs span, from its start up to
		/// its end, and then requires the arguments to be used up. With Objs = (x y), the list (x
		/// y) matches while (x) and (x y z) fail. A binding that is not a SegmentAtom raises an
		/// exception instead of failing the match.
		/// </summary>
		public Flowable MatchBoundSegmentFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
			Compound pend = null;
			Compound pdata = null;
			Sexp sv0 = cframe.getBinding(ParserSymbols.Objs).firstValue();
			if (sv0 is SegmentAtom) {
				SegmentAtom seg = (SegmentAtom)sv0;
				pend = seg.getEnd();
				pdata = seg.getStart();
			} 
			else {
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// pend is compared by reference, so the walk stops exactly at the stored end of the
			// span and not at the end of its whole list.
			for (; pdata != pend ; ) {
				if (exp !=  Compound.nil ) {
					if (!exp.car.equalp(pdata.car)) {
						return KStream.theEmptyStream;
					}
				} 
				else {
					return KStream.theEmptyStream;
				}
				pdata = pdata.cdr;
				exp = exp.cdr;
			}
			return 
				this.MatchBoundSegmentEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Any argument left over after the stored span has been consumed makes the match fail.
		/// </summary>
		public Flowable MatchBoundSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp ==  Compound.nil ) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRepeatEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp ==  Compound.nil ) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// VbObjectMarker alternative of MatchOptionalPattern; its argument list goes on to
		/// MatchRepeatArgs.
		/// </summary>
		public Flowable MatchRepeatFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbObjectMarker)) !=  null ) {
				return this.MatchRepeatArgs(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same choice as MatchOptionalArgs: either compare against an existing Objs binding or
		/// bind Objs to a new span.
		/// </summary>
		public Flowable MatchRepeatArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (cframe.getValue(ParserSymbols.Objs) !=  null ) {
				return this.MatchRepeatBoundSegment(exp, cframe, env, globals);
			} 
			else {
				return this.MatchRepeatSegment(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// As in MatchOptionalSegment, the check inside the loop cannot succeed, so the result is a
		/// single frame with Objs covering all arguments. Label 22 exists only for the interleave
		/// shape and resumes one element later.
		/// </summary>
		public Flowable MatchRepeatSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame accf = cframe;
			Flowable flow = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Objs, seg));
			for (; exp !=  Compound.nil ; ) {
				if ((flow = this.MatchRepeatTailEnd(exp, cframe, env, globals)) !=  KStream.theEmptyStream ) {
					return flow.interleave(new GenericPromise(this,22,exp, iseg, accf, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return 
				this.MatchRepeatTailEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Element-by-element equalp comparison against the stored Objs span, followed by a check
		/// that nothing is left over.
		/// </summary>
		public Flowable MatchRepeatBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			Compound pend = null;
			Compound pdata = null;
			Sexp sv0 = cframe.getBinding(ParserSymbols.Objs).firstValue();
			if (sv0 is SegmentAtom) {
				SegmentAtom seg = (SegmentAtom)sv0;
				pend = seg.getEnd();
				pdata = seg.getStart();
			} 
			else {
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			for (; pdata != pend ; ) {
				if (exp !=  Compound.nil ) {
					if (!exp.car.equalp(pdata.car)) {
						return KStream.theEmptyStream;
					}
				} 
				else {
					return KStream.theEmptyStream;
				}
				pdata = pdata.cdr;
				exp = exp.cdr;
			}
			return 
				this.MatchRepeatBoundEnd(exp, cframe, env, globals);
		}
		public Flowable MatchRepeatBoundEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp ==  Compound.nil ) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only at the end of the list; any element still pending means failure.
		/// </summary>
		public Flowable MatchRepeatTailEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp ==  Compound.nil ) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First argument of the RubyObject form in the closureid 2 pattern: a TypeMarker form
		/// whose only argument is SplitName.
		/// </summary>
		public Flowable MatchRepeatHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) !=  null ) {
				return this.MatchRepeatCheck(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRepeatCheck(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil  &&  exp.car.equalp(SexpressionAtomTable.SplitName)) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Head check for closureid 2: a TypeDotMarker form whose argument list goes on to
		/// MatchRepeatChain.
		/// </summary>
		public Flowable MatchAlternativeHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) !=  null ) {
				return this.MatchRepeatChain(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be IdMarker of MSDataGridLibName, and label 21 requires exactly
		/// one more argument.
		/// </summary>
		public Flowable MatchRepeatChain(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				return this.MatchRepeatItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,21,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The argument list must have exactly one element.
		/// </summary>
		public Flowable MatchRepeatSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil ) {
				return this.MatchRepeatSingleItem(exp.car, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRepeatSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) !=  null ) {
				return this.MatchRepeatSingleCheck(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly (DataGridName) under equalp; no binding is made.
		/// </summary>
		public Flowable MatchRepeatSingleCheck(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil  &&  exp.car.equalp(SexpressionAtomTable.DataGridName)) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRepeatItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) !=  null ) {
				return this.MatchRepeatSingleEnd(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly (MSDataGridLibName) under equalp; no binding is made.
		/// </summary>
		public Flowable MatchRepeatSingleEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil  &&  exp.car.equalp(SexpressionAtomTable.MSDataGridLibName)) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds the same list as ExpandConsPattern, rebuilt head followed by Props1 and Props2,
		/// but applies it through VbObjectMarker instead of VbObjectActivex. The matched RubyObject
		/// form is dropped.
		/// </summary>
		public Flowable ExpandRepeatPattern(Environment env, Globals globals) {
			Flowable var1 = env.lookupVariable(ParserSymbols.TypeDotMarker);
			Flowable var2 = env.lookupVariable(ParserSymbols.IdMarker).apply(SexpressionAtomTable.UnsetCompound29 != null ? SexpressionAtomTable.UnsetCompound29 : (SexpressionAtomTable.UnsetCompound29 = new Compound(SexpressionAtomTable.MSDataGridLibName, Compound.nil)), null, globals);
			Flowable var3 = env.lookupVariable(ParserSymbols.IdMarker).apply(SexpressionAtomTable.UnsetCompound27 != null ? SexpressionAtomTable.UnsetCompound27 : (SexpressionAtomTable.UnsetCompound27 = new Compound(SexpressionAtomTable.DataGridName, Compound.nil)), null, globals);
			Flowable var4 = env.lookupVariable(ParserSymbols.VbObjectMarker);
			return var4.apply(var1.apply(var2.crossCons(var3.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Props2).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Matcher for closureid 1. The head form is checked by MatchLiteralFirst, which also binds
		/// it whole to Type. Label 19 continues with the remaining arguments.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Environment env, Globals globals) {
			Frame accf = PairFrame.nil;
			if (exp !=  Compound.nil ) {
				return this.MatchLiteralFirst(exp.car, accf, env, globals).flatmap(new GenericInternalFunction(this,19,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name to the argument right after the head and starts the Props1 search after it.
		/// An args list holding only the head fails here.
		/// </summary>
		public Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			} 
			else {
				return KStream.theEmptyStream;
			}
			return this.MatchSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Shortest-first Props1 search, resumed with a longer span by label 18 from the saved
		/// frame accf.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame accf = cframe;
			Flowable flow = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props1, seg));
			for (; exp !=  Compound.nil ; ) {
				if ((flow = this.MatchSegmentTail(exp, cframe, env, globals)) !=  KStream.theEmptyStream ) {
					return flow.interleave(new GenericPromise(this,18,exp, iseg, accf, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return 
				this.MatchSegmentTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element after Props1 must be the first RubyObject form, checked by
		/// MatchSingleAtomFunctor. Label 17 then starts the Props2 search on the elements after it.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				return this.MatchSingleAtomFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,17,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchSegmentWindow(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Props2 search between the two RubyObject forms, again shortest first. Label 16 resumes
		/// with a longer span.
		/// </summary>
		public Flowable MatchSegmentWindow(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame accf = cframe;
			Flowable flow = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props2, seg));
			for (; exp !=  Compound.nil ; ) {
				if ((flow = this.MatchSegmentWindowTail(exp, cframe, env, globals)) !=  KStream.theEmptyStream ) {
					return flow.interleave(new GenericPromise(this,16,exp, iseg, accf, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return 
				this.MatchSegmentWindowTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element after Props2 must be the second RubyObject form. Label 15 binds Props3 to
		/// whatever follows it.
		/// </summary>
		public Flowable MatchSegmentWindowTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				return this.MatchSegmentFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,15,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentStep(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.BindSegmentStep(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Props3 to the tail after the second RubyObject form; this cannot fail.
		/// </summary>
		public Flowable BindSegmentStep(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Props3, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) !=  null ) {
				return this.MatchSegmentFunctorBody(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second form's first argument must pass MatchSegmentAltFirst, which binds it to
		/// Typesplit. Label 14 then searches its remaining arguments with a Split1 span.
		/// </summary>
		public Flowable MatchSegmentFunctorBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				return this.MatchSegmentAltFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,14,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchSegmentAltLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split1 span inside the second form's arguments, shortest first. Label 13 resumes with a
		/// longer span.
		/// </summary>
		public Flowable MatchSegmentAltLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame accf = cframe;
			Flowable flow = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Split1, seg));
			for (; exp !=  Compound.nil ; ) {
				if ((flow = this.MatchSegmentAltTail(exp, cframe, env, globals)) !=  KStream.theEmptyStream ) {
					return flow.interleave(new GenericPromise(this,13,exp, iseg, accf, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return 
				this.MatchSegmentAltTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// After Split1 there must be an inner RubyObject form. Label 12 binds Split2 to the
		/// arguments after that inner form.
		/// </summary>
		public Flowable MatchSegmentAltTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				return this.MatchSegmentAltFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,12,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentAltStart(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.BindSegmentAlt(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Split2 to the remaining arguments of the second form; this cannot fail.
		/// </summary>
		public Flowable BindSegmentAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Split2, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchSegmentAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) !=  null ) {
				return this.MatchSegmentAltFunctorBody(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The inner form's first argument must be a TypeMarker form of ColumnName. Label 11 checks
		/// the rest of its arguments.
		/// </summary>
		public Flowable MatchSegmentAltFunctorBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				return this.MatchSegmentAltHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,11,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The inner form's second argument must equalp the value that MatchSingleAtomCapture bound
		/// to ParserSymbols.ColumnName in the first RubyObject form. This back-reference ties the
		/// two forms together and depends on the first form being matched earlier in the chain. The
		/// inner form's remaining arguments become SplitProps.
		/// </summary>
		public Flowable MatchSegmentAltBind(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  cframe.getBinding(ParserSymbols.ColumnName).firstValue().equalp(exp.car)) {
				exp = exp.cdr;
			} 
			else {
				return KStream.theEmptyStream;
			}
			return this.BindSegmentAltTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds SplitProps to the inner form's arguments after the column name; this cannot fail.
		/// </summary>
		public Flowable BindSegmentAltTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ParserSymbols.SplitProps, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchSegmentAltHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) !=  null ) {
				return this.MatchSegmentAltEnd(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentAltEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil  &&  exp.car.equalp(SexpressionAtomTable.ColumnName)) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks that the argument is a TypeMarker form of SplitName. Label 10 then binds the
		/// whole argument exp, not just its inner list, to Typesplit.
		/// </summary>
		public Flowable MatchSegmentAltFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable var0 = null;
			var0 = MatchSingleAtomFirst(exp, cframe, env, globals);
			return var0.flatmap(new GenericInternalFunction(this,10,exp, env, globals));
		}
		/// <summary>
		/// Adds the Typesplit binding and returns the extended frame as a one-frame result.
		/// </summary>
		public Flowable BindSingleAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.Typesplit, exp));
			return cframe;
		}
		public Flowable MatchSingleAtomFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) !=  null ) {
				return this.MatchSingleAtomTail(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly (SplitName) under equalp; no binding is made.
		/// </summary>
		public Flowable MatchSingleAtomTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil  &&  exp.car.equalp(SexpressionAtomTable.SplitName)) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleAtomFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) !=  null ) {
				return this.MatchSingleAtomBody(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first RubyObject form needs at least one argument. The first argument is matched and
		/// bound to Typecolumn by MatchSingleAtomStep, and label 9 captures the rest.
		/// </summary>
		public Flowable MatchSingleAtomBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				return this.MatchSingleAtomStep(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,9,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds ParserSymbols.ColumnName to the second argument of the first form and Obj1 to all
		/// arguments after it, so the form needs at least two arguments. MatchSegmentAltBind later
		/// compares against this ColumnName value.
		/// </summary>
		public Flowable MatchSingleAtomCapture(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.ColumnName, exp.car));
				exp = exp.cdr;
			} 
			else {
				return KStream.theEmptyStream;
			}
			return this.BindSingleAtomRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindSingleAtomRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Obj1, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The TypeMarker check runs first; label 8 then binds the whole argument exp to
		/// Typecolumn.
		/// </summary>
		public Flowable MatchSingleAtomStep(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable var0 = null;
			var0 = MatchSingleAtomInner(exp, cframe, env, globals);
			return var0.flatmap(new GenericInternalFunction(this,8,exp, env, globals));
		}
		public Flowable BindSingleAtomValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.Typecolumn, exp));
			return cframe;
		}
		public Flowable MatchSingleAtomInner(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) !=  null ) {
				return this.MatchSingleAtomCheck(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly (ColumnName) under equalp, using the SexpressionAtomTable atom rather than the
		/// ParserSymbols variable of the same name.
		/// </summary>
		public Flowable MatchSingleAtomCheck(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil  &&  exp.car.equalp(SexpressionAtomTable.ColumnName)) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the head form and then, through label 7, binds the original head element,
		/// unchanged, to Type. BuildMatcherTemplate emits it as it is instead of rebuilding it.
		/// </summary>
		public Flowable MatchLiteralFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable var0 = null;
			var0 = MatchLiteralHead(exp, cframe, env, globals);
			return var0.flatmap(new GenericInternalFunction(this,7,exp, env, globals));
		}
		public Flowable BindLiteralValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.Type, exp));
			return cframe;
		}
		public Flowable MatchLiteralHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) !=  null ) {
				return this.MatchLiteralTail(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first head argument must be IdMarker of MSDataGridLibName, and label 6 requires
		/// exactly one more argument.
		/// </summary>
		public Flowable MatchLiteralTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				return this.MatchLiteralStep(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,6,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one remaining element, which must pass MatchLiteralFunctor.
		/// </summary>
		public Flowable MatchLiteralSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil ) {
				return this.MatchLiteralFunctor(exp.car, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLiteralFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) !=  null ) {
				return this.MatchLiteralFunctorBody(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly (DataGridName) under equalp; no binding is made.
		/// </summary>
		public Flowable MatchLiteralFunctorBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil  &&  exp.car.equalp(SexpressionAtomTable.DataGridName)) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLiteralStep(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) !=  null ) {
				return this.MatchLiteralSingleBody(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly (MSDataGridLibName) under equalp; no binding is made.
		/// </summary>
		public Flowable MatchLiteralSingleBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil  &&  exp.car.equalp(SexpressionAtomTable.MSDataGridLibName)) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds VbObjectMarker applied to (Type Name Props1... C Props2... S Props3...). C is
		/// RubyObject applied to (Typecolumn ColumnName Obj1... SplitProps...), and S is RubyObject
		/// applied to (Typesplit Split1... Split2...). The inner column form is dropped and its
		/// trailing arguments move to the end of the first form. Example: first form (tc n a) and
		/// second form (ts s1 (tc2 n b) s2) give C = (tc n a b) and S = (ts s1 s2).
		/// </summary>
		public Flowable BuildMatcherTemplate(Environment env, Globals globals) {
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.RubyObject).apply(env.lookupVariable(ParserSymbols.Typecolumn).crossCons(env.lookupVariable(ParserSymbols.ColumnName).crossCons(env.lookupVariable(ParserSymbols.Obj1).crossAppend(env.lookupVariable(ParserSymbols.SplitProps).crossAppend(Compound.nil)))), null, globals).crossCons(env.lookupVariable(ParserSymbols.Props2).crossAppend(env.lookupVariable(ParserSymbols.RubyObject).apply(env.lookupVariable(ParserSymbols.Typesplit).crossCons(env.lookupVariable(ParserSymbols.Split1).crossAppend(env.lookupVariable(ParserSymbols.Split2).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.Props3).crossAppend(Compound.nil))))))), null, globals);
		}
		/// <summary>
		/// Matcher for closureid 0. The head must be a TypeDotMarker form of
		/// IdMarker(MSDataGridLibName) and IdMarker(ColumnName); label 0 checks the second part,
		/// and label 4 continues with the remaining arguments.
		/// </summary>
		public Flowable MatchTopLevel(Compound exp, Environment env, Globals globals) {
			Frame accf = PairFrame.nil;
			if (exp !=  Compound.nil ) {
				return this.MatchTopFunctor(exp.car, accf, env, globals).flatmap(new GenericInternalFunction(this,4,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name to the argument after the head and starts the Props1 search after it. An args
		/// list holding only the head fails.
		/// </summary>
		public Flowable BindTopBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			} 
			else {
				return KStream.theEmptyStream;
			}
			return this.MatchTopSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Shortest-first Props1 search, resumed with a longer span by label 3 from the saved frame
		/// accf.
		/// </summary>
		public Flowable MatchTopSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame accf = cframe;
			Flowable flow = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props1, seg));
			for (; exp !=  Compound.nil ; ) {
				if ((flow = this.MatchTopTail(exp, cframe, env, globals)) !=  KStream.theEmptyStream ) {
					return flow.interleave(new GenericPromise(this,3,exp, iseg, accf, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return 
				this.MatchTopTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element after Props1 must pass MatchTopHead. Label 2 binds Props2 to the elements
		/// after it.
		/// </summary>
		public Flowable MatchTopTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				return this.MatchTopHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,2,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTopEntry(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.BindTopSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Props2 to the tail from exp to the end of the list; this cannot fail.
		/// </summary>
		public Flowable BindTopSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Props2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The VbObjectMarker check runs now and the RubyObject check is deferred under label 1;
		/// whichever succeeds binds Objs to that form's arguments.
		/// </summary>
		public Flowable MatchTopHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame accf = cframe;
			Flowable flow = null;
			flow = MatchTopBody(exp, cframe, env, globals);
			return flow.interleave(new GenericPromise(this,1,exp, accf, env, globals));
		}
		public Flowable MatchTopForward(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchTopFunctorBody(exp, cframe, env, globals);
		}
		/// <summary>
		/// RubyObject alternative; any argument list is accepted.
		/// </summary>
		public Flowable MatchTopFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) !=  null ) {
				return this.MatchTopFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTopFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.BindTopFunctor(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Objs to all of the form's arguments, which may be none.
		/// </summary>
		public Flowable BindTopFunctor(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Objs, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// VbObjectMarker alternative; any argument list is accepted and bound to Objs.
		/// </summary>
		public Flowable MatchTopBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbObjectMarker)) !=  null ) {
				return this.MatchTopSegmentArgs(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTopSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.BindTopSegmentArgs(exp, exp, cframe, env, globals);
		}
		public Flowable BindTopSegmentArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Objs, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Head check for closureid 0: a TypeDotMarker form whose argument list goes on to
		/// MatchTopElement.
		/// </summary>
		public Flowable MatchTopFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) !=  null ) {
				return this.MatchTopElement(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be IdMarker of MSDataGridLibName, and label 0 requires exactly
		/// one more argument.
		/// </summary>
		public Flowable MatchTopElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil ) {
				return this.MatchTopElementHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0,exp.cdr, env, globals));
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one remaining element, which must pass MatchTopElementFunctor.
		/// </summary>
		public Flowable MatchTopSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil ) {
				return this.MatchTopElementFunctor(exp.car, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTopElementFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) !=  null ) {
				return this.MatchTopElementEnd(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly (ColumnName) under equalp; here the head's second IdMarker form holds
		/// ColumnName, not DataGridName.
		/// </summary>
		public Flowable MatchTopElementEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil  &&  exp.car.equalp(SexpressionAtomTable.ColumnName)) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTopElementHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) !=  null ) {
				return this.MatchTopElementTail(((Compound)exp).cdr, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly (MSDataGridLibName) under equalp; no binding is made.
		/// </summary>
		public Flowable MatchTopElementTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp !=  Compound.nil  &&  exp.cdr ==  Compound.nil  &&  exp.car.equalp(SexpressionAtomTable.MSDataGridLibName)) {
				return cframe;
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds VbObjectMarker applied to (H Name Props1... Props2...). H is rebuilt from
		/// IdMarker(MSDataGridLibName) and IdMarker(ColumnName) using the cached UnsetCompound29
		/// and UnsetCompound28 lists. The matched VbObjectMarker or RubyObject element is left out.
		/// </summary>
		public Flowable ExpandTopLevelTemplate(Environment env, Globals globals) {
			Flowable var1 = env.lookupVariable(ParserSymbols.TypeDotMarker);
			Flowable var2 = env.lookupVariable(ParserSymbols.IdMarker).apply(SexpressionAtomTable.UnsetCompound29 != null ? SexpressionAtomTable.UnsetCompound29 : (SexpressionAtomTable.UnsetCompound29 = new Compound(SexpressionAtomTable.MSDataGridLibName, Compound.nil)), null, globals);
			Flowable var3 = env.lookupVariable(ParserSymbols.IdMarker).apply(SexpressionAtomTable.UnsetCompound28 != null ? SexpressionAtomTable.UnsetCompound28 : (SexpressionAtomTable.UnsetCompound28 = new Compound(SexpressionAtomTable.ColumnName, Compound.nil)), null, globals);
			Flowable var4 = env.lookupVariable(ParserSymbols.VbObjectMarker);
			return var4.apply(var1.apply(var2.crossCons(var3.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Props2).crossAppend(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Resumes a deferred step. label selects the method, and state holds the values given to
		/// the GenericInternalFunction or GenericPromise constructor after the label, in order.
		/// Promise labels 35, 32, 28, 24, 23, 22, 18, 16, 13, 3 and 1 ignore arg and restart from
		/// the frame saved in state. Labels 37, 30, 20 and 5 come from apply and take the frame
		/// from arg.getHead(). An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable ret = null;
			switch (label) {
				case 37:
				{
					// The adjoin result passes through the shared static field
					// InternalFunction.addjoinresult and is read back immediately.
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					ret = this.ExpandConsPattern(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 36:
				{
					ret = this.MatchSegmentStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 35:
				{
					// state[0] is the exp at which the last span matched, so its cdr makes the
					// Props1 span one element longer.
					ret = this.MatchSegmentGreedy(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}
				case 34:
				{
					ret = this.BindTailSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 33:
				{
					ret = this.MatchTailSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 32:
				{
					// Second alternative from MatchInterleavedPattern, run on the frame saved
					// before the first alternative, not on arg.
					ret = this.MatchInterleavedStart((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
				case 31:
				{
					ret = this.MatchSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 30:
				{
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					ret = this.ExpandRepeatPattern(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 29:
				{
					ret = this.MatchAlternativeSequenceRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 28:
				{
					ret = this.MatchAlternativeSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}
				case 27:
				{
					ret = this.MatchAlternativeBindTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 26:
				{
					ret = this.MatchAlternativeTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 25:
				{
					// state[0] is the argument list already advanced past the step that produced
					// arg, so each frame continues the walk from the same place.
					ret = this.MatchAlternativeRepeat((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
				case 24:
				{
					ret = this.MatchOptionalFunctor((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
				case 23:
				{
					ret = this.MatchOptionalSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}
				case 22:
				{
					ret = this.MatchRepeatSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}
				case 21:
				{
					ret = this.MatchRepeatSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 20:
				{
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					ret = this.BuildMatcherTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 19:
				{
					ret = this.MatchSegmentHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 18:
				{
					ret = this.MatchSegmentRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}
				case 17:
				{
					ret = this.MatchSegmentBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 16:
				{
					ret = this.MatchSegmentWindow(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}
				case 15:
				{
					ret = this.MatchSegmentStep((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 14:
				{
					ret = this.MatchSegmentAlt((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 13:
				{
					ret = this.MatchSegmentAltLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}
				case 12:
				{
					ret = this.MatchSegmentAltStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 11:
				{
					ret = this.MatchSegmentAltBind((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 10:
				{
					// state[0] is the whole TypeMarker argument captured before the check, so
					// Typesplit gets the original element.
					ret = this.BindSingleAtom((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 9:
				{
					ret = this.MatchSingleAtomCapture((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 8:
				{
					ret = this.BindSingleAtomValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 7:
				{
					ret = this.BindLiteralValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 6:
				{
					ret = this.MatchLiteralSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 5:
				{
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					ret = this.ExpandTopLevelTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 4:
				{
					ret = this.BindTopBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 3:
				{
					ret = this.MatchTopSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}
				case 2:
				{
					ret = this.MatchTopEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 1:
				{
					ret = this.MatchTopForward((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
				case 0:
				{
					ret = this.MatchTopSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
			}
			return ret;
		}
		/// <summary>
		/// Selects which of the four matcher and expander pairs apply runs. It is set only by the
		/// constructor and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; env goes to the ClosureAtom base, whose env field
		/// the matchers and expanders read.
		/// </summary>
		public MatchClosure5(int cid, Environment env, Globals globals) : base(env) {
			this.closureid = cid;
		}
		/// <summary>
		/// Runs the matcher chosen by closureid on args. Unless exp is Callxoperator, only the
		/// first frame is used and the expander runs once with this.env adjoined with it. With
		/// Callxoperator every frame is expanded through a GenericInternalFunction whose label (37,
		/// 30, 20 or 5) leads call to the same expander. For a closureid outside 0 to 3, var0 stays
		/// null, so neither branch below runs and null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable ret = null;
			Flowable var0 = null;
			switch (this.closureid) {
				case 3:
				{
					var0 = this.MatchConcatenation(args, this.env, globals);
					if (var0 !=  KStream.theEmptyStream ) {
						// Reference comparison with the Callxoperator symbol selects between one
						// eager expansion and a stream of expansions.
						if (exp !=  ParserSymbols.Callxoperator ) {
							ret = this.ExpandConsPattern(this.env.adjoin((Frame)var0.getHead()), globals);
						} 
						else {
							ret = var0.flatmap(new GenericInternalFunction(this, 37, globals));
						}
					}
					break;
				}
				case 2:
				{
					var0 = this.MatchAlternativeSequence(args, this.env, globals);
					if (var0 !=  KStream.theEmptyStream ) {
						if (exp !=  ParserSymbols.Callxoperator ) {
							ret = this.ExpandRepeatPattern(this.env.adjoin((Frame)var0.getHead()), globals);
						} 
						else {
							ret = var0.flatmap(new GenericInternalFunction(this, 30, globals));
						}
					}
					break;
				}
				case 1:
				{
					var0 = this.MatchSegmentSequence(args, this.env, globals);
					if (var0 !=  KStream.theEmptyStream ) {
						if (exp !=  ParserSymbols.Callxoperator ) {
							ret = this.BuildMatcherTemplate(this.env.adjoin((Frame)var0.getHead()), globals);
						} 
						else {
							ret = var0.flatmap(new GenericInternalFunction(this, 20, globals));
						}
					}
					break;
				}
				case 0:
				{
					var0 = this.MatchTopLevel(args, this.env, globals);
					if (var0 !=  KStream.theEmptyStream ) {
						if (exp !=  ParserSymbols.Callxoperator ) {
							ret = this.ExpandTopLevelTemplate(this.env.adjoin((Frame)var0.getHead()), globals);
						} 
						else {
							ret = var0.flatmap(new GenericInternalFunction(this, 5, globals));
						}
					}
					break;
				}
			}
			// No match: Callxoperator gets the empty stream, a SymbolAtom exp is returned as the
			// result unchanged, and any other exp raises OutOfTheLanguageException.
			if (var0 ==  KStream.theEmptyStream ) {
				if (exp ==  ParserSymbols.Callxoperator ) {
					ret = KStream.theEmptyStream;
				} 
				else {
					if (exp is SymbolAtom ) {
						ret = exp;
					} 
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Same pattern bound to another environment. Passing null for globals loses nothing, since
		/// the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new MatchClosure5(this.closureid, env, null);
		}
	}
}
