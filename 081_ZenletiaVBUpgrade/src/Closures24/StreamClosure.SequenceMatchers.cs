/*
 * Matches an s-expression list against a fixed pattern and yields a Flowable of result frames. A
 * lone Frame is one match, KStream.theEmptyStream is no match, and any other stream holds several.
 * MatchSegmentSequence2 takes a leading run of elements, then MatchListRest matches the next item
 * as a property-get form. That form's arguments pass through rename-tagged items, attribute-typed
 * items and a repeated segment ending in a type, a name and an argument-list form. Segment loops
 * bind a SegmentAtom and then widen it in place with setEnd, so the binding sees the final extent.
 * Multi-result branches continue through flatmap or interleave with indexed internal functions and
 * captured values.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures24 {

	public partial class StreamClosure: ClosureAtom {

		/// <summary>
		/// Greedily consumes leading elements that MatchElement accepts, binding them as the
		/// CommentsSymbol segment, then matches the rest with MatchListRest. A stream of several
		/// results ends the loop, and each of its frames goes through flatmap to function 9 with
		/// the remaining list.
		/// </summary>
		public Flowable MatchSegmentSequence2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable t3357527 = null;
			Frame frame2949207 = cframe;
			SegmentAtom segAtom2260994 = new SegmentAtom(iseg, exp);
			// The segment starts empty, from iseg to exp. It is bound before the loop, and setEnd
			// later stretches this same atom.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.CommentsSymbol, (Flowable) segAtom2260994));
			for (; exp!=Compound.nil;) {
				// Elements are matched against frame2949207, which lacks the segment binding. Each
				// singleton result replaces that frame for the next element.
				if ((t3357527=MatchElement(exp.car, frame2949207, env, globals))!=KStream.theEmptyStream) {
					exp=exp.cdr;
					if (t3357527.isSingletonStream()) {
						frame2949207=(Frame) t3357527.getHead();
					} else {
						Compound right3043386 = exp;
						Compound right3043388 = iseg;
						Environment right3043390 = env;
						Globals right3043392 = globals;
						return t3357527.flatmap(new GenericInternalFunction(this, 9, new Object[] { right3043386, right3043388, right3043390, right3043392 }));
					}
				} else {
					// The first rejected element stops the segment. Matching resumes from that
					// element using cframe, which holds the segment binding but none of the frames
					// from consumed elements.
					return MatchListRest(exp, cframe, env, globals);
				}
				segAtom2260994.setEnd(exp);
			}
			// When every element was consumed, exp is nil here, so MatchListRest returns the empty
			// stream. For example, in (c1 c2) with both accepted, the whole match fails.
			return MatchListRest(exp, cframe, env, globals);
		}

		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchElementStream(exp, cframe, env, globals);
		}

		/// <summary>
		/// Needs at least one element: the head is matched as a functor item, and every resulting
		/// frame continues via function 8 with the tail.
		/// </summary>
		public Flowable MatchListRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp!=Compound.nil) {
				Flowable t3651388 = MatchFunctorItem(exp.car, cframe, env, globals);
				Compound right3043416 = exp.cdr;
				Environment right3043418 = env;
				Globals right3043420 = globals;
				return t3651388.flatmap(new GenericInternalFunction(this, 8, new Object[] { right3043416, right3043418, right3043420 }));
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Binds RestSymbol to everything from exp to the end of the list. iseg is not used.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchFunctorItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable t3294168 = null;
			t3294168 = MatchFunctorArgs(exp, cframe, env, globals);
			Sexp right3096760 = exp;
			Environment right3096762 = env;
			Globals right3096764 = globals;
			// Every frame from the argument match is passed, with the original expression, to
			// function 7.
			return t3294168.flatmap(new GenericInternalFunction(this, 7, new Object[] { right3096760, right3096762, right3096764 }));
		}

		public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.GetPropertySymbol, (Flowable) exp));
			return cframe;
		}

		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds only for a form headed by PropGetModifierSymbol. Its arguments (the cdr)
			// are then matched as a sequence.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PropGetModifierSymbol))!=null) {
				return MatchSegmentArgs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSegmentLoop3(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds the IsRenamesSymbol segment to the leading arguments that are rename-tagged forms,
		/// then continues with MatchSequenceAll on what follows.
		/// </summary>
		public Flowable MatchSegmentLoop3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable t2524288 = null;
			Frame frame1433900 = cframe;
			SegmentAtom segAtom1231103 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IsRenamesSymbol, (Flowable) segAtom1231103));
			for (; exp!=Compound.nil;) {
				if ((t2524288=MatchAlternative(exp.car, frame1433900, env, globals))!=KStream.theEmptyStream) {
					exp=exp.cdr;
					if (t2524288.isSingletonStream()) {
						frame1433900=(Frame) t2524288.getHead();
					} else {
						Compound right3043430 = exp;
						Compound right3043432 = iseg;
						Environment right3043434 = env;
						Globals right3043436 = globals;
						return t2524288.flatmap(new GenericInternalFunction(this, 6, new Object[] { right3043430, right3043432, right3043434, right3043436 }));
					}
				} else {
					// As in MatchSegmentSequence2, the remainder is matched from cframe, not from
					// the frame returned by the consumed elements.
					return MatchSequenceAll(exp, cframe, env, globals);
				}
				segAtom1231103.setEnd(exp);
			}
			return MatchSequenceAll(exp, cframe, env, globals);
		}

		public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchTaggedForm(exp, cframe, env, globals);
		}

		public Flowable MatchSequenceAll(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSequenceLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Skips leading elements that pass the attribute type check, binding nothing for them, and
		/// hands the first non-attribute element and its successors to MatchRepeated. A stream of
		/// several results continues via function 5.
		/// </summary>
		public Flowable MatchSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable t3716245 = null;
			Frame frame3269072 = cframe;
			for (; exp!=Compound.nil;) {
				if ((t3716245=MatchTypeCheck(exp.car, frame3269072, env, globals))!=KStream.theEmptyStream) {
					exp=exp.cdr;
					if (t3716245.isSingletonStream()) {
						frame3269072=(Frame) t3716245.getHead();
					} else {
						Compound right3043438 = exp;
						Compound right3043440 = iseg;
						Environment right3043442 = env;
						Globals right3043444 = globals;
						return t3716245.flatmap(new GenericInternalFunction(this, 5, new Object[] { right3043438, right3043440, right3043442, right3043444 }));
					}
				} else {
					return MatchRepeated(exp, cframe, env, globals);
				}
			}
			return MatchRepeated(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds with the frame unchanged when exp is of the VbAttributeSymbol type.
		/// </summary>
		public Flowable MatchTypeCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(SymbolCatalog.VbAttributeSymbol, exp, env, globals)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}

		public Flowable MatchRepeated(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchRepeatedSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries the GetModifsSymbol segment from shortest to longest. The first length at which
		/// MatchTripleHead succeeds wins, and later lengths are deferred.
		/// </summary>
		public Flowable MatchRepeatedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame2742801 = cframe;
			Flowable t4199187 = null;
			SegmentAtom segAtom2643645 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.GetModifsSymbol, (Flowable) segAtom2643645));
			for (; exp!=Compound.nil;) {
				// Each candidate starts at exp. MatchTripleHead therefore sees the elements after
				// the current segment, which on the first pass is still empty.
				if ((t4199187=MatchTripleHead(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					Flowable left2809337 = t4199187;
					Compound right3043450 = exp;
					Compound right3043452 = iseg;
					Frame right3043454 = frame2742801;
					Environment right3043456 = env;
					Globals right3043458 = globals;
					// The promise keeps the position, the segment start and the frame from before
					// the binding. Further segment lengths can then be produced lazily,
					// interleaved with the current results.
					return left2809337.interleave(new GenericPromise(this, 4, new Object[] { right3043450, right3043452, right3043454, right3043456, right3043458 }));
				}
				exp=exp.cdr;
				segAtom2643645.setEnd(exp);
			}
			// Reached with exp nil, where MatchTripleHead fails, so a list with no valid split
			// yields the empty stream.
			return MatchTripleHead(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires at least three elements. The first is bound as GetTypeSymbol, the second as
		/// NameSymbol, and the third must be an argument-list form. Everything after the third goes
		/// to function 3. A list of two elements returns the empty stream.
		/// </summary>
		public Flowable MatchTripleHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp!=Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.GetTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp!=Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.NameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp!=Compound.nil) {
				Flowable t2749287 = MatchFunctorHeadArgs(exp.car, cframe, env, globals);
				Compound right3043486 = exp.cdr;
				Environment right3043488 = env;
				Globals right3043490 = globals;
				return t2749287.flatmap(new GenericInternalFunction(this, 3, new Object[] { right3043486, right3043488, right3043490 }));
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindTailSegmentFrom(exp, exp, cframe, env, globals);
		}

		public Flowable BindTailSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Binds IsBodySymbol to all remaining elements. The iseg argument is ignored.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.IsBodySymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchFunctorHeadArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Accepts only a form headed by ArgListModifierSymbol, and binds ArgsSymbol to all of
			// its arguments.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgListModifierSymbol))!=null) {
				return MatchFunctorHeadRest(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFunctorHeadRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindHeadSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgsSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchTaggedForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Accepts only a form headed by RenamesToModifierSymbol. Its arguments are then bound
			// to, or compared with, LetterSSymbol.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.RenamesToModifierSymbol))!=null) {
				return MatchTaggedRest(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTaggedRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The first tagged form binds LetterSSymbol, and later ones in the same frame must
			// repeat exactly those elements.
			if (cframe.getValue(SymbolCatalog.LetterSSymbol)!=null) {
				return MatchBoundSegment(exp, cframe, env, globals);
			} else {
				return MatchOptionalSegment(exp, exp, cframe, env, globals);
			}
		}

		public Flowable MatchOptionalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame1797335 = cframe;
			Flowable t3842584 = null;
			SegmentAtom segAtom1359557 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterSSymbol, (Flowable) segAtom1359557));
			// The end test succeeds only on an empty rest, so the loop advances to the end of the
			// list. The final call returns the frame in which the segment covers every argument:
			// for (a b), the segment spans a and b.
			for (; exp!=Compound.nil;) {
				if ((t3842584=MatchEndOfTail(exp, cframe, env, globals))!=KStream.theEmptyStream) {
					Flowable left189318 = t3842584;
					Compound right3043498 = exp;
					Compound right3043500 = iseg;
					Frame right3043502 = frame1797335;
					Environment right3043504 = env;
					Globals right3043506 = globals;
					return left189318.interleave(new GenericPromise(this, 2, new Object[] { right3043498, right3043500, right3043502, right3043504, right3043506 }));
				}
				exp=exp.cdr;
				segAtom1359557.setEnd(exp);
			}
			return MatchEndOfTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Compares the arguments element by element, using equalp, with the segment already bound
		/// to LetterSSymbol. For a bound (x y), the arguments (x y) match, while (x) and (x y z)
		/// fail.
		/// </summary>
		public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			Compound end2513935 = null;
			Compound elems1513165 = null;
			Sexp bind4018539 = cframe.getBinding(SymbolCatalog.LetterSSymbol).firstValue();
			if (bind4018539 is SegmentAtom) {
				SegmentAtom asegment2997780 = (SegmentAtom) bind4018539;
				end2513935=asegment2997780.getEnd();
				elems1513165=asegment2997780.getStart();
			} else {
				// A LetterSSymbol value that is not a SegmentAtom is an error, not a failed match.
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// Walking from start until reaching the end reference gives exactly the bound
			// elements. Running out of arguments first fails the match.
			for (; elems1513165!=end2513935;) {
				if (exp!=Compound.nil) {
					if (!exp.car.equalp(elems1513165.car)) {
						return KStream.theEmptyStream;
					}
				} else {
					return KStream.theEmptyStream;
				}
				elems1513165=elems1513165.cdr;
				exp=exp.cdr;
			}
			// Extra arguments after the bound elements make the match fail.
			return MatchEndOfList(exp, cframe, env, globals);
		}

		public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp==Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchEndOfTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp==Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts from CheckTypeMatch's results, then interleaves a promise for function 1 with the
		/// element and its original frame. Further alternatives are computed only when the stream
		/// is read.
		/// </summary>
		public Flowable MatchElementStream(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame frame1336788 = cframe;
			Flowable t2205674 = null;
			t2205674 = CheckTypeMatch(exp, cframe, env, globals);
			Flowable left1693199 = t2205674;
			Sexp right3043514 = exp;
			Frame right3043516 = frame1336788;
			Environment right3043518 = env;
			Globals right3043520 = globals;
			return left1693199.interleave(new GenericPromise(this, 1, new Object[] { right3043514, right3043516, right3043518, right3043520 }));
		}

		/// <summary>
		/// Succeeds with the frame unchanged when exp is of the VbCommentStatementSymbol type, and
		/// fails with the empty stream otherwise.
		/// </summary>
		public Flowable MatchKindCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(SymbolCatalog.VbCommentStatementSymbol, exp, env, globals)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}

	}

}
