/*
 * Matches list-shaped expressions against a fixed pattern with a backtracking matcher. Each method
 * takes an expression and a frame of bindings and returns the empty stream on failure, an extended
 * frame as a single result, or a stream of frames when several matches exist. Steps chain either
 * by direct calls or by flatmapping a stream of frames into a numbered continuation on this
 * closure. Segment steps bind a mutable SegmentAtom first and widen it as elements are consumed.
 * Interleaving steps try each split point of a list in turn and defer the later split points to a
 * lazy promise.
 */
namespace Zenletia.VBUpgrade.Closures24 { 
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;

/*
* Class:StreamClosure
* ClosureClass
*/

 public partial class StreamClosure :  ClosureAtom 
{

		public Flowable 
	BindEightFields
	(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Only a list of exactly eight elements matches. Positions 0, 1, 2, 4, 5 and 7 are bound,
		// and positions 3 and 6 are skipped without any check, which is why cdr is taken twice in
		// a row at those points.
		if(exp.Length() == (int)8) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.RenamesSymbol,(Flowable)(exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.PropModifsSymbol,(Flowable)(exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol,(Flowable)(exp.car)));
			exp = exp.cdr;
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ParamsSymbol,(Flowable)(exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.GetDeclSymbol,(Flowable)(exp.car)));
			exp = exp.cdr;
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.LetDeclSymbol,(Flowable)(exp.car)));
			exp = exp.cdr;
			return (cframe);
		} else {
			return KStream.theEmptyStream;
		}
	}


		public Flowable 
	MatchEmptyList3
	(Sexp expr, Frame cframe, Environment env, Globals globals) {
		// Succeeds, leaving the frame unchanged, only when nothing is left of the list.
		if((expr != Compound.nil) ) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}


		public Flowable 
	EvalFirstTwo
	(Compound exp, Environment env, Globals globals) {
		// Starts from an empty frame. The first two elements are bound unconditionally, and a list
		// shorter than two elements fails.
		Frame cframe = PairFrame.nil;
		if((exp != Compound.nil) ) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.MapSetSymbol,(Flowable)(exp.car)));
			exp = exp.cdr;
		} else { 
			return KStream.theEmptyStream;
		}
		if((exp != Compound.nil) ) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OldElementsSymbol,(Flowable)(exp.car)));
			exp = exp.cdr;
		} else { 
			return KStream.theEmptyStream;
		}
		// The remaining list is passed as both the cursor and the segment start, so the segment
		// begins empty.
		return EvalSequence(exp, exp, cframe, env, globals);
	}


		public Flowable 
	EvalSequence
	(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable src = null;
		// cframe0 threads the bindings produced by the item tests. cframe carries only the segment
		// binding, and it is what the rest of the match continues with, so bindings made while
		// testing items are dropped.
		Frame cframe0 = cframe;
		 // The same SegmentAtom object is bound into the frame and later widened with setEnd. The
		 // binding therefore always covers the prefix consumed so far. For example, with items a b
		 // c where a and b match and c fails, the segment holds a b and EvalRest receives (c ...).
		 SegmentAtom segment = new SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.CommentsSymbol,(Flowable)segment));
		while(
		(exp != Compound.nil)
		) {
			if((( src = EvalItem(exp.car, cframe0, env, globals) ) != KStream.theEmptyStream) ) {
				exp = exp.cdr;
				if(src.isSingletonStream()) {
					cframe0 = (Frame)(src.getHead());
				} else {
					// When an item has several possible matches, the remaining list and the
					// segment start go to continuation 21 for each resulting frame instead of
					// looping here.
					return (src.flatmap(new GenericInternalFunction(this, (int)21, exp, iseg, env, globals)));
				}
			} else {
				// The first element that fails ends the segment, and matching resumes at that
				// element.
				return EvalRest(exp, cframe, env, globals);
			}
			segment.setEnd(exp);
		}
		return EvalRest(exp, cframe, env, globals);
	}


		public Flowable 
	EvalItem
	(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchTypedSexp(exp, cframe, env, globals);
	}


		public Flowable 
	EvalRest
	(Compound exp, Frame cframe, Environment env, Globals globals) {
		if((exp != Compound.nil) ) {
			// Needs at least one element. The head is matched through EvalAndFlatten, and each
			// resulting frame continues into continuation 20 with the tail.
			return (EvalAndFlatten(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, (int)20, exp.cdr, env, globals)));
		} else {
			return KStream.theEmptyStream;
		}
	}


		public Flowable 
	BindSegment
	(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentFrame(exp, exp, cframe, env, globals);
	}


		public Flowable 
	BindSegmentFrame
	(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// Always succeeds, binding the whole remaining list, up to nil, as a segment.
		return (cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol,(Flowable)(new SegmentAtom(exp, Compound.nil))))) ;
	}


		public Flowable 
	EvalAndFlatten
	(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable src = null;
		src = CheckFunctorArgs(exp, cframe, env, globals);
		// Each frame from the functor check is passed to continuation 19 together with the
		// original expression.
		return (src.flatmap(new GenericInternalFunction(this, (int)19, exp, env, globals)));
	}


		public Flowable 
	BindSingle
	(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// Always succeeds by binding the expression itself.
		cframe = cframe.addBinding(new Binding(SymbolCatalog.LetPropertySymbol,(Flowable)(exp)));
		return (cframe);
	}


		public Flowable 
	CheckFunctorArgs
	(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// A null result from the helper means the expression is not a compound headed by the
		// expected functor. On success, only its arguments, the cdr, are matched further.
		if((( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PropLetModifierSymbol) ) != null) ) {
			return EvalArgs(((Compound)(exp)).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}


		public Flowable 
	EvalArgs
	(Compound exp, Frame cframe, Environment env, Globals globals) {
		return EvalSegmentArgs(exp, exp, cframe, env, globals);
	}


		public Flowable 
	EvalSegmentArgs
	(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable src = null;
		Frame cframe0 = cframe;
		 SegmentAtom segment = new SegmentAtom(iseg,exp);
		// Same segment scheme as EvalSequence: the frame carried forward holds the widening
		// segment, and per-item bindings in cframe0 are only used to test the items.
		cframe = cframe.addBinding(new Binding(SymbolCatalog.IsRenamesSymbol,(Flowable)segment));
		while(
		(exp != Compound.nil)
		) {
			if((( src = EvalMapped(exp.car, cframe0, env, globals) ) != KStream.theEmptyStream) ) {
				exp = exp.cdr;
				if(src.isSingletonStream()) {
					cframe0 = (Frame)(src.getHead());
				} else {
					return (src.flatmap(new GenericInternalFunction(this, (int)18, exp, iseg, env, globals)));
				}
			} else {
				return EvalTail(exp, cframe, env, globals);
			}
			segment.setEnd(exp);
		}
		return EvalTail(exp, cframe, env, globals);
	}


		public Flowable 
	EvalMapped
	(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckFunctorList(exp, cframe, env, globals);
	}


		public Flowable 
	EvalTail
	(Compound exp, Frame cframe, Environment env, Globals globals) {
		return EvalEachInto(exp, exp, cframe, env, globals);
	}


		public Flowable 
	EvalEachInto
	(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// Unlike the other loops, no segment is bound here. Each leading element only has to pass
		// the type test, and iseg is used only when handing off to continuation 17.
		Flowable src = null;
		Frame cframe0 = cframe;
		while(
		(exp != Compound.nil)
		) {
			if((( src = IsTypeMatch(exp.car, cframe0, env, globals) ) != KStream.theEmptyStream) ) {
				exp = exp.cdr;
				if(src.isSingletonStream()) {
					cframe0 = (Frame)(src.getHead());
				} else {
					return (src.flatmap(new GenericInternalFunction(this, (int)17, exp, iseg, env, globals)));
				}
			} else {
				// The first element that is not of the required type becomes the start of the list
				// handed to EvalPairs.
				return EvalPairs(exp, cframe, env, globals);
			}
		}
		return EvalPairs(exp, cframe, env, globals);
	}


		public Flowable 
	IsTypeMatch
	(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// Rejects the element unless it is of the required type. On success the frame is returned
		// unchanged.
		if((AMHelper.isType(SymbolCatalog.VbAttributeSymbol, exp, env, globals) != true) ) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}


		public Flowable 
	EvalPairs
	(Compound exp, Frame cframe, Environment env, Globals globals) {
		return InterleaveSegments(exp, exp, cframe, env, globals);
	}


		public Flowable 
	InterleaveSegments
	(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame cframe0 = cframe;
		Flowable src = null;
		 SegmentAtom segment = new SegmentAtom(iseg,exp);
		// The segment starts empty and grows by one element each time a split point fails. For (x
		// y z) the split points are tried at (x y z) with an empty segment, then (y z) with
		// segment (x), and so on.
		cframe = cframe.addBinding(new Binding(SymbolCatalog.LetModifsSymbol,(Flowable)segment));
		while(
		(exp != Compound.nil)
		) {
			if((( src = BindSecondElement(exp, cframe, env, globals) ) != KStream.theEmptyStream) ) {
				Flowable flow = src;
				// The first successful split point is returned at once. The promise receives
				// cframe0, without the segment binding, so later split points can be produced
				// lazily and interleaved with the current results.
				return (flow.interleave(new GenericPromise(this, (int)16, exp, iseg, cframe0, env, globals)));
			}
			exp = exp.cdr;
			segment.setEnd(exp);
		}
		// Once every suffix has failed, this call with nil returns the empty stream.
		return BindSecondElement(exp, cframe, env, globals);
	}


		public Flowable 
	BindSecondElement
	(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Needs at least three elements. The first is skipped unchecked, the second is bound, and
		// the third must pass the ArgListModifier functor check.
		if((exp != Compound.nil) ) {
			exp = exp.cdr;
		} else { 
			return KStream.theEmptyStream;
		}
		if((exp != Compound.nil) ) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NameSymbol,(Flowable)(exp.car)));
			exp = exp.cdr;
		} else { 
			return KStream.theEmptyStream;
		}
		if((exp != Compound.nil) ) {
			// Whatever follows the third element goes to continuation 15 for each frame that
			// passes the check.
			return (CheckSecondFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, (int)15, exp.cdr, env, globals)));
		} else {
			return KStream.theEmptyStream;
		}
	}


		public Flowable 
	BindInterleave
	(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentValue(exp, exp, cframe, env, globals);
	}


		public Flowable 
	BindSegmentValue
	(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// Always succeeds, binding the whole remaining list as a segment.
		return (cframe = cframe.addBinding(new Binding(SymbolCatalog.IsBodySymbol,(Flowable)(new SegmentAtom(exp, Compound.nil))))) ;
	}


		public Flowable 
	CheckSecondFunctor
	(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if((( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgListModifierSymbol) ) != null) ) {
			return EvalSecondArgs(((Compound)(exp)).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}


		public Flowable 
	EvalSecondArgs
	(Compound exp, Frame cframe, Environment env, Globals globals) {
		return InterleaveSecondArgs(exp, exp, cframe, env, globals);
	}


		public Flowable 
	InterleaveSecondArgs
	(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame cframe0 = cframe;
		Flowable src = null;
		 SegmentAtom segment = new SegmentAtom(iseg,exp);
		// The segment grows while BindSingleValue fails. Because BindSingleValue only accepts a
		// one-element list, the segment ends up holding everything but the last element. For (a b
		// c), the first two tries fail, and (c) succeeds with the segment (a b) and the last value
		// c.
		cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgsSymbol,(Flowable)segment));
		while(
		(exp != Compound.nil)
		) {
			if((( src = BindSingleValue(exp, cframe, env, globals) ) != KStream.theEmptyStream) ) {
				Flowable flow = src;
				return (flow.interleave(new GenericPromise(this, (int)14, exp, iseg, cframe0, env, globals)));
			}
			exp = exp.cdr;
			segment.setEnd(exp);
		}
		return BindSingleValue(exp, cframe, env, globals);
	}


		public Flowable 
	BindSingleValue
	(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Succeeds only when exactly one element remains, that is, the list is not nil and its cdr
		// is nil.
		if((((exp == Compound.nil) || (exp.cdr != Compound.nil)) != true) ) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.LetArgSymbol,(Flowable)(exp.car)));
			return (cframe);
		} else {
			return KStream.theEmptyStream;
		}
	}


		public Flowable 
	CheckFunctorList
	(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// The arguments of a matching functor expression go on to EvalOrDefault. Anything else
		// fails.
		if((( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.RenamesToModifierSymbol) ) != null) ) {
			return EvalOrDefault(((Compound)(exp)).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}


		public Flowable 
	EvalOrDefault
	(Compound exp, Frame cframe, Environment env, Globals globals) {
		// The path depends on whether the frame already holds a value for this symbol. If it does,
		// the bound value is matched. If not, a fresh segment match starts with the argument list
		// as both cursor and segment start.
		if((cframe.getValue(SymbolCatalog.LetterSSymbol) != null) ) {
			return MatchBoundSegment2(exp, cframe, env, globals);
		} else {
			return MatchSegmentPattern(exp, exp, cframe, env, globals);
		}
	}
}
}
