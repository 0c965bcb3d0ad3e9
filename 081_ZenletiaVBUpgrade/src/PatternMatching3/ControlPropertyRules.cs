/*
 * Implements four rewrite rules over parsed s-expression objects, chosen by closureid. Each rule
 * matches an argument list of the form (type-dot expression, name, properties...) into a lazy
 * stream of binding frames, then rebuilds the object form from one or all of those frames. Rules 3
 * and 2 add a fixed property when no property with the same tag is present, rule 1 drops a run of
 * font properties, and rule 0 drops two Left/Top properties. Matching is continuation-passing:
 * flatmap and interleave receive GenericInternalFunction or GenericPromise objects that carry a
 * label and a state array, and call dispatches each label back to the next step. Each step extends
 * a frame with addBinding and passes the result on, and frames saved in state arrays let an
 * alternative restart from an earlier point.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.PatternMatching3 {

	/// <summary>
	/// Closure atom holding the captured environment (env, from the base class) and a closureid.
	/// apply runs the matcher selected by that id, and call resumes suspended match steps by label.
	/// Labels 44 to 37 belong to the FormatType rule, 36 to 29 to VisibleButtons, 28 to 9 to Font,
	/// and 8 to 0 to Position.
	/// </summary>
	[System.Serializable]
	public class ControlPropertyRules : ClosureAtom {

		/// <summary>
		/// Starts from an empty frame and matches the first argument as the control type. Each
		/// resulting frame is passed through label 43 to MatchFormatTypeName together with the
		/// remaining arguments. An empty argument list cannot match and yields the empty stream.
		/// </summary>
		public Flowable MatchFormatTypeArgs(Compound exp, Environment env, Globals globals) {
			Frame binds = PairFrame.nil;
			if (exp != Compound.nil) {
				Flowable temps = MatchFormatTypeControlType(exp.car, binds, env, globals);
				return temps.flatmap(new GenericInternalFunction(this, 43, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name to the second argument, whatever its form, then checks the remaining
		/// properties with the Props segment starting at that same cell. Fails when no name follows
		/// the type expression.
		/// </summary>
		public Flowable MatchFormatTypeName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable)exp.car));
				exp = exp.cdr;
			} else return KStream.theEmptyStream;
			return MatchFormatTypeProps(exp, exp, env, cframe, globals);
		}
		/// <summary>
		/// Binds Props to a segment from iseg to exp, then walks the remaining properties and
		/// requires each one to fail MatchFormatTypeProp. The rule therefore applies only when no
		/// (VbProp FormatTypeTag ...) entry is present. After each accepted element, setEnd moves
		/// the end of the segment that Props is bound to, so once the walk reaches nil Props covers
		/// the whole property list.
		/// </summary>
		public Flowable MatchFormatTypeProps(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals) {
			Flowable lvals = null;
			Frame frame = cframe;
			Flowable rvals = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			frame = frame.addBinding(new Binding(ParserSymbols.Props, (Flowable)segment));
			while (exp != Compound.nil) {
				if ((lvals = FormatTypePropsEnd(exp, frame, env, globals)) != KStream.theEmptyStream)
					return lvals.interleave(new GenericPromise(this, 41, new object[] { exp, iseg, cframe, env, globals }));
				// Rejects the whole match as soon as any property is a FormatType property. rvals
				// holds the frame that later elements are checked against.
				if ((rvals = FormatTypePropAbsent(exp.car, (Frame)rvals, env, globals)) == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				exp = exp.cdr;
				// A single-frame result is unwrapped and the loop continues in place. Otherwise
				// each frame resumes the walk through label 42 with the rest of the list.
				if (rvals.isSingletonStream()) {
					rvals = (Frame)rvals.getHead();
				} else return rvals.flatmap(new GenericInternalFunction(this, 42, new object[] { exp, iseg, globals }));
				segment.setEnd(exp);
			}
			// Reached with exp at nil, so this returns frame, the one that carries the Props
			// binding.
			return FormatTypePropsEnd(exp, frame, env, globals);
		}
		/// <summary>
		/// Negation. It succeeds with the unchanged frame exactly when MatchFormatTypeProp yields
		/// no frames, so any bindings made inside that match are discarded.
		/// </summary>
		public Flowable FormatTypePropAbsent(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (MatchFormatTypeProp(exp, cframe, env, globals) != KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Succeeds with cframe only at the end of the list. Any leftover element makes it fail.
		/// </summary>
		public Flowable FormatTypePropsEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only an expression whose functor is VbProp. A null result from
		/// wfeFunctorCheckExpression counts as no match; otherwise the arguments after the functor
		/// are matched.
		/// </summary>
		public Flowable MatchFormatTypeProp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp);
			if (exp != null)
				return MatchFormatTypePropBody(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the first property argument to equal FormatTypeTag. If Propargs is already
		/// bound in the frame, the remaining arguments must repeat that earlier segment exactly;
		/// otherwise they are captured as a new Propargs segment.
		/// </summary>
		public Flowable MatchFormatTypePropBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.FormatTypeTag)) {
				exp = exp.cdr;
			} else return KStream.theEmptyStream;

			if (cframe.getValue(ParserSymbols.Propargs) != null) {
				return RematchFormatTypePropargs(exp, cframe, env, globals);
			} else return MatchFormatTypePropargs(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Propargs to a segment from iseg to exp and moves its end one cell per step until
		/// the list end, where FormatTypePropargsEnd returns the frame. For (VbProp FormatTypeTag a
		/// b), Propargs ends up covering a and b.
		/// </summary>
		public Flowable MatchFormatTypePropargs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			Flowable temps = null;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Propargs, (Flowable)vseg));
			while (exp != Compound.nil) {
				if ((temps = FormatTypePropargsEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return temps.interleave(new GenericPromise(this, 39, new object[] { exp, iseg, frame, env, globals }));
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			return FormatTypePropargsEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the earlier Propargs segment from its start cell to its end cell and compares each
		/// element with equalp against the new arguments. A shorter new list or any difference
		/// fails, and after the walk the new list must be exhausted as well. A Propargs binding
		/// that is not a SegmentAtom raises error #3055.
		/// </summary>
		public Flowable RematchFormatTypePropargs(Compound exp, Frame cframe, Environment env, Globals globals) {
			Compound msegi = null;
			Compound mrest = null;
			Sexp bv = cframe.getBinding(ParserSymbols.Propargs).firstValue();
			if (bv is SegmentAtom) {
				SegmentAtom vseg = (SegmentAtom)bv;
				msegi = vseg.getEnd();
				mrest = vseg.getStart();
			} else throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");

			// The end cell is compared by reference, so the walk stops exactly at the cell where
			// the earlier segment was closed.
			while (mrest != msegi) {
				if (exp != Compound.nil) {
					if (!exp.car.equalp(mrest.car)) return KStream.theEmptyStream;
				} else return KStream.theEmptyStream;
				mrest = mrest.cdr;
				exp = exp.cdr;
			}
			return FormatTypeRematchEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only if the new arguments have nothing beyond the repeated segment. For
		/// example, an old segment (a) against new arguments (a b) fails here.
		/// </summary>
		public Flowable FormatTypeRematchEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable FormatTypePropargsEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the type-dot expression, then, through label 38, binds LetterT to the whole
		/// original expression in each resulting frame. The result can then reuse the control type
		/// exactly as written.
		/// </summary>
		public Flowable MatchFormatTypeControlType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable result = null;
			result = MatchFormatTypeTypeDot(exp, cframe, env, globals);
			Flowable temps = result;
			return temps.flatmap(new GenericInternalFunction(this, 38, new object[] { exp, env, globals }));
		}
		public Flowable BindFormatTypeControlType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterT, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Requires the TypeDotMarker functor. Its arguments are the dotted parts.
		/// </summary>
		public Flowable MatchFormatTypeTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker);
			if (exp != null)
				return MatchFormatTypeTypeDotParts(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first part must be the library id. Label 37 then checks that exactly one part
		/// remains for the class id. Zero parts fail.
		/// </summary>
		public Flowable MatchFormatTypeTypeDotParts(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable temps = MatchFormatTypeLibraryId(exp.car, cframe, env, globals);
				return temps.flatmap(new GenericInternalFunction(this, 37, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one remaining part. For example, parts (lib cls) pass, while (lib) or
		/// (lib a b) fail.
		/// </summary>
		public Flowable MatchFormatTypeTypeDotLast(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFormatTypeClassId(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The class id must be an IdMarker form whose single argument equals SicrEditName.
		/// Anything else, including extra arguments, fails.
		/// </summary>
		public Flowable MatchFormatTypeClassId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
			if (exp != null)
				return IsSicrEditId(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable IsSicrEditId(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.SicrEditName))
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The library id must be an IdMarker form whose single argument equals CSTextLibCtlName.
		/// </summary>
		public Flowable MatchFormatTypeLibraryId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
			if (exp != null)
				return IsCSTextLibCtlIdForFormatType(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable IsCSTextLibCtlIdForFormatType(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.CSTextLibCtlName))
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Reads the pattern variables from env, which here is the closure environment adjoined
		/// with one match frame. It applies the VbObjectMarker value to a list of the control type,
		/// the name, a new VbProp built from (FormatTypeTag CurrencyFormatName), and then the Props
		/// elements.
		/// </summary>
		public Flowable BuildFormatTypeResult(Environment env, Globals globals) {
			Flowable vbObject = env.lookupVariable(ParserSymbols.VbObjectMarker);
			Flowable type = env.lookupVariable(ParserSymbols.LetterT);
			Flowable name = env.lookupVariable(ParserSymbols.Name);
			Flowable vbProp = env.lookupVariable(ParserSymbols.VbProp);
			Compound propArgs;
			// The argument list for the new property is built once and kept in UnsetCompound47, so
			// later calls pass the same Compound instance to vbProp.apply.
			if (SexpressionAtomTable.UnsetCompound47 != null) propArgs = SexpressionAtomTable.UnsetCompound47;
			else {
				propArgs = new Compound(SexpressionAtomTable.FormatTypeTag, new Compound(SexpressionAtomTable.CurrencyFormatName, Compound.nil));
				SexpressionAtomTable.UnsetCompound47 = propArgs;
			}
			// crossAppend splices the Props segment's elements instead of nesting them, and each
			// crossCons prepends one value, giving (T Name (VbProp ...) p1 p2 ...).
			return vbObject.apply(type.crossCons(name.crossCons(vbProp.apply(propArgs, null, globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend((Flowable)Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Same shape as the FormatType rule: the control type first, then, through label 35, the
		/// name and the properties.
		/// </summary>
		public Flowable MatchVisibleButtonsArgs(Compound exp, Environment env, Globals globals) {
			Frame binds = PairFrame.nil;
			if (exp != Compound.nil) {
				Flowable temps = MatchVisibleButtonsControlType(exp.car, binds, env, globals);
				return temps.flatmap(new GenericInternalFunction(this, 35, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name to the second argument and checks the rest. It fails when no name follows the
		/// type expression.
		/// </summary>
		public Flowable MatchVisibleButtonsName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable)exp.car));
				exp = exp.cdr;
			} else return KStream.theEmptyStream;
			return MatchVisibleButtonsProps(exp, exp, env, cframe, globals);
		}
		/// <summary>
		/// Props covers all remaining properties, and the match fails if any of them is a (VbProp
		/// VisibleButtonsTag ...) entry. Multi-frame checks resume through label 34.
		/// </summary>
		public Flowable MatchVisibleButtonsProps(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals) {
			Flowable lvals = null;
			Frame frame = cframe;
			Flowable rvals = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			frame = frame.addBinding(new Binding(ParserSymbols.Props, (Flowable)segment));
			while (exp != Compound.nil) {
				if ((lvals = VisibleButtonsPropsEnd(exp, frame, env, globals)) != KStream.theEmptyStream)
					return lvals.interleave(new GenericPromise(this, 33, new object[] { exp, iseg, cframe, env, globals }));
				if ((rvals = VisibleButtonsPropAbsent(exp.car, (Frame)rvals, env, globals)) == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (rvals.isSingletonStream()) {
					rvals = (Frame)rvals.getHead();
				} else return rvals.flatmap(new GenericInternalFunction(this, 34, new object[] { exp, iseg, globals }));
				segment.setEnd(exp);
			}
			return VisibleButtonsPropsEnd(exp, frame, env, globals);
		}
		/// <summary>
		/// Negation of MatchVisibleButtonsProp. It keeps the frame only when that match yields
		/// nothing.
		/// </summary>
		public Flowable VisibleButtonsPropAbsent(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (MatchVisibleButtonsProp(exp, cframe, env, globals) != KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable VisibleButtonsPropsEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchVisibleButtonsProp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp);
			if (exp != null)
				return MatchVisibleButtonsPropBody(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the same capture-or-repeat Propargs logic as the FormatType body, keyed on
		/// VisibleButtonsTag.
		/// </summary>
		public Flowable MatchVisibleButtonsPropBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.VisibleButtonsTag)) {
				exp = exp.cdr;
			} else return KStream.theEmptyStream;

			if (cframe.getValue(ParserSymbols.Propargs) != null) {
				return RematchVisibleButtonsPropargs(exp, cframe, env, globals);
			} else return MatchVisibleButtonsPropargs(exp, exp, cframe, env, globals);
		}
		public Flowable MatchVisibleButtonsPropargs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			Flowable temps = null;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Propargs, (Flowable)vseg));
			while (exp != Compound.nil) {
				if ((temps = VisibleButtonsPropargsEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return temps.interleave(new GenericPromise(this, 31, new object[] { exp, iseg, frame, env, globals }));
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			return VisibleButtonsPropargsEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Element-wise equalp comparison against the Propargs segment already bound. The new list
		/// must end exactly where the segment ends.
		/// </summary>
		public Flowable RematchVisibleButtonsPropargs(Compound exp, Frame cframe, Environment env, Globals globals) {
			Compound msegi = null;
			Compound mrest = null;
			Sexp bv = cframe.getBinding(ParserSymbols.Propargs).firstValue();
			if (bv is SegmentAtom) {
				SegmentAtom vseg = (SegmentAtom)bv;
				msegi = vseg.getEnd();
				mrest = vseg.getStart();
			} else throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");

			while (mrest != msegi) {
				if (exp != Compound.nil) {
					if (!exp.car.equalp(mrest.car)) return KStream.theEmptyStream;
				} else return KStream.theEmptyStream;
				mrest = mrest.cdr;
				exp = exp.cdr;
			}
			return VisibleButtonsRematchEnd(exp, cframe, env, globals);
		}
		public Flowable VisibleButtonsRematchEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable VisibleButtonsPropargsEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// After the parts match, binds LetterT to the whole type-dot expression through label 30.
		/// </summary>
		public Flowable MatchVisibleButtonsControlType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable result = null;
			result = MatchVisibleButtonsTypeDot(exp, cframe, env, globals);
			Flowable temps = result;
			return temps.flatmap(new GenericInternalFunction(this, 30, new object[] { exp, env, globals }));
		}
		public Flowable BindVisibleButtonsControlType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterT, (Flowable)exp));
			return cframe;
		}
		public Flowable MatchVisibleButtonsTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker);
			if (exp != null)
				return MatchVisibleButtonsTypeDotParts(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The library id must name CSTextLibCtlName. Label 29 then checks the last part.
		/// </summary>
		public Flowable MatchVisibleButtonsTypeDotParts(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable temps = MatchVisibleButtonsLibraryId(exp.car, cframe, env, globals);
				return temps.flatmap(new GenericInternalFunction(this, 29, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The class check is inverted. Exactly one part must remain, and it must not be an
		/// IdMarker whose single argument is SitxEditName. Parts (lib x) fail when x is that id
		/// form, and pass for any other single x.
		/// </summary>
		public Flowable MatchVisibleButtonsTypeDotLast(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				if (MatchVisibleButtonsClassId(exp.car, cframe, env, globals) != KStream.theEmptyStream)
					return KStream.theEmptyStream;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchVisibleButtonsClassId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
			if (exp != null)
				return IsSitxEditId(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable IsSitxEditId(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.SitxEditName))
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchVisibleButtonsLibraryId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
			if (exp != null)
				return IsCSTextLibCtlIdForVisibleButtons(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable IsCSTextLibCtlIdForVisibleButtons(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.CSTextLibCtlName))
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same construction as BuildFormatTypeResult, but the added property is (VisibleButtonsTag
		/// DropDownNoneFlagName), cached in UnsetCompound48.
		/// </summary>
		public Flowable BuildVisibleButtonsResult(Environment env, Globals globals) {
			Flowable vbObject = env.lookupVariable(ParserSymbols.VbObjectMarker);
			Flowable type = env.lookupVariable(ParserSymbols.LetterT);
			Flowable name = env.lookupVariable(ParserSymbols.Name);
			Flowable vbProp = env.lookupVariable(ParserSymbols.VbProp);
			Compound propArgs;
			if (SexpressionAtomTable.UnsetCompound48 != null) propArgs = SexpressionAtomTable.UnsetCompound48;
			else {
				propArgs = new Compound(SexpressionAtomTable.VisibleButtonsTag, new Compound(SexpressionAtomTable.DropDownNoneFlagName, Compound.nil));
				SexpressionAtomTable.UnsetCompound48 = propArgs;
			}
			return vbObject.apply(type.crossCons(name.crossCons(vbProp.apply(propArgs, null, globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend((Flowable)Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Unlike the two rules above, this matches the type-dot expression directly and binds no
		/// LetterT. Label 27 then takes the name and the properties.
		/// </summary>
		public Flowable MatchFontArgs(Compound exp, Environment env, Globals globals) {
			Frame binds = PairFrame.nil;
			if (exp != Compound.nil) {
				Flowable temps = MatchFontTypeDot(exp.car, binds, env, globals);
				return temps.flatmap(new GenericInternalFunction(this, 27, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name and starts the leading-property search at the first property.
		/// </summary>
		public Flowable MatchFontName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable)exp.car));
				exp = exp.cdr;
			} else return KStream.theEmptyStream;
			return MatchFontLeadingProps(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each split point in order. S0 is bound to the cells before exp, and
		/// MatchFontPropsFrom must find a font property at exp. The first split that succeeds is
		/// returned interleaved with a promise (label 26) that resumes from the next cell, using
		/// the saved frame without S0. For properties (p, bold-prop, q), the first success has S0 =
		/// (p).
		/// </summary>
		public Flowable MatchFontLeadingProps(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			Flowable temps = null;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S0, (Flowable)vseg));
			while (exp != Compound.nil) {
				if ((temps = MatchFontPropsFrom(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return temps.interleave(new GenericPromise(this, 26, new object[] { exp, iseg, frame, env, globals }));
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			// At the list end MatchFontPropsFrom fails on nil, so a property list without any font
			// property gives no match.
			return MatchFontPropsFrom(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches one font property at exp.car. Label 25 then passes the rest together with exp
		/// itself, so the Fontprops segment starts at that property.
		/// </summary>
		public Flowable MatchFontPropsFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable temps = MatchFirstFontPropEntry(exp.car, cframe, env, globals);
				return temps.flatmap(new GenericInternalFunction(this, 25, new object[] { exp.cdr, exp, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Fontprops to a segment from iseg and extends it over the following elements while
		/// each one is also a font property. The first non-font element starts the trailing part.
		/// Multi-frame item results continue through label 24, which rebuilds the segment from
		/// iseg.
		/// </summary>
		public Flowable MatchFontProps(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable temps = null;
			Frame frame = cframe;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Fontprops, (Flowable)vseg));
			while (exp != Compound.nil) {
				// A non-font element ends the run. S1 is then bound from this element on, on
				// cframe, which holds Fontprops.
				if ((temps = MatchFontPropItemEntry(exp.car, frame, env, globals)) == KStream.theEmptyStream)
					return MatchFontTrailingProps(exp, cframe, env, globals);
				exp = exp.cdr;
				if (temps.isSingletonStream()) {
					frame = (Frame)temps.getHead();
				} else return temps.flatmap(new GenericInternalFunction(this, 24, new object[] { exp, iseg, env, globals }));
				vseg.setEnd(exp);
			}
			return MatchFontTrailingProps(exp, cframe, env, globals);
		}
		public Flowable MatchFontPropItemEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFontPropItem(exp, cframe, env, globals);
		}
		public Flowable MatchFirstFontPropEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFirstFontProp(exp, cframe, env, globals);
		}
		public Flowable MatchFontTrailingProps(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindFontTrailingProps(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S1 is the whole tail from exp to the end, possibly empty, so this step always returns a
		/// frame.
		/// </summary>
		public Flowable BindFontTrailingProps(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.S1, (Flowable)new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// A following font property is a VbProp whose first argument is one of the six font names
		/// tried in MatchFontPropItemName. Any further arguments are accepted.
		/// </summary>
		public Flowable MatchFontPropItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp);
			if (exp != null)
				return MatchFontPropItemArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFontPropItemArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable temps = MatchFontPropItemName(exp.car, cframe, env, globals);
				return temps.flatmap(new GenericInternalFunction(this, 23, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFontPropItemRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchFontPropItemRestLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts every remaining argument, because AnyFontPropItemArg returns its frame. The walk
		/// therefore reaches nil, either in the loop or through label 22, and FontPropItemRestEnd
		/// succeeds.
		/// </summary>
		public Flowable MatchFontPropItemRestLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable temps = null;
			Frame frame = cframe;
			while (exp != Compound.nil) {
				if ((temps = AnyFontPropItemArg(exp.car, frame, env, globals)) == KStream.theEmptyStream)
					return FontPropItemRestEnd(exp, cframe, env, globals);
				exp = exp.cdr;
				if (temps.isSingletonStream()) {
					frame = (Frame)temps.getHead();
				} else return temps.flatmap(new GenericInternalFunction(this, 22, new object[] { exp, iseg, env, globals }));
			}
			return FontPropItemRestEnd(exp, cframe, env, globals);
		}
		public Flowable AnyFontPropItemArg(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable FontPropItemRestEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Tries the names as alternatives against the same saved frame: Bold now, then, through
		/// interleaved promises, Italic (21), Name (20), Size (19), StrikeThru (18) and UnderLine
		/// (17).
		/// </summary>
		public Flowable MatchFontPropItemName(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			Flowable temps = IsItemFontBold(exp, cframe, env, globals);
			return temps.interleave(new GenericPromise(this, 21, new object[] { exp, frame, env, globals }));
		}
		/// <summary>
		/// Each IsItemFont check compares the name with equalp and passes the frame through
		/// unchanged on success.
		/// </summary>
		public Flowable IsItemFontUnderLine(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(SexpressionAtomTable.FontUnderLineName))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable IsItemFontStrikeThru(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(SexpressionAtomTable.FontStrikeThruName))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable IsItemFontSize(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(SexpressionAtomTable.FontSizeName))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable IsItemFontName(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(SexpressionAtomTable.FontNameName))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable IsItemFontItalic(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(SexpressionAtomTable.FontItalicName))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable IsItemFontBold(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(SexpressionAtomTable.FontBoldName))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test as MatchFontPropItem, applied to the first font property, with its own labels
		/// 16, 15 and 14 to 10.
		/// </summary>
		public Flowable MatchFirstFontProp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp);
			if (exp != null)
				return MatchFirstFontPropArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstFontPropArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable temps = MatchFirstFontPropName(exp.car, cframe, env, globals);
				return temps.flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFirstFontPropRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchFirstFontPropRestLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Consumes every remaining argument of the first font property, since AnyFirstFontPropArg
		/// returns its frame.
		/// </summary>
		public Flowable MatchFirstFontPropRestLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable temps = null;
			Frame frame = cframe;
			while (exp != Compound.nil) {
				if ((temps = AnyFirstFontPropArg(exp.car, frame, env, globals)) == KStream.theEmptyStream)
					return FirstFontPropRestEnd(exp, cframe, env, globals);
				exp = exp.cdr;
				if (temps.isSingletonStream()) {
					frame = (Frame)temps.getHead();
				} else return temps.flatmap(new GenericInternalFunction(this, 15, new object[] { exp, iseg, env, globals }));
			}
			return FirstFontPropRestEnd(exp, cframe, env, globals);
		}
		public Flowable AnyFirstFontPropArg(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable FirstFontPropRestEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Bold is tried first. Labels 14 to 10 then try Italic, Name, Size, StrikeThru and
		/// UnderLine in turn.
		/// </summary>
		public Flowable MatchFirstFontPropName(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			Flowable temps = IsFirstFontBold(exp, cframe, env, globals);
			return temps.interleave(new GenericPromise(this, 14, new object[] { exp, frame, env, globals }));
		}
		public Flowable IsFirstFontUnderLine(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(SexpressionAtomTable.FontUnderLineName))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable IsFirstFontStrikeThru(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(SexpressionAtomTable.FontStrikeThruName))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable IsFirstFontSize(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(SexpressionAtomTable.FontSizeName))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable IsFirstFontName(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(SexpressionAtomTable.FontNameName))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable IsFirstFontItalic(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(SexpressionAtomTable.FontItalicName))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable IsFirstFontBold(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(SexpressionAtomTable.FontBoldName))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchFontTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker);
			if (exp != null)
				return MatchFontTypeDotParts(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first part must be an IdMarker naming MSComDlgName. Label 9 then requires a single
		/// remaining CommonDialogName id.
		/// </summary>
		public Flowable MatchFontTypeDotParts(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable temps = MatchFontLibraryId(exp.car, cframe, env, globals);
				return temps.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one remaining part, which must be the class id.
		/// </summary>
		public Flowable MatchFontTypeDotLast(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFontClassId(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFontClassId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
			if (exp != null)
				return IsCommonDialogIdForFont(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable IsCommonDialogIdForFont(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.CommonDialogName))
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchFontLibraryId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
			if (exp != null)
				return IsMSComDlgIdForFont(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable IsMSComDlgIdForFont(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.MSComDlgName))
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rebuilds the type-dot expression from the MSComDlgName and CommonDialogName constants
		/// instead of reusing the matched one. The object is built from that type-dot, Name, and
		/// then the S0 elements followed by the S1 elements, so the Fontprops run in the middle is
		/// left out.
		/// </summary>
		public Flowable BuildFontResult(Environment env, Globals globals) {
			Flowable vbObject = env.lookupVariable(ParserSymbols.VbObjectMarker);
			Flowable typeDot = env.lookupVariable(ParserSymbols.TypeDotMarker);
			Flowable libraryIdMarker = env.lookupVariable(ParserSymbols.IdMarker);
			Compound libraryArgs;
			// The id argument lists are cached in UnsetCompound62 and UnsetCompound61.
			// BuildPositionResult uses the same slots, so whichever builder runs first creates
			// them.
			if (SexpressionAtomTable.UnsetCompound62 != null) libraryArgs = SexpressionAtomTable.UnsetCompound62;
			else {
				libraryArgs = new Compound(SexpressionAtomTable.MSComDlgName, Compound.nil);
				SexpressionAtomTable.UnsetCompound62 = libraryArgs;
			}
			Flowable library = libraryIdMarker.apply(libraryArgs, null, globals);
			Flowable classIdMarker = env.lookupVariable(ParserSymbols.IdMarker);
			Compound classArgs;
			if (SexpressionAtomTable.UnsetCompound61 != null) classArgs = SexpressionAtomTable.UnsetCompound61;
			else {
				classArgs = new Compound(SexpressionAtomTable.CommonDialogName, Compound.nil);
				SexpressionAtomTable.UnsetCompound61 = classArgs;
			}
			// For properties (p, bold-prop, italic-prop, q), the result is (type-dot Name p q).
			return vbObject.apply(typeDot.apply(library.crossCons(classIdMarker.apply(classArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend((Flowable)Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Matches the MSComDlgName.CommonDialogName type-dot expression, then, through label 7,
		/// the name and the properties, which must contain two Left or Top properties.
		/// </summary>
		public Flowable MatchPositionArgs(Compound exp, Environment env, Globals globals) {
			Frame binds = PairFrame.nil;
			if (exp != Compound.nil) {
				Flowable temps = MatchPositionTypeDot(exp.car, binds, env, globals);
				return temps.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name and starts the search for the first position property.
		/// </summary>
		public Flowable MatchPositionName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable)exp.car));
				exp = exp.cdr;
			} else return KStream.theEmptyStream;
			return MatchPositionLeadingProps(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Uses the same split search as the Font rule. S0 is the prefix before the first Left/Top
		/// property, and promise label 6 yields the later split points. A list with fewer than two
		/// such properties produces no match.
		/// </summary>
		public Flowable MatchPositionLeadingProps(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			Flowable temps = null;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S0, (Flowable)vseg));
			while (exp != Compound.nil) {
				if ((temps = MatchPositionPropsFrom(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return temps.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, frame, env, globals }));
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			return MatchPositionPropsFrom(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the first position property at exp.car. Unlike the Font rule, label 5 passes
		/// only the rest of the list, so the matched property belongs to no segment.
		/// </summary>
		public Flowable MatchPositionPropsFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable temps = MatchFirstPositionProp(exp.car, cframe, env, globals);
				return temps.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPositionMiddleProps(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchPositionMiddleLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S1 to the cells between the first and second position properties. It tries each
		/// split point and enumerates the later ones lazily through label 4, using the frame saved
		/// before S1 was added.
		/// </summary>
		public Flowable MatchPositionMiddleLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			Flowable temps = null;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S1, (Flowable)vseg));
			while (exp != Compound.nil) {
				if ((temps = MatchPositionSecondFrom(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return temps.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, frame, env, globals }));
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			return MatchPositionSecondFrom(exp, cframe, env, globals);
		}
		/// <summary>
		/// The second position property must sit at exp.car. Label 3 then binds S2 to everything
		/// after it.
		/// </summary>
		public Flowable MatchPositionSecondFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable temps = MatchSecondPositionProp(exp.car, cframe, env, globals);
				return temps.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPositionTrailingProps(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindPositionTrailingProps(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S2 is the possibly empty tail after the second position property, so this step always
		/// succeeds.
		/// </summary>
		public Flowable BindPositionTrailingProps(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.S2, (Flowable)new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// The second property may be Left or Top (Top is tried through promise 2), whatever the
		/// first one was, and its arguments are bound to LetterZ. For (VbProp LeftName 1) followed
		/// by (VbProp TopName 2), LetterV covers (1) and LetterZ covers (2).
		/// </summary>
		public Flowable MatchSecondPositionProp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			Flowable temps = MatchSecondLeftProp(exp, cframe, env, globals);
			return temps.interleave(new GenericPromise(this, 2, new object[] { exp, frame, env, globals }));
		}
		public Flowable MatchSecondTopPropEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchSecondTopProp(exp, cframe, env, globals);
		}
		public Flowable MatchSecondTopProp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp);
			if (exp != null)
				return MatchSecondTopPropBody(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchSecondTopPropBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.TopName)) {
				exp = exp.cdr;
			} else return KStream.theEmptyStream;
			return BindSecondTopPropArgs(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds LetterZ to the arguments after TopName. For example, (VbProp TopName 120) binds
		/// (120).
		/// </summary>
		public Flowable BindSecondTopPropArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterZ, (Flowable)new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable MatchSecondLeftProp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp);
			if (exp != null)
				return MatchSecondLeftPropBody(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchSecondLeftPropBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.LeftName)) {
				exp = exp.cdr;
			} else return KStream.theEmptyStream;
			return BindSecondLeftPropArgs(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds LetterZ to the arguments after LeftName, as a segment running to the end of that
		/// property.
		/// </summary>
		public Flowable BindSecondLeftPropArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterZ, (Flowable)new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// The first property may be Left or Top. Top is tried through promise 1, and either way
		/// its arguments are bound to LetterV.
		/// </summary>
		public Flowable MatchFirstPositionProp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			Flowable temps = MatchFirstLeftProp(exp, cframe, env, globals);
			return temps.interleave(new GenericPromise(this, 1, new object[] { exp, frame, env, globals }));
		}
		public Flowable MatchFirstTopPropEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFirstTopProp(exp, cframe, env, globals);
		}
		public Flowable MatchFirstTopProp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp);
			if (exp != null)
				return MatchFirstTopPropBody(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstTopPropBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.TopName)) {
				exp = exp.cdr;
			} else return KStream.theEmptyStream;
			return BindFirstTopPropArgs(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds LetterV to the arguments after TopName, as a segment running to the end of that
		/// property.
		/// </summary>
		public Flowable BindFirstTopPropArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterV, (Flowable)new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable MatchFirstLeftProp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp);
			if (exp != null)
				return MatchFirstLeftPropBody(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstLeftPropBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(SexpressionAtomTable.LeftName)) {
				exp = exp.cdr;
			} else return KStream.theEmptyStream;
			return BindFirstLeftPropArgs(exp, exp, cframe, env, globals);
		}
		public Flowable BindFirstLeftPropArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterV, (Flowable)new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable MatchPositionTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker);
			if (exp != null)
				return MatchPositionTypeDotParts(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first part must be an IdMarker naming MSComDlgName. Label 0 then requires a single
		/// remaining CommonDialogName id.
		/// </summary>
		public Flowable MatchPositionTypeDotParts(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable temps = MatchPositionLibraryId(exp.car, cframe, env, globals);
				return temps.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPositionTypeDotLast(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchPositionClassId(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchPositionClassId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
			if (exp != null)
				return IsCommonDialogIdForPosition(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable IsCommonDialogIdForPosition(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.CommonDialogName))
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchPositionLibraryId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
			if (exp != null)
				return IsMSComDlgIdForPosition(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable IsMSComDlgIdForPosition(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.MSComDlgName))
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds the object from the rebuilt type-dot, Name, and the S0, S1 and S2 elements in
		/// order, so both matched Left/Top properties are left out.
		/// </summary>
		public Flowable BuildPositionResult(Environment env, Globals globals) {
			Flowable vbObject = env.lookupVariable(ParserSymbols.VbObjectMarker);
			Flowable typeDot = env.lookupVariable(ParserSymbols.TypeDotMarker);
			Flowable libraryIdMarker = env.lookupVariable(ParserSymbols.IdMarker);
			Compound libraryArgs;
			if (SexpressionAtomTable.UnsetCompound62 != null) libraryArgs = SexpressionAtomTable.UnsetCompound62;
			else {
				libraryArgs = new Compound(SexpressionAtomTable.MSComDlgName, Compound.nil);
				SexpressionAtomTable.UnsetCompound62 = libraryArgs;
			}
			Flowable library = libraryIdMarker.apply(libraryArgs, null, globals);
			Flowable classIdMarker = env.lookupVariable(ParserSymbols.IdMarker);
			Compound classArgs;
			if (SexpressionAtomTable.UnsetCompound61 != null) classArgs = SexpressionAtomTable.UnsetCompound61;
			else {
				classArgs = new Compound(SexpressionAtomTable.CommonDialogName, Compound.nil);
				SexpressionAtomTable.UnsetCompound61 = classArgs;
			}
			// For properties (a, left-prop, b, top-prop, c), this gives (type-dot Name a b c).
			return vbObject.apply(typeDot.apply(library.crossCons(classIdMarker.apply(classArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.S2).crossAppend((Flowable)Compound.nil))))), null, globals);
		}

		/// <summary>
		/// Resumes a suspended step by its label. Flatmap continuations get the next frame in arg,
		/// while promise continuations rebuild every argument from state, including a saved frame.
		/// Labels 44, 36, 28 and 8 adjoin the head of arg onto the closure's env, store the result
		/// in InternalFunction.addjoinresult, and build the output for that frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result_p = null;
			switch (label) {
				case 44:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result_p = BuildFormatTypeResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 43:
					result_p = MatchFormatTypeName((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 42:
					// Uses the closure's own env field, because this state array holds only the
					// list, the segment start and globals.
					result_p = MatchFormatTypeProps((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
					break;
				case 41: {
					// Resumes the absence check at the element where the walk stopped, using the
					// frame saved before Props was bound. Label 40 then continues the walk from
					// the next element.
					Flowable temps = FormatTypePropAbsent(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					result_p = temps.flatmap(new GenericInternalFunction(this, 40, new object[] { ((Compound)state[0]).cdr, state[1], state[4] }));
				} break;
				case 40:
					result_p = MatchFormatTypeProps((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
					break;
				case 39:
					// Restarts the Propargs scan one cell further on, using the frame saved
					// without Propargs.
					result_p = MatchFormatTypePropargs(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 38:
					result_p = BindFormatTypeControlType((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 37:
					result_p = MatchFormatTypeTypeDotLast((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 36:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result_p = BuildVisibleButtonsResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 35:
					result_p = MatchVisibleButtonsName((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 34:
					result_p = MatchVisibleButtonsProps((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
					break;
				case 33: {
					Flowable temps = VisibleButtonsPropAbsent(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					result_p = temps.flatmap(new GenericInternalFunction(this, 32, new object[] { ((Compound)state[0]).cdr, state[1], state[4] }));
				} break;
				case 32:
					result_p = MatchVisibleButtonsProps((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
					break;
				case 31:
					result_p = MatchVisibleButtonsPropargs(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 30:
					result_p = BindVisibleButtonsControlType((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 29:
					result_p = MatchVisibleButtonsTypeDotLast((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 28:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result_p = BuildFontResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 27:
					result_p = MatchFontName((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 26:
					result_p = MatchFontLeadingProps(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 25:
					// Labels 25 and 24 both re-enter MatchFontProps with a list and a segment
					// start. The segment is rebuilt from iseg up to the new position.
					result_p = MatchFontProps((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 24:
					result_p = MatchFontProps((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 23:
					result_p = MatchFontPropItemRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 22:
					result_p = MatchFontPropItemRestLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 21:
					// Labels 21 down to 17 chain the remaining font-name alternatives. Each
					// interleaves its own result with a promise for the next, and 17 ends the
					// chain.
					result_p = IsItemFontItalic((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 20, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 20:
					result_p = IsItemFontName((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 19, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 19:
					result_p = IsItemFontSize((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 18, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 18:
					result_p = IsItemFontStrikeThru((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 17, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 17:
					result_p = IsItemFontUnderLine((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 16:
					result_p = MatchFirstFontPropRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 15:
					result_p = MatchFirstFontPropRestLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 14:
					// Labels 14 down to 10 form the same chain for the first font property.
					result_p = IsFirstFontItalic((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 13, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 13:
					result_p = IsFirstFontName((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 12, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 12:
					result_p = IsFirstFontSize((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 11, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 11:
					result_p = IsFirstFontStrikeThru((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 10, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 10:
					result_p = IsFirstFontUnderLine((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 9:
					result_p = MatchFontTypeDotLast((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result_p = BuildPositionResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 7:
					result_p = MatchPositionName((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					// Restarts the leading split search one cell further on, with the frame saved
					// before S0 was bound.
					result_p = MatchPositionLeadingProps(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 5:
					result_p = MatchPositionMiddleProps((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					result_p = MatchPositionMiddleLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 3:
					result_p = MatchPositionTrailingProps((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					// Labels 2 and 1 are the Top alternatives for the second and the first
					// position property.
					result_p = MatchSecondTopPropEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 1:
					result_p = MatchFirstTopPropEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 0:
					result_p = MatchPositionTypeDotLast((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result_p;
		}

		/// <summary>
		/// Selects the rule that apply runs: 3 is FormatType, 2 VisibleButtons, 1 Font and 0
		/// Position. getcopy carries the value over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed to the base. The globals argument is not stored.
		/// </summary>
		public ControlPropertyRules(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Matches args with the rule for closureid. When exp is Callxoperator, every match frame
		/// is turned into a result through the label 44, 36, 28 or 8 continuation; otherwise only
		/// the first frame is built.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result_p = null;
			Flowable temps = null;

			switch (closureid) {
				case 3: {
					temps = MatchFormatTypeArgs(args, env, globals);
					if (temps != KStream.theEmptyStream) {
						if (exp != ParserSymbols.Callxoperator) {
							// env.adjoin extends the closure environment with the match frame, so
							// the builder can look up Name, Props and the other pattern variables.
							result_p = BuildFormatTypeResult(env.adjoin((Frame)temps.getHead()), globals);
						} else result_p = temps.flatmap(new GenericInternalFunction(this, 44, new object[] { globals }));
					}
				} break;
				case 2: {
					temps = MatchVisibleButtonsArgs(args, env, globals);
					if (temps != KStream.theEmptyStream) {
						if (exp != ParserSymbols.Callxoperator) {
							result_p = BuildVisibleButtonsResult(env.adjoin((Frame)temps.getHead()), globals);
						} else result_p = temps.flatmap(new GenericInternalFunction(this, 36, new object[] { globals }));
					}
				} break;
				case 1: {
					temps = MatchFontArgs(args, env, globals);
					if (temps != KStream.theEmptyStream) {
						if (exp != ParserSymbols.Callxoperator) {
							result_p = BuildFontResult(env.adjoin((Frame)temps.getHead()), globals);
						} else result_p = temps.flatmap(new GenericInternalFunction(this, 28, new object[] { globals }));
					}
				} break;
				case 0: {
					temps = MatchPositionArgs(args, env, globals);
					if (temps != KStream.theEmptyStream) {
						if (exp != ParserSymbols.Callxoperator) {
							result_p = BuildPositionResult(env.adjoin((Frame)temps.getHead()), globals);
						} else result_p = temps.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
					}
				} break;
			}

			// When nothing matched, Callxoperator receives the empty stream, a SymbolAtom exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException.
			if (temps == KStream.theEmptyStream) {
				if (exp == ParserSymbols.Callxoperator) {
					result_p = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result_p = exp;
				} else throw new OutOfTheLanguageException(exp);
			}
			return result_p;
		}
		/// <summary>
		/// Copies the rule selection onto a new closure bound to env. Globals is passed as null,
		/// which the constructor does not use.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new ControlPropertyRules(closureid, env, null);
		}
	}
}
