/*
 * Matches an expression list against a fixed pattern and returns either the extended frame on
 * success or the empty stream on failure. MatchFunctorHead accepts a method-marker form and skips
 * its first two arguments. It binds the third argument, then consumes a run of attribute-list
 * items and then a run of implements items. It binds the next element and records whatever is left
 * as a final segment. Each segment is a SegmentAtom whose start is fixed and whose end is advanced
 * while items are consumed. Three start/continue method pairs handle a segment variable: the first
 * occurrence binds it, and later occurrences must repeat the same elements.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;

    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


	public partial class SegmentMatchClosure : ClosureAtom {
		/// <summary>
		/// Dispatches on whether Att2 is already bound in the frame. If it is, the list must equal
		/// the bound segment element by element. If not, a new segment is opened at the head of the
		/// list.
		/// </summary>
		public Flowable Apply(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (cframe.getValue(SymbolRegistry.Att2Symbol) != null)
			{
				return ContinueSegmentMatch(exp, cframe, env, globals);
			}
			else
			{
				 return StartSegmentMatch(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Opens an Att2 segment with start iseg and end exp, so it begins empty. On each failed
		/// attempt the segment grows by one element.
		/// </summary>
		public Flowable StartSegmentMatch(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {


			Frame initialFrame = cframe;
			Flowable r;
			SegmentAtom segmentAtom;
			segmentAtom = new SegmentAtom(iseg, exp);
			// cframe now holds the Att2 binding, while initialFrame keeps the frame before it,
			// which the deferred promise needs to retry other lengths.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Att2Symbol, segmentAtom));
			while (exp != Compound.nil) {
				// CompleteStartMatch succeeds only on an empty rest. Inside this loop exp is not
				// nil, so each pass extends the segment until the list is used up.
				if (( (r = CompleteStartMatch(exp, cframe, env, globals)) != KStream.theEmptyStream))
				{
					// Merges this result with a promise that carries the original start, the
					// current position and the unextended frame, so further alternatives are
					// produced lazily.
					return r.interleave( new GenericPromise(this, 13, exp, iseg, initialFrame, env, globals));
				}
				else
				{
					 exp = exp.cdr;
					// Keeps the segment's end equal to the current position, so the atom covers
					// every element skipped so far.
					segmentAtom.setEnd(exp);
				}
			}
			// Reached with exp at nil, when the segment spans the whole remaining list.
			return CompleteStartMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Replays a segment that is already bound. For example, with a bound segment (a b), the
		/// list (a b) yields the frame, while (a b c) or (a) yields the empty stream.
		/// </summary>
		public Flowable ContinueSegmentMatch(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {

			Compound segmentEnd, segmentCursor;

			Sexp sexp;
			sexp = cframe.getBinding(SymbolRegistry.Att2Symbol).firstValue();
			SegmentAtom segmentAtom;
			if (sexp is SegmentAtom) {
				segmentAtom = (SegmentAtom) sexp;
				segmentEnd = segmentAtom.getEnd();
				segmentCursor = segmentAtom.getStart();
			}
			else {
				// Fires when Att2 is bound to something other than a segment, which is treated as
				// a hard error rather than a failed match.
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// Walks the stored segment by reference from start to end and compares each element by
			// equalp. The list may run out early, which fails the match.
			while (segmentCursor != segmentEnd) {
				if( exp != Compound.nil) {
					if (!exp.car.equalp(segmentCursor.car)) {
						return KStream.theEmptyStream;
					}
				}
				else {
					return KStream.theEmptyStream;
				}
				segmentCursor = segmentCursor.cdr;
				exp = exp.cdr;
			}
			return CompleteSegmentMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires the list to be fully consumed after the replayed segment. A leftover tail fails
		/// the match.
		/// </summary>
		public Flowable CompleteSegmentMatch(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CompleteStartMatch(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp == Compound.nil){
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the empty stream unless the expression passes the method-marker functor check.
		/// Otherwise it continues with the form's argument list.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			exp =(Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MethodMarkerSymbol) ;
			return exp != null?MatchThreeArgs(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least three arguments and returns the empty stream for fewer. The first two are
		/// skipped unbound and the third is bound to SetArgs.
		/// </summary>
		public Flowable MatchThreeArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp != Compound.nil) {
				 exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				 exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.SetArgsSymbol, exp.car));
				 exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			 // The same list is passed as both cursor and segment start, so the Attributes segment
			 // begins at the fourth argument.
			 return MatchFirstSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedily consumes leading elements that are attribute-list forms, recording the run as
		/// the Attributes segment. Example: for (A1 A2 x …) where A1 and A2 match, the segment
		/// covers A1 A2 and matching resumes at x.
		/// </summary>
		public Flowable MatchFirstSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {

			Frame initialFrame = cframe;

			Flowable ie;

			SegmentAtom segmentAtom;
			segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.AttributesSymbol, segmentAtom));
			while (exp != Compound.nil){
				// Each item is matched against initialFrame, which is replaced by the item's
				// result. This lets a segment variable bound by one item constrain the next.
				if ( (ie = MatchSingleItem(exp.car, initialFrame, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					if (ie.isSingletonStream()) {
						initialFrame =(Frame)ie.getHead();
					} else {
						// When an item yields several frames, the rest of the scan continues once
						// per frame through the internal function, and the greedy loop stops here.
						return ie.flatmap( new GenericInternalFunction(this, 12, exp, iseg, env, globals));
					}
				} else {
					// The first element that is not an attribute-list form ends the run, and the
					// remainder is handed on with the frame that holds the Attributes binding.
					return MatchRemainder(exp, cframe, env, globals);
				}
				segmentAtom.setEnd(exp);
			}
			return MatchRemainder(exp, cframe, env, globals);
		}
		public Flowable MatchSingleItem(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return MatchFunctorItem(exp, cframe, env, globals);
		}
		public Flowable MatchRemainder(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return MatchSegmentItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same greedy scan as MatchFirstSegment, but for implements forms bound under Imps, and it
		/// ends in BindHeadThenRest.
		/// </summary>
		public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {

			Frame initialFrame = cframe;

			Flowable ie;

			SegmentAtom segmentAtom;
			segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ImpsSymbol, segmentAtom));
			while (exp != Compound.nil){
				if ( (ie = MatchItem(exp.car, initialFrame, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					if (ie.isSingletonStream()) {
						initialFrame =(Frame)ie.getHead();
					} else {
						return ie.flatmap( new GenericInternalFunction(this, 11, exp, iseg, env, globals));
					}
				} else {
					return BindHeadThenRest(exp, cframe, env, globals);
				}
				segmentAtom.setEnd(exp);
			}
			return BindHeadThenRest(exp, cframe, env, globals);
		}
		public Flowable MatchItem(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return MatchWfeItem(exp, cframe, env, globals);
		}
		/// <summary>
		/// Fails on an empty list. Otherwise it binds the first leftover element to SetStmt.
		/// </summary>
		public Flowable BindHeadThenRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(SymbolRegistry.SetStmtSymbol, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			// Binds Modifiers1 to everything after that element through nil, and returns the frame
			// itself as the single result.
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers1Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Admits only implements-marker forms and matches their arguments against the Imp segment
		/// variable.
		/// </summary>
		public Flowable MatchWfeItem(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			exp =(Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ImplementsMarkerSymbol) ;
			return exp != null?MatchOrStartSegment(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}
		/// <summary>
		/// The first implements item binds Imp to its whole argument list. Later items in the same
		/// run, seeing Imp already in the frame, must have equal arguments.
		/// </summary>
		public Flowable MatchOrStartSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (cframe.getValue(SymbolRegistry.ImpSymbol) != null)
			{
				return ContinueRestSegmentMatch(exp, cframe, env, globals);
			}
			else
			{
				 return StartRestSegmentMatch(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Same growth loop as StartSegmentMatch, using the Imp symbol and CheckEndOfInput, so a
		/// match is found only when the segment reaches nil.
		/// </summary>
		public Flowable StartRestSegmentMatch(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {

			Frame initialFrame = cframe;
			Flowable r;
			SegmentAtom segmentAtom;
			segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ImpSymbol, segmentAtom));
			while (exp != Compound.nil) {
				if (( (r = CheckEndOfInput(exp, cframe, env, globals)) != KStream.theEmptyStream))
				{
					return r.interleave( new GenericPromise(this, 10, exp, iseg, initialFrame, env, globals));
				}
				else
				{
					 exp = exp.cdr;
					segmentAtom.setEnd(exp);
				}
			}
			return CheckEndOfInput(exp, cframe, env, globals);
		}
		/// <summary>
		/// Replays the bound Imp segment against the arguments. A mismatch, a short list, or a
		/// leftover tail (through CompleteRestMatch) yields the empty stream.
		/// </summary>
		public Flowable ContinueRestSegmentMatch(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {

			Compound segmentEnd, segmentCursor;

			Sexp sexp;
			sexp = cframe.getBinding(SymbolRegistry.ImpSymbol).firstValue();
			SegmentAtom segmentAtom;
			if (sexp is SegmentAtom) {
				segmentAtom = (SegmentAtom) sexp;
				segmentEnd = segmentAtom.getEnd();
				segmentCursor = segmentAtom.getStart();
			}
			else {
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while (segmentCursor != segmentEnd) {
				if( exp != Compound.nil) {
					if (!exp.car.equalp(segmentCursor.car)) {
						return KStream.theEmptyStream;
					}
				}
				else {
					return KStream.theEmptyStream;
				}
				segmentCursor = segmentCursor.cdr;
				exp = exp.cdr;
			}
			return CompleteRestMatch(exp, cframe, env, globals);
		}
		public Flowable CompleteRestMatch(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckEndOfInput(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp == Compound.nil){
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Admits only attribute-list-marker forms and matches their arguments against the Att1
		/// segment variable.
		/// </summary>
		public Flowable MatchFunctorItem(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			exp =(Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AttributeListMarkerSymbol) ;
			return exp != null?MatchNamedSegment(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}
		/// <summary>
		/// As in MatchOrStartSegment, the first attribute-list item binds Att1, and later items
		/// must carry identical arguments.
		/// </summary>
		public Flowable MatchNamedSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (cframe.getValue(SymbolRegistry.Att1Symbol) != null)
			{
				return ContinueNamedSegment(exp, cframe, env, globals);
			}
			else
			{
				 return StartNamedSegment(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Opens the Att1 segment empty and extends it until CheckEmptyTail succeeds at the end of
		/// the list. Alternatives are deferred through the promise as in StartSegmentMatch.
		/// </summary>
		public Flowable StartNamedSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {

			Frame initialFrame = cframe;
			Flowable r;
			SegmentAtom segmentAtom;
			segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Att1Symbol, segmentAtom));
			while (exp != Compound.nil) {
				if (( (r = CheckEmptyTail(exp, cframe, env, globals)) != KStream.theEmptyStream))
				{
					return r.interleave( new GenericPromise(this, 9, exp, iseg, initialFrame, env, globals));
				}
				else
				{
					 exp = exp.cdr;
					segmentAtom.setEnd(exp);
				}
			}
			return CheckEmptyTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Checks the arguments against the bound Att1 segment with equalp. This fails on a
		/// mismatch, on running out, or on extra trailing elements.
		/// </summary>
		public Flowable ContinueNamedSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {

			Compound segmentEnd, segmentCursor;

			Sexp sexp;
			sexp = cframe.getBinding(SymbolRegistry.Att1Symbol).firstValue();
			SegmentAtom segmentAtom;
			if (sexp is SegmentAtom) {
				segmentAtom = (SegmentAtom) sexp;
				segmentEnd = segmentAtom.getEnd();
				segmentCursor = segmentAtom.getStart();
			}
			else {
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while (segmentCursor != segmentEnd) {
				if( exp != Compound.nil) {
					if (!exp.car.equalp(segmentCursor.car)) {
						return KStream.theEmptyStream;
					}
				}
				else {
					return KStream.theEmptyStream;
				}
				segmentCursor = segmentCursor.cdr;
				exp = exp.cdr;
			}
			return CompleteNamedSegment(exp, cframe, env, globals);
		}
		public Flowable CompleteNamedSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds with the frame only when no elements remain.
		/// </summary>
		public Flowable CheckEmptyTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp == Compound.nil){
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
