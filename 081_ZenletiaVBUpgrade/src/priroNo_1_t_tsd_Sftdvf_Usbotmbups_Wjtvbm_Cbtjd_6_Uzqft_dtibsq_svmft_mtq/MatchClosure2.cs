/*
 * Implements four pattern-matching closures, and apply picks one by closureid. One rewrites a
 * VbProperty declaration whose setter sub has an optional argument into a rebuilt property plus a
 * separate setter sub. One returns its single argument, one builds a name from an implements
 * string, and one tests whether a default-value list holds an entry for a given name. Each closure
 * first matches its argument list into a Frame of bindings, then runs a body in the closure
 * environment adjoined with that frame, reading bound values through env.lookupVariable. Segment
 * variables are found by trying the rest of the pattern at each split point, deferring later
 * splits to GenericPromise objects and continuing multi-solution sub-matches through
 * GenericInternalFunction objects; both call back into call with an integer label and a saved
 * state array, so each label's state layout must match the switch in call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
	/// <summary>
	/// A ClosureAtom whose behavior is fixed by closureid. The many Match methods form one
	/// backtracking matcher: each returns a Frame on success, a stream of frames when there are
	/// several solutions, or KStream.theEmptyStream for no match, so callers test success by
	/// comparing against theEmptyStream.
	/// </summary>
	[Serializable]
	public class MatchClosure2 : ClosureAtom
	{
		/// <summary>
		/// Succeeds only when the argument list has exactly one element, which must then be a
		/// VbProperty form. Matching starts from the empty PairFrame.nil, so every binding in the
		/// resulting frames comes from this pattern.
		/// </summary>
		public Flowable MatchConvertPropertyArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil &&
				exp.cdr == Compound.nil)
			{
				Sexp head = exp.car;
				return MatchPropertyDecl(head, cframe, env, globals);
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchPropertyDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when the expression is not a form headed by the
			// VbProperty keyword; otherwise the cdr below skips the keyword so only the fields are
			// matched.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbPropertyKeyword);
			if (null != exp)
			{
				Compound term = ((Compound)exp).cdr;
				return MatchPropertyFields(term, cframe, env, globals);
			}
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first four fields are bound by position to Mods, Header, Imps and GetProp, and a
		/// property with fewer than four fields yields no match. Whatever follows is handed to the
		/// P1 search, with itself as the segment start.
		/// </summary>
		public Flowable MatchPropertyFields(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolMods, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolHeader, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolImps, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolGetProp, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			Compound iseg = exp;
			return MatchP1Segment(exp, iseg, cframe, env, globals);
		}

		/// <summary>
		/// Finds each split of the remaining fields into a P1 prefix, one element matching a sub
		/// declaration, and a P2 rest. For fields (s1 s2 SUB s3), positions s1 and s2 fail, the
		/// segment end moves past them, and at SUB the rest matches, giving P1 = (s1 s2), TheSub =
		/// SUB, P2 = (s3).
		/// </summary>
		public Flowable MatchP1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// base_cframe keeps the frame without the P1 binding, so a search resumed through
			// label 16 binds a fresh segment instead of stacking on this one.
			Frame base_cframe = cframe;
			Flowable head;
			// The segment runs from iseg, the start of the fields, to exp. It starts empty, and
			// setEnd widens it as elements are skipped.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolP1, segment));
			while (exp != Compound.nil)
			{
				if ((head = MatchTheSubElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tail = head;
					// The first split that matches is returned at once, interleaved with a promise
					// that restarts the search one element later. This keeps the search lazy and
					// still lets later sub declarations produce solutions.
					return tail.interleave(
						new GenericPromise(
							this, 16,
							new object[] { exp, iseg, base_cframe, env, globals }
						)
					);
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			// Once every position has been tried, one last attempt at the empty rest is made;
			// MatchTheSubElement fails on an empty list, so this yields no match.
			return MatchTheSubElement(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the first element as a sub declaration and then, for each frame that gives,
		/// binds P2 through label 15 to all elements after it.
		/// </summary>
		public Flowable MatchTheSubElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable head = MatchTheSub(((Sexp)exp.car), cframe, env, globals);
				return head.flatmap(
					new GenericInternalFunction(
						this, 15,
						new object[] { exp.cdr, env, globals }
					)
				);
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchP2Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindP2Segment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// P2 always matches: it is bound to the segment from exp to the end of the list, so it may
		/// be empty.
		/// </summary>
		public Flowable BindP2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolP2, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Runs the sub-declaration pattern, then through label 14 binds TheSub to the whole
		/// original element, keyword included, in each resulting frame.
		/// </summary>
		public Flowable MatchTheSub(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable head = null;
			head = MatchSubDecl(exp, cframe, env, globals);
			Flowable next = head;
			return next.flatmap(
				new GenericInternalFunction(
					this, 14,
					new object[] { exp, env, globals }
				)
			);
		}

		public Flowable BindTheSub(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolTheSub, exp));
			return cframe;
		}

		public Flowable MatchSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a form headed by the VbSubDecl keyword.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbSubDeclKeyword);
			if (null != exp)
			{
				Compound term = ((Compound)exp).cdr;
				return MatchSubDeclFields(term, cframe, env, globals);
			}
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds SetMods, SetType and Name by position; fewer than four fields means no match. The
		/// fourth field is the argument list, and its matches continue through label 13 into the
		/// attribute pattern on the fields after it.
		/// </summary>
		public Flowable MatchSubDeclFields(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolSetMods, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolSetType, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				// The argument list is matched as one whole element; each of its solution frames
				// carries on into the attributes.
				Flowable head = MatchArgumentsSegment(((Sexp)exp.car), cframe, env, globals);
				return head.flatmap(
					new GenericInternalFunction(
						this, 13,
						new object[] { exp.cdr, env, globals }
					)
				);
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchAttributesRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAttributesSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Takes as many leading attribute-list declarations as match in a row and binds Attributes
		/// to that run. The first element that is not one ends the run and is matched as Imp, with
		/// the body and handles after it.
		/// </summary>
		public Flowable MatchAttributesSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable head = null;
			// Items are matched against base_cframe, which absorbs the frame of each item that
			// yields exactly one solution. This lets the X binding made by the first attribute
			// list constrain the ones after it.
			Frame base_cframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolAttributes, segment));
			while (exp != Compound.nil)
			{
				if ((head = MatchAttributeItem((Sexp)exp.car, base_cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// An item with one solution is folded in and the loop goes on. An item with
					// several solutions branches through label 12, which restarts this method from
					// the next element with each solution as the frame, keeping iseg as the
					// segment start.
					if (head.isSingletonStream())
					{
						// The item's frame becomes the base for the next item, so an X bound here
						// is compared against later items.
						base_cframe = (Frame)head.getHead();
					}
					else
					{
						return head.flatmap(
							new GenericInternalFunction(
								this, 12,
								new object[] { exp, iseg, env, globals }
							)
						);
					}
				}
				else
					return MatchImp(exp, cframe, env, globals);
				// Moves the end of the Attributes segment past the item just accepted; MatchImp
				// receives cframe, which carries this segment.
				segment.setEnd(exp);
			}
			// Reached when every remaining element was an attribute list; MatchImp then fails on
			// the empty list, since Imp needs one more element.
			return MatchImp(exp, cframe, env, globals);
		}

		public Flowable MatchAttributeItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAttributeListDecl(exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Imp to the next element, then matches everything after it as body followed by
		/// handles; an empty list yields no match.
		/// </summary>
		public Flowable MatchImp(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolImp, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			return MatchBodySegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Finds each split of the remainder into a BodyQ segment and a trailing run of handles
		/// forms, earliest split first, with later splits deferred to label 11. For (b1 b2 H1),
		/// where H1 is a handles form, b1 and b2 fail, giving BodyQ = (b1 b2) and Handles = (H1);
		/// the deferred search later also yields BodyQ = (b1 b2 H1) with an empty Handles.
		/// </summary>
		public Flowable MatchBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable head = null;
			Frame base_cframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolBodyQ, segment));
			while (exp != Compound.nil)
			{
				if ((head = MatchHandlesRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tail = head;
					return tail.interleave(
						new GenericPromise(
							this, 11,
							new object[] { exp, iseg, base_cframe, env, globals }
						)
					);
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			return MatchHandlesRest(exp, cframe, env, globals);
		}

		public Flowable MatchHandlesRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchHandlesSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Consumes handles declarations up to the end of the list. The pattern succeeds only if
		/// every remaining element is one, since a non-handles element reaches MatchHandlesEnd with
		/// a non-empty list. base_cframe and branching through label 10 work as in
		/// MatchAttributesSegment.
		/// </summary>
		public Flowable MatchHandlesSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable head = null;
			Frame base_cframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolHandles, segment));
			while (exp != Compound.nil)
			{
				if ((head = MatchHandlesItem(((Sexp)exp.car), base_cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (head.isSingletonStream())
					{
						// The item's frame becomes the base for the next item, so the H content
						// bound by the first handles form is compared against later ones.
						base_cframe = (Frame)head.getHead();
					}
					else
					{
						return head.flatmap(
							new GenericInternalFunction(
								this, 10,
								new object[] { exp, iseg, env, globals }
							)
						);
					}
				}
				else
					return MatchHandlesEnd(exp, cframe, env, globals);
				segment.setEnd(exp);
			}
			return MatchHandlesEnd(exp, cframe, env, globals);
		}

		public Flowable MatchHandlesItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchHandlesDecl(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only on the empty list, returning the frame itself as a one-solution result.
		/// </summary>
		public Flowable MatchHandlesEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchHandlesDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolHandlesKeyword);
			if (null != exp)
			{
				Compound term = ((Compound)exp).cdr;
				return MatchHandlesContent(term, cframe, env, globals);
			}
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first handles form of a run binds H to its whole content. Each later one in the same
		/// run must have content equal, element by element, to that bound segment.
		/// </summary>
		public Flowable MatchHandlesContent(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (cframe.getValue(SymbolCatalog.SymbolH) == null)
			{
				return BindHSegment(exp, exp, cframe, env, globals);
			}
			else
			{
				return CompareHSegment(exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// MatchHSegmentEnd succeeds only on the empty list, so the loop never returns early and H
		/// ends up spanning the entire content.
		/// </summary>
		public Flowable BindHSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable head = null;
			Frame base_cframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolH, segment));
			while (exp != Compound.nil)
			{
				if ((head = MatchHSegmentEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tail = head;
					return tail.interleave(
						new GenericPromise(
							this, 9,
							new object[] { exp, iseg, base_cframe, env, globals }
						)
					);
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			return MatchHSegmentEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the bound H segment from its start to its end in step with exp, comparing with
		/// equalp. A mismatch or a shorter exp fails, and MatchHCompareEnd rejects a longer one.
		/// With H bound to (a b): (a b) matches, (a b c) fails at the end check, and (a) runs out
		/// and fails.
		/// </summary>
		public Flowable CompareHSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound seg_end_match_1817 = null;
			Compound seg_start_match_1817 = null;
			Sexp bind_match_85 = cframe.getBinding(SymbolCatalog.SymbolH).firstValue();
			if (bind_match_85 is SegmentAtom)
			{
				SegmentAtom bindat_match_85 = (SegmentAtom)bind_match_85;
				seg_end_match_1817 = bindat_match_85.getEnd();
				seg_start_match_1817 = bindat_match_85.getStart();
			}
			else
			{
				// A non-segment value bound to H stops the whole match with an exception rather
				// than a failed match.
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while (seg_start_match_1817 != seg_end_match_1817)
			{
				if (exp != Compound.nil)
				{
					if (!exp.car.equalp(seg_start_match_1817.car))
					{
						return KStream.theEmptyStream;
					}
					else
					{
						seg_start_match_1817 = seg_start_match_1817.cdr;
						exp = exp.cdr;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			return MatchHCompareEnd(exp, cframe, env, globals);
		}

		public Flowable MatchHCompareEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchHSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchAttributeListDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a form headed by the AttributeList keyword; its content follows the
			// same bind-then-compare rule as handles, using X.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAttributeListKeyword);
			if (null != exp)
			{
				Compound term = ((Compound)exp).cdr;
				return MatchAttributeListContent(term, cframe, env, globals);
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchAttributeListContent(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (cframe.getValue(SymbolCatalog.SymbolX) == null)
			{
				return BindXSegment(exp, exp, cframe, env, globals);
			}
			else
			{
				return CompareXSegment(exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// As with H, X always ends up spanning the whole content, because MatchXSegmentEnd
		/// succeeds only on the empty list.
		/// </summary>
		public Flowable BindXSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable head = null;
			Frame base_cframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, segment));
			while (exp != Compound.nil)
			{
				if ((head = MatchXSegmentEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tail = head;
					return tail.interleave(
						new GenericPromise(
							this, 8,
							new object[] { exp, iseg, base_cframe, env, globals }
						)
					);
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			return MatchXSegmentEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// Same element-by-element comparison as CompareHSegment, against the X binding, with an
		/// exact length required.
		/// </summary>
		public Flowable CompareXSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound seg_end_match_1830 = null;
			Compound seg_start_match_1830 = null;
			Sexp bind_match_86 = cframe.getBinding(SymbolCatalog.SymbolX).firstValue();
			if (bind_match_86 is SegmentAtom)
			{
				SegmentAtom bindat_match_86 = (SegmentAtom)bind_match_86;
				seg_end_match_1830 = bindat_match_86.getEnd();
				seg_start_match_1830 = bindat_match_86.getStart();
			}
			else
			{
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while (seg_start_match_1830 != seg_end_match_1830)
			{
				if (exp != Compound.nil)
				{
					if (!exp.car.equalp(seg_start_match_1830.car))
					{
						return KStream.theEmptyStream;
					}
					else
					{
						seg_start_match_1830 = seg_start_match_1830.cdr;
						exp = exp.cdr;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			return MatchXCompareEnd(exp, cframe, env, globals);
		}

		public Flowable MatchXCompareEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchXSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The argument-list field must already be a SegmentAtom, and its elements, not the atom
		/// itself, are matched; any other value yields no match.
		/// </summary>
		public Flowable MatchArgumentsSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				Compound segment = ((SegmentAtom)exp).segmentValue();
				return MatchArgumentsList(segment, cframe, env, globals);
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchArgumentsList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchA1Segment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Finds each position of an optional argument in the list: A1 is the arguments before it,
		/// and label 7 defers later optional arguments. For (a b OPT c v), A1 = (a b), the optional
		/// fields come from OPT, A2 = (c) and ValueArg = v.
		/// </summary>
		public Flowable MatchA1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable head = null;
			Frame base_cframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolA1, segment));
			while (exp != Compound.nil)
			{
				if ((head = MatchOptionalArgElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tail = head;
					return tail.interleave(
						new GenericPromise(
							this, 7,
							new object[] { exp, iseg, base_cframe, env, globals }
						)
					);
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			return MatchOptionalArgElement(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the head as an optional argument, then through label 6 requires at least one
		/// argument after it for A2 and ValueArg; an optional argument in last place never matches.
		/// </summary>
		public Flowable MatchOptionalArgElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable head = MatchOptionalArgDecl(((Sexp)exp.car), cframe, env, globals);
				return head.flatmap(
					new GenericInternalFunction(
						this, 6,
						new object[] { exp.cdr, env, globals }
					)
				);
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchA2Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchA2Segment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// A2 takes everything after the optional argument except the final element, because
		/// MatchValueArg succeeds only when exactly one element remains.
		/// </summary>
		public Flowable MatchA2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable head = null;
			Frame base_cframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolA2, segment));
			while (exp != Compound.nil)
			{
				if ((head = MatchValueArg(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tail = head;
					return tail.interleave(
						new GenericPromise(
							this, 5,
							new object[] { exp, iseg, base_cframe, env, globals }
						)
					);
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			return MatchValueArg(exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds ValueArg to the sole remaining element; zero elements, or two or more, give no
		/// match.
		/// </summary>
		public Flowable MatchValueArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (Compound.nil != exp && Compound.nil == exp.cdr)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolValueArg, ((Flowable)exp.car)));
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchOptionalArgDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbArgOptionalKeyword);
			if (null != exp)
			{
				Compound term = ((Compound)exp).cdr;
				return MatchOptionalArgFields(term, cframe, env, globals);
			}
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds ByRefQ, ArgType and ArgName by position, and DefaultValueQ to whatever follows,
		/// which may be empty; fewer than three fields give no match.
		/// </summary>
		public Flowable MatchOptionalArgFields(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolByRefQ, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolArgType, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolArgName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			return BindDefaultValue(exp, exp, cframe, env, globals);
		}

		public Flowable BindDefaultValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolDefaultValueQ, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Builds the rewrite: a rebuilt property passed through ConvertSubOptionalArgs2, a blank
		/// line, and a new setter sub named by SetName, all joined by the Seq keyword function. The
		/// setter keeps the original SetMods, SetType, attributes, Imp and Handles. SetName is
		/// defined first from MakePropName applied to the Set atom and Name, and it is forced at
		/// once because BuildSetterInvoke reads it.
		/// </summary>
		public Flowable ConvertPropertyBody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.SymbolSetName,  env.lookupVariable(SymbolCatalog.SymbolMakePropName).apply(((Sexp)AtomLiterals.SetAtom).crossCons(env.lookupVariable(SymbolCatalog.SymbolName).crossCons(((Flowable)Compound.nil))), null, globals))).forceAllSolutions();   
			Flowable seqFn = env.lookupVariable(SymbolCatalog.SymbolSeqKeyword);
			// The rebuilt property is VbProperty with Mods, Header, Imps, GetProp, P1 spliced,
			// then a VbSubDecl holding SetMods, SetType, Name, a Segment of A1, a plain VbArg of
			// ByRefQ, ArgType and ArgName, A2 and ValueArg, then Attributes, Imp, BodyQ and
			// Handles, and finally P2. crossCons adds one element and crossAppend splices a
			// segment. DefaultValueQ is left out.
			Flowable convertedProperty = env.lookupVariable(SymbolCatalog.SymbolConvertSubOptionalArgs2).apply(env.lookupVariable(SymbolCatalog.SymbolVbPropertyKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolMods).crossCons(env.lookupVariable(SymbolCatalog.SymbolHeader).crossCons(env.lookupVariable(SymbolCatalog.SymbolImps).crossCons(env.lookupVariable(SymbolCatalog.SymbolGetProp).crossCons(env.lookupVariable(SymbolCatalog.SymbolP1).crossAppend(env.lookupVariable(SymbolCatalog.SymbolVbSubDeclKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolSetMods).crossCons(env.lookupVariable(SymbolCatalog.SymbolSetType).crossCons(env.lookupVariable(SymbolCatalog.SymbolName).crossCons(env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolA1).crossAppend(env.lookupVariable(SymbolCatalog.SymbolVbArgKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolByRefQ).crossCons(env.lookupVariable(SymbolCatalog.SymbolArgType).crossCons(env.lookupVariable(SymbolCatalog.SymbolArgName).crossCons(((Flowable)Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolA2).crossAppend(env.lookupVariable(SymbolCatalog.SymbolValueArg).crossCons(((Flowable)Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolAttributes).crossAppend(env.lookupVariable(SymbolCatalog.SymbolImp).crossCons(env.lookupVariable(SymbolCatalog.SymbolBodyQ).crossAppend(env.lookupVariable(SymbolCatalog.SymbolHandles).crossAppend(((Flowable)Compound.nil))))))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolP2).crossAppend(((Flowable)Compound.nil)))))))), null, globals).crossCons(((Flowable)Compound.nil)), null, globals);
			Flowable blankLineFn = env.lookupVariable(SymbolCatalog.SymbolBlankLineKeyword);
			Compound oneList;
			// The one-element list (1) passed to BlankLine is built once and cached in
			// AtomLiterals.CompoundSlot12, so later calls reuse the same list.
			if (AtomLiterals.CompoundSlot12 != null) oneList = AtomLiterals.CompoundSlot12;
			else
			{
				oneList = new Compound((Sexp)AtomLiterals.OneAtom, (Compound)Compound.nil); 
				AtomLiterals.CompoundSlot12 = oneList;
			}
			Flowable blankLine = blankLineFn.apply(oneList, null, globals);
			Flowable subDeclFn = env.lookupVariable(SymbolCatalog.SymbolVbSubDeclKeyword);
			Flowable setMods = env.lookupVariable(SymbolCatalog.SymbolSetMods);
			Flowable setType = env.lookupVariable(SymbolCatalog.SymbolSetType);
			Flowable setName = env.lookupVariable(SymbolCatalog.SymbolSetName);
			// The setter's arguments are A1 followed by ValueArg; the optional argument and A2 are
			// left out.
			Flowable setterArgs = env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolA1).crossAppend(env.lookupVariable(SymbolCatalog.SymbolValueArg).crossCons(((Flowable)Compound.nil))), null, globals);
			Flowable attributes = env.lookupVariable(SymbolCatalog.SymbolAttributes);
			Flowable imp = env.lookupVariable(SymbolCatalog.SymbolImp);
			Flowable hasBody = null;
			// An empty BodyQ segment makes hasBody FALSE, so the setter sub gets nothing between
			// Imp and Handles.
			if (Globals.FALSE != env.lookupVariable(SymbolCatalog.SymbolEmptySegmentQ).apply(env.lookupVariable(SymbolCatalog.SymbolBodyQ).crossCons(((Flowable)Compound.nil)), null, globals).getHead())
				hasBody = Globals.FALSE;
			else
				hasBody = Globals.TRUE;
			// BuildSetterInvoke is evaluated only when there is a body. As a side effect it
			// defines SegmentHolder, NewParams and Invoke in env.
			return seqFn.apply(convertedProperty.crossCons(blankLine.crossCons(subDeclFn.apply(setMods.crossCons(setType.crossCons(setName.crossCons(setterArgs.crossCons(attributes.crossAppend(imp.crossCons((Globals.FALSE == hasBody.getHead() ? Compound.nil : this.BuildSetterInvoke(env, globals)).crossAppend(env.lookupVariable(SymbolCatalog.SymbolHandles).crossAppend(((Flowable)Compound.nil))))))))), null, globals).crossCons(((Flowable)Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Builds the setter's statements. SegmentHolder comes from SegmentHolderAppend with no
		/// arguments. NewParams comes from ExpandArguments, given the holder, A1, a segment of the
		/// optional argument (DefaultValueQ included) followed by A2 and ValueArg, and the name
		/// ObtainNameFromDecl returns for Name and Imps. Invoke is a Call of Id(SetName) with
		/// NewParams. Each definition is forced at once because each later step looks up the
		/// earlier one.
		/// </summary>
		public Flowable BuildSetterInvoke(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.SymbolSegmentHolder,  env.lookupVariable(SymbolCatalog.SymbolSegmentHolderAppend).apply(((Compound)Compound.nil), null, globals))).forceAllSolutions();   
			((Sexp)env.defineVariable(SymbolCatalog.SymbolNewParams,  env.lookupVariable(SymbolCatalog.SymbolExpandArguments).apply(env.lookupVariable(SymbolCatalog.SymbolSegmentHolder).crossCons(env.lookupVariable(SymbolCatalog.SymbolA1).crossCons(env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolVbArgOptionalKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolByRefQ).crossCons(env.lookupVariable(SymbolCatalog.SymbolArgType).crossCons(env.lookupVariable(SymbolCatalog.SymbolArgName).crossCons(env.lookupVariable(SymbolCatalog.SymbolDefaultValueQ).crossAppend(((Flowable)Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolA2).crossAppend(env.lookupVariable(SymbolCatalog.SymbolValueArg).crossCons(((Flowable)Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolObtainNameFromDecl).apply(env.lookupVariable(SymbolCatalog.SymbolName).crossCons(env.lookupVariable(SymbolCatalog.SymbolImps).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil))))), null, globals))).forceAllSolutions();   
			((Sexp)env.defineVariable(SymbolCatalog.SymbolInvoke,  env.lookupVariable(SymbolCatalog.SymbolCallKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolSetName).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolNewParams).crossAppend(((Flowable)Compound.nil))), null, globals))).forceAllSolutions();   
			// Replaces Invoke with what CheckForReturnInExplicitInterfaceDecl returns for SetName,
			// Invoke and NewParams, run through MUtils.the_sexecuting on the InterfacesManager
			// value.
			env.setVariable(SymbolCatalog.SymbolInvoke, (MUtils.the_sexecuting(SymbolCatalog.SymbolCheckForReturnInExplicitInterfaceDecl, env.lookupVariable(SymbolCatalog.SymbolInterfacesManager))).apply(env.lookupVariable(SymbolCatalog.SymbolSetName).crossCons(env.lookupVariable(SymbolCatalog.SymbolInvoke).crossCons(env.lookupVariable(SymbolCatalog.SymbolNewParams).crossCons(((Flowable)Compound.nil)))), null, globals)).forceAllSolutions();
			Flowable returnsValue = null;
			// A SetType equal to Void() gives returnsValue FALSE. Any other type makes the
			// following statement wrap Invoke in the Return keyword form.
			if (Globals.FALSE != env.lookupVariable(SymbolCatalog.SymbolEqualQ).apply(env.lookupVariable(SymbolCatalog.SymbolSetType).crossCons(env.lookupVariable(SymbolCatalog.SymbolVoidKeyword).apply(((Compound)Compound.nil), null, globals).crossCons(((Flowable)Compound.nil))), null, globals).getHead())
				returnsValue = Globals.FALSE;
			else
				returnsValue = Globals.TRUE;
			(Globals.FALSE == returnsValue.getHead() ? Globals.TRUE : env.setVariable(SymbolCatalog.SymbolInvoke, ((env.lookupVariable(SymbolCatalog.SymbolReturnKeyword)).apply(env.lookupVariable(SymbolCatalog.SymbolInvoke).crossCons(((Flowable)Compound.nil)), null, globals)))).forceAllSolutions()   ;   
			// The result is a Seq of the elements GetElements returns from SegmentHolder, followed
			// by Invoke as the last statement.
			return env.lookupVariable(SymbolCatalog.SymbolSeqKeyword).apply((MUtils.the_sexecuting(SymbolCatalog.SymbolGetElements, env.lookupVariable(SymbolCatalog.SymbolSegmentHolder))).apply(((Compound)Compound.nil), null, globals).crossAppend(env.lookupVariable(SymbolCatalog.SymbolInvoke).crossCons(((Flowable)Compound.nil))), null, globals);
		}

		/// <summary>
		/// Pattern for closure 2: exactly one argument, bound to X; ReturnSingleArg hands it back
		/// unchanged.
		/// </summary>
		public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil &&
				exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)exp.car));
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable ReturnSingleArg(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolX);
		}

		/// <summary>
		/// Pattern for closure 1: exactly two arguments, bound in order to CurName and Implements.
		/// </summary>
		public Flowable MatchCurNameAndImplements(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolCurName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolImplements, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable ObtainPropNameBody(Environment env, Globals globals)
		{
			return ObtainPropName(env, globals);
		}

		/// <summary>
		/// When Implements is a string containing a dot, returns String of the characters before
		/// the first dot, an underscore, and the characters after it: IFoo.Bar gives IFoo_Bar, and
		/// A.B.C gives A_B.C. Otherwise, including when Implements is not a string, CurName is
		/// returned.
		/// </summary>
		public Flowable ObtainPropName(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.SymbolImplements).getHead();
			Flowable head = null;
			Frame cframe = PairFrame.nil;
			// Only the first solution's frame is adjoined, so later dot positions deferred by the
			// interface-name search are never used.
			if ((head = MatchImplementsString(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)head.getHead());
				return env.lookupVariable(SymbolCatalog.SymbolString).apply(env.lookupVariable(SymbolCatalog.SymbolInterfaceName).crossAppend(((Sexp)AtomLiterals.UnderscoreCharAtom).crossCons(env.lookupVariable(SymbolCatalog.SymbolMethodName).crossAppend(((Flowable)Compound.nil)))), null, globals);
			}
			else 
				head = PairFrame.nil;
			env = env.adjoin((Frame)head.getHead());
			return env.lookupVariable(SymbolCatalog.SymbolCurName);
		}

		public Flowable MatchImplementsString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				// The string becomes a list of character atoms so the segment search can step
				// through it one character at a time.
				Compound chars = ((StringAtom)exp).toCharList();
				return MatchImplementsChars(chars, cframe, env, globals);
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchImplementsChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchInterfaceNameSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// InterfaceName grows from the start of the characters until a dot is found; label 4
		/// defers the search for later dots.
		/// </summary>
		public Flowable MatchInterfaceNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable head = null;
			Frame base_cframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolInterfaceName, segment));
			while (exp != Compound.nil)
			{
				if ((head = MatchDotChar(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tail = head;
					return tail.interleave(
						new GenericPromise(
							this, 4,
							new object[] { exp, iseg, base_cframe, env, globals }
						)
					);
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			return MatchDotChar(exp, cframe, env, globals);
		}

		/// <summary>
		/// On a dot, MethodName is bound to all characters after it, possibly none, so a trailing
		/// dot still matches.
		/// </summary>
		public Flowable MatchDotChar(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil &&
				exp.car.equalp((Sexp)AtomLiterals.DotCharAtom))
			{
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindMethodName(exp, exp, cframe, env, globals);
		}

		public Flowable BindMethodName(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolMethodName, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Pattern for closure 0: exactly one argument, bound to DefName.
		/// </summary>
		public Flowable MatchDefNameArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil &&
				exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolDefName, (Flowable)exp.car));
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable IsOptionalArgDefaultedBody(Environment env, Globals globals)
		{
			return IsOptionalArgDefaulted(env, globals);
		}

		/// <summary>
		/// Searches DefaultOptionalArgsValues, which must be a SegmentAtom, for a Bag form whose
		/// first field equals DefName and which has exactly two more fields. Any such Bag gives
		/// TRUE and none gives FALSE; the matched frames themselves are discarded.
		/// </summary>
		public Flowable IsOptionalArgDefaulted(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.SymbolDefaultOptionalArgsValues).getHead();
			Flowable head = null;
			Frame cframe = PairFrame.nil;
			if ((head = MatchDefaultValuesSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else 
				head = PairFrame.nil;
			return Globals.FALSE;
		}

		public Flowable MatchDefaultValuesSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				Compound segment = ((SegmentAtom)exp).segmentValue();
				return MatchDefaultValuesList(segment, cframe, env, globals);
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchDefaultValuesList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchS1Segment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// S1 is the elements before a matching Bag and S2, bound through label 2, those after it.
		/// Label 3 defers later candidates, but here only whether the stream is empty matters.
		/// </summary>
		public Flowable MatchS1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable head = null;
			Frame base_cframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS1, segment));
			while (exp != Compound.nil)
			{
				if ((head = MatchBagElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tail = head;
					return tail.interleave(
						new GenericPromise(
							this, 3,
							new object[] { exp, iseg, base_cframe, env, globals }
						)
					);
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			return MatchBagElement(exp, cframe, env, globals);
		}

		public Flowable MatchBagElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable head = MatchBagDecl(((Sexp)exp.car), cframe, env, globals);
				return head.flatmap(
					new GenericInternalFunction(
						this, 2,
						new object[] { exp.cdr, env, globals }
					)
				);
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchS2Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindS2Segment(exp, exp, cframe, env, globals);
		}

		public Flowable BindS2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS2, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable MatchBagDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a form headed by the Bag symbol.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolBag);
			if (null != exp)
			{
				Compound term = ((Compound)exp).cdr;
				return MatchBagFields(term, cframe, env, globals);
			}
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds ArgName to the first field and keeps the frame only if ArgName equals DefName. The
		/// remaining fields must then number exactly two, checked through label 1.
		/// </summary>
		public Flowable MatchBagFields(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable head = FilterByDefName(BindArgName(((Sexp)exp.car), cframe, env, globals), env, globals);
				return head.flatmap(
					new GenericInternalFunction(
						this, 1,
						new object[] { exp.cdr, env, globals }
					)
				);
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchBagTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly two remaining fields without binding them.
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Evaluates EqualQ on DefName and ArgName in env extended with the candidate frame. A
		/// one-solution answer keeps matchresult unless it is FALSE. A multi-solution answer is
		/// mapped through label 0, which keeps matchresult once for each non-FALSE solution.
		/// </summary>
		public Flowable FilterByDefName(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				Flowable head = null;
				// matchresult is a frame here, so adjoining it exposes ArgName next to DefName,
				// which comes from the environment adjoined in apply.
				head = ArgNameEqualsDefName(env.adjoin((Frame)matchresult), globals);
				if (head == KStream.theEmptyStream)
				{
					head = KStream.theEmptyStream;
				}
				else if (!(head.isSingletonStream()))
				{
					Flowable tail = head;
					head = tail.flatmap(
						new GenericInternalFunction(
							this, 0,
							new object[] { matchresult }
						)
					);
				}
				else if (head != Globals.FALSE)
				{
					head = matchresult;
				}
				else
				{
					head = KStream.theEmptyStream;
				}
				return head;
			}
		}

		public Flowable ArgNameEqualsDefName(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolEqualQ).apply(env.lookupVariable(SymbolCatalog.SymbolDefName).crossCons(env.lookupVariable(SymbolCatalog.SymbolArgName).crossCons(((Flowable)Compound.nil))), null, globals);
		}

		public Flowable BindArgName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolArgName, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Continuation dispatcher for the promises and internal functions built above. Promise
		/// labels 16, 11, 9, 8, 7, 5, 4 and 3 ignore arg and resume a segment search one element
		/// past the saved position, from the saved base frame. The other labels receive each
		/// solution frame as arg and continue the pattern with the saved remainder.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 17:
				{
					// Label 17 runs the property rewrite once per argument-match frame, adjoined
					// to the closure's own env; InternalFunction.addjoinresult is a shared static
					// slot that holds that environment.
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = ConvertPropertyBody(InternalFunction.addjoinresult,(Globals)state[0]);
				}
				break;
				case 16:
					result = MatchP1Segment((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 15:
					// Label 15 binds P2 to everything after the matched sub element, in each frame
					// the sub match produced.
					result = MatchP2Rest((Compound)state[0], (Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 14:
					result = BindTheSub((Sexp)state[0], (Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 13:
					result = MatchAttributesRest((Compound)state[0], (Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 12:
					result = MatchAttributesSegment((Compound)state[0],(Compound)state[1], (Frame)arg,(Environment)state[2],(Globals)state[3]);
					break;
				case 11:
					result = MatchBodySegment((Compound)((Compound)state[0]).cdr , (Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 10:
					result = MatchHandlesSegment((Compound)state[0],(Compound)state[1], (Frame)arg,(Environment)state[2],(Globals)state[3]);
					break;
				case 9:
					result = BindHSegment((Compound)((Compound)state[0]).cdr , (Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 8:
					result = BindXSegment((Compound)((Compound)state[0]).cdr , (Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 7:
					result = MatchA1Segment((Compound)((Compound)state[0]).cdr , (Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 6:
					result = MatchA2Rest((Compound)state[0], (Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 5:
					result = MatchA2Segment((Compound)((Compound)state[0]).cdr , (Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 4:
					result = MatchInterfaceNameSegment((Compound)((Compound)state[0]).cdr , (Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 3:
					result = MatchS1Segment((Compound)((Compound)state[0]).cdr , (Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 2:
					result = MatchS2Rest((Compound)state[0], (Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 1:
					result = MatchBagTail((Compound)state[0], (Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				// Label 0 filters for FilterByDefName: a FALSE comparison drops the solution, and
				// anything else yields the saved match frame.
				case 0:
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else 
						return KStream.theEmptyStream;
					break;
			}
			return result;
		}

		/// <summary>
		/// Selects which pattern and body apply runs: 3 the property rewrite, 2 the single-argument
		/// return, 1 the property name, 0 the defaulted-argument test.
		/// </summary>
		public int closureid;
		/// <summary>
		/// The globals parameter is not stored; only env goes to the base class.
		/// </summary>
		public MatchClosure2(Int32 cid, Environment env, Globals globals) : base (env)
		{
			closureid = cid;

		}
		/// <summary>
		/// Matches args with the pattern for closureid. On success the body runs in env adjoined
		/// with the first match frame. On failure, a CallX operator exp gets an empty stream, a
		/// symbol exp is returned as is, and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable args_result = null;
			switch (closureid)
			{
					case 3:
						args_result = MatchConvertPropertyArgs(args, env, globals);
						if (args_result != KStream.theEmptyStream)
						{
							// For closure 3, a CallX operator exp runs the rewrite through label
							// 17 for every match frame instead of only the first.
							if(exp!=SymbolCatalog.SymbolCallXOperator)
								result = ConvertPropertyBody(env.adjoin((Frame)args_result.getHead()), globals);
							else
								result = args_result.flatmap(
									new GenericInternalFunction(
										this, 17,
										new object[] { globals }
									)
								);
						}
						break;
					case 2:
						args_result = MatchSingleArg(args, env, globals);
						if (args_result != KStream.theEmptyStream)
						{
							result = ReturnSingleArg(env.adjoin((Frame)args_result.getHead()), globals);
						}
						break;
					case 1:
						args_result = MatchCurNameAndImplements(args, env, globals);
						if (args_result != KStream.theEmptyStream)
						{
							result = ObtainPropNameBody(env.adjoin((Frame)args_result.getHead()), globals);
						}
						break;
					case 0:
						args_result = MatchDefNameArg(args, env, globals);
						if (args_result != KStream.theEmptyStream)
						{
							result = IsOptionalArgDefaultedBody(env.adjoin((Frame)args_result.getHead()), globals);
						}
						break;
			}
			// For an unknown closureid, args_result stays null, this test fails, and null is
			// returned.
			if (args_result==KStream.theEmptyStream)
			{
				if(exp==SymbolCatalog.SymbolCallXOperator)
					result = KStream.theEmptyStream;
				else if(exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// The copy keeps closureid but is bound to the given env; globals is passed as null since
		/// the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure2(closureid, env, null);
		}
	}
}
